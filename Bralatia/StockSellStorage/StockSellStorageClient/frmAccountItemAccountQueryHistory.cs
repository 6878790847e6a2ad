/*
 * An MDI child form that shows the ledger entries of one chosen account for one past month, with
 * debit, credit and balance totals, row paging and printing. On load it disables the parent's
 * menu, fills the year and month lists and defaults them to the month before
 * assist.CompanyAccountMonthDate, then loads the account list. The user picks an account through
 * frmAccountChoose, which hands back its choice in the static Assist.accountId and
 * Assist.accountName. Toolbar button 0 then runs the query, binds a date-sorted view to the grid,
 * computes totals, disables button 0 and enables buttons 1 to 6; button 1 reverses that. Toolbar
 * clicks are dispatched by button index, so the button order added in InitializeComponent must
 * match the switch, UnableButton and EnableButton.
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
	/// frmAccountItemAccountQueryHistory 的摘要说明。
	/// </summary>
	public class frmAccountItemAccountQueryHistory : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies CompanyId, CompanyAccountMonthDate and CompanyReportHeader; Load, ClearText,
        /// the query and printing read it without a null check, so the caller must pass a non-null
        /// instance.
        /// </summary>
        private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
        /// <summary>
        /// Date-sorted view over the last query result that the grid is bound to; it is rebuilt on
        /// each query that returns rows.
        /// </summary>
        private System.Data.DataView dv = null;
        private StockSellStorageBusiness.AccountItems accountItem = new StockSellStorageBusiness.AccountItems();
        private StockSellStorageBusiness.Accounts account = new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
        /// <summary>
        /// Result of the last query; it stays null until a query returns a DataSet, and printing
        /// refuses to run while it is null.
        /// </summary>
        private System.Data.DataSet accountItems = null;
        /// <summary>
        /// Account list loaded once in Load and passed to the chooser dialog; while it is null, no
        /// account can be chosen.
        /// </summary>
        private System.Data.DataSet accounts = null;    
        
        /// <summary>
        /// Row count of the last query that returned rows, shown as the total in the navigator
        /// text.
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Number of rows the previous and next toolbar buttons jump by.
        /// </summary>
        private int pageCount = 17;

        /// <summary>
        /// Id of the account chosen in the dialog, sent to the query and printed in the report
        /// subtitle; empty means nothing is chosen.
        /// </summary>
        private string accountIdFromChoose = "";

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Button btnAccountSearch;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.DataGrid dgAccountItemAccountQuery;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.ToolBar tbAccountItemAccountQuery;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQuerySearch;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryReSearch;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryFirst;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryPrevious;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryNext;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryLast;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryPrint;
        private System.Windows.Forms.ToolBarButton tbAccountItemAccountQueryExit;
        private System.Windows.Forms.ImageList ilAccountItemAccountQuery;
        private System.ComponentModel.IContainer components;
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
        private System.Windows.Forms.ToolTip ttAccountItemAccountQuery;
        
		public frmAccountItemAccountQueryHistory(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Makes this form a child of the main window, whose menu Load disables and Exit
            // re-enables.
            this.MdiParent = parent;
            assist = iAssist;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit Dispose are the designer-created components released; the base
			// call runs in both cases.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemAccountQueryHistory));
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.btnAccountSearch = new System.Windows.Forms.Button();
            this.ilAccountItemAccountQuery = new System.Windows.Forms.ImageList(this.components);
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.dgAccountItemAccountQuery = new System.Windows.Forms.DataGrid();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.tbAccountItemAccountQuery = new System.Windows.Forms.ToolBar();
            this.tbAccountItemAccountQuerySearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryFirst = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryNext = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryLast = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryPrint = new System.Windows.Forms.ToolBarButton();
            this.tbAccountItemAccountQueryExit = new System.Windows.Forms.ToolBarButton();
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
            this.ttAccountItemAccountQuery = new System.Windows.Forms.ToolTip(this.components);
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAccountQuery)).BeginInit();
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
            this.btnAccountSearch.ImageList = this.ilAccountItemAccountQuery;
            this.btnAccountSearch.Location = new System.Drawing.Point(168, 16);
            this.btnAccountSearch.Name = "btnAccountSearch";
            this.btnAccountSearch.Size = new System.Drawing.Size(24, 21);
            this.btnAccountSearch.TabIndex = 66;
            this.ttAccountItemAccountQuery.SetToolTip(this.btnAccountSearch, "选择会计科目");
            this.btnAccountSearch.Click += new System.EventHandler(this.btnAccountSearch_Click);
            // 
            // ilAccountItemAccountQuery
            // 
            this.ilAccountItemAccountQuery.ImageSize = new System.Drawing.Size(16, 16);
            this.ilAccountItemAccountQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemAccountQuery.ImageStream")));
            this.ilAccountItemAccountQuery.TransparentColor = System.Drawing.Color.Transparent;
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
            // dgAccountItemAccountQuery
            // 
            this.dgAccountItemAccountQuery.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgAccountItemAccountQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgAccountItemAccountQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgAccountItemAccountQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
            this.dgAccountItemAccountQuery.CaptionForeColor = System.Drawing.Color.Black;
            this.dgAccountItemAccountQuery.CaptionText = "                                                        会计科目明细帐";
            this.dgAccountItemAccountQuery.DataMember = "";
            this.dgAccountItemAccountQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAccountItemAccountQuery.Location = new System.Drawing.Point(8, 104);
            this.dgAccountItemAccountQuery.Name = "dgAccountItemAccountQuery";
            this.dgAccountItemAccountQuery.Size = new System.Drawing.Size(776, 368);
            this.dgAccountItemAccountQuery.TabIndex = 75;
            this.dgAccountItemAccountQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountItemAccountQuery_CurrentCellChanged);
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
            // tbAccountItemAccountQuery
            // 
            this.tbAccountItemAccountQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbAccountItemAccountQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccountItemAccountQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										  this.tbAccountItemAccountQuerySearch,
																										  this.tbAccountItemAccountQueryReSearch,
																										  this.tbAccountItemAccountQueryFirst,
																										  this.tbAccountItemAccountQueryPrevious,
																										  this.tbAccountItemAccountQueryNext,
																										  this.tbAccountItemAccountQueryLast,
																										  this.tbAccountItemAccountQueryPrint,
																										  this.tbAccountItemAccountQueryExit});
            this.tbAccountItemAccountQuery.DropDownArrows = true;
            this.tbAccountItemAccountQuery.ImageList = this.ilAccountItemAccountQuery;
            this.tbAccountItemAccountQuery.Location = new System.Drawing.Point(0, 0);
            this.tbAccountItemAccountQuery.Name = "tbAccountItemAccountQuery";
            this.tbAccountItemAccountQuery.ShowToolTips = true;
            this.tbAccountItemAccountQuery.Size = new System.Drawing.Size(788, 42);
            this.tbAccountItemAccountQuery.TabIndex = 72;
            this.tbAccountItemAccountQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemAccountQuery_ButtonClick);
            // 
            // tbAccountItemAccountQuerySearch
            // 
            this.tbAccountItemAccountQuerySearch.ImageIndex = 10;
            this.tbAccountItemAccountQuerySearch.Tag = "tbAccountItemAccountQuerySearch";
            this.tbAccountItemAccountQuerySearch.Text = "查询";
            this.tbAccountItemAccountQuerySearch.ToolTipText = "查询";
            // 
            // tbAccountItemAccountQueryReSearch
            // 
            this.tbAccountItemAccountQueryReSearch.ImageIndex = 11;
            this.tbAccountItemAccountQueryReSearch.Tag = "tbAccountItemAccountQueryReSearch";
            this.tbAccountItemAccountQueryReSearch.Text = "重查";
            this.tbAccountItemAccountQueryReSearch.ToolTipText = "重新查询";
            // 
            // tbAccountItemAccountQueryFirst
            // 
            this.tbAccountItemAccountQueryFirst.ImageIndex = 0;
            this.tbAccountItemAccountQueryFirst.Tag = "tbAccountItemAccountQueryFirst";
            this.tbAccountItemAccountQueryFirst.Text = "首页";
            this.tbAccountItemAccountQueryFirst.ToolTipText = "第一页";
            // 
            // tbAccountItemAccountQueryPrevious
            // 
            this.tbAccountItemAccountQueryPrevious.ImageIndex = 1;
            this.tbAccountItemAccountQueryPrevious.Tag = "tbAccountItemAccountQueryPrevious";
            this.tbAccountItemAccountQueryPrevious.Text = "上页";
            this.tbAccountItemAccountQueryPrevious.ToolTipText = "上一页";
            // 
            // tbAccountItemAccountQueryNext
            // 
            this.tbAccountItemAccountQueryNext.ImageIndex = 2;
            this.tbAccountItemAccountQueryNext.Tag = "tbAccountItemAccountQueryNext";
            this.tbAccountItemAccountQueryNext.Text = "下页";
            this.tbAccountItemAccountQueryNext.ToolTipText = "下一页";
            // 
            // tbAccountItemAccountQueryLast
            // 
            this.tbAccountItemAccountQueryLast.ImageIndex = 3;
            this.tbAccountItemAccountQueryLast.Tag = "tbAccountItemAccountQueryLast";
            this.tbAccountItemAccountQueryLast.Text = "末页";
            this.tbAccountItemAccountQueryLast.ToolTipText = "最后一页";
            // 
            // tbAccountItemAccountQueryPrint
            // 
            this.tbAccountItemAccountQueryPrint.ImageIndex = 8;
            this.tbAccountItemAccountQueryPrint.Tag = "tbAccountItemAccountQueryPrint";
            this.tbAccountItemAccountQueryPrint.Text = "打印";
            this.tbAccountItemAccountQueryPrint.ToolTipText = "打印";
            // 
            // tbAccountItemAccountQueryExit
            // 
            this.tbAccountItemAccountQueryExit.ImageIndex = 9;
            this.tbAccountItemAccountQueryExit.Tag = "tbAccountItemAccountQueryExit";
            this.tbAccountItemAccountQueryExit.Text = "退出";
            this.tbAccountItemAccountQueryExit.ToolTipText = "退出";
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
            // frmAccountItemAccountQueryHistory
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
            this.Controls.Add(this.dgAccountItemAccountQuery);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.tbAccountItemAccountQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountItemAccountQueryHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会计科目明细帐(历史)";
            this.Load += new System.EventHandler(this.frmAccountItemAccountQueryHistory_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAccountQuery)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void frmAccountItemAccountQueryHistory_Load(object sender, System.EventArgs e)
        {
            // Disables the parent's menu while this form is open; toolbar button 7 (Exit)
            // re-enables it.
            ClientAssist.UnableMenu(this.MdiParent);

            // Years run from 2000 to 2999. Months are zero-padded ("01" to "12") so the "MM" text
            // set below matches an item in the drop-down list.
            for (int i = 2000; i < 3000; i++)
                cboYear.Items.Add(i);
            for (int i = 1; i < 13; i++)
                cboMonth.Items.Add(i.ToString().PadLeft(2,'0'));
            // Defaults to the month before the company's current accounting month. A January
            // accounting month yields the previous year and "12".
            cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
            cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");

            try
            {
                // The wait cursor is reset on both the success and failure paths.
                this.Cursor = Cursors.WaitCursor;
                accounts = account.GetAccounts(assist.CompanyId);  				
                this.Cursor = Cursors.Default;			  				
            }
            catch (Exception er)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure, buttons 1 to 6 and the query button are disabled, which leaves only
                // Exit (index 7) usable.
                UnableButton();
                tbAccountItemAccountQuery.Buttons[0].Enabled=false;
                return;
            }

            if (accounts == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbAccountItemAccountQuery.Buttons[0].Enabled=false;
            }
            else
            {
                // On success, only Query and Exit stay enabled until a query returns rows. The
                // grid style is installed here, once per form.
                UnableButton();
                CreateStyles(this.dgAccountItemAccountQuery);

            }
        }

        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            // The position is 1-based, so the first row shows as 第1/N个记录.
            this.txtNavigation.Text = "第" + iPosition
                                     + "/" + iRecordCount + "个记录";
        }

        /// <summary>
        /// The table style applies only when its MappingName equals the name of the bound table.
        /// The query result's "view_AccountItems_Accounts" table gets these seven columns in the
        /// order of the AddRange below.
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
            // Dates show without time; amount columns below use N2, two decimals with group
            // separators.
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

            ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] { 
                tbAccountItemDate, tbStockSellId, tbRemark, 
                tbAccountItemDebit, tbAccountItemCredit, tbAccountItemMark, tbAccountItemBalance});
            dg.TableStyles.Add(ts);
        }

        /// <summary>
        /// Covers indexes 1 to 6 only. Query (0) and Exit (7) are left to the callers, which set
        /// button 0 themselves.
        /// </summary>
        private void UnableButton()
        {
            tbAccountItemAccountQuery.Buttons[1].Enabled = false;
            tbAccountItemAccountQuery.Buttons[2].Enabled = false;
            tbAccountItemAccountQuery.Buttons[3].Enabled = false;
            tbAccountItemAccountQuery.Buttons[4].Enabled = false;
            tbAccountItemAccountQuery.Buttons[5].Enabled = false;
            tbAccountItemAccountQuery.Buttons[6].Enabled = false;
        }

        /// <summary>
        /// Enables the buttons that need a loaded result; the query then disables button 0 so a
        /// second query needs Re-search first.
        /// </summary>
        private void EnableButton()
        {
            tbAccountItemAccountQuery.Buttons[1].Enabled = true;
            tbAccountItemAccountQuery.Buttons[2].Enabled = true;
            tbAccountItemAccountQuery.Buttons[3].Enabled = true;
            tbAccountItemAccountQuery.Buttons[4].Enabled = true;
            tbAccountItemAccountQuery.Buttons[5].Enabled = true;
            tbAccountItemAccountQuery.Buttons[6].Enabled = true;
        }

        private void dgAccountItemAccountQuery_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Updates only when a result is on screen: Query is disabled and Re-search is
                // enabled. RowNumber is 0-based, so 1 is added.
                if (tbAccountItemAccountQuery.Buttons[0].Enabled == false
                    && tbAccountItemAccountQuery.Buttons[1].Enabled == true)
                    UpdateNavigator(dgAccountItemAccountQuery.CurrentCell.RowNumber + 1, recordCount);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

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
            // The sign picks the side label. For example, debit 150 and credit 200 gives "(贷)
            // 50.00", and equal sums give "(平) 0.00".
            if(debit-credit >0)
                mark = "(借) ";
            else if(debit-credit<0)
                mark = "(贷) ";
            else
                mark = "(平) ";
            txtBalance.Text = mark + String.Format("{0:N2}", Math.Abs(debit - credit));
        }

        private void btnAccountSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (accounts != null)
                {
                    // Opens the chooser modally. Its result comes back only through the static
                    // Assist fields, not through the dialog object.
                    frmAccountChoose frm = new frmAccountChoose(accounts.Tables["StockSellStorage_Accounts"]);
                    frm.ShowDialog();

                    // An empty id means the dialog was left without a choice, so the previous
                    // selection is kept. The statics are reset so the next opening starts clean.
                    if (Assist.accountId != "")
                    {
                        accountIdFromChoose = Assist.accountId;
                        txtAccountName.Text = Assist.accountName;					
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
        /// Resets the chosen account, the totals and the period to the default month. It leaves the
        /// grid and the navigator text alone.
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

        private void tbAccountItemAccountQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The switch uses the button's position in the toolbar, not its Tag or Text.
            switch ( tbAccountItemAccountQuery.Buttons.IndexOf(e.Button) )
			{
                case 0:
                    if (this.txtAccountName.Text == "")
                        MessageBox.Show("请选择会计科目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        // The range runs from the first day of the chosen month to the first day
                        // of the next month. AddMonths rolls month 12 over to month 1 of the
                        // following year.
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
                            UnableButton();
                            tbAccountItemAccountQuery.Buttons[0].Enabled = false;
                            break; 
                        }

                        // A null result and an empty table are treated the same way: a message is
                        // shown and the inputs are reset.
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

                            // The grid shows the date-sorted view, so navigator positions are view
                            // positions. Totals and printing use the unsorted table.
                            dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
                            dv.Sort = "AccountItemDate";                        
                            this.dgAccountItemAccountQuery.DataSource = dv;
                            dgAccountItemAccountQuery.ReadOnly = true;
                            UpdateNavigator(1, recordCount);
                            EnableButton();
                            // Disabling Query also makes Enter (btnHidden) do nothing until
                            // Re-search re-enables it.
                            tbAccountItemAccountQuery.Buttons[0].Enabled = false; 
                            CaluSum();
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            tbAccountItemAccountQuery.Buttons[0].Enabled = false; 
                            break;
                        }
                    }
					break; 
				case 1://重新查询
					try
                    {
                        this.ClearText();
                        this.txtNavigation.Text = "";
                        // Empties the result DataSet in place. The grid stays bound to the view
                        // over the now-empty table. This button is enabled only after a result
                        // exists, so accountItems is set here.
                        this.accountItems.Clear();
                        this.dgAccountItemAccountQuery.Refresh();
                        UnableButton();
                        tbAccountItemAccountQuery.Buttons[0].Enabled = true;                                           
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                case 2://第一页
					try
					{
						// Moves to the first row and keeps the current column.
						dgAccountItemAccountQuery.CurrentCell = new DataGridCell(0,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                case 3:	//上一页 
					try
					{
						// Steps back one page, stopping at row 0. For example, row 20 goes to row
						// 3, and row 10 goes to row 0.
						if(dgAccountItemAccountQuery.CurrentCell.RowNumber < pageCount)
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(0,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(dgAccountItemAccountQuery.CurrentCell.RowNumber - pageCount,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                case 4://下一页
					try
					{
						// Two steps. If the cursor is on the first page and there is at least a
						// page of rows, it first moves to row 16 (pageCount - 1). It then jumps 17
						// rows, or to the last row when no more than 17 remain. With 50 rows: row
						// 5 goes to 16, then to 33; from 37, 49 - 37 = 12 is at most 17, so it
						// goes to row 49.
						if(dgAccountItemAccountQuery.CurrentCell.RowNumber < pageCount && accountItems.Tables["view_AccountItems_Accounts"].Rows.Count >= pageCount)
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(pageCount - 1,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						if(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1 - dgAccountItemAccountQuery.CurrentCell.RowNumber <= pageCount)
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(dgAccountItemAccountQuery.CurrentCell.RowNumber + pageCount,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
                case 5: //末页
					try
					{
						// Jumps to the last row of the table, which is also the last row of the
						// sorted view.
						dgAccountItemAccountQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:							// 打印        
                    // The working directory is saved here and restored in finally, whatever the
                    // report form does to it.
                    string curDir = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string reportPath;
                        // Relative paths resolve against the working directory. The report file is
                        // looked for next to it first, then two levels up.
                        if (System.IO.File.Exists(@"CrystalReport/crtAccountItemAccountQueryHistory.rpt"))
                            reportPath = @"CrystalReport/crtAccountItemAccountQueryHistory.rpt";
                        else if (System.IO.File.Exists(@"../../CrystalReport/crtAccountItemAccountQueryHistory.rpt"))
                            reportPath = @"../../CrystalReport/crtAccountItemAccountQueryHistory.rpt";
                        else
                        {
                            reportPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This break leaves the switch, and finally still restores the
                            // directory.
                            break;
                        }

                        if (accountItems == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // The report receives the whole DataSet. Its title is the company header
                        // plus "会计科目明细帐", and its subtitle is the account id and name.
                        frmCrystalReport frm = new frmCrystalReport(accountItems, reportPath, assist.CompanyReportHeader + "会计科目明细帐", this.accountIdFromChoose + " " + this.txtAccountName.Text);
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
                case 7:
                    // Gives the parent its menu back before closing, undoing the disable done in
                    // Load.
                    ClientAssist.EnableMenu(this.MdiParent);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// btnHidden is the form's zero-size AcceptButton, so Enter lands here. It runs the query
        /// only while the query button is enabled, by simulating a click on button 0.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            //回车查询
            if (tbAccountItemAccountQuery.Buttons[0].Enabled == true)
                tbAccountItemAccountQuery_ButtonClick(tbAccountItemAccountQuery, new ToolBarButtonClickEventArgs(tbAccountItemAccountQuery.Buttons[0]));
        }
	}
}
