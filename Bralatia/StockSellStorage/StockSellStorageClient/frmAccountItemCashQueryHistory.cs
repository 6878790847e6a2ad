/*
 * Shows the cash journal for account code "101" for one chosen year and month. The user picks the
 * period and runs the query from the toolbar or with Enter. The resulting DataSet is sorted by
 * date in a DataView and bound to a read-only grid. Debit, credit and balance totals are shown
 * beneath it, and toolbar buttons move the current row page by page. Toolbar button indexes are
 * fixed: 0 query, 1 re-query, 2–5 first/previous/next/last, 6 print, 7 exit. Every handler enables
 * or disables buttons by these indexes.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using CrystalDecisions.Shared;
	using CrystalDecisions.Windows.Forms;
	using CrystalDecisions.CrystalReports.Engine;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	/// <summary>
	/// Summary description for frmAccountItemCashQueryHistory.
	/// </summary>
	public class frmAccountItemCashQueryHistory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccountItemCashQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountItemCashQuery;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryPrint;
		private System.Windows.Forms.ToolBarButton tbEmployeeItemCashQueryExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.Label lblMonth;
		private System.Windows.Forms.ImageList ilAccountItemCashQuery;
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.ComboBox cboMonth;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyAccountMonthDate, CompanyId and CompanyReportHeader. Load, the query and
		/// printing read it without a null check, so the constructor must receive a non-null
		/// instance.
		/// </summary>
		private Assist assist = null;
		private System.Windows.Forms.Button btnHidden;
		/// <summary>
		/// Holds the date-sorted view that the grid is bound to. It is rebuilt on each query that
		/// returns rows.
		/// </summary>
		private System.Data.DataView dv = null;
		private AccountItems accountItem = new AccountItems();
		/// <summary>
		/// Holds the last query result. It stays null until a query returns a DataSet, and re-query
		/// empties its rows rather than setting it back to null.
		/// </summary>
		private System.Data.DataSet accountItems = null;
		/// <summary>
		/// Holds the row count of the last non-empty result, shown as the total in the navigator
		/// text. Re-query does not reset it.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Sets how many rows one "page" step moves in the previous/next buttons.
		/// </summary>
		private int pageCount = 17;
		private System.Windows.Forms.TextBox txtAccountName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;

		/// <summary>
		/// Attaches the form to the given MDI parent and keeps the Assist instance for later use.
		/// </summary>
		public frmAccountItemCashQueryHistory(frmMain parent, Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			base.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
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


		/// <summary>
		/// Designer layout. The wiring that matters here: the toolbar ButtonClick, the grid's
		/// CurrentCellChanged, the Load event, and btnHidden as the zero-size AcceptButton so Enter
		/// runs the query.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemCashQueryHistory));
			this.dgAccountItemCashQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tbAccountItemCashQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountItemCashQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbEmployeeItemCashQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountItemCashQuery = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboMonth = new System.Windows.Forms.ComboBox();
			this.cboYear = new System.Windows.Forms.ComboBox();
			this.lblMonth = new System.Windows.Forms.Label();
			this.lblProductId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.lblBalance = new System.Windows.Forms.Label();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCashQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgAccountItemCashQuery
			// 
			this.dgAccountItemCashQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemCashQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemCashQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemCashQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountItemCashQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemCashQuery.CaptionText = "                                                           现金日记帐";
			this.dgAccountItemCashQuery.DataMember = "";
			this.dgAccountItemCashQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemCashQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountItemCashQuery.Name = "dgAccountItemCashQuery";
			this.dgAccountItemCashQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountItemCashQuery.TabIndex = 57;
			this.dgAccountItemCashQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountItemCashQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 56;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 55;
			this.lblNavigation.Text = "纪录导航";
			// 
			// tbAccountItemCashQuery
			// 
			this.tbAccountItemCashQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemCashQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemCashQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbAccountItemCashQuerySearch,
																									   this.tbAccountItemCashQueryReSearch,
																									   this.tbAccountItemCashQueryFirst,
																									   this.tbAccountItemCashQueryPrevious,
																									   this.tbAccountItemCashQueryNext,
																									   this.tbAccountItemCashQueryLast,
																									   this.tbAccountItemCashQueryPrint,
																									   this.tbEmployeeItemCashQueryExit});
			this.tbAccountItemCashQuery.DropDownArrows = true;
			this.tbAccountItemCashQuery.ImageList = this.ilAccountItemCashQuery;
			this.tbAccountItemCashQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemCashQuery.Name = "tbAccountItemCashQuery";
			this.tbAccountItemCashQuery.ShowToolTips = true;
			this.tbAccountItemCashQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemCashQuery.TabIndex = 54;
			this.tbAccountItemCashQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemCashQuery_ButtonClick);
			// 
			// tbAccountItemCashQuerySearch
			// 
			this.tbAccountItemCashQuerySearch.ImageIndex = 10;
			this.tbAccountItemCashQuerySearch.Tag = "tbAccountItemCashQuerySearch";
			this.tbAccountItemCashQuerySearch.Text = "查询";
			this.tbAccountItemCashQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountItemCashQueryReSearch
			// 
			this.tbAccountItemCashQueryReSearch.ImageIndex = 11;
			this.tbAccountItemCashQueryReSearch.Tag = "tbAccountItemCashQueryReSearch";
			this.tbAccountItemCashQueryReSearch.Text = "重查";
			this.tbAccountItemCashQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountItemCashQueryFirst
			// 
			this.tbAccountItemCashQueryFirst.ImageIndex = 0;
			this.tbAccountItemCashQueryFirst.Tag = "tbAccountItemCashQueryFirst";
			this.tbAccountItemCashQueryFirst.Text = "首页";
			this.tbAccountItemCashQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountItemCashQueryPrevious
			// 
			this.tbAccountItemCashQueryPrevious.ImageIndex = 1;
			this.tbAccountItemCashQueryPrevious.Tag = "tbAccountItemCashQueryPrevious";
			this.tbAccountItemCashQueryPrevious.Text = "上页";
			this.tbAccountItemCashQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountItemCashQueryNext
			// 
			this.tbAccountItemCashQueryNext.ImageIndex = 2;
			this.tbAccountItemCashQueryNext.Tag = "tbAccountItemCashQueryNext";
			this.tbAccountItemCashQueryNext.Text = "下页";
			this.tbAccountItemCashQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountItemCashQueryLast
			// 
			this.tbAccountItemCashQueryLast.ImageIndex = 3;
			this.tbAccountItemCashQueryLast.Tag = "tbAccountItemCashQueryLast";
			this.tbAccountItemCashQueryLast.Text = "末页";
			this.tbAccountItemCashQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountItemCashQueryPrint
			// 
			this.tbAccountItemCashQueryPrint.ImageIndex = 8;
			this.tbAccountItemCashQueryPrint.Tag = "tbAccountItemCashQueryPrint";
			this.tbAccountItemCashQueryPrint.Text = "打印";
			this.tbAccountItemCashQueryPrint.ToolTipText = "打印";
			// 
			// tbEmployeeItemCashQueryExit
			// 
			this.tbEmployeeItemCashQueryExit.ImageIndex = 9;
			this.tbEmployeeItemCashQueryExit.Tag = "tbEmployeeItemCashQueryExit";
			this.tbEmployeeItemCashQueryExit.Text = "退出";
			this.tbEmployeeItemCashQueryExit.ToolTipText = "退出";
			// 
			// ilAccountItemCashQuery
			// 
			this.ilAccountItemCashQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemCashQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemCashQuery.ImageStream")));
			this.ilAccountItemCashQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtAccountName);
			this.gbQuery.Controls.Add(this.label1);
			this.gbQuery.Controls.Add(this.cboMonth);
			this.gbQuery.Controls.Add(this.cboYear);
			this.gbQuery.Controls.Add(this.lblMonth);
			this.gbQuery.Controls.Add(this.lblProductId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 62;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// txtAccountName
			// 
			this.txtAccountName.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountName.Location = new System.Drawing.Point(64, 16);
			this.txtAccountName.MaxLength = 50;
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.ReadOnly = true;
			this.txtAccountName.Size = new System.Drawing.Size(128, 21);
			this.txtAccountName.TabIndex = 69;
			this.txtAccountName.Text = "现金";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 68;
			this.label1.Text = "会计科目";
			// 
			// cboMonth
			// 
			this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMonth.Location = new System.Drawing.Point(448, 16);
			this.cboMonth.Name = "cboMonth";
			this.cboMonth.Size = new System.Drawing.Size(121, 20);
			this.cboMonth.TabIndex = 67;
			// 
			// cboYear
			// 
			this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboYear.Location = new System.Drawing.Point(264, 16);
			this.cboYear.Name = "cboYear";
			this.cboYear.Size = new System.Drawing.Size(121, 20);
			this.cboYear.TabIndex = 66;
			// 
			// lblMonth
			// 
			this.lblMonth.Location = new System.Drawing.Point(392, 19);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new System.Drawing.Size(72, 16);
			this.lblMonth.TabIndex = 64;
			this.lblMonth.Text = "查询月份";
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(208, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 2;
			this.lblProductId.Text = "查询年份";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(480, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 63;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// lblBalance
			// 
			this.lblBalance.Location = new System.Drawing.Point(368, 483);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.TabIndex = 81;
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
			this.txtDebit.TabIndex = 77;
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
			this.txtCredit.TabIndex = 79;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtBalance
			// 
			this.txtBalance.BackColor = System.Drawing.Color.Ivory;
			this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBalance.Location = new System.Drawing.Point(424, 480);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.ReadOnly = true;
			this.txtBalance.Size = new System.Drawing.Size(112, 21);
			this.txtBalance.TabIndex = 82;
			this.txtBalance.Text = "";
			this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(16, 483);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 76;
			this.lblDebit.Text = "本期借方";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(192, 483);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 78;
			this.lblCredit.Text = "本期贷方";
			// 
			// frmAccountItemCashQueryHistory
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
			this.Controls.Add(this.dgAccountItemCashQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbAccountItemCashQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemCashQueryHistory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "现金日记帐(历史)";
			this.Load += new System.EventHandler(this.frmAccountItemCashQueryHistory_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCashQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region Window Event

		/// <summary>
		/// Disables the parent's menu while this form is open; only the exit button (index 7)
		/// enables it again.
		/// </summary>
		private void frmAccountItemCashQueryHistory_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(base.MdiParent);
			// Offers the years 2000 through 2999.
			for(int i=2000;i<3000;i++)
				cboYear.Items.Add(i);
			// Pads months to two digits ("01"…"12") so they match the "MM" text set below. A
			// DropDownList only selects an item whose text matches exactly.
			for(int i=1;i<13;i++)
				cboMonth.Items.Add(i.ToString().PadLeft(2,'0'));

			// Defaults to the month before the company's accounting month. If that month is
			// January, the selection becomes December of the previous year.
			cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
			cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
			UnableButton();
			CreateStyles(dgAccountItemCashQuery);
		}
		#endregion

		#region UpdateNavigator
		/// <summary>
		/// Shows a 1-based position out of a total, e.g. position 3 of 40 reads "第3/40个记录".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			txtNavigation.Text = "第"+iPosition + "/" + iRecordCount+"个记录";
		}
		#endregion

		#region CreateStyles
		/// <summary>
		/// Adds one table style to the grid. Its MappingName must equal the result table's name, or
		/// the grid falls back to default columns. Each column MappingName must match a column in
		/// that table, and only these seven columns are shown, in this order.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "view_AccountItems_Accounts";
			ts1.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn colAccountItemDate = new DataGridTextBoxColumn();
			colAccountItemDate.HeaderText = "记帐日期";
			colAccountItemDate.MappingName = "AccountItemDate";
			colAccountItemDate.Width = 80;
			colAccountItemDate.NullText = "";
			colAccountItemDate.Alignment = HorizontalAlignment.Left;
			colAccountItemDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn colStockSellId = new DataGridTextBoxColumn();
			colStockSellId.HeaderText = "凭证编号";
			colStockSellId.MappingName = "StockSellId";
			colStockSellId.Width = 140;
			colStockSellId.NullText = "";
			colStockSellId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn colRemark = new DataGridTextBoxColumn();
			colRemark.HeaderText = "摘要";
			colRemark.MappingName = "Remark";
			colRemark.Width = 180;
			colRemark.NullText = "";
			colRemark.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn colAccountItemDebit = new DataGridTextBoxColumn();
			colAccountItemDebit.HeaderText = "本期借方";
			colAccountItemDebit.MappingName = "AccountItemDebit";
			colAccountItemDebit.Width = 80;
			colAccountItemDebit.NullText = "";
			colAccountItemDebit.Alignment = HorizontalAlignment.Right;
			colAccountItemDebit.Format = "N2";

			DataGridTextBoxColumn colAccountItemCredit = new DataGridTextBoxColumn();
			colAccountItemCredit.HeaderText = "本期贷方";
			colAccountItemCredit.MappingName = "AccountItemCredit";
			colAccountItemCredit.Width = 80;
			colAccountItemCredit.NullText = "";
			colAccountItemCredit.Alignment = HorizontalAlignment.Right;
			colAccountItemCredit.Format = "N2";

			DataGridTextBoxColumn colAccountItemMark = new DataGridTextBoxColumn();
			colAccountItemMark.HeaderText = "借贷方向";
			colAccountItemMark.MappingName = "AccountItemMark";
			colAccountItemMark.Width = 65;
			colAccountItemMark.NullText = "";
			colAccountItemMark.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn colAccountItemBalance = new DataGridTextBoxColumn();
			colAccountItemBalance.HeaderText = "借贷余额";
			colAccountItemBalance.MappingName = "AccountItemBalance";
			colAccountItemBalance.Width = 80;
			colAccountItemBalance.NullText = "";
			colAccountItemBalance.Alignment = HorizontalAlignment.Right;
			colAccountItemBalance.Format = "N2";

			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {colAccountItemDate,colStockSellId,colRemark,colAccountItemDebit,colAccountItemCredit,colAccountItemMark,colAccountItemBalance});
			dg.TableStyles.Add(ts1);
			return;
		}
		#endregion

		#region UnableButton
		/// <summary>
		/// Disables buttons 1–6 only. Query (0) and exit (7) are left as they are, so callers set
		/// button 0 themselves.
		/// </summary>
		private void UnableButton()
		{
			tbAccountItemCashQuery.Buttons[1].Enabled = false;
			tbAccountItemCashQuery.Buttons[2].Enabled = false;
			tbAccountItemCashQuery.Buttons[3].Enabled = false;
			tbAccountItemCashQuery.Buttons[4].Enabled = false;
			tbAccountItemCashQuery.Buttons[5].Enabled = false;
			tbAccountItemCashQuery.Buttons[6].Enabled = false;
		}
		#endregion

		#region EnableButton
		/// <summary>
		/// Enables buttons 1–6 once a query has returned rows. Callers then disable button 0 so the
		/// same query cannot run twice.
		/// </summary>
		private void EnableButton()
		{
			tbAccountItemCashQuery.Buttons[1].Enabled = true;
			tbAccountItemCashQuery.Buttons[2].Enabled = true;
			tbAccountItemCashQuery.Buttons[3].Enabled = true;
			tbAccountItemCashQuery.Buttons[4].Enabled = true;
			tbAccountItemCashQuery.Buttons[5].Enabled = true;
			tbAccountItemCashQuery.Buttons[6].Enabled = true;
		}
		#endregion
		#region Datagrid Event
		/// <summary>
		/// Updates the navigator whenever the current row changes, including changes made by the
		/// navigation buttons.
		/// </summary>
		private void dgAccountItemCashQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// The check "query disabled and re-query enabled" is true only while results are
			// displayed. After a failed query both are disabled, so nothing is updated.
			try
			{
				// 取纪录导航值
				// 第一个button为查询，不用更新
				if (!tbAccountItemCashQuery.Buttons[0].Enabled && tbAccountItemCashQuery.Buttons[1].Enabled)
					UpdateNavigator(dgAccountItemCashQuery.CurrentCell.RowNumber+1,recordCount);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#region CaluSum
		/// <summary>
		/// Totals debit and credit over every row of the result table, then shows which side is
		/// larger and by how much. Example: debit 1500 and credit 2000 gives "(贷) 500.00"; equal
		/// totals give "(平) 0.00".
		/// </summary>
		private void CaluSum()
		{
			double debit = 0;
			double credit = 0;
			string mark = "";

			for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
			{
				DataRow row = accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				debit += Convert.ToDouble(row["AccountItemDebit"]);
				credit += Convert.ToDouble(row["AccountItemCredit"]);
			}
			txtDebit.Text = string.Format("{0:N2}",debit);
			txtCredit.Text = string.Format("{0:N2}",credit);
			// The sign of debit minus credit picks the direction label, and the amount shown is
			// its absolute value.
			if(debit - credit >0)
				mark = "(借) ";
			else if(debit - credit <0)
				mark = "(贷) ";
			else
				mark = "(平) ";
			txtBalance.Text = mark + string.Format("{0:N2}",Math.Abs(debit - credit));
		}
		#endregion

		#region ClearText
		/// <summary>
		/// Empties the totals and resets the period to the default month. It does not clear the
		/// grid or the navigator.
		/// </summary>
		private void ClearText()
		{
			txtCredit.Text = "";
			txtDebit.Text = "";
			txtBalance.Text = "";
			cboYear.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");
			cboMonth.Text = assist.CompanyAccountMonthDate.AddMonths(-1).ToString("MM");
		}
		#endregion
		#region Button Event
		#region tbAccountItemCashQuery_ButtonClick
		/// <summary>
		/// Dispatches on the clicked button's position in the toolbar, not on its Tag or text.
		/// </summary>
		private void tbAccountItemCashQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbAccountItemCashQuery.Buttons.IndexOf(e.Button))
			{
				case 0:	//查询
					// Builds the first day of the selected month. The query range runs from it to
					// the first day of the next month; e.g. "03" gives the 1st of March to the 1st
					// of April.
					DateTime datStart = new DateTime(Convert.ToInt32(cboYear.Text), Convert.ToInt32(cboMonth.Text),1);
					try
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						// The wait cursor is reset on both the success and the failure path.
						accountItems = accountItem.GetAccountItemsHistory("101" , datStart , datStart.AddMonths(1) , assist.CompanyId);
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch(Exception ex)
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// A failed fetch leaves every button but exit disabled, and btnHidden also
						// does nothing, so the form must be closed and reopened to query again.
						UnableButton();
						tbAccountItemCashQuery.Buttons[0].Enabled = false;
						return;
					}
					// A null result and an empty table are both reported as "no data". Buttons are
					// left unchanged, so the user can pick another period.
					if(accountItems == null)
					{
						MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						ClearText();
					}
					else
					{
						try
						{
							recordCount = accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								// The sort affects display only. Totals and the navigation bounds
								// use the unsorted table, whose row count is the same.
								dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
								dv.Sort = "AccountItemDate";
								dgAccountItemCashQuery.DataSource = dv;
								dgAccountItemCashQuery.ReadOnly = true;
								UpdateNavigator(1,recordCount);
								EnableButton();
								// Disabling query after success is what makes the
								// CurrentCellChanged check start updating the navigator.
								tbAccountItemCashQuery.Buttons[0].Enabled = false;
								// 合计
								CaluSum();
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemCashQuery.Buttons[0].Enabled = false;
							return;
						}
					}
					break;
				// Empties the rows of every table in the DataSet and returns the toolbar to its
				// initial state with only query and exit enabled.
				case 1:	//重查
					try
					{
						ClearText();
						txtNavigation.Text = "";
						// Throws if no query has produced a DataSet yet. The message box below
						// catches that.
						accountItems.Clear();
						dgAccountItemCashQuery.Refresh();
						UnableButton();
						tbAccountItemCashQuery.Buttons[0].Enabled = true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// Each jump keeps the current column and changes only the row.
				case 2:	//首页
					try
					{
						dgAccountItemCashQuery.CurrentCell = new DataGridCell(0,dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// Moves back one page, or to the first row when less than a full page remains
				// above. Example: row 20 goes to row 3, and row 10 goes to row 0.
				case 3: // 上页
					try
					{
						if(dgAccountItemCashQuery.CurrentCell.RowNumber<pageCount)
							dgAccountItemCashQuery.CurrentCell = new DataGridCell(0,dgAccountItemCashQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemCashQuery.CurrentCell = new DataGridCell(dgAccountItemCashQuery.CurrentCell.RowNumber - pageCount , dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// Moves forward one page, clamped to the last row.
				case 4: // 下页
					try
					{
						// From the first page with at least a full page of rows, this first jumps
						// to the page's last row (index 16). Example with 50 rows, starting from
						// row 0: row 16, then 33 rows remain, so the move goes to row 33.
						if(dgAccountItemCashQuery.CurrentCell.RowNumber < pageCount && accountItems.Tables["view_AccountItems_Accounts"].Rows.Count>=pageCount)
							dgAccountItemCashQuery.CurrentCell = new DataGridCell(pageCount-1,dgAccountItemCashQuery.CurrentCell.ColumnNumber);

						// When no more than a page of rows remains below, the move goes to the
						// last row. Example: from row 33 of 50, 16 remain, so the move goes to row
						// 49. With 10 rows from row 0, 9 remain, so the move goes straight to row
						// 9.
						if((accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1-dgAccountItemCashQuery.CurrentCell.RowNumber) <= pageCount)
							dgAccountItemCashQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,dgAccountItemCashQuery.CurrentCell.ColumnNumber);
						else
							dgAccountItemCashQuery.CurrentCell = new DataGridCell(dgAccountItemCashQuery.CurrentCell.RowNumber + pageCount , dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// Jumps to the last row of the result table.
				case 5: // 末页
					try
					{
						dgAccountItemCashQuery.CurrentCell = new DataGridCell(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count - 1,dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// Opens the report viewer on the whole DataSet, not the sorted view.
				case 6: // 打印
					// The working directory is saved so the finally block can restore it on every
					// path, including the early returns.
					string defaultDirectory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string rptFileName = "";
						// The report file is looked up relative to the working directory: first a
						// CrystalReport folder beside it, then two levels up.
						if (System.IO.File.Exists("CrystalReport/crtAccountItemCashQueryHistory.rpt"))
							rptFileName = "CrystalReport/crtAccountItemCashQueryHistory.rpt";
						else if (System.IO.File.Exists("../../CrystalReport/crtAccountItemCashQueryHistory.rpt"))
							rptFileName = "../../CrystalReport/crtAccountItemCashQueryHistory.rpt";
						else 
						{
							rptFileName = "";
							MessageBox.Show("报表文件找不到" , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
							return;
						}
						// The file is checked before the data, so a missing report is reported
						// even when no query has run.
						if(accountItems == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						// The report title is the company header followed by the journal name, and
						// the subtitle is the account code and name.
						frmCrystalReport viewReport = new frmCrystalReport(accountItems,rptFileName,assist.CompanyReportHeader + "现金日记帐","101 现金");
						viewReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(defaultDirectory);
					}break;
				// Re-enables the parent's menu that Load disabled, then closes the form.
				case 7: // 退出
					ClientAssist.EnableMenu(base.MdiParent);
					base.Close();
					break;
			}
		}
		#endregion

		#region btnHidden_Click
		/// <summary>
		/// Runs when Enter is pressed on the form. The steps repeat the toolbar query (case 0) and
		/// must be changed together with it.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Acts only while the query button is enabled, so Enter does nothing once results are
			// shown or after a failure.
			if(tbAccountItemCashQuery.Buttons[0].Enabled == true)
			{
				DateTime datStart = new DateTime(Convert.ToInt32(cboYear.Text), Convert.ToInt32(cboMonth.Text),1);
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					accountItems = accountItem.GetAccountItemsHistory("101" , datStart , datStart.AddMonths(1) , assist.CompanyId);
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbAccountItemCashQuery.Buttons[0].Enabled = false;
					return;
				}
				if(accountItems == null)
				{
					MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					ClearText();
				}
				else
				{
					try
					{
						recordCount = accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
							dv.Sort = "AccountItemDate";
							dgAccountItemCashQuery.DataSource = dv;
							dgAccountItemCashQuery.ReadOnly = true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							tbAccountItemCashQuery.Buttons[0].Enabled = false;
							// 合计
							CaluSum();
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbAccountItemCashQuery.Buttons[0].Enabled = false;
						return;
					}
				}
			}
		}
		#endregion
		#endregion

	}
}
