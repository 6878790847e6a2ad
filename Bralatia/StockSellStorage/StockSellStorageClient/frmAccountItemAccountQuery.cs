/*
 * Shows the ledger entries of one chosen account for the company's current accounting month, with
 * debit and credit totals, a net balance and a report printout. On load the form fetches the
 * company's account list. The user picks an account in a chooser dialog, then searches with the
 * Search toolbar button or the Enter key, which reaches a hidden accept button. Entries from the
 * month start up to one month later fill a grid sorted by date. The toolbar acts as a two-state
 * switch that the navigator update relies on. The parent's menu is disabled while the form is open
 * and re-enabled only by the Exit button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// MDI child form that lists and pages through ledger entries; the window has no control box,
	/// so the Exit toolbar button is its way to close.
	/// </summary>
	public class frmAccountItemAccountQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountItemSavingQueryPrint;
		private System.Windows.Forms.ToolBarButton tbEmployeeItemSavingQueryExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Button btnAccountSearch;
		private System.Windows.Forms.TextBox txtAccountName;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountItemAccountQuery;
		private System.Windows.Forms.DataGrid dgAccountItemAccountQuery;
		private System.Windows.Forms.ImageList ilAccountItemAccountQuery;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolTip ttAccountItemAccountQuery;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		/// <summary>
		/// Supplies the company id, the accounting month start and the report header used by the
		/// queries and printing.
		/// </summary>
		Assist assist=null;
		/// <summary>
		/// Date-sorted view over the fetched entry table; the grid is bound to this view, not to
		/// the table itself.
		/// </summary>
		DataView dv=null;
		AccountItems accountItem=new AccountItems();
		Accounts account=new Accounts();
		/// <summary>
		/// Result of the last search; null until a search returns data, and read by totals, paging
		/// and printing.
		/// </summary>
		DataSet accountItems=null;
		/// <summary>
		/// Company account list fetched on load; when it is null, the account chooser refuses to
		/// open.
		/// </summary>
		DataSet accounts=null;

		/// <summary>
		/// Row count of the last non-empty search, shown as the denominator in the record counter.
		/// </summary>
		int recordCount=0;
		/// <summary>
		/// Number of rows the previous and next buttons jump over in a single step.
		/// </summary>
		int pageCount=17;
		/// <summary>
		/// Id of the account picked in the chooser; it is sent to the entry query and printed on
		/// the report with the account name.
		/// </summary>
		string accountIdFromChoose="";
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmAccountItemAccountQuery(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Making the form an MDI child lets the load and exit handlers disable and re-enable
			// this parent's menu.
			MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemAccountQuery));
			this.tbAccountItemAccountQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountItemSavingQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemSavingQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbEmployeeItemSavingQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountItemAccountQuery = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.btnAccountSearch = new System.Windows.Forms.Button();
			this.txtAccountName = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.dgAccountItemAccountQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttAccountItemAccountQuery = new System.Windows.Forms.ToolTip(this.components);
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblBalance = new System.Windows.Forms.Label();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAccountQuery)).BeginInit();
			this.SuspendLayout();
			// 
			// tbAccountItemAccountQuery
			// 
			this.tbAccountItemAccountQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemAccountQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemAccountQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										  this.tbAccountItemSavingQuerySearch,
																										  this.tbAccountItemSavingQueryReSearch,
																										  this.tbAccountItemSavingQueryFirst,
																										  this.tbAccountItemSavingQueryPrevious,
																										  this.tbAccountItemSavingQueryNext,
																										  this.tbAccountItemSavingQueryLast,
																										  this.tbAccountItemSavingQueryPrint,
																										  this.tbEmployeeItemSavingQueryExit});
			this.tbAccountItemAccountQuery.DropDownArrows = true;
			this.tbAccountItemAccountQuery.ImageList = this.ilAccountItemAccountQuery;
			this.tbAccountItemAccountQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemAccountQuery.Name = "tbAccountItemAccountQuery";
			this.tbAccountItemAccountQuery.ShowToolTips = true;
			this.tbAccountItemAccountQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemAccountQuery.TabIndex = 90;
			this.tbAccountItemAccountQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemAccountQuery_ButtonClick);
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
			// ilAccountItemAccountQuery
			// 
			this.ilAccountItemAccountQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemAccountQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemAccountQuery.ImageStream")));
			this.ilAccountItemAccountQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnAccountSearch);
			this.gbQuery.Controls.Add(this.txtAccountName);
			this.gbQuery.Controls.Add(this.lblProductId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 89;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// btnAccountSearch
			// 
			this.btnAccountSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAccountSearch.ImageIndex = 13;
			this.btnAccountSearch.ImageList = this.ilAccountItemAccountQuery;
			this.btnAccountSearch.Location = new System.Drawing.Point(168, 16);
			this.btnAccountSearch.Name = "btnAccountSearch";
			this.btnAccountSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAccountSearch.TabIndex = 66;
			this.ttAccountItemAccountQuery.SetToolTip(this.btnAccountSearch, "选择会计科目");
			this.btnAccountSearch.Click += new System.EventHandler(this.btnAccountSearch_Click);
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
			this.dgAccountItemAccountQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgAccountItemAccountQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemAccountQuery.CaptionText = "                                                        会计科目明细帐";
			this.dgAccountItemAccountQuery.DataMember = "";
			this.dgAccountItemAccountQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemAccountQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountItemAccountQuery.Name = "dgAccountItemAccountQuery";
			this.dgAccountItemAccountQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountItemAccountQuery.TabIndex = 84;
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
			this.txtNavigation.TabIndex = 83;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 82;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(472, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 91;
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
			this.txtBalance.TabIndex = 98;
			this.txtBalance.Text = "";
			this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBalance
			// 
			this.lblBalance.Location = new System.Drawing.Point(368, 483);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.TabIndex = 97;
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
			this.txtDebit.TabIndex = 94;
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
			this.txtCredit.TabIndex = 96;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(16, 483);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 93;
			this.lblDebit.Text = "本期借方";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(192, 483);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 95;
			this.lblCredit.Text = "本期贷方";
			// 
			// frmAccountItemAccountQuery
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
			this.Controls.Add(this.tbAccountItemAccountQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgAccountItemAccountQuery);
			this.Controls.Add(this.lblNavigation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemAccountQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "会计科目明细帐";
			this.Load += new System.EventHandler(this.frmAccountItemAccount_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAccountQuery)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountItemAccount_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until the Exit toolbar button re-enables it.
			ClientAssist.UnableMenu(MdiParent);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				accounts = account.GetAccounts(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(System.Exception ex)
			{
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				// On failure every button except Exit is disabled: UnableButton covers indexes 1
				// to 6 and the next line covers Search at index 0.
				UnableButton();
				tbAccountItemAccountQuery.Buttons[0].Enabled = false;
				return;
			}
			if(accounts == null)
			{
				System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				UnableButton();
				tbAccountItemAccountQuery.Buttons[0].Enabled = false;
			}
			else
			{
				// Success leaves only Search (index 0) and Exit (index 7) active, which is the
				// "before search" state.
				UnableButton();
				// The grid style is built once here; searches later only swap the data source.
				CreateStyles(dgAccountItemAccountQuery);
			}
		}


		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Builds text such as "第3/50个记录" for the third of fifty rows.
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个记录";
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts=new DataGridTableStyle();
			// The grid applies this style only to data whose table is named
			// view_AccountItems_Accounts, which is the table the search results are read from.
			ts.MappingName= "view_AccountItems_Accounts";
			ts.HeaderBackColor =Color.Ivory;

			DataGridTextBoxColumn colAccountItemDate=new DataGridTextBoxColumn();
			colAccountItemDate.HeaderText="记帐日期";
			colAccountItemDate.MappingName="AccountItemDate";
			colAccountItemDate.Width=80;
			colAccountItemDate.NullText="";
            colAccountItemDate.Alignment=HorizontalAlignment.Left;
			// Shows only the date part, e.g. 2008-03-05, dropping any time of day.
			colAccountItemDate.Format="yyyy-MM-dd";

			DataGridTextBoxColumn colStockSellId=new DataGridTextBoxColumn();
			colStockSellId.HeaderText="凭证编号";
			colStockSellId.MappingName="StockSellId";
			colStockSellId.Width=140;
			colStockSellId.NullText="";
			colStockSellId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colRemark=new DataGridTextBoxColumn();
			colRemark.HeaderText="摘要";
			colRemark.MappingName="Remark";
			colRemark.Width=180;
			colRemark.NullText="";
			colRemark.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colAccountItemDebit=new DataGridTextBoxColumn();
			colAccountItemDebit.HeaderText="本期借方";
			colAccountItemDebit.MappingName="AccountItemDebit";
			colAccountItemDebit.Width=80;
			colAccountItemDebit.NullText="";
			colAccountItemDebit.Alignment=HorizontalAlignment.Right;
			// N2 gives thousands separators and two decimals, e.g. 1234.5 shows as 1,234.50.
			colAccountItemDebit.Format="N2";

			DataGridTextBoxColumn colAccountItemCredit=new DataGridTextBoxColumn();
			colAccountItemCredit.HeaderText="本期贷方";
			colAccountItemCredit.MappingName="AccountItemCredit";
			colAccountItemCredit.Width=80;
			colAccountItemCredit.NullText="";
			colAccountItemCredit.Alignment=HorizontalAlignment.Right;
			colAccountItemCredit.Format="N2";

            DataGridTextBoxColumn colAccountItemMark=new DataGridTextBoxColumn();
            colAccountItemMark.HeaderText="借贷方向";
            colAccountItemMark.MappingName="AccountItemMark";
            colAccountItemMark.Width=65;
            colAccountItemMark.NullText="";
            colAccountItemMark.Alignment=HorizontalAlignment.Center;

			DataGridTextBoxColumn colAccountItemBalance=new DataGridTextBoxColumn();
			colAccountItemBalance.HeaderText="借贷余额";
			colAccountItemBalance.MappingName="AccountItemBalance";
			colAccountItemBalance.Width=80;
			colAccountItemBalance.NullText="";
			colAccountItemBalance.Alignment=HorizontalAlignment.Right;
			colAccountItemBalance.Format="N2";
			
			// Column order here sets display order: date, voucher id, summary, debit, credit,
			// direction, balance.
			ts.GridColumnStyles.AddRange(new
				DataGridColumnStyle[]{colAccountItemDate,colStockSellId,colRemark,colAccountItemDebit,colAccountItemCredit,colAccountItemMark,colAccountItemBalance});
			
			dg.TableStyles.Add(ts);
		}

		/// <summary>
		/// Disables Re-search, First, Previous, Next, Last and Print (indexes 1 to 6); Search at 0
		/// and Exit at 7 are left to the caller.
		/// </summary>
		private void UnableButton()
		{
			tbAccountItemAccountQuery.Buttons[1].Enabled=false;
			tbAccountItemAccountQuery.Buttons[2].Enabled=false; 
			tbAccountItemAccountQuery.Buttons[3].Enabled=false; 
			tbAccountItemAccountQuery.Buttons[4].Enabled=false; 
			tbAccountItemAccountQuery.Buttons[5].Enabled=false; 
			tbAccountItemAccountQuery.Buttons[6].Enabled=false; 
		}

		/// <summary>
		/// Enables indexes 1 to 6 after a successful search; callers then disable Search so one
		/// result set is active at a time.
		/// </summary>
		private void EnableButton()
		{
			tbAccountItemAccountQuery.Buttons[1].Enabled=true;
			tbAccountItemAccountQuery.Buttons[2].Enabled=true; 
			tbAccountItemAccountQuery.Buttons[3].Enabled=true; 
			tbAccountItemAccountQuery.Buttons[4].Enabled=true; 
			tbAccountItemAccountQuery.Buttons[5].Enabled=true; 
			tbAccountItemAccountQuery.Buttons[6].Enabled=true; 
		}

		private void dgAccountItemAccountQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Search disabled with Re-search enabled happens only after a successful search,
				// so the counter is not touched before a search or after an error. Row numbers are
				// zero-based, so the displayed position adds 1.
				if(!tbAccountItemAccountQuery.Buttons[0].Enabled && tbAccountItemAccountQuery.Buttons[1].Enabled)
					UpdateNavigator(dgAccountItemAccountQuery.CurrentCell.RowNumber+1,recordCount);
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sums debit and credit over every row of the fetched table; row order does not matter, so
		/// the unsorted table is used instead of the view.
		/// </summary>
		private void CaluSum()
		{
			double dTotalCredit=0.00;
			double dTotalDebit=0.00;
			string strBanlanceMark="";
			for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
			{
				DataRow dr = accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				dTotalDebit+=Convert.ToDouble(dr["AccountItemDebit"]);
				dTotalCredit+=Convert.ToDouble(dr["AccountItemCredit"]);
			}
			txtDebit.Text=String.Format("{0:N2}",dTotalDebit);
			txtCredit.Text=String.Format("{0:N2}",dTotalCredit);

			// The sign of debit minus credit picks the marker: debit 1500 and credit 1200 give
			// "(借) 300.00", debit 1200 and credit 1500 give "(贷) 300.00", and equal totals give
			// "(平) 0.00".
			if(dTotalDebit-dTotalCredit>0)
				strBanlanceMark="(借) ";
			else if(dTotalDebit-dTotalCredit<0)
				strBanlanceMark="(贷) ";
			else
				strBanlanceMark="(平) ";

			// The amount is shown as an absolute value because the marker already states the
			// direction.
			txtBalance.Text=strBanlanceMark+String.Format("{0:N2}",System.Math.Abs(dTotalDebit-dTotalCredit));
		}

		private void btnAccountSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(accounts!=null)
				{
					// The chooser gets the account table and reports its pick through the static
					// Assist.accountId and Assist.accountName, not through a return value.
					frmAccountChoose frm=new frmAccountChoose(accounts.Tables["StockSellStorage_Accounts"]);
					frm.ShowDialog();
					// An empty id means no account was picked, so the previous choice stays
					// unchanged.
					if(Assist.accountId!="")
					{
						accountIdFromChoose=Assist.accountId;
						txtAccountName.Text=Assist.accountName;
						// Clearing the static fields stops a later chooser visit from reporting
						// this pick again.
						Assist.accountId="";
						Assist.accountName="";
					}
				}
				else
					System.Windows.Forms.MessageBox.Show("暂无数据可以选择！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clearing the account name also blocks the next search until a new account is chosen,
		/// because searches check that text box.
		/// </summary>
		private void ClearText()
		{
			txtAccountName.Text="";
			accountIdFromChoose="";
			txtCredit.Text="";
			txtDebit.Text="";
			txtBalance.Text="";
		}

		

		private void tbAccountItemAccountQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by their position in the toolbar: 0 search, 1 re-search, 2
			// first, 3 previous, 4 next, 5 last, 6 print, 7 exit.
			switch (tbAccountItemAccountQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					// The read-only name box is filled only by the chooser, so an empty box means
					// no account has been picked.
					if(txtAccountName.Text=="" )
						System.Windows.Forms.MessageBox.Show("请选择会计科目！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					else
					{
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// Fetches entries from the start of the company's accounting month to
							// the same day one month later.
							accountItems=accountItem.GetAccountItems(accountIdFromChoose,assist.CompanyAccountMonthDate,assist.CompanyAccountMonthDate.AddMonths(1),assist.CompanyId);
							this.Cursor = Cursors.Default;
						}
						catch(System.Exception ex)
						{
							this.Cursor = Cursors.Default;
							System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemAccountQuery.Buttons[0].Enabled = false;
							break;
						}

						// A null result and an empty table get the same "no data" message and
						// clear the account choice.
						if(accountItems==null)
						{
							System.Windows.Forms.MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							try
							{
								recordCount=accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
								if(recordCount==0)
								{
									System.Windows.Forms.MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									ClearText();
								}
								else
								{
									// Sorting the view by date changes only what the grid shows;
									// the table keeps its fetched order.
									dv=new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
									dv.Sort="AccountItemDate";
									dgAccountItemAccountQuery.DataSource =dv;
									dgAccountItemAccountQuery.ReadOnly=true;
									UpdateNavigator(1,recordCount);
									EnableButton();
									// Search stays disabled until Re-search, so the counter and
									// totals always belong to the one bound result set.
									tbAccountItemAccountQuery.Buttons[0].Enabled = false;
									CaluSum();
								}
							}
							catch(System.Exception ex)
							{
								System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								UnableButton();
								tbAccountItemAccountQuery.Buttons[0].Enabled = false;

								break;
							}
						}
					}
					break;
				case 1:
					try
					{
						ClearText();
						txtNavigation.Text ="";
						// Empties the fetched dataset's rows; the grid's view over it then shows
						// no rows, and the buttons go back to the "before search" state.
						accountItems.Clear();
						dgAccountItemAccountQuery.Refresh();
						UnableButton();
						tbAccountItemAccountQuery.Buttons[0].Enabled = true;
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 2:
					try
					{
						dgAccountItemAccountQuery.CurrentCell= new DataGridCell(0,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						// Previous moves up by pageCount rows and stops at the top: from row 20 it
						// goes to row 3, from row 10 to row 0.
						if (dgAccountItemAccountQuery.CurrentCell.RowNumber < pageCount)
							dgAccountItemAccountQuery.CurrentCell= new DataGridCell(0,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemAccountQuery.CurrentCell= new DataGridCell(dgAccountItemAccountQuery.CurrentCell.RowNumber-pageCount,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 4:
					try
					{
						// From the first page with at least pageCount rows, the cursor first moves
						// to row 16; the check below then steps from there.
						if(dgAccountItemAccountQuery.CurrentCell.RowNumber < pageCount && accountItems.Tables["view_AccountItems_Accounts"].Rows.Count >= pageCount)
							dgAccountItemAccountQuery.CurrentCell= new DataGridCell(pageCount-1 ,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						// If at most pageCount rows remain below the cursor, Next goes to the last
						// row. With 50 rows, starting at row 0: the cursor moves to 16, then
						// 49-16=33 is more than 17, so it goes to 33; the next press gives
						// 49-33=16, so it goes to 49.
						if((accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1)-dgAccountItemAccountQuery.CurrentCell.RowNumber<=pageCount)
							dgAccountItemAccountQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemAccountQuery.CurrentCell= new DataGridCell(dgAccountItemAccountQuery.CurrentCell.RowNumber + pageCount, dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 5:
					try
					{
						// Row count minus one is the index of the last row; the current column is
						// kept.
						dgAccountItemAccountQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1, dgAccountItemAccountQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 6:
					// The working directory is saved here and restored in the finally block, so it
					// matches this saved value after every path through the print case.
					string currentDir=Directory.GetCurrentDirectory();
					
					try
					{
						{
							string strReportName="";
                            // Both paths are relative to the current directory: the report folder
                            // beside it is tried first, then one two levels up.
                            if(File.Exists("CrystalReport/crtAccountItemAccountQuery.rpt"))
								strReportName="CrystalReport/crtAccountItemAccountQuery.rpt";
                            else if(File.Exists("../../CrystalReport/crtAccountItemAccountQuery.rpt"))
                                strReportName="../../CrystalReport/crtAccountItemAccountQuery.rpt";
							else
							{
								strReportName="";
								System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								// This break leaves the switch, and the finally block still
								// restores the working directory.
								break;
							}
		
							// The report file is looked up before this check, so a missing file is
							// reported even when nothing has been searched.
							if(accountItems==null)
							{
								System.Windows.Forms.MessageBox.Show("请先查询数据！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}

							//打印操作
							frmCrystalReport frm=new frmCrystalReport(accountItems,strReportName,assist.CompanyReportHeader+"会计科目明细帐",accountIdFromChoose+" "+txtAccountName.Text);
							frm.ShowDialog();
						}
					}
					catch(System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDir);
					}
					break;
				case 7:
					// The menu disabled on load is re-enabled before the form closes.
					ClientAssist.EnableMenu(MdiParent);
					this.Close();
					break;
			}
		
		}


		/// <summary>
		/// This zero-size button is the form's accept button, so Enter runs a search, but only
		/// while Search is enabled. Its steps repeat the Search case of the toolbar handler, so a
		/// change to one needs the same change in the other.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// 此按钮为隐藏按钮，当确定键点击时出发此按钮Click 响应事件
				
			// 查询
			if(tbAccountItemAccountQuery.Buttons[0].Enabled)
			{	
				if(txtAccountName.Text=="" )
					System.Windows.Forms.MessageBox.Show("请选择会计科目！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				else
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						accountItems=accountItem.GetAccountItems(accountIdFromChoose,assist.CompanyAccountMonthDate,assist.CompanyAccountMonthDate.AddMonths(1),assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(System.Exception ex)
					{
						this.Cursor = Cursors.Default;
						System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						UnableButton();
						tbAccountItemAccountQuery.Buttons[0].Enabled = false;
						// A return here works like the break in the toolbar handler and leaves the
						// buttons in the error state.
						return;
					}

					if(accountItems==null)
					{
						System.Windows.Forms.MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						ClearText();
					}
					else
					{
						try
						{
							recordCount=accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
							if(recordCount==0)
							{
								System.Windows.Forms.MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								dv=new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
								dv.Sort="AccountItemDate";
								dgAccountItemAccountQuery.DataSource =dv;
								dgAccountItemAccountQuery.ReadOnly=true;
								UpdateNavigator(1,recordCount);
								EnableButton();
								tbAccountItemAccountQuery.Buttons[0].Enabled = false;
								CaluSum();
							}
						}
						catch(System.Exception ex)
						{
							System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemAccountQuery.Buttons[0].Enabled = false;
						}
					}
				}
			}
		}
	}
}
