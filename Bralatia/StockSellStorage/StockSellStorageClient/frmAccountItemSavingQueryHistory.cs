/*
 * Shows one account's entries for a single past month in a read-only grid sorted by date, with
 * debit, credit and net balance totals below it. On load the form fills the year and month lists,
 * sets them to the month before the company accounting month, fetches the account list and
 * installs the grid's column style. The user picks an account through a chooser dialog, which
 * hands back its id and name through static Assist fields. The query then runs from the first
 * toolbar button, or from Enter through the hidden accept button. The enabled states of the
 * toolbar buttons act as the form's mode: button 0 on means ready to query, and buttons 1–6 on
 * means results are showing; the cell-change handler and the hidden button both read this state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;


namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountItemSavingQueryHistory 的摘要说明。
	/// </summary>
	public class frmAccountItemSavingQueryHistory : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the company id, accounting month date and report header; it is set in the
        /// constructor and dereferenced in Load, so it must be non-null.
        /// </summary>
        private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
        /// <summary>
        /// Sorted view over the last result table, bound to the grid; a new one is built on each
        /// successful query.
        /// </summary>
        private System.Data.DataView dv = null;
        private StockSellStorageBusiness.AccountItems accountItem = new StockSellStorageBusiness.AccountItems();
        private StockSellStorageBusiness.Accounts account = new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
        /// <summary>
        /// Result of the last query; null until a query succeeds. Its table
        /// "view_AccountItems_Accounts" feeds the grid, the totals, paging and printing.
        /// </summary>
        private System.Data.DataSet accountItems = null;
        /// <summary>
        /// Account list loaded once in Load and handed to the chooser; it stays null if loading
        /// failed.
        /// </summary>
        private System.Data.DataSet accounts = null;    
        
        /// <summary>
        /// Row count of the last successful query, shown as the denominator in the navigator text.
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Number of rows the previous and next buttons move by.
        /// </summary>
        private int pageCount = 17;

        /// <summary>
        /// Id of the chosen account, set together with txtAccountName by the chooser and cleared
        /// with it in ClearText.
        /// </summary>
        private string accountIdFromChoose = "";

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Button btnAccountSearch;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.DataGrid dgAccountItemSavingQuery;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.ToolBar tbAccountItemSavingQuery;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQuerySearch;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryReSearch;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryFirst;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryPrevious;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryNext;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryLast;
        private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryPrint;
        private System.Windows.Forms.ToolBarButton tbEmployeeItemSavingQueryExit;
        private System.Windows.Forms.ImageList ilAccountItemSavingQuery;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Zero-size button made the form's AcceptButton, so pressing Enter runs the query through
        /// btnHidden_Click.
        /// </summary>
        private System.Windows.Forms.Button btnHidden;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.TextBox txtDebit;
        private System.Windows.Forms.TextBox txtCredit;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.ComboBox cboMonth;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip ttAccountItemSavingQuery;
        
		/// <summary>
		/// Attaches the form to the MDI parent and keeps the Assist instance for later queries.
		/// </summary>
		public frmAccountItemSavingQueryHistory(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            this.MdiParent = parent;
            assist = iAssist;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when disposing explicitly.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemSavingQueryHistory));
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.btnAccountSearch = new System.Windows.Forms.Button();
            this.ilAccountItemSavingQuery = new System.Windows.Forms.ImageList(this.components);
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.dgAccountItemSavingQuery = new System.Windows.Forms.DataGrid();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.tbAccountItemSavingQuery = new System.Windows.Forms.ToolBar();
            this.tbAccountItemSavingQuerySearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryFirst = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryNext = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryLast = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemSavingQueryPrint = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeItemSavingQueryExit = new System.Windows.Forms.ToolBarButton();
            this.btnHidden = new System.Windows.Forms.Button();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ttAccountItemSavingQuery = new System.Windows.Forms.ToolTip(this.components);
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemSavingQuery)).BeginInit();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.cboMonth);
            this.gbQuery.Controls.Add(this.cboYear);
            this.gbQuery.Controls.Add(this.lblMonth);
            this.gbQuery.Controls.Add(this.label1);
            this.gbQuery.Controls.Add(this.btnAccountSearch);
            this.gbQuery.Controls.Add(this.txtAccountName);
            this.gbQuery.Controls.Add(this.lblProductId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 48);
            this.gbQuery.TabIndex = 80;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // btnAccountSearch
            // 
            this.btnAccountSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccountSearch.ImageIndex = 13;
            this.btnAccountSearch.ImageList = this.ilAccountItemSavingQuery;
            this.btnAccountSearch.Location = new System.Drawing.Point(168, 16);
            this.btnAccountSearch.Name = "btnAccountSearch";
            this.btnAccountSearch.Size = new System.Drawing.Size(24, 21);
            this.btnAccountSearch.TabIndex = 66;
            this.ttAccountItemSavingQuery.SetToolTip(this.btnAccountSearch, "选择会计科目");
            this.btnAccountSearch.Click += new System.EventHandler(this.btnAccountSearch_Click);
            // 
            // ilAccountItemSavingQuery
            // 
            this.ilAccountItemSavingQuery.ImageSize = new System.Drawing.Size(16, 16);
            this.ilAccountItemSavingQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemSavingQuery.ImageStream")));
            this.ilAccountItemSavingQuery.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.Color.Ivory;
            this.txtAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccountName.Location = new System.Drawing.Point(64, 16);
            this.txtAccountName.MaxLength = 50;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(104, 21);
            this.txtAccountName.TabIndex = 65;
            this.txtAccountName.Text = "";
            // 
            // lblProductId
            // 
            this.lblProductId.Location = new System.Drawing.Point(8, 19);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(72, 16);
            this.lblProductId.TabIndex = 2;
            this.lblProductId.Text = "会计科目";
            // 
            // dgAccountItemSavingQuery
            // 
            this.dgAccountItemSavingQuery.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgAccountItemSavingQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgAccountItemSavingQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgAccountItemSavingQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
            this.dgAccountItemSavingQuery.CaptionForeColor = System.Drawing.Color.Black;
            this.dgAccountItemSavingQuery.CaptionText = "                                                        银行存款日记帐";
            this.dgAccountItemSavingQuery.DataMember = "";
            this.dgAccountItemSavingQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAccountItemSavingQuery.Location = new System.Drawing.Point(8, 104);
            this.dgAccountItemSavingQuery.Name = "dgAccountItemSavingQuery";
            this.dgAccountItemSavingQuery.Size = new System.Drawing.Size(776, 368);
            this.dgAccountItemSavingQuery.TabIndex = 75;
            this.dgAccountItemSavingQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountItemSavingQuery_CurrentCellChanged);
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 74;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 73;
            this.lblNavigation.Text = "纪录导航";
            // 
            // tbAccountItemSavingQuery
            // 
            this.tbAccountItemSavingQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbAccountItemSavingQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccountItemSavingQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										  this.tbAccountItemSavingQuerySearch,
																										  this.tbAccountItemSavingQueryReSearch,
																										  this.tbAccountItemSavingQueryFirst,
																										  this.tbAccountItemSavingQueryPrevious,
																										  this.tbAccountItemSavingQueryNext,
																										  this.tbAccountItemSavingQueryLast,
																										  this.tbAccountItemSavingQueryPrint,
																										  this.tbEmployeeItemSavingQueryExit});
            this.tbAccountItemSavingQuery.DropDownArrows = true;
            this.tbAccountItemSavingQuery.ImageList = this.ilAccountItemSavingQuery;
            this.tbAccountItemSavingQuery.Location = new System.Drawing.Point(0, 0);
            this.tbAccountItemSavingQuery.Name = "tbAccountItemSavingQuery";
            this.tbAccountItemSavingQuery.ShowToolTips = true;
            this.tbAccountItemSavingQuery.Size = new System.Drawing.Size(788, 42);
            this.tbAccountItemSavingQuery.TabIndex = 72;
            this.tbAccountItemSavingQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemSavingQuery_ButtonClick);
            // 
            // tbAccountItemSavingQuerySearch
            // 
            this.tbAccountItemSavingQuerySearch.ImageIndex = 10;
            this.tbAccountItemSavingQuerySearch.Tag = "tbAccountItemSavingQuerySearch";
            this.tbAccountItemSavingQuerySearch.Text = "查询";
            this.tbAccountItemSavingQuerySearch.ToolTipText = "查询";
            // 
            // tbAccountItemSavingQueryReSearch
            // 
            this.tbAccountItemSavingQueryReSearch.ImageIndex = 11;
            this.tbAccountItemSavingQueryReSearch.Tag = "tbAccountItemSavingQueryReSearch";
            this.tbAccountItemSavingQueryReSearch.Text = "重查";
            this.tbAccountItemSavingQueryReSearch.ToolTipText = "重新查询";
            // 
            // tbAccountItemSavingQueryFirst
            // 
            this.tbAccountItemSavingQueryFirst.ImageIndex = 0;
            this.tbAccountItemSavingQueryFirst.Tag = "tbAccountItemSavingQueryFirst";
            this.tbAccountItemSavingQueryFirst.Text = "首页";
            this.tbAccountItemSavingQueryFirst.ToolTipText = "第一页";
            // 
            // tbAccountItemSavingQueryPrevious
            // 
            this.tbAccountItemSavingQueryPrevious.ImageIndex = 1;
            this.tbAccountItemSavingQueryPrevious.Tag = "tbAccountItemSavingQueryPrevious";
            this.tbAccountItemSavingQueryPrevious.Text = "上页";
            this.tbAccountItemSavingQueryPrevious.ToolTipText = "上一页";
            // 
            // tbAccountItemSavingQueryNext
            // 
            this.tbAccountItemSavingQueryNext.ImageIndex = 2;
            this.tbAccountItemSavingQueryNext.Tag = "tbAccountItemSavingQueryNext";
            this.tbAccountItemSavingQueryNext.Text = "下页";
            this.tbAccountItemSavingQueryNext.ToolTipText = "下一页";
            // 
            // tbAccountItemSavingQueryLast
            // 
            this.tbAccountItemSavingQueryLast.ImageIndex = 3;
            this.tbAccountItemSavingQueryLast.Tag = "tbAccountItemSavingQueryLast";
            this.tbAccountItemSavingQueryLast.Text = "末页";
            this.tbAccountItemSavingQueryLast.ToolTipText = "最后一页";
            // 
            // tbAccountItemSavingQueryPrint
            // 
            this.tbAccountItemSavingQueryPrint.ImageIndex = 8;
            this.tbAccountItemSavingQueryPrint.Tag = "tbAccountItemSavingQueryPrint";
            this.tbAccountItemSavingQueryPrint.Text = "打印";
            this.tbAccountItemSavingQueryPrint.ToolTipText = "打印";
            // 
            // tbEmployeeItemSavingQueryExit
            // 
            this.tbEmployeeItemSavingQueryExit.ImageIndex = 9;
            this.tbEmployeeItemSavingQueryExit.Tag = "tbEmployeeItemSavingQueryExit";
            this.tbEmployeeItemSavingQueryExit.Text = "退出";
            this.tbEmployeeItemSavingQueryExit.ToolTipText = "退出";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHidden.Location = new System.Drawing.Point(472, 480);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 81;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.Ivory;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBalance.Location = new System.Drawing.Point(424, 480);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(112, 21);
            this.txtBalance.TabIndex = 87;
            this.txtBalance.Text = "";
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDebit
            // 
            this.txtDebit.BackColor = System.Drawing.Color.Ivory;
            this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebit.Location = new System.Drawing.Point(72, 480);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            this.txtDebit.Size = new System.Drawing.Size(112, 21);
            this.txtDebit.TabIndex = 83;
            this.txtDebit.Text = "";
            this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCredit
            // 
            this.txtCredit.BackColor = System.Drawing.Color.Ivory;
            this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCredit.Location = new System.Drawing.Point(248, 480);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(112, 21);
            this.txtCredit.TabIndex = 85;
            this.txtCredit.Text = "";
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBalance
            // 
            this.lblBalance.Location = new System.Drawing.Point(368, 483);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.TabIndex = 86;
            this.lblBalance.Text = "借贷余额";
            // 
            // lblDebit
            // 
            this.lblDebit.Location = new System.Drawing.Point(16, 483);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(96, 23);
            this.lblDebit.TabIndex = 82;
            this.lblDebit.Text = "本期借方";
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(192, 483);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.TabIndex = 84;
            this.lblCredit.Text = "本期贷方";
            // 
            // cboMonth
            // 
            this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonth.Location = new System.Drawing.Point(448, 16);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(121, 20);
            this.cboMonth.TabIndex = 71;
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.Location = new System.Drawing.Point(264, 16);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(121, 20);
            this.cboYear.TabIndex = 70;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(392, 19);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(72, 16);
            this.lblMonth.TabIndex = 69;
            this.lblMonth.Text = "查询月份";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(208, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 68;
            this.label1.Text = "查询年份";
            // 
            // frmAccountItemSavingQueryHistory
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.txtDebit);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgAccountItemSavingQuery);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.tbAccountItemSavingQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountItemSavingQueryHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "银行存款日记帐(历史)";
            this.Load += new System.EventHandler(this.frmAccountItemSavingQueryHistory_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemSavingQuery)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Disables the parent menu for as long as this form is open; the exit button re-enables
        /// it.
        /// </summary>
        private void frmAccountItemSavingQueryHistory_Load(object sender, System.EventArgs e)
        {
            ClientAssist.UnableMenu(this.MdiParent);

            // Years are added as ints and months as "01".."12". Because the lists are drop-down
            // only, setting Text selects the item whose text matches exactly, which is why months
            // are zero-padded to match the "MM" format.
            for (int i = 2000; i < 3000; i++)
                cboYear.Items.Add(i);
            for (int i = 1; i < 13; i++)
                cboMonth.Items.Add(i.ToString().PadLeft(2,'0'));
            // Defaults to the month before the accounting month; for January, AddMonths(-1) rolls
            // back to December of the previous year, so both boxes change.
            cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
            cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");

            try
            {
                // The wait cursor is restored on both the success path and the failure path.
                this.Cursor = Cursors.WaitCursor;
                accounts = account.GetAccounts(assist.CompanyId);  				
                this.Cursor = Cursors.Default;			  				
            }
            catch (Exception er)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Failure leaves only exit usable: UnableButton covers buttons 1–6, and the query
                // button is switched off separately.
                UnableButton();
                tbAccountItemSavingQuery.Buttons[0].Enabled=false;
                return;
            }

            if (accounts == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbAccountItemSavingQuery.Buttons[0].Enabled=false;
            }
            else
            {
                // Success puts the form in query mode, with only query and exit enabled, and
                // installs the table style once.
                UnableButton();
                CreateStyles(this.dgAccountItemSavingQuery);

            }
        }

        /// <summary>
        /// Writes the 1-based current row and the total, e.g. position 1 of 25 rows.
        /// </summary>
        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            this.txtNavigation.Text = "第" + iPosition
                                     + "/" + iRecordCount + "个记录";
        }

        /// <summary>
        /// Builds the grid's single table style. Its MappingName must equal the name of the result
        /// table so the grid applies these columns to the bound view, and each column MappingName
        /// must match a result column.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = "view_AccountItems_Accounts";	//虚拟表名		
            ts.HeaderBackColor = Color.Ivory;

            //文本列
            DataGridTextBoxColumn tbAccountItemDate = new DataGridTextBoxColumn();
            tbAccountItemDate.HeaderText = "记帐日期";
            tbAccountItemDate.MappingName = "AccountItemDate";
            tbAccountItemDate.Width = 80;
            tbAccountItemDate.NullText = "";
            tbAccountItemDate.Alignment = HorizontalAlignment.Left;
            // Dates show without time; money columns below use two-decimal grouped numbers.
            tbAccountItemDate.Format = "yyyy-MM-dd";

            //文本列
            DataGridTextBoxColumn tbStockSellId = new DataGridTextBoxColumn();
            tbStockSellId.HeaderText = "凭证编号";
            tbStockSellId.MappingName = "StockSellId";
            tbStockSellId.Width = 140;
            tbStockSellId.NullText = "";
            tbStockSellId.Alignment = HorizontalAlignment.Left;

            //文本列 
            DataGridTextBoxColumn tbRemark = new DataGridTextBoxColumn();
            tbRemark.HeaderText = "摘要";
            tbRemark.MappingName = "Remark";
            tbRemark.Width = 180;
            tbRemark.NullText = "";
            tbRemark.Alignment = HorizontalAlignment.Left;


            DataGridTextBoxColumn tbAccountItemDebit = new DataGridTextBoxColumn();
            tbAccountItemDebit.HeaderText = "本期借方";
            tbAccountItemDebit.MappingName = "AccountItemDebit";
            tbAccountItemDebit.Width = 80;
            tbAccountItemDebit.NullText = "";
            tbAccountItemDebit.Alignment = HorizontalAlignment.Right;
            tbAccountItemDebit.Format = "N2";

            //文本列 
            DataGridTextBoxColumn tbAccountItemCredit = new DataGridTextBoxColumn();
            tbAccountItemCredit.HeaderText = "本期贷方";
            tbAccountItemCredit.MappingName = "AccountItemCredit";
            tbAccountItemCredit.Width = 80;
            tbAccountItemCredit.NullText = "";
            tbAccountItemCredit.Alignment = HorizontalAlignment.Right;
            tbAccountItemCredit.Format = "N2";

            //文本列 
            DataGridTextBoxColumn tbAccountItemMark = new DataGridTextBoxColumn();
            tbAccountItemMark.HeaderText = "借贷方向";
            tbAccountItemMark.MappingName = "AccountItemMark";
            tbAccountItemMark.Width = 65;
            tbAccountItemMark.NullText = "";
            tbAccountItemMark.Alignment = HorizontalAlignment.Center;

            //文本列 
            DataGridTextBoxColumn tbAccountItemBalance = new DataGridTextBoxColumn();
            tbAccountItemBalance.HeaderText = "借贷余额";
            tbAccountItemBalance.MappingName = "AccountItemBalance";
            tbAccountItemBalance.Width = 80;
            tbAccountItemBalance.NullText = "";
            tbAccountItemBalance.Alignment = HorizontalAlignment.Right;
            tbAccountItemBalance.Format = "N2";

            // The order of this array is the left-to-right column order in the grid.
            ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] { 
                tbAccountItemDate, tbStockSellId, tbRemark, 
                tbAccountItemDebit, tbAccountItemCredit, tbAccountItemMark, tbAccountItemBalance});
            dg.TableStyles.Add(ts);
        }

        /// <summary>
        /// Disables buttons 1–6, from re-search through print. Query (0) and exit (7) are left as
        /// they are, so callers set button 0 themselves.
        /// </summary>
        private void UnableButton()
        {
            tbAccountItemSavingQuery.Buttons[1].Enabled = false;
            tbAccountItemSavingQuery.Buttons[2].Enabled = false;
            tbAccountItemSavingQuery.Buttons[3].Enabled = false;
            tbAccountItemSavingQuery.Buttons[4].Enabled = false;
            tbAccountItemSavingQuery.Buttons[5].Enabled = false;
            tbAccountItemSavingQuery.Buttons[6].Enabled = false;
        }

        /// <summary>
        /// Enables buttons 1–6; callers disable button 0 afterward to enter results mode.
        /// </summary>
        private void EnableButton()
        {
            tbAccountItemSavingQuery.Buttons[1].Enabled = true;
            tbAccountItemSavingQuery.Buttons[2].Enabled = true;
            tbAccountItemSavingQuery.Buttons[3].Enabled = true;
            tbAccountItemSavingQuery.Buttons[4].Enabled = true;
            tbAccountItemSavingQuery.Buttons[5].Enabled = true;
            tbAccountItemSavingQuery.Buttons[6].Enabled = true;
        }

        /// <summary>
        /// Updates the navigator only in results mode, where button 0 is off and button 1 is on, so
        /// moving around an empty or locked grid does nothing. RowNumber is zero-based, hence +1.
        /// </summary>
        private void dgAccountItemSavingQuery_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (tbAccountItemSavingQuery.Buttons[0].Enabled == false
                    && tbAccountItemSavingQuery.Buttons[1].Enabled == true)
                    UpdateNavigator(dgAccountItemSavingQuery.CurrentCell.RowNumber + 1, recordCount);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums debit and credit over every row of the result table, then shows the net with a
        /// direction tag. For example, debit 500 and credit 200 give "(借) 300.00". Credit 700
        /// against debit 500 gives "(贷) 200.00", since the sign moves into the tag through
        /// Math.Abs. Equal sums give "(平) 0.00".
        /// </summary>
        private void CaluSum()
        {
            double debit = 0;
            double credit = 0;
            string mark ="";
            System.Data.DataRow row;
            for (int i = 0; i < accountItems.Tables["view_AccountItems_Accounts"].Rows.Count; i++)
            {
                row = accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
                debit = debit + Convert.ToDouble(row["AccountItemDebit"]);
                credit = credit + Convert.ToDouble(row["AccountItemCredit"]);
            }
            txtDebit.Text = String.Format("{0:N2}", debit);
            txtCredit.Text = String.Format("{0:N2}", credit);
            if(debit-credit >0)
                mark = "(借) ";
            else if(debit-credit<0)
                mark = "(贷) ";
            else
                mark = "(平) ";
            txtBalance.Text = mark + String.Format("{0:N2}", Math.Abs(debit - credit));
        }

        /// <summary>
        /// Opens the chooser modally and reads its selection from the static Assist.accountId and
        /// accountName afterward.
        /// </summary>
        private void btnAccountSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (accounts != null)
                {
                    frmAccountChoose frm = new frmAccountChoose(accounts.Tables["StockSellStorage_Accounts"], "102");
                    frm.ShowDialog();

                    // An empty id means nothing was chosen, so the previous selection is kept.
                    if (Assist.accountId != "")
                    {
                        accountIdFromChoose = Assist.accountId;
                        txtAccountName.Text = Assist.accountName;					
                        // The static fields are cleared so a later dialog closed without a choice
                        // is not mistaken for a new selection.
                        Assist.accountId = "";
                        Assist.accountName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the account selection and totals and restores the default year and month. The
        /// grid and navigator are left alone; the re-search button clears those itself.
        /// </summary>
        private void ClearText()
        {
            this.txtAccountName.Text = "";
            this.accountIdFromChoose = "";
            this.txtCredit.Text = "";
            this.txtDebit.Text = "";
            this.txtBalance.Text = "";
            this.cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
            this.cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
        }

        /// <summary>
        /// Dispatches by the button's position in the toolbar, so the case numbers depend on the
        /// AddRange order in InitializeComponent.
        /// </summary>
        private void tbAccountItemSavingQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch ( tbAccountItemSavingQuery.Buttons.IndexOf(e.Button) )
			{
                case 0:
                    // The account name is only ever set together with accountIdFromChoose, so a
                    // non-empty name implies an id to query.
                    if (this.txtAccountName.Text == "")
                        MessageBox.Show("请选择会计科目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        // Queries from the first day of the chosen month to the first day of the
                        // next; for month 12, AddMonths(1) rolls into January of the following
                        // year.
                        DateTime dtAccountItemDate = new DateTime(Convert.ToInt32(cboYear.Text),Convert.ToInt32(cboMonth.Text), 1);
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            accountItems = accountItem.GetAccountItemsHistory(accountIdFromChoose, dtAccountItemDate, dtAccountItemDate.AddMonths(1), assist.CompanyId);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception er)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // A failed fetch locks the form down to exit only, as in Load.
                            UnableButton();
                            tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                            break; 
                        }

                        // No result keeps the form in query mode, with the inputs reset to
                        // defaults.
                        if(accountItems==null)
                        {
                            MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearText();   
                            break;
                        }
                        try
                        {
                            recordCount = accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                                break;
                            }

                            // The grid shows the view sorted by date, so navigator positions and
                            // paging row numbers count view rows, not table order.
                            dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
                            dv.Sort = "AccountItemDate";                        
                            this.dgAccountItemSavingQuery.DataSource = dv;
                            dgAccountItemSavingQuery.ReadOnly = true;
                            UpdateNavigator(1, recordCount);
                            // Switches to results mode: buttons 1–6 on and query off, so another
                            // query needs a re-search first.
                            EnableButton();
                            tbAccountItemSavingQuery.Buttons[0].Enabled = false; 
                            CaluSum();
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            tbAccountItemSavingQuery.Buttons[0].Enabled = false; 
                            break;
                        }
                    }
					break; 
				// Returns to query mode. Clear empties the result tables, which empties the bound
				// grid, and query is enabled again.
				case 1://重新查询
					try
                    {
                        this.ClearText();
                        this.txtNavigation.Text = "";
                        this.accountItems.Clear();
                        this.dgAccountItemSavingQuery.Refresh();
                        UnableButton();
                        tbAccountItemSavingQuery.Buttons[0].Enabled = true;                                           
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                // Jumps to the first row and keeps the current column.
                case 2://第一页
					try
					{
						dgAccountItemSavingQuery.CurrentCell = new DataGridCell(0,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                // Moves back pageCount rows, clamped at row 0; from row 20 it goes to row 3, and
                // from row 10 to row 0.
                case 3:	//上一页 
					try
					{
						if(dgAccountItemSavingQuery.CurrentCell.RowNumber < pageCount)
							dgAccountItemSavingQuery.CurrentCell = new DataGridCell(0,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemSavingQuery.CurrentCell = new DataGridCell(dgAccountItemSavingQuery.CurrentCell.RowNumber - pageCount,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                // Two steps in one press. First, from inside the first pageCount rows it jumps to
                // row pageCount-1 when at least that many rows exist. Then, from the resulting
                // row, it goes to the last row if no more than pageCount rows remain after it, or
                // forward by pageCount otherwise. With 50 rows, starting at row 0, it lands on 16
                // and then 33; the next press goes to 49. With 10 rows it goes straight to row 9.
                case 4://下一页
					try
					{
						if(dgAccountItemSavingQuery.CurrentCell.RowNumber < pageCount && accountItems.Tables["view_AccountItems_Accounts"].Rows.Count >= pageCount)
							dgAccountItemSavingQuery.CurrentCell = new DataGridCell(pageCount - 1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						if(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1 - dgAccountItemSavingQuery.CurrentCell.RowNumber <= pageCount)
							dgAccountItemSavingQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemSavingQuery.CurrentCell = new DataGridCell(dgAccountItemSavingQuery.CurrentCell.RowNumber + pageCount,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                // Jumps to the last row, counted from the result table, which has the same number
                // of rows as the view.
                case 5: //末页
					try
					{
						dgAccountItemSavingQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:							// 打印        
                    // The working directory is saved here and restored in finally, which also runs
                    // on the breaks inside the try.
                    string curDir = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string reportPath;
                        // The report file is looked for relative to the working directory first,
                        // then two levels up.
                        if (System.IO.File.Exists(@"CrystalReport/crtAccountItemSavingQueryHistory.rpt"))
                            reportPath = @"CrystalReport/crtAccountItemSavingQueryHistory.rpt";
                        else if (System.IO.File.Exists(@"../../CrystalReport/crtAccountItemSavingQueryHistory.rpt"))
                            reportPath = @"../../CrystalReport/crtAccountItemSavingQueryHistory.rpt";
                        else
                        {
                            reportPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // A report needs a result set, so nothing is printed before a query has
                        // run.
                        if (accountItems == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // The report gets the whole result DataSet, a title built from the company
                        // report header, and a subtitle of the account id and name.
                        frmCrystalReport frm = new frmCrystalReport(accountItems, reportPath, assist.CompanyReportHeader + "银行存款日记帐", this.accountIdFromChoose + " " + this.txtAccountName.Text);
                        frm.ShowDialog();
                    }
                    catch (Exception tbPrintEx)
                    {
                        MessageBox.Show(tbPrintEx.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        System.IO.Directory.SetCurrentDirectory(curDir);
                    }
					break;
                // Re-enables the parent menu disabled in Load before closing.
                case 7:
                    ClientAssist.EnableMenu(this.MdiParent);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Repeats the toolbar query path for the Enter key, but only while the query button is
        /// enabled, so Enter does nothing in results mode or after a lockdown. Here early exits use
        /// return and if/else instead of break, and any change to the query logic must be made in
        /// both places.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            if (tbAccountItemSavingQuery.Buttons[0].Enabled == true)
            {
                if (this.txtAccountName.Text == "")
                    MessageBox.Show("请选择会计科目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    DateTime dtAccountItemDate = new DateTime(Convert.ToInt32(cboYear.Text), Convert.ToInt32(cboMonth.Text), 1);
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        accountItems = accountItem.GetAccountItemsHistory(accountIdFromChoose, dtAccountItemDate, dtAccountItemDate.AddMonths(1), assist.CompanyId);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception er)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                        return;
                    }

                    if (accountItems == null)
                    {
                        MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ClearText();
                    }
                    else
                    {
                        try
                        {
                            recordCount = accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
                            // A zero-row result is handled like a null one: a message, then the
                            // inputs are reset and the form stays in query mode.
                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                            }
                            else
                            {
                                dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
                                dv.Sort = "AccountItemDate";
                                this.dgAccountItemSavingQuery.DataSource = dv;
                                dgAccountItemSavingQuery.ReadOnly = true;
                                UpdateNavigator(1, recordCount);
                                EnableButton();
                                tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                                CaluSum();
                            }
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                        }
                    }
                }
            }	
        }
	}
}
