/*
 * Queries a company's per-account summary for one chosen past month and shows it in a read-only
 * grid, with debit and credit totals and row paging. Load fills the year and month lists,
 * preselects the month before assist.CompanyAccountMonthDate, disables toolbar buttons 1 to 6 and
 * builds the grid's column style. A search, from toolbar button 0 or from Enter through the hidden
 * accept button, fetches the "StockSellStorage_Accounts" table and binds it through a DataView. It
 * then enables the navigation and print buttons and disables search. Re-search clears the results
 * and re-enables search. Toolbar buttons are dispatched by their index in the Buttons collection,
 * so their order in InitializeComponent must match the switch in tbAccountGatherQuery_ButtonClick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountGatherQueryHistory 的摘要说明。
	/// </summary>
	public class frmAccountGatherQueryHistory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the account month used for the default period, the company id passed to the
		/// query and the report header; it is set in the constructor and must be non-null before
		/// Load runs.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// View over the result table that the grid is bound to; it is replaced on each successful
		/// search.
		/// </summary>
		private System.Data.DataView dv = null;
		private System.Windows.Forms.DataGrid dgAccountGatherQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts account = new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
		/// <summary>
		/// Last query result; null until the first search, and cleared in place by re-search.
		/// </summary>
		private System.Data.DataSet accounts = null;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountGatherQuery;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryPrint;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryExit;
		/// <summary>
		/// Row count of the last fetched table, used as the denominator in the navigator text.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows the Previous and Next buttons jump by.
		/// </summary>
		private int pageCount = 17;
		private System.Windows.Forms.ImageList ilAccountGatherQuery;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Zero-sized button set as the form's AcceptButton, so pressing Enter runs
		/// btnHidden_Click.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.ComboBox cboMonth;
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.Label lblMonth;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.ToolTip ttAccountGatherQuery;

		public frmAccountGatherQueryHistory(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Load and Exit use MdiParent to disable and re-enable the main menu, so it is set
			// right after the designer code.
			this.MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountGatherQueryHistory));
			this.dgAccountGatherQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tbAccountGatherQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountGatherQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountGatherQuery = new System.Windows.Forms.ImageList(this.components);
			this.btnHidden = new System.Windows.Forms.Button();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblCredit = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.cboMonth = new System.Windows.Forms.ComboBox();
			this.cboYear = new System.Windows.Forms.ComboBox();
			this.lblMonth = new System.Windows.Forms.Label();
			this.lblProductId = new System.Windows.Forms.Label();
			this.ttAccountGatherQuery = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountGatherQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgAccountGatherQuery
			// 
			this.dgAccountGatherQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountGatherQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountGatherQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountGatherQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountGatherQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountGatherQuery.CaptionText = "                                                           科目汇总表";
			this.dgAccountGatherQuery.DataMember = "";
			this.dgAccountGatherQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountGatherQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountGatherQuery.Name = "dgAccountGatherQuery";
			this.dgAccountGatherQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountGatherQuery.TabIndex = 67;
			this.dgAccountGatherQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountGatherQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 66;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 65;
			this.lblNavigation.Text = "纪录导航";
			// 
			// tbAccountGatherQuery
			// 
			this.tbAccountGatherQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountGatherQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountGatherQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									 this.tbAccountGatherQuerySearch,
																									 this.tbAccountGatherQueryReSearch,
																									 this.tbAccountGatherQueryFirst,
																									 this.tbAccountGatherQueryPrevious,
																									 this.tbAccountGatherQueryNext,
																									 this.tbAccountGatherQueryLast,
																									 this.tbAccountGatherQueryPrint,
																									 this.tbAccountGatherQueryExit});
			this.tbAccountGatherQuery.DropDownArrows = true;
			this.tbAccountGatherQuery.ImageList = this.ilAccountGatherQuery;
			this.tbAccountGatherQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountGatherQuery.Name = "tbAccountGatherQuery";
			this.tbAccountGatherQuery.ShowToolTips = true;
			this.tbAccountGatherQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountGatherQuery.TabIndex = 64;
			this.tbAccountGatherQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountGatherQuery_ButtonClick);
			// 
			// tbAccountGatherQuerySearch
			// 
			this.tbAccountGatherQuerySearch.ImageIndex = 10;
			this.tbAccountGatherQuerySearch.Tag = "tbAccountGatherQuerySearch";
			this.tbAccountGatherQuerySearch.Text = "查询";
			this.tbAccountGatherQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountGatherQueryReSearch
			// 
			this.tbAccountGatherQueryReSearch.ImageIndex = 11;
			this.tbAccountGatherQueryReSearch.Tag = "tbAccountGatherQueryReSearch";
			this.tbAccountGatherQueryReSearch.Text = "重查";
			this.tbAccountGatherQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountGatherQueryFirst
			// 
			this.tbAccountGatherQueryFirst.ImageIndex = 0;
			this.tbAccountGatherQueryFirst.Tag = "tbAccountGatherQueryFirst";
			this.tbAccountGatherQueryFirst.Text = "首页";
			this.tbAccountGatherQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountGatherQueryPrevious
			// 
			this.tbAccountGatherQueryPrevious.ImageIndex = 1;
			this.tbAccountGatherQueryPrevious.Tag = "tbAccountGatherQueryPrevious";
			this.tbAccountGatherQueryPrevious.Text = "上页";
			this.tbAccountGatherQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountGatherQueryNext
			// 
			this.tbAccountGatherQueryNext.ImageIndex = 2;
			this.tbAccountGatherQueryNext.Tag = "tbAccountGatherQueryNext";
			this.tbAccountGatherQueryNext.Text = "下页";
			this.tbAccountGatherQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountGatherQueryLast
			// 
			this.tbAccountGatherQueryLast.ImageIndex = 3;
			this.tbAccountGatherQueryLast.Tag = "tbAccountGatherQueryLast";
			this.tbAccountGatherQueryLast.Text = "末页";
			this.tbAccountGatherQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountGatherQueryPrint
			// 
			this.tbAccountGatherQueryPrint.ImageIndex = 8;
			this.tbAccountGatherQueryPrint.Tag = "tbAccountGatherQueryPrint";
			this.tbAccountGatherQueryPrint.Text = "打印";
			this.tbAccountGatherQueryPrint.ToolTipText = "打印";
			// 
			// tbAccountGatherQueryExit
			// 
			this.tbAccountGatherQueryExit.ImageIndex = 9;
			this.tbAccountGatherQueryExit.Tag = "tbAccountGatherQueryExit";
			this.tbAccountGatherQueryExit.Text = "退出";
			this.tbAccountGatherQueryExit.ToolTipText = "退出";
			// 
			// ilAccountGatherQuery
			// 
			this.ilAccountGatherQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountGatherQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountGatherQuery.ImageStream")));
			this.ilAccountGatherQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(312, 272);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 100;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cboMonth,
																				  this.cboYear,
																				  this.lblMonth,
																				  this.lblProductId,
																				  this.txtDebit,
																				  this.txtCredit,
																				  this.lblCredit,
																				  this.lblDebit});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 102;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "科目金额汇总";
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(64, 16);
			this.txtDebit.MaxLength = 50;
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 98;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountGatherQuery.SetToolTip(this.txtDebit, "借方 = 贷方");
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(240, 16);
			this.txtCredit.MaxLength = 50;
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 100;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountGatherQuery.SetToolTip(this.txtCredit, "借方 = 贷方");
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(184, 19);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 99;
			this.lblCredit.Text = "贷方余额";
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(8, 19);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 97;
			this.lblDebit.Text = "借方余额";
			// 
			// cboMonth
			// 
			this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMonth.Location = new System.Drawing.Point(600, 16);
			this.cboMonth.Name = "cboMonth";
			this.cboMonth.Size = new System.Drawing.Size(121, 20);
			this.cboMonth.TabIndex = 104;
			// 
			// cboYear
			// 
			this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboYear.Location = new System.Drawing.Point(416, 16);
			this.cboYear.Name = "cboYear";
			this.cboYear.Size = new System.Drawing.Size(121, 20);
			this.cboYear.TabIndex = 103;
			// 
			// lblMonth
			// 
			this.lblMonth.Location = new System.Drawing.Point(544, 19);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new System.Drawing.Size(72, 16);
			this.lblMonth.TabIndex = 102;
			this.lblMonth.Text = "查询月份";
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(360, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 101;
			this.lblProductId.Text = "查询年份";
			// 
			// frmAccountGatherQueryHistory
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbQuery,
																		  this.btnHidden,
																		  this.dgAccountGatherQuery,
																		  this.txtNavigation,
																		  this.lblNavigation,
																		  this.tbAccountGatherQuery});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountGatherQueryHistory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "科目汇总表(历史)";
			this.Load += new System.EventHandler(this.frmAccountGatherQueryHistory_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountGatherQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountGatherQueryHistory_Load(object sender, System.EventArgs e)
		{
			// Disables the main window's menu while this form is open; toolbar case 7 re-enables
			// it before closing.
			ClientAssist.UnableMenu(this.MdiParent);
			// Years are added as ints; since the combo is a DropDownList, the text set below is
			// meant to match one of these items.
			for(int i=2000;i<3000;i++)
				cboYear.Items.Add(i);
			// Months are zero-padded ("01" to "12") so they match the "MM" format used when
			// preselecting a month.
			for(int i=1;i<13;i++)
				cboMonth.Items.Add(i.ToString().PadLeft(2,'0'));
			// The default period is one month before the account month, so a January account month
			// preselects December of the previous year.
			cboYear.Text=assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
			cboMonth.Text=assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
			// Leaves only Search (0) and Exit (7) enabled until a query succeeds.
			UnableButton();
			CreateStyles(dgAccountGatherQuery);
		}

		/// <summary>
		/// iPosition is 1-based; callers add 1 to the grid's 0-based row number.
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个科目";
		}
		
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle objStyle=new DataGridTableStyle();
			// Must equal the name of the table the DataView wraps, or the grid ignores this style
			// and shows default columns.
			objStyle.MappingName="StockSellStorage_Accounts";
			objStyle.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn lcolAccountId=new DataGridTextBoxColumn();
			lcolAccountId.HeaderText="科目编号";
			lcolAccountId.MappingName="AccountId";
			lcolAccountId.Width=80;
			lcolAccountId.NullText="";
			lcolAccountId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn lcolAccountName=new DataGridTextBoxColumn();
			lcolAccountName.HeaderText="科目名称";
			lcolAccountName.MappingName="AccountName";
			lcolAccountName.Width=130;
			lcolAccountName.NullText="";
			lcolAccountName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn lcolAccountTypeName=new DataGridTextBoxColumn();
			lcolAccountTypeName.HeaderText="科目类型";
			lcolAccountTypeName.MappingName="AccountTypeName";
			lcolAccountTypeName.Width=65;
			lcolAccountTypeName.NullText="";
			lcolAccountTypeName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn lcolAccountBeginYearDebit=new DataGridTextBoxColumn();
			lcolAccountBeginYearDebit.HeaderText="年初借方";
			lcolAccountBeginYearDebit.MappingName="AccountBeginYearDebit";
			lcolAccountBeginYearDebit.Width=65;
			lcolAccountBeginYearDebit.NullText="";
			lcolAccountBeginYearDebit.Alignment=HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, the same format CaluSum uses for the
			// totals.
			lcolAccountBeginYearDebit.Format="N2";

			DataGridTextBoxColumn lcolAccountBeginYearCredit=new DataGridTextBoxColumn();
			lcolAccountBeginYearCredit.HeaderText="年初贷方";
			lcolAccountBeginYearCredit.MappingName="AccountBeginYearCredit";
			lcolAccountBeginYearCredit.Width=65;
			lcolAccountBeginYearCredit.NullText="";
			lcolAccountBeginYearCredit.Alignment=HorizontalAlignment.Right;
			lcolAccountBeginYearCredit.Format="N2";

			DataGridTextBoxColumn lcolAccountBeginDebit=new DataGridTextBoxColumn();
			lcolAccountBeginDebit.HeaderText="期初借方";
			lcolAccountBeginDebit.MappingName="AccountBeginDebit";
			lcolAccountBeginDebit.Width=65;
			lcolAccountBeginDebit.NullText="";
			lcolAccountBeginDebit.Alignment=HorizontalAlignment.Right;
			lcolAccountBeginDebit.Format="N2";

			DataGridTextBoxColumn lcolAccountBeginCredit=new DataGridTextBoxColumn();
			lcolAccountBeginCredit.HeaderText="期初贷方";
			lcolAccountBeginCredit.MappingName="AccountBeginCredit";
			lcolAccountBeginCredit.Width=65;
			lcolAccountBeginCredit.NullText="";
			lcolAccountBeginCredit.Alignment=HorizontalAlignment.Right;
			lcolAccountBeginCredit.Format="N2";

			DataGridTextBoxColumn lcolAccountDebit=new DataGridTextBoxColumn();
			lcolAccountDebit.HeaderText="本期借方";
			lcolAccountDebit.MappingName="AccountDebit";
			lcolAccountDebit.Width=65;
			lcolAccountDebit.NullText="";
			lcolAccountDebit.Alignment=HorizontalAlignment.Right;
			lcolAccountDebit.Format="N2";

			DataGridTextBoxColumn lcolAccountCredit=new DataGridTextBoxColumn();
			lcolAccountCredit.HeaderText="本期贷方";
			lcolAccountCredit.MappingName="AccountCredit";
			lcolAccountCredit.Width=65;
			lcolAccountCredit.NullText="";
			lcolAccountCredit.Alignment=HorizontalAlignment.Right;
			lcolAccountCredit.Format="N2";

			DataGridTextBoxColumn lcolRemark=new DataGridTextBoxColumn();
			lcolRemark.HeaderText="备注";
			lcolRemark.MappingName="Remark";
			lcolRemark.Width=150;
			lcolRemark.NullText="";
			lcolRemark.Alignment=HorizontalAlignment.Center;

			// Columns appear in the grid in the order of this array.
			objStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{lcolAccountId,lcolAccountName,lcolAccountTypeName,
																			lcolAccountBeginYearDebit,lcolAccountBeginYearCredit,
																			lcolAccountBeginDebit,lcolAccountBeginCredit,
																			lcolAccountDebit,lcolAccountCredit,lcolRemark});
			dg.TableStyles.Add(objStyle);
		}
		
		/// <summary>
		/// Disables buttons 1 to 6 (re-search, first, previous, next, last, print); Search (0) and
		/// Exit (7) are left as they are, so callers set button 0 themselves.
		/// </summary>
		private void UnableButton()
		{
			this.tbAccountGatherQuery.Buttons[1].Enabled=false;
			this.tbAccountGatherQuery.Buttons[2].Enabled=false;
			this.tbAccountGatherQuery.Buttons[3].Enabled=false;
			this.tbAccountGatherQuery.Buttons[4].Enabled=false;
			this.tbAccountGatherQuery.Buttons[5].Enabled=false;
			this.tbAccountGatherQuery.Buttons[6].Enabled=false;
		}

		private void EnableButton()
		{
			this.tbAccountGatherQuery.Buttons[1].Enabled=true;
			this.tbAccountGatherQuery.Buttons[2].Enabled=true;
			this.tbAccountGatherQuery.Buttons[3].Enabled=true;
			this.tbAccountGatherQuery.Buttons[4].Enabled=true;
			this.tbAccountGatherQuery.Buttons[5].Enabled=true;
			this.tbAccountGatherQuery.Buttons[6].Enabled=true;
		}

		private void dgAccountGatherQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The navigator is updated only in the "results shown" state, where search is
				// disabled and re-search is enabled; before a search or after a failure both are
				// disabled, and no update happens.
				if(!this.tbAccountGatherQuery.Buttons[0].Enabled && this.tbAccountGatherQuery.Buttons[1].Enabled)
					UpdateNavigator(this.dgAccountGatherQuery.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

	
		/// <summary>
		/// Totals each side over every row as the opening balance plus the current-period amount;
		/// year-opening columns are not included. For example, rows with opening debit 100 and
		/// debit 50, and with 0 and 20, give a debit total of 170.00.
		/// </summary>
		private void CaluSum()
		{
			try
			{
				double debit=0;
				double credit=0;
				for(int i=0;i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++)
				{
					DataRow dr=this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					debit=debit+Convert.ToDouble(dr["AccountBeginDebit"])+Convert.ToDouble(dr["AccountDebit"]);
					credit=credit+Convert.ToDouble(dr["AccountBeginCredit"])+Convert.ToDouble(dr["AccountCredit"]);
				}
				txtDebit.Text=string.Format("{0:N2}",debit);
				txtCredit.Text=string.Format("{0:N2}",credit);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Resets the totals and the period selectors to the default month; the grid binding and
		/// the navigator text are left alone.
		/// </summary>
		private void ClearText()
		{
			this.txtCredit.Text="";
			this.txtDebit.Text="";
			cboYear.Text=assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
			cboMonth.Text=assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
		}
		
		private void tbAccountGatherQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The index comes from the button's position in the Buttons collection, matching the
			// AddRange order: 0 search, 1 re-search, 2 first, 3 previous, 4 next, 5 last, 6 print,
			// 7 exit.
			switch(tbAccountGatherQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					// Builds the first day of the selected month; the query gets this and the
					// first day of the next month, so month 12 rolls over to January of the
					// following year.
					DateTime begin=new DateTime(Convert.ToInt32(cboYear.Text),Convert.ToInt32(cboMonth.Text),1);
					try
					{
						this.Cursor=Cursors.WaitCursor;
						accounts=account.GetAccountsGatherHistory(begin,begin.AddMonths(1),assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception err)
					{
						this.Cursor=Cursors.Default;
						System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						// After a failed fetch, buttons 0 to 6 are all disabled, and only Exit
						// remains usable.
						UnableButton();
						tbAccountGatherQuery.Buttons[0].Enabled=false;
						break;
					}
					// A null result is handled the same way as a thrown exception.
					if(accounts==null)
					{
						System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbAccountGatherQuery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;
							// With no rows, the buttons stay as they were (search enabled), so the
							// user can pick another month.
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								dv=new DataView(accounts.Tables["StockSellStorage_Accounts"]);
								dgAccountGatherQuery.DataSource=dv;
								dgAccountGatherQuery.ReadOnly=true;
								UpdateNavigator(1,recordCount);
								// EnableButton must run before button 0 is disabled, producing the
								// state that dgAccountGatherQuery_CurrentCellChanged checks for.
								EnableButton();
								this.tbAccountGatherQuery.Buttons[0].Enabled=false;
								this.CaluSum();
							}
						}
						catch(Exception err)
						{
							System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbAccountGatherQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
				// Reachable only after a successful search, because EnableButton is the only place
				// button 1 is enabled. Clearing the DataSet empties the table behind dv, so the
				// grid shows no rows.
				case 1:
					try
					{
						this.ClearText();
						this.txtNavigation.Text="";
						accounts.Clear();
						dgAccountGatherQuery.Refresh();
						UnableButton();
						tbAccountGatherQuery.Buttons[0].Enabled=true;
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					try
					{
						// Moves to row 0 and keeps the current column.
						dgAccountGatherQuery.CurrentCell=new DataGridCell(0,dgAccountGatherQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						// Moves back pageCount rows, clamped at row 0: row 20 goes to 3, and row
						// 10 goes to 0.
						if(dgAccountGatherQuery.CurrentCell.RowNumber<pageCount)
							dgAccountGatherQuery.CurrentCell=new DataGridCell(0,dgAccountGatherQuery.CurrentCell.ColumnNumber);
						else
							dgAccountGatherQuery.CurrentCell=new DataGridCell(dgAccountGatherQuery.CurrentCell.RowNumber-pageCount,dgAccountGatherQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}	
					break;
				case 4:
					try
					{
						// When the current row is in the first page and the table has at least
						// pageCount rows, this first jumps to row 16, the end of the first page;
						// the step below then advances from there.
						if(dgAccountGatherQuery.CurrentCell.RowNumber<pageCount && accounts.Tables["StockSellStorage_Accounts"].Rows.Count>=pageCount)
							dgAccountGatherQuery.CurrentCell=new DataGridCell(pageCount-1,dgAccountGatherQuery.CurrentCell.ColumnNumber);
						// If at most pageCount rows follow the current one, it goes to the last
						// row; otherwise it advances pageCount rows. With 40 rows, row 0 becomes
						// 16, then 39-16=23 is more than 17, so it lands on 33. With 10 rows, row
						// 0 goes straight to 9.
						if(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1-dgAccountGatherQuery.CurrentCell.RowNumber<=pageCount)
							dgAccountGatherQuery.CurrentCell=new DataGridCell(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,dgAccountGatherQuery.CurrentCell.ColumnNumber);
						else
							dgAccountGatherQuery.CurrentCell=new DataGridCell(dgAccountGatherQuery.CurrentCell.RowNumber+pageCount,dgAccountGatherQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:
					try
					{
						// Moves to the last row of the result table and keeps the current column.
						dgAccountGatherQuery.CurrentCell=new DataGridCell(accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,dgAccountGatherQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:
					// The working directory is captured here and restored in finally, which also
					// runs on the breaks inside the try, so any change made while the report form
					// is open does not persist.
					string currentDirectory=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportName="";
						// The report path is resolved relative to the working directory:
						// CrystalReport under it first, then two levels up.
						if(System.IO.File.Exists("CrystalReport/crtAccountGatherQueryHistory.rpt"))
							reportName="CrystalReport/crtAccountGatherQueryHistory.rpt";						
						else if(System.IO.File.Exists("../../CrystalReport/crtAccountGatherQueryHistory.rpt"))
							reportName="../../CrystalReport/crtAccountGatherQueryHistory.rpt";
						else
						{
							reportName="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(accounts==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet is passed with the title prefixed by the company's
						// report header; ShowDialog blocks until the report window closes.
						frmCrystalReport form=new frmCrystalReport(accounts,reportName,assist.CompanyReportHeader+"科目汇总表");
						form.ShowDialog();
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDirectory);
					}
					break;
				case 7:
					// Undoes the menu disabling done in Load before the form closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		
		}

		/// <summary>
		/// Repeats the search path of toolbar case 0, using return where that uses break; a change
		/// to one usually needs the same change in the other.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Enter runs a query only while Search is enabled, so pressing it while results are
			// shown does nothing.
			if(this.tbAccountGatherQuery.Buttons[0].Enabled)
			{
				DateTime begin=new DateTime(Convert.ToInt32(cboYear.Text),Convert.ToInt32(cboMonth.Text),1);
				try
				{
					this.Cursor=Cursors.WaitCursor;
					accounts=account.GetAccountsGatherHistory(begin,begin.AddMonths(1),assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception err)
				{
					this.Cursor=Cursors.Default;
					System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbAccountGatherQuery.Buttons[0].Enabled=false;
					return;
				}
				if(accounts==null)
				{
					System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbAccountGatherQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							dv=new DataView(accounts.Tables["StockSellStorage_Accounts"]);
							dgAccountGatherQuery.DataSource=dv;
							dgAccountGatherQuery.ReadOnly=true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							this.tbAccountGatherQuery.Buttons[0].Enabled=false;
							this.CaluSum();
						}
					}
					catch(Exception err)
					{
						System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbAccountGatherQuery.Buttons[0].Enabled=false;
					}
				}
			}

		}
	}
}
