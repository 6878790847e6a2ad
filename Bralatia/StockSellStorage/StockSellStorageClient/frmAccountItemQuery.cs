/*
 * A window for looking up accounting vouchers. The search criteria are a voucher number, a check
 * status, a date range and a date-ignore flag. They go to AccountItems.GetAccountItems together
 * with the company id from Assist. The returned DataSet has a header table,
 * "StockSellStorage_AccountItems", whose current row is moved by the toolbar through a
 * CurrencyManager. It also has a detail table, "view_AccountItems_Accounts", which the grid shows
 * through a DataView filtered to the current header's StockSellId. A successful search swaps the
 * query group for the read-only voucher group and disables searching. Re-search replaces the
 * window with a fresh instance, and exit re-enables the parent menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Win32;
using CrystalDecisions.Shared;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmAccountItemQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccountItemQuery;
		private System.Windows.Forms.TextBox txtChecker;
		private System.Windows.Forms.Label lblChecker;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DateTimePicker dtpAccountMonthDate;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblMark;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtStockSellId;
		private System.Windows.Forms.Label lblStockSellId;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.TextBox txtHandler;
		private System.Windows.Forms.Label lblHandler;
		private System.Windows.Forms.ImageList ilAccountItemQuery;
		private System.Windows.Forms.TextBox txtStockSellIdSearch;
		private System.Windows.Forms.Label lblStockSellIdSearch;
		private System.Windows.Forms.GroupBox gbInput;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.ComboBox cboIsCheck;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolBar tbAccountItemQuery;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckReSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckFirst;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckPrevious;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckNext;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckLast;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckPrint;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckExit;
		/// <summary>
		/// Supplies CompanyId for the query and CompanyReportHeader for the printed title.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Grid view over the detail table; ShowInfo replaces its RowFilter each time the header
		/// position changes.
		/// </summary>
		private DataView dv = null;
		private AccountItems accountItem = new AccountItems();
		/// <summary>
		/// Result of the last search; it stays null until a search returns, which the print branch
		/// checks.
		/// </summary>
		private DataSet accountItems = null;
		private int recordCount = 0;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Both arguments are kept for RefreshForm, which builds the replacement window from the
		/// same parent and Assist.
		/// </summary>
		public frmAccountItemQuery(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemQuery));
			this.txtChecker = new System.Windows.Forms.TextBox();
			this.lblChecker = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgAccountItemQuery = new System.Windows.Forms.DataGrid();
			this.gbInput = new System.Windows.Forms.GroupBox();
			this.dtpAccountMonthDate = new System.Windows.Forms.DateTimePicker();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblMark = new System.Windows.Forms.Label();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtStockSellId = new System.Windows.Forms.TextBox();
			this.lblStockSellId = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.txtHandler = new System.Windows.Forms.TextBox();
			this.lblHandler = new System.Windows.Forms.Label();
			this.ilAccountItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboIsCheck = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.txtStockSellIdSearch = new System.Windows.Forms.TextBox();
			this.lblStockSellIdSearch = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.tbAccountItemQuery = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseMoveItemQueryByCheckSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckNext = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckLast = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckExit = new System.Windows.Forms.ToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemQuery)).BeginInit();
			this.gbInput.SuspendLayout();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtChecker
			// 
			this.txtChecker.BackColor = System.Drawing.Color.Ivory;
			this.txtChecker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtChecker.Location = new System.Drawing.Point(264, 312);
			this.txtChecker.Name = "txtChecker";
			this.txtChecker.ReadOnly = true;
			this.txtChecker.Size = new System.Drawing.Size(112, 21);
			this.txtChecker.TabIndex = 66;
			this.txtChecker.Text = "";
			this.txtChecker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblChecker
			// 
			this.lblChecker.Location = new System.Drawing.Point(216, 315);
			this.lblChecker.Name = "lblChecker";
			this.lblChecker.TabIndex = 65;
			this.lblChecker.Text = "审核员";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 313);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(128, 21);
			this.txtNavigation.TabIndex = 64;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 316);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 63;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgAccountItemQuery
			// 
			this.dgAccountItemQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgAccountItemQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemQuery.CaptionText = "                                                             记帐凭证";
			this.dgAccountItemQuery.DataMember = "";
			this.dgAccountItemQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemQuery.Location = new System.Drawing.Point(8, 105);
			this.dgAccountItemQuery.Name = "dgAccountItemQuery";
			this.dgAccountItemQuery.Size = new System.Drawing.Size(776, 200);
			this.dgAccountItemQuery.TabIndex = 75;
			// 
			// gbInput
			// 
			this.gbInput.Controls.Add(this.dtpAccountMonthDate);
			this.gbInput.Controls.Add(this.txtDebit);
			this.gbInput.Controls.Add(this.txtCredit);
			this.gbInput.Controls.Add(this.lblMark);
			this.gbInput.Controls.Add(this.lblAccountDate);
			this.gbInput.Controls.Add(this.txtStockSellId);
			this.gbInput.Controls.Add(this.lblStockSellId);
			this.gbInput.Controls.Add(this.lblDebit);
			this.gbInput.Controls.Add(this.lblCredit);
			this.gbInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInput.Location = new System.Drawing.Point(8, 49);
			this.gbInput.Name = "gbInput";
			this.gbInput.Size = new System.Drawing.Size(776, 51);
			this.gbInput.TabIndex = 61;
			this.gbInput.TabStop = false;
			this.gbInput.Text = "记帐凭证资料";
			this.gbInput.Visible = false;
			// 
			// dtpAccountMonthDate
			// 
			this.dtpAccountMonthDate.Location = new System.Drawing.Point(608, 16);
			this.dtpAccountMonthDate.Name = "dtpAccountMonthDate";
			this.dtpAccountMonthDate.Size = new System.Drawing.Size(112, 21);
			this.dtpAccountMonthDate.TabIndex = 96;
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(256, 16);
			this.txtDebit.MaxLength = 50;
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 47;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(432, 16);
			this.txtCredit.MaxLength = 50;
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 49;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMark
			// 
			this.lblMark.ForeColor = System.Drawing.Color.Red;
			this.lblMark.Location = new System.Drawing.Point(728, 19);
			this.lblMark.Name = "lblMark";
			this.lblMark.Size = new System.Drawing.Size(42, 16);
			this.lblMark.TabIndex = 78;
			this.lblMark.Text = "未审核";
			// 
			// lblAccountDate
			// 
			this.lblAccountDate.Location = new System.Drawing.Point(552, 19);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 95;
			this.lblAccountDate.Text = "记帐日期";
			// 
			// txtStockSellId
			// 
			this.txtStockSellId.BackColor = System.Drawing.Color.Ivory;
			this.txtStockSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockSellId.Location = new System.Drawing.Point(64, 16);
			this.txtStockSellId.MaxLength = 20;
			this.txtStockSellId.Name = "txtStockSellId";
			this.txtStockSellId.ReadOnly = true;
			this.txtStockSellId.Size = new System.Drawing.Size(128, 21);
			this.txtStockSellId.TabIndex = 3;
			this.txtStockSellId.Text = "";
			// 
			// lblStockSellId
			// 
			this.lblStockSellId.Location = new System.Drawing.Point(8, 19);
			this.lblStockSellId.Name = "lblStockSellId";
			this.lblStockSellId.Size = new System.Drawing.Size(72, 16);
			this.lblStockSellId.TabIndex = 2;
			this.lblStockSellId.Text = "凭证编号";
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(200, 19);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(88, 23);
			this.lblDebit.TabIndex = 46;
			this.lblDebit.Text = "借方余额";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(376, 19);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 48;
			this.lblCredit.Text = "贷方余额";
			// 
			// txtHandler
			// 
			this.txtHandler.BackColor = System.Drawing.Color.Ivory;
			this.txtHandler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHandler.Location = new System.Drawing.Point(64, 312);
			this.txtHandler.Name = "txtHandler";
			this.txtHandler.ReadOnly = true;
			this.txtHandler.Size = new System.Drawing.Size(112, 21);
			this.txtHandler.TabIndex = 68;
			this.txtHandler.Text = "";
			this.txtHandler.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHandler
			// 
			this.lblHandler.Location = new System.Drawing.Point(16, 315);
			this.lblHandler.Name = "lblHandler";
			this.lblHandler.TabIndex = 67;
			this.lblHandler.Text = "操作员";
			// 
			// ilAccountItemQuery
			// 
			this.ilAccountItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemQuery.ImageStream")));
			this.ilAccountItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.cboIsCheck);
			this.gbQuery.Controls.Add(this.lblStatus);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.txtStockSellIdSearch);
			this.gbQuery.Controls.Add(this.lblStockSellIdSearch);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 51);
			this.gbQuery.TabIndex = 70;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "记帐凭证查询";
			// 
			// cboIsCheck
			// 
			this.cboIsCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsCheck.Location = new System.Drawing.Point(664, 16);
			this.cboIsCheck.Name = "cboIsCheck";
			this.cboIsCheck.Size = new System.Drawing.Size(104, 20);
			this.cboIsCheck.TabIndex = 97;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(608, 19);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.TabIndex = 98;
			this.lblStatus.Text = "凭证状态";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(384, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(504, 16);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 93;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(256, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 92;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(200, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 91;
			this.lblStartDate.Text = "记帐日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(368, 19);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// txtStockSellIdSearch
			// 
			this.txtStockSellIdSearch.BackColor = System.Drawing.Color.White;
			this.txtStockSellIdSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockSellIdSearch.Location = new System.Drawing.Point(64, 16);
			this.txtStockSellIdSearch.MaxLength = 20;
			this.txtStockSellIdSearch.Name = "txtStockSellIdSearch";
			this.txtStockSellIdSearch.Size = new System.Drawing.Size(128, 21);
			this.txtStockSellIdSearch.TabIndex = 3;
			this.txtStockSellIdSearch.Text = "";
			// 
			// lblStockSellIdSearch
			// 
			this.lblStockSellIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblStockSellIdSearch.Name = "lblStockSellIdSearch";
			this.lblStockSellIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStockSellIdSearch.TabIndex = 2;
			this.lblStockSellIdSearch.Text = "凭证编号";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(440, 320);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 72;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// tbAccountItemQuery
			// 
			this.tbAccountItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								  this.tbStoreHouseMoveItemQueryByCheckSearch,
																								  this.tbStoreHouseMoveItemQueryByCheckReSearch,
																								  this.tbStoreHouseMoveItemQueryByCheckFirst,
																								  this.tbStoreHouseMoveItemQueryByCheckPrevious,
																								  this.tbStoreHouseMoveItemQueryByCheckNext,
																								  this.tbStoreHouseMoveItemQueryByCheckLast,
																								  this.tbStoreHouseMoveItemQueryByCheckPrint,
																								  this.tbStoreHouseMoveItemQueryByCheckExit});
			this.tbAccountItemQuery.DropDownArrows = true;
			this.tbAccountItemQuery.ImageList = this.ilAccountItemQuery;
			this.tbAccountItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemQuery.Name = "tbAccountItemQuery";
			this.tbAccountItemQuery.ShowToolTips = true;
			this.tbAccountItemQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemQuery.TabIndex = 78;
			this.tbAccountItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemQuery_ButtonClick);
			// 
			// tbStoreHouseMoveItemQueryByCheckSearch
			// 
			this.tbStoreHouseMoveItemQueryByCheckSearch.ImageIndex = 10;
			this.tbStoreHouseMoveItemQueryByCheckSearch.Tag = "tbStoreHouseMoveItemQueryByCheckSearch";
			this.tbStoreHouseMoveItemQueryByCheckSearch.Text = "查询";
			this.tbStoreHouseMoveItemQueryByCheckSearch.ToolTipText = "查询";
			// 
			// tbStoreHouseMoveItemQueryByCheckReSearch
			// 
			this.tbStoreHouseMoveItemQueryByCheckReSearch.ImageIndex = 11;
			this.tbStoreHouseMoveItemQueryByCheckReSearch.Tag = "tbStoreHouseMoveItemQueryByCheckReSearch";
			this.tbStoreHouseMoveItemQueryByCheckReSearch.Text = "重查";
			this.tbStoreHouseMoveItemQueryByCheckReSearch.ToolTipText = "重新查询";
			// 
			// tbStoreHouseMoveItemQueryByCheckFirst
			// 
			this.tbStoreHouseMoveItemQueryByCheckFirst.ImageIndex = 0;
			this.tbStoreHouseMoveItemQueryByCheckFirst.Tag = "tbStoreHouseMoveItemQueryByCheckFirst";
			this.tbStoreHouseMoveItemQueryByCheckFirst.Text = "首张";
			this.tbStoreHouseMoveItemQueryByCheckFirst.ToolTipText = "第一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckPrevious
			// 
			this.tbStoreHouseMoveItemQueryByCheckPrevious.ImageIndex = 1;
			this.tbStoreHouseMoveItemQueryByCheckPrevious.Tag = "tbStoreHouseMoveItemQueryByCheckPrevious";
			this.tbStoreHouseMoveItemQueryByCheckPrevious.Text = "上张";
			this.tbStoreHouseMoveItemQueryByCheckPrevious.ToolTipText = "上一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckNext
			// 
			this.tbStoreHouseMoveItemQueryByCheckNext.ImageIndex = 2;
			this.tbStoreHouseMoveItemQueryByCheckNext.Tag = "tbStoreHouseMoveItemQueryByCheckNext";
			this.tbStoreHouseMoveItemQueryByCheckNext.Text = "下张";
			this.tbStoreHouseMoveItemQueryByCheckNext.ToolTipText = "下一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckLast
			// 
			this.tbStoreHouseMoveItemQueryByCheckLast.ImageIndex = 3;
			this.tbStoreHouseMoveItemQueryByCheckLast.Tag = "tbStoreHouseMoveItemQueryByCheckLast";
			this.tbStoreHouseMoveItemQueryByCheckLast.Text = "末张";
			this.tbStoreHouseMoveItemQueryByCheckLast.ToolTipText = "最后一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckPrint
			// 
			this.tbStoreHouseMoveItemQueryByCheckPrint.ImageIndex = 8;
			this.tbStoreHouseMoveItemQueryByCheckPrint.Tag = "tbStoreHouseMoveItemQueryByCheckPrint";
			this.tbStoreHouseMoveItemQueryByCheckPrint.Text = "打印";
			this.tbStoreHouseMoveItemQueryByCheckPrint.ToolTipText = "打印";
			// 
			// tbStoreHouseMoveItemQueryByCheckExit
			// 
			this.tbStoreHouseMoveItemQueryByCheckExit.ImageIndex = 9;
			this.tbStoreHouseMoveItemQueryByCheckExit.Tag = "tbStoreHouseMoveItemQueryByCheckExit";
			this.tbStoreHouseMoveItemQueryByCheckExit.Text = "退出";
			this.tbStoreHouseMoveItemQueryByCheckExit.ToolTipText = "退出";
			// 
			// frmAccountItemQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 341);
			this.ControlBox = false;
			this.Controls.Add(this.tbAccountItemQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.txtHandler);
			this.Controls.Add(this.txtChecker);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblHandler);
			this.Controls.Add(this.lblChecker);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgAccountItemQuery);
			this.Controls.Add(this.gbInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "记帐凭证单据查询";
			this.Load += new System.EventHandler(this.frmAccountItemQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemQuery)).EndInit();
			this.gbInput.ResumeLayout(false);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountItemQuery_Load(object sender, System.EventArgs e)
		{
			// The parent menu stays disabled while this window is open; only the exit button
			// (index 7) turns it back on.
			ClientAssist.UnableMenu(this.MdiParent);
			cboIsCheck.Items.Add("未审核");
			cboIsCheck.Items.Add("已审核");
			cboIsCheck.Items.Add("全部");
			// The three texts must match the literals compared in the search code, where "全部" maps
			// to the status "-1".
			cboIsCheck.SelectedItem = "全部";
			// Before any search only Search (0) and Exit (7) are usable.
			UnableButton();
			CreateStyles(dgAccountItemQuery);
		}

		private void UpdateNavigator()
		{
			try
			{
				// Position is zero-based, so the second of three vouchers reads "第2/3张记帐凭证".
				txtNavigation.Text = "第" + (this.BindingContext[accountItems,"StockSellStorage_AccountItems"].Position + 1).ToString() + "/" + (this.BindingContext[accountItems,"StockSellStorage_AccountItems"].Count).ToString() + "张记帐凭证";
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#region 表格风格及表格内容设置
		private void CreateStyles(DataGrid dg)
		{	
			DataGridTableStyle dgTableStyle = new DataGridTableStyle();
			// The style applies only because this name equals the detail table that the search
			// wraps in the grid's DataView.
			dgTableStyle.MappingName = "view_AccountItems_Accounts";
			dgTableStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn accountItemId = new DataGridTextBoxColumn();
			accountItemId.HeaderText = "会计分录流水号";
			accountItemId.MappingName = "AccountItemId";
			// A zero width keeps the entry id in the bound data but hides the column.
			accountItemId.Width = 0;
			accountItemId.NullText = "";
			accountItemId.Alignment = HorizontalAlignment.Left;
			accountItemId.ReadOnly = true;

			DataGridTextBoxColumn accountId = new DataGridTextBoxColumn();
			accountId.HeaderText = "科目编号";
			accountId.MappingName = "AccountId";
			accountId.Width = 105;
			accountId.NullText = "";
			accountId.Alignment = HorizontalAlignment.Left;
			accountId.ReadOnly = true;

			DataGridTextBoxColumn accountName = new DataGridTextBoxColumn();
			accountName.HeaderText = "科目名称";
			accountName.MappingName = "AccountName";
			accountName.Width = 220;
			accountName.NullText = "";
			accountName.Alignment = HorizontalAlignment.Left;
			accountName.ReadOnly = true;

			DataGridTextBoxColumn accountItemRemark = new DataGridTextBoxColumn();
			accountItemRemark.HeaderText = "摘要";
			accountItemRemark.MappingName = "Remark";
			accountItemRemark.Width = 220;
			accountItemRemark.NullText = "";
			accountItemRemark.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn accountItemDebit = new DataGridTextBoxColumn();
			accountItemDebit.HeaderText = "借方金额";
			accountItemDebit.MappingName = "AccountItemDebit";
			accountItemDebit.Width = 80;
			accountItemDebit.NullText = "";
			accountItemDebit.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, matching the totals written by CaluSum.
			accountItemDebit.Format = "N2";

			DataGridTextBoxColumn accountItemCredit = new DataGridTextBoxColumn();
			accountItemCredit.HeaderText = "贷方金额";
			accountItemCredit.MappingName = "AccountItemCredit";
			accountItemCredit.Width = 80;
			accountItemCredit.NullText = "";
			accountItemCredit.Alignment = HorizontalAlignment.Right;
			accountItemCredit.Format = "N2";

			dgTableStyle.GridColumnStyles.AddRange(new
				DataGridColumnStyle[]{accountItemId,accountId,accountName,accountItemRemark,accountItemDebit,accountItemCredit});
			dg.TableStyles.Add(dgTableStyle);
		}
		#endregion
		#region 工具栏操作
		/// <summary>
		/// Disables Re-search, First, Previous, Next, Last and Print (indices 1 to 6); callers
		/// disable Search (0) themselves where needed.
		/// </summary>
		private void UnableButton()
		{
			tbAccountItemQuery.Buttons[1].Enabled = false;
			tbAccountItemQuery.Buttons[2].Enabled = false;
			tbAccountItemQuery.Buttons[3].Enabled = false;
			tbAccountItemQuery.Buttons[4].Enabled = false;
			tbAccountItemQuery.Buttons[5].Enabled = false;
			tbAccountItemQuery.Buttons[6].Enabled = false;
		}
		/// <summary>
		/// Re-enables indices 1 to 6 after a search finds rows; the callers then disable Search, so
		/// each window holds one result set.
		/// </summary>
		private void EnableButton()
		{
			tbAccountItemQuery.Buttons[1].Enabled = true;
			tbAccountItemQuery.Buttons[2].Enabled = true;
			tbAccountItemQuery.Buttons[3].Enabled = true;
			tbAccountItemQuery.Buttons[4].Enabled = true;
			tbAccountItemQuery.Buttons[5].Enabled = true;
			tbAccountItemQuery.Buttons[6].Enabled = true;
		}
		#endregion
		#region 绑定控件
		private void BindData()
		{
			// These bindings follow the header table, so moving the CurrencyManager updates the
			// voucher fields. The search is disabled after the first success, so this runs once
			// per window.
			txtStockSellId.DataBindings.Add("Text",accountItems,"StockSellStorage_AccountItems.StockSellId");
			dtpAccountMonthDate.DataBindings.Add("Value",accountItems,"StockSellStorage_AccountItems.AccountItemDate");
			txtHandler.DataBindings.Add("Text",accountItems,"StockSellStorage_AccountItems.AccountItemHandler");
			txtChecker.DataBindings.Add("Text",accountItems,"StockSellStorage_AccountItems.AccountItemChecker");
		}
		#endregion
		#region 显示信息
		private void ShowInfo()
		{
			// The CurrencyManager is fetched with the same DataSet and table path used by BindData
			// and the toolbar, so all three share one position.
			CurrencyManager cmAccountItem =(CurrencyManager)this.BindingContext[accountItems,"StockSellStorage_AccountItems"];
			int i=cmAccountItem.Position;
			// The manager's position is used directly as a row index into the header table, so the
			// two must list rows in the same order.
			DataRow dr=this.accountItems.Tables["StockSellStorage_AccountItems"].Rows[i];
			
			if (Convert.ToBoolean(dr["AccountItemIsCheck"]))
			{
				lblMark.Text="已审核";
				lblMark.ForeColor=Color.Blue;
			}
			else
			{
				lblMark.Text="未审核";
				lblMark.ForeColor=Color.Red;
			}

			string iStockSellId=dr["StockSellId"].ToString();
			// The grid shows only the detail lines of the current voucher. For example, id V001
			// gives the filter StockSellId ='V001'.
			dv.RowFilter = "StockSellId ='" + iStockSellId + "'";
			CaluSum(iStockSellId);
		}

		/// <summary>
		/// Debit and credit are summed over the whole detail table rather than the filtered view.
		/// For example, lines of 100/0 and 0/100 for the id show 100.00 and 100.00. If the table
		/// has no rows, the loop never runs and both boxes keep their earlier text.
		/// </summary>
		private void CaluSum(string iStockSellId)
		{
			double iDebit = 0;
			double iCredit = 0;
			for(int i=0;i<this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
			{
				DataRow dr = this.accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				if (dr["StockSellId"].ToString() == iStockSellId)
				{
					iDebit = iDebit + Convert.ToDouble(dr["AccountItemDebit"]);
					iCredit = iCredit + Convert.ToDouble(dr["AccountItemCredit"]);
				}
				// The boxes are rewritten on every pass; the text left after the last row holds
				// the full totals.
				this.txtDebit.Text = String.Format("{0:N2}",iDebit);
				this.txtCredit.Text = String.Format("{0:N2}",iCredit);
			}
		}
		#endregion

		/// <summary>
		/// Resets the criteria after an empty result, with the date range switched off again.
		/// </summary>
		private void ClearText()
		{
			txtStockSellIdSearch.Text="";
			dtpStartDate1.Value=System.DateTime.Now;
			dtpStartDate2.Value=System.DateTime.Now;
			chkDateIgnore.Checked = true;
			cboIsCheck.SelectedItem="全部";
		}
		/// <summary>
		/// The new instance is shown before this one closes; its Load disables the menu again and
		/// starts with empty criteria.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmAccountItemQuery childForm = new frmAccountItemQuery((frmMain)this.MdiParent,assist);
				childForm.Show();
				this.Close();
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tbAccountItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{			
			// The cases follow the toolbar order: 0 Search, 1 Re-search, 2 First, 3 Previous, 4
			// Next, 5 Last, 6 Print, 7 Exit.
			switch(tbAccountItemQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					string iStockSellId = "";
					// "-1" is sent when "全部" is chosen; the other two statuses are sent as "true"
					// or "false".
					string iIsCheck = "-1";
					DateTime iStartDate = System.DateTime.Now;
					DateTime iEndDate = System.DateTime.Now;
										
					if(txtStockSellIdSearch.Text != "")
					{
						iStockSellId = txtStockSellIdSearch.Text;
					}
					if(cboIsCheck.SelectedItem.ToString() == "已审核")
					{
						iIsCheck = "true";
					}
					else if (cboIsCheck.SelectedItem.ToString() == "未审核")
					{
						iIsCheck = "false";
					}
					iStartDate = dtpStartDate1.Value;
					// The upper bound moves one day past the picked end date, time of day kept.
					// For example, a picker on the 5th sends the 6th.
					iEndDate = dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						// The date bounds are always sent; the chkDateIgnore flag decides whether
						// they are applied.
						accountItems = this.accountItem.GetAccountItems(iStockSellId,iIsCheck,iStartDate,iEndDate,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch(System.Exception ee)
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						// After a failure only Exit stays enabled, so the user must close the
						// window to try again.
						tbAccountItemQuery.Buttons[0].Enabled=false;
						break;
					}
					if(accountItems==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbAccountItemQuery.Buttons[0].Enabled=false;
						break;
					}
					else
					{
						try
						{
							// Only the header table decides whether anything was found; the detail
							// table is wrapped only when there is at least one header.
							this.recordCount = accountItems.Tables["StockSellStorage_AccountItems"].Rows.Count;
							if (this.recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtStockSellIdSearch.Focus();
							}
							else
							{
								dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
								dgAccountItemQuery.DataSource = dv;
								dgAccountItemQuery.ReadOnly = true;
								EnableButton();
								tbAccountItemQuery.Buttons[0].Enabled=false;
					
								// The bindings must exist before ShowInfo and UpdateNavigator read
								// the header table through the BindingContext.
								BindData();
								ShowInfo();
				
								UpdateNavigator();
								gbQuery.Visible = false;
								gbInput.Visible = true;
							}
						}
						catch(Exception ee)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
				case 1:
					// Re-searching builds a new window instead of unbinding this one.
					RefreshForm();
					break;
				case 2:
					CurrencyManager cm=(CurrencyManager)this.BindingContext[accountItems,"StockSellStorage_AccountItems"];
					// CurrencyManager clamps Position to the row range, so First, Previous, Next
					// and Last never step outside the result.
					cm.Position=0;
					UpdateNavigator();
					ShowInfo();
					break;
				case 3:
					CurrencyManager cm2=(CurrencyManager)this.BindingContext[accountItems,"StockSellStorage_AccountItems"];
					// On the first voucher this stays at 0, and the display is refreshed
					// unchanged.
					cm2.Position=cm2.Position-1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 4:
					CurrencyManager cm3=(CurrencyManager)this.BindingContext[accountItems,"StockSellStorage_AccountItems"];
					cm3.Position=cm3.Position+1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 5:
					CurrencyManager cm4=(CurrencyManager)this.BindingContext[accountItems,"StockSellStorage_AccountItems"];
					cm4.Position=cm4.Count-1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 6:
					// The working directory is saved because the report path below is relative to
					// it; the finally block restores it after the dialog closes.
					string currentdirectory=Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";
						// The report is looked for under the working directory first, then two
						// levels up.
						if (File.Exists("CrystalReport/crtAccountItemQuery.rpt"))
						{
							reportPath="CrystalReport/crtAccountItemQuery.rpt";
						}
						else if (File.Exists("../../CrystalReport/crtAccountItemQuery.rpt"))
						{
							reportPath="../../CrystalReport/crtAccountItemQuery.rpt";
						}
						else
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// The break leaves the switch from inside the try, so the finally
							// still restores the working directory.
							break;
						}
						if (accountItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The dialog gets the whole DataSet, plus the title built from the company
						// header and the current voucher number and status text.
						frmCrystalReport frmCrystalReportDialog=new frmCrystalReport(accountItems,reportPath,assist.CompanyReportHeader + "记帐凭证",txtStockSellId.Text,lblMark.Text);
						frmCrystalReportDialog.ShowDialog();
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentdirectory);
					}
					break;
				case 7:
					// This is the only path in the form that re-enables the parent menu before
					// closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The zero-size button is the form's AcceptButton, so pressing Enter runs this copy of the
		/// search branch. Checking Search's enabled state stops Enter from searching again once
		/// results are loaded or after a failure.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tbAccountItemQuery.Buttons[0].Enabled==true)
			{
				string iStockSellId = "";
				string iIsCheck = "-1";
				DateTime iStartDate = System.DateTime.Now;
				DateTime iEndDate = System.DateTime.Now;
										
				if(txtStockSellIdSearch.Text != "")
				{
					iStockSellId = txtStockSellIdSearch.Text;
				}
				if(cboIsCheck.SelectedItem.ToString() == "已审核")
				{
					iIsCheck = "true";
				}
				else if (cboIsCheck.SelectedItem.ToString() == "未审核")
				{
					iIsCheck = "false";
				}
				iStartDate = dtpStartDate1.Value;
				iEndDate = dtpStartDate2.Value.AddDays(1);
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					accountItems = this.accountItem.GetAccountItems(iStockSellId,iIsCheck,iStartDate,iEndDate,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
				catch(System.Exception ee)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbAccountItemQuery.Buttons[0].Enabled=false;
					// Return stands in for the toolbar's break, so the null check below is skipped
					// after an exception.
					return;
				}
				if(accountItems==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbAccountItemQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						this.recordCount = accountItems.Tables["StockSellStorage_AccountItems"].Rows.Count;
						if (this.recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtStockSellIdSearch.Focus();
						}
						else
						{
							dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
							dgAccountItemQuery.DataSource = dv;
							dgAccountItemQuery.ReadOnly = true;
							EnableButton();
							tbAccountItemQuery.Buttons[0].Enabled=false;
					
							BindData();
							ShowInfo();
				
							UpdateNavigator();
							gbQuery.Visible = false;
							gbInput.Visible = true;
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbAccountItemQuery.Buttons[0].Enabled=false;
					}
				}
			}
			
		}
	}
}
