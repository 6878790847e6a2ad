/*
 * Loads the company's accounts when the form opens and lets the user pick one account in a chooser
 * dialog. It then fetches that account's items for one month, starting at the company's accounting
 * month date, and shows them in a read-only grid sorted by date. Debit and credit totals and their
 * difference fill the footer boxes. Toolbar buttons are handled by index: 0 queries, 1 resets, 2–5
 * move the current row, 6 prints through a report form and 7 closes. Whether buttons 0 and 1 are
 * enabled acts as the form's mode, and pressing Enter repeats the query only while button 0 is
 * enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmAccountItemSavingQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.DataGrid dgAccountItemSavingQuery;
        private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountItemSavingQuery;
        private System.Windows.Forms.Button btnAccountSearch;
        private System.Windows.Forms.TextBox txtAccountName;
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
        /// Session values passed in by the creator; the company id, accounting month date and
        /// report header are read from here.
        /// </summary>
        private Assist assist = null;
		/// <summary>
		/// View over the last fetched table, sorted by date; the grid is bound to this view, not
		/// directly to the table.
		/// </summary>
		private DataView dv=null;
 
        private AccountItems accountItem=new AccountItems();
        private Accounts account = new Accounts();
     
        /// <summary>
        /// Result of the latest query. It stays null until a query runs, and it can also be null
        /// when the query returns null. Reset, the navigation buttons and print all read it.
        /// </summary>
        private DataSet accountItems = null;
        /// <summary>
        /// Accounts fetched at load. If this is null, the chooser button shows a warning instead of
        /// opening the dialog.
        /// </summary>
        private DataSet accounts = null;
       
		/// <summary>
		/// Row count of the last non-empty result, which the navigator text shows as the total.
		/// </summary>
		private int recordCount=0;
		/// <summary>
		/// Rows moved per Previous or Next press; for example, Previous from row 20 goes to row 3.
		/// </summary>
		private int pageCount=17;

        /// <summary>
        /// Id of the account picked in the chooser. It is passed to the query and printed with the
        /// account name in the report subtitle; empty means no account is chosen.
        /// </summary>
        private string accountIdFromChoose = "";
        private System.Windows.Forms.Button btnHidden;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtDebit;
        private System.Windows.Forms.TextBox txtCredit;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.ToolTip ttAccountItemSavingQuery;
		public frmAccountItemSavingQuery(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=(Form)parent;
			assist=iAssist;
		}
	
		// Clean up any resources being used.
		protected override void Dispose( bool disposing)
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout. The order in which buttons are added to the toolbar fixes the indices
		/// that the click switch, UnableButton and EnableButton rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemSavingQuery));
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
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.lblDebit = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.ttAccountItemSavingQuery = new System.Windows.Forms.ToolTip(this.components);
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemSavingQuery)).BeginInit();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.btnAccountSearch);
            this.gbQuery.Controls.Add(this.txtAccountName);
            this.gbQuery.Controls.Add(this.lblProductId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 48);
            this.gbQuery.TabIndex = 71;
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
            this.dgAccountItemSavingQuery.TabIndex = 66;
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
            this.txtNavigation.TabIndex = 65;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 64;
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
            this.tbAccountItemSavingQuery.TabIndex = 63;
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
            this.btnHidden.TabIndex = 72;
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
            this.txtBalance.TabIndex = 80;
            this.txtBalance.Text = "";
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBalance
            // 
            this.lblBalance.Location = new System.Drawing.Point(368, 483);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.TabIndex = 79;
            this.lblBalance.Text = "借贷余额";
            // 
            // txtDebit
            // 
            this.txtDebit.BackColor = System.Drawing.Color.Ivory;
            this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebit.Location = new System.Drawing.Point(72, 480);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            this.txtDebit.Size = new System.Drawing.Size(112, 21);
            this.txtDebit.TabIndex = 76;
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
            this.txtCredit.TabIndex = 78;
            this.txtCredit.Text = "";
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDebit
            // 
            this.lblDebit.Location = new System.Drawing.Point(16, 483);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(96, 23);
            this.lblDebit.TabIndex = 75;
            this.lblDebit.Text = "本期借方";
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(192, 483);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.TabIndex = 77;
            this.lblCredit.Text = "本期贷方";
            // 
            // frmAccountItemSavingQuery
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.txtDebit);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgAccountItemSavingQuery);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.tbAccountItemSavingQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountItemSavingQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "银行存款日记帐";
            this.Load += new System.EventHandler(this.frmAccountItemSavingQuery_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountItemSavingQuery)).EndInit();
            this.ResumeLayout(false);

        }
		#region 页面载入及菜单响应
		private void frmAccountItemSavingQuery_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menus while this form is open; only the exit button turns them
			// back on.
			ClientAssist.UnableMenu(MdiParent);
			
			try
			{
				this.Cursor=Cursors.WaitCursor;
                accounts = account.GetAccounts(assist.CompanyId);
				this.Cursor=Cursors.Default; 
			}
			catch(Exception err)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After an exception, buttons 0 to 6 are all disabled, so Exit is the only usable
				// button.
				UnableButton();
				tbAccountItemSavingQuery.Buttons[0].Enabled=false;
				return;
			}
				
			if(accounts==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                UnableButton();
                tbAccountItemSavingQuery.Buttons[0].Enabled = false;
			}
				
			else
			{
				// On success only Query and Exit remain enabled. The grid's column styles are
				// built once, here.
				UnableButton();
				CreateStyles(dgAccountItemSavingQuery);
			}
		}

		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Shows the 1-based position over the total row count.
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个记录";
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts=new DataGridTableStyle();
            // The style applies only to a bound table with this name; otherwise the grid shows its
            // default columns.
            ts.MappingName = "view_AccountItems_Accounts";
			ts.HeaderBackColor=(Color.Ivory);
			
			DataGridTextBoxColumn colAccountItemDate=new DataGridTextBoxColumn();
            colAccountItemDate.HeaderText = "记帐日期";
            colAccountItemDate.MappingName = "AccountItemDate";
            colAccountItemDate.Width = 80;
            colAccountItemDate.NullText = "";
            colAccountItemDate.Alignment = HorizontalAlignment.Left;
            // Dates show as year-month-day, and the N2 columns below show two decimals with group
            // separators.
            colAccountItemDate.Format="yyyy-MM-dd";

			DataGridTextBoxColumn colStockSellId=new DataGridTextBoxColumn();
            colStockSellId.HeaderText = "凭证编号";
            colStockSellId.MappingName = "StockSellId";
            colStockSellId.Width = 140;
            colStockSellId.NullText = "";
            colStockSellId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn colRemark=new DataGridTextBoxColumn();
            colRemark.HeaderText = "摘要";
            colRemark.MappingName = "Remark";
            colRemark.Width = 180;
            colRemark.NullText = "";
            colRemark.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn colAccountItemDebit=new DataGridTextBoxColumn();
            colAccountItemDebit.HeaderText = "本期借方";
            colAccountItemDebit.MappingName = "AccountItemDebit";
            colAccountItemDebit.Width = 80;
            colAccountItemDebit.NullText = "";
            colAccountItemDebit.Alignment = HorizontalAlignment.Right;
            colAccountItemDebit.Format="N2";

			DataGridTextBoxColumn colAccountItemCredit=new DataGridTextBoxColumn();
            colAccountItemCredit.HeaderText = "本期贷方";
            colAccountItemCredit.MappingName = "AccountItemCredit";
            colAccountItemCredit.Width = 80;
            colAccountItemCredit.NullText = "";
            colAccountItemCredit.Alignment = HorizontalAlignment.Right;
            colAccountItemCredit.Format="N2";

			DataGridTextBoxColumn colAccountItemMark=new DataGridTextBoxColumn();
            colAccountItemMark.HeaderText = "借贷方向";
            colAccountItemMark.MappingName = "AccountItemMark";
            colAccountItemMark.Width = 65;
            colAccountItemMark.NullText = "";
            colAccountItemMark.Alignment = HorizontalAlignment.Center;
            
			DataGridTextBoxColumn colAccountItemBalance=new DataGridTextBoxColumn();
            colAccountItemBalance.HeaderText = "借贷余额";
            colAccountItemBalance.MappingName = "AccountItemBalance";
            colAccountItemBalance.Width = 80;
            colAccountItemBalance.NullText = "";
            colAccountItemBalance.Alignment = HorizontalAlignment.Right;
            colAccountItemBalance.Format = "N2";
		 
			// The order of this array is the column order on screen.
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {colAccountItemDate,colStockSellId,colRemark,colAccountItemDebit,colAccountItemCredit,colAccountItemMark,colAccountItemBalance});
			dg.TableStyles.Add(ts);
		}
		/// <summary>
		/// Disables buttons 1 to 6 (reset, navigation, print) but leaves Query and Exit as they
		/// are, so callers set button 0 themselves.
		/// </summary>
		private void UnableButton()
		{
			tbAccountItemSavingQuery.Buttons[1].Enabled=false;
			tbAccountItemSavingQuery.Buttons[2].Enabled=false;
			tbAccountItemSavingQuery.Buttons[3].Enabled=false;
			tbAccountItemSavingQuery.Buttons[4].Enabled=false;
			tbAccountItemSavingQuery.Buttons[5].Enabled=false;
			tbAccountItemSavingQuery.Buttons[6].Enabled=false;
		}
		/// <summary>
		/// Counterpart of UnableButton for buttons 1 to 6. Callers disable button 0 right after
		/// calling it.
		/// </summary>
		private void EnableButton()
		{
			tbAccountItemSavingQuery.Buttons[1].Enabled=true;
			tbAccountItemSavingQuery.Buttons[2].Enabled=true;
			tbAccountItemSavingQuery.Buttons[3].Enabled=true;
			tbAccountItemSavingQuery.Buttons[4].Enabled=true;
			tbAccountItemSavingQuery.Buttons[5].Enabled=true;
			tbAccountItemSavingQuery.Buttons[6].Enabled=true;	
		}
		private void dgAccountItemSavingQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
                // Updates the navigator only in the results-shown state (Query off, Reset on).
                // Otherwise the text is left as it is.
                if (!tbAccountItemSavingQuery.Buttons[0].Enabled && tbAccountItemSavingQuery.Buttons[1].Enabled)
                    UpdateNavigator(dgAccountItemSavingQuery.CurrentCell.RowNumber + 1, recordCount);
			} 
			catch(Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
        /// <summary>
        /// Sums the underlying table rows, not the sorted view, so row order does not affect the
        /// totals.
        /// </summary>
        private void CaluSum()
        {
            double sumD = 0;
            double sumC = 0;
            string strSumB = "";
           
            for (int i = 0; i < accountItems.Tables["view_AccountItems_Accounts"].Rows.Count; i++)
            {
                DataRow myRow = accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
                sumD += Convert.ToDouble(myRow["AccountItemDebit"]);
                sumC += Convert.ToDouble(myRow["AccountItemCredit"]);
            }
 
            txtDebit.Text = String.Format("{0:N2}", sumD);
            txtCredit.Text = String.Format("{0:N2}", sumC);

            // The sign of debit minus credit picks the prefix. For example, debit 500.00 and
            // credit 320.50 give a positive 179.50 and the "(借) " prefix, and equal sums give "(平)
            // 0.00".
            if ((sumD - sumC) > 0)
                strSumB = "(借) ";
            else if ((sumD - sumC) < 0)
                strSumB = "(贷) ";
            else
                strSumB = "(平) ";

            // The balance is shown as a magnitude; the prefix carries the direction.
            txtBalance.Text = strSumB + String.Format("{0:N2}", Math.Abs(sumD-sumC));
        } 

        private void btnAccountSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (accounts != null)
                {
                    // The chooser gets the accounts table and the filter argument "102". Its
                    // choice comes back through the static Assist.accountId and
                    // Assist.accountName, not through a return value.
                    frmAccountChoose choose = new frmAccountChoose(accounts.Tables["StockSellStorage_Accounts"], "102");
                    choose.ShowDialog();
                    if (Assist.accountId != "")
                    {
                        accountIdFromChoose = Assist.accountId;
                        txtAccountName.Text = Assist.accountName;
                        // The static fields are cleared after they are read, so the next check
                        // sees only what a later chooser run sets.
                        Assist.accountId = "";
                        Assist.accountName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clears the selection and the totals but not the grid or the navigator; the reset button
        /// clears those as well.
        /// </summary>
        private void ClearText()
        {
            txtAccountName.Text = "";
            accountIdFromChoose = "";
            txtCredit.Text = "";
            txtDebit.Text = "";
            txtBalance.Text = "";
        }
		#region 菜单响应
		private void tbAccountItemSavingQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button's position in the toolbar, so reordering the buttons
			// changes which case runs.
			switch(tbAccountItemSavingQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
                    if (txtAccountName.Text == "")
                        MessageBox.Show("请选择会计科目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
						try
						{
							this.Cursor=Cursors.WaitCursor;
                            // Asks for one calendar month of items, from the accounting month date
                            // to the same day one month later, for the chosen account and company.
                            accountItems = accountItem.GetAccountItems(accountIdFromChoose, assist.CompanyAccountMonthDate, assist.CompanyAccountMonthDate.AddMonths(1), assist.CompanyId);
                            this.Cursor = Cursors.Default;
						}
						catch(Exception err)
						{
							this.Cursor=Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemSavingQuery.Buttons[0].Enabled=false;
							return;
						}
						
						// A null result and an empty result both report no data and clear the
						// selection. Button states are unchanged, so the user can pick another
						// account and query again.
						if(accountItems==null)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
							
						else
						{
							try
							{
								recordCount=accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
								if(recordCount==0)
								{
									MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									ClearText();
								}
									
								else
								{
									// Each query builds a new view; the grid is bound read-only,
									// the totals are recomputed, and Query stays disabled until
									// Reset.
									dv=new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
									dv.Sort="AccountItemDate";
									dgAccountItemSavingQuery.DataSource=dv;
									dgAccountItemSavingQuery.ReadOnly=true;
									UpdateNavigator(1,recordCount);
									EnableButton();
									tbAccountItemSavingQuery.Buttons[0].Enabled=false;
                                    CaluSum();
								}
							}
							catch(Exception err)
							{
								MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								UnableButton();
								tbAccountItemSavingQuery.Buttons[0].Enabled=false;
							}
						}
					}
					break;
				case 1:
					try
					{
                        ClearText();
                        txtNavigation.Text = "";
						// Empties the dataset's tables in place, so the view and grid show no rows
						// while accountItems stays non-null.
						accountItems.Clear();
						dgAccountItemSavingQuery.Refresh();
						UnableButton();
						// Returns to the pre-query state: only Query and Exit are enabled.
						tbAccountItemSavingQuery.Buttons[0].Enabled=true;
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					try
					{
						// Moves to row 0 and keeps the current column, as every navigation case
						// does.
						dgAccountItemSavingQuery.CurrentCell=new DataGridCell(0,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						// From a row below pageCount, Previous goes to row 0; otherwise it goes
						// back pageCount rows. For example, row 10 goes to 0 and row 30 goes to
						// 13.
						if(dgAccountItemSavingQuery.CurrentCell.RowNumber<pageCount)
							dgAccountItemSavingQuery.CurrentCell=new DataGridCell(0,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemSavingQuery.CurrentCell=new DataGridCell(dgAccountItemSavingQuery.CurrentCell.RowNumber-pageCount,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:
					try
					{
						// Next with 40 rows from row 5: the first step moves to 16, and since 39 −
						// 16 = 23 > 17 it ends at 33. From row 25, 39 − 25 = 14 ≤ 17, so it ends
						// at the last row, 39. With 10 rows the first step is skipped and row 2
						// goes straight to 9.
						if(dgAccountItemSavingQuery.CurrentCell.RowNumber<pageCount && accountItems.Tables["view_AccountItems_Accounts"].Rows.Count>=pageCount)
							dgAccountItemSavingQuery.CurrentCell=new DataGridCell(pageCount-1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						if((accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1-dgAccountItemSavingQuery.CurrentCell.RowNumber)<=pageCount)
							dgAccountItemSavingQuery.CurrentCell=new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemSavingQuery.CurrentCell=new DataGridCell(dgAccountItemSavingQuery.CurrentCell.RowNumber+pageCount,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:
					try
					{
						// Jumps to the last row; the view holds the same number of rows as the
						// table.
						dgAccountItemSavingQuery.CurrentCell=new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,dgAccountItemSavingQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:
					string crPath;
					// Captures the working directory; the finally block restores it so later
					// relative report lookups resolve from the same folder.
					string oldPath=Directory.GetCurrentDirectory();
					try
					{
						crPath="";
						// Looks for the report file relative to the working directory, first under
						// CrystalReport and then two levels up.
						if(File.Exists("CrystalReport/crtAccountItemSavingQuery.rpt"))
							crPath="CrystalReport/crtAccountItemSavingQuery.rpt";
						else if(File.Exists("../../CrystalReport/crtAccountItemSavingQuery.rpt"))
							crPath="../../CrystalReport/crtAccountItemSavingQuery.rpt";
						else
						{
							crPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside the try; the finally block
							// still runs.
							break;
						}
                        if (accountItems == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The report gets the whole dataset, a title made of the company header
                        // plus fixed text, and a subtitle of the account id and name.
                        frmCrystalReport showReport = new frmCrystalReport(accountItems, crPath, assist.CompanyReportHeader+"银行存款日记帐", accountIdFromChoose + " " + txtAccountName.Text);
                        showReport.ShowDialog();
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(oldPath);					
					}
					break;
				case 7:
					// Re-enables the parent's menus before closing, matching the disable done at
					// load.
					ClientAssist.EnableMenu(MdiParent);
					Close();
					break;
			}
		}
		#endregion
		#endregion

        /// <summary>
        /// The Enter-key path, since this zero-size button is the form's AcceptButton. It repeats
        /// the toolbar's Query case only while Query is enabled, so an edit to one copy of that
        /// sequence is needed in the other.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            if (tbAccountItemSavingQuery.Buttons[0].Enabled)
            {
                if (txtAccountName.Text == "")
                    MessageBox.Show("请选择会计科目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        accountItems = accountItem.GetAccountItems(accountIdFromChoose, assist.CompanyAccountMonthDate, assist.CompanyAccountMonthDate.AddMonths(1), assist.CompanyId);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception err)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                            }

                            else
                            {
                                dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
                                dv.Sort = "AccountItemDate";
                                dgAccountItemSavingQuery.DataSource = dv;
                                dgAccountItemSavingQuery.ReadOnly = true;
                                UpdateNavigator(1, recordCount);
                                EnableButton();
                                tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                                CaluSum();
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            tbAccountItemSavingQuery.Buttons[0].Enabled = false;
                        }
                    }
                }
            }
        }
	}
}
