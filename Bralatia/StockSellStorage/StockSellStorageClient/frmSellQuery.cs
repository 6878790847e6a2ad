/*
 * An MDI child form filters sales orders by order id, customer, pay mode, store house, payment and
 * outbound status, and a date range, then shows the matching rows read-only in a grid that can be
 * stepped through. On load it fetches short customer, pay mode and store house lists for the
 * company; the three picker buttons pass these to modal choose dialogs, which return the picked id
 * through static Assist fields that are cleared after each read. Toolbar button 0 (search) and
 * buttons 1 to 6 (re-search, navigation, print) are kept in opposite enabled states: a successful
 * search disables search and enables the rest, and re-search reverses this. Pressing Enter runs
 * the same query through a zero-sized accept button, but only while search is enabled. Exit
 * re-enables the parent's menus and closes the form.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Toolbar handling depends on each button's position in tbSellQuery.Buttons, not on its Tag,
	/// so the AddRange order in InitializeComponent fixes which action each index runs.
	/// </summary>
	public class frmSellQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilSellQuery;
		private System.Windows.Forms.ToolBar tbSellQuery;
		private System.Windows.Forms.ToolBarButton tbSellQuerySearch;
		private System.Windows.Forms.ToolBarButton tbSellQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbSellQueryFirst;
		private System.Windows.Forms.ToolBarButton tbSellQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbSellQueryNext;
		private System.Windows.Forms.ToolBarButton tbSellQueryLast;
		private System.Windows.Forms.ToolBarButton tbSellQueryPrint;
		private System.Windows.Forms.ToolBarButton tbSellQueryExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellQuery;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnCustomerSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtCustomerName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnStoreHouseSearch;

		/// <summary>
		/// Supplies CompanyId for every query and CompanyReportHeader for the printed title.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// View over the last result table; it is the grid's DataSource.
		/// </summary>
		private DataView dv = null;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolTip ttSellQuery;

		/// <summary>
		/// Business-layer objects; each call below returns a DataSet, or null, which the form
		/// treats as a database error.
		/// </summary>
		Sells sell = new Sells();
		Customers customer = new Customers();
		PayModes payMode = new PayModes();
		StoreHouses storeHouse = new StoreHouses();

		/// <summary>
		/// Result of the last query. It stays null until a query returns, and print and
		/// double-click test it for null.
		/// </summary>
		DataSet sells = null;
		DataSet customers = null;
		DataSet payModes = null;
		DataSet storeHouses = null;

		/// <summary>
		/// Row count of the last non-empty result, used as the denominator in the navigator text.
		/// </summary>
		int recordCount = 0;
		/// <summary>
		/// Number of rows moved by previous/next.
		/// </summary>
		int pageCount = 15;
		/// <summary>
		/// Ids set only by the picker dialogs. A query sends them only while the matching read-only
		/// name box is non-empty, so an id and its name are always set or cleared together.
		/// </summary>
		string customerIdFromChoose = "";
		string payModeIdFromChoose = "";
		string storeHouseIdFromChoose = "";

		/// <summary>
		/// MdiParent must be set after InitializeComponent; the Load handler and exit then use it
		/// to toggle the parent's menus.
		/// </summary>
		public frmSellQuery(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			this.MdiParent=parent;
			assist = iAssist;
		}

		/// <summary>
		/// Disposes the container-owned components, the image list and the tooltip, before the base
		/// form.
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellQuery));
			this.ilSellQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbSellQuery = new System.Windows.Forms.ToolBar();
			this.tbSellQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellQueryExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellQuery = new System.Windows.Forms.DataGrid();
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.btnCustomerSearch = new System.Windows.Forms.Button();
			this.btnPayModeNameSearch = new System.Windows.Forms.Button();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttSellQuery = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgSellQuery)).BeginInit();
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSellQuery
			// 
			this.ilSellQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellQuery.ImageStream")));
			this.ilSellQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSellQuery
			// 
			this.tbSellQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.tbSellQuerySearch,
																						   this.tbSellQueryReSearch,
																						   this.tbSellQueryFirst,
																						   this.tbSellQueryPrevious,
																						   this.tbSellQueryNext,
																						   this.tbSellQueryLast,
																						   this.tbSellQueryPrint,
																						   this.tbSellQueryExit});
			this.tbSellQuery.DropDownArrows = true;
			this.tbSellQuery.ImageList = this.ilSellQuery;
			this.tbSellQuery.Location = new System.Drawing.Point(0, 0);
			this.tbSellQuery.Name = "tbSellQuery";
			this.tbSellQuery.ShowToolTips = true;
			this.tbSellQuery.Size = new System.Drawing.Size(788, 42);
			this.tbSellQuery.TabIndex = 29;
			this.tbSellQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellQuery_ButtonClick);
			// 
			// tbSellQuerySearch
			// 
			this.tbSellQuerySearch.ImageIndex = 10;
			this.tbSellQuerySearch.Tag = "tbSellQuerySearch";
			this.tbSellQuerySearch.Text = "查询";
			this.tbSellQuerySearch.ToolTipText = "查询";
			// 
			// tbSellQueryReSearch
			// 
			this.tbSellQueryReSearch.ImageIndex = 11;
			this.tbSellQueryReSearch.Tag = "tbSellQueryReSearch";
			this.tbSellQueryReSearch.Text = "重查";
			this.tbSellQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellQueryFirst
			// 
			this.tbSellQueryFirst.ImageIndex = 0;
			this.tbSellQueryFirst.Tag = "tbSellQueryFirst";
			this.tbSellQueryFirst.Text = "首页";
			this.tbSellQueryFirst.ToolTipText = "第一页";
			// 
			// tbSellQueryPrevious
			// 
			this.tbSellQueryPrevious.ImageIndex = 1;
			this.tbSellQueryPrevious.Tag = "tbSellQueryPrevious";
			this.tbSellQueryPrevious.Text = "上页";
			this.tbSellQueryPrevious.ToolTipText = "上一页";
			// 
			// tbSellQueryNext
			// 
			this.tbSellQueryNext.ImageIndex = 2;
			this.tbSellQueryNext.Tag = "tbSellQueryNext";
			this.tbSellQueryNext.Text = "下页";
			this.tbSellQueryNext.ToolTipText = "下一页";
			// 
			// tbSellQueryLast
			// 
			this.tbSellQueryLast.ImageIndex = 3;
			this.tbSellQueryLast.Tag = "tbSellQueryLast";
			this.tbSellQueryLast.Text = "末页";
			this.tbSellQueryLast.ToolTipText = "最后一页";
			// 
			// tbSellQueryPrint
			// 
			this.tbSellQueryPrint.ImageIndex = 8;
			this.tbSellQueryPrint.Tag = "tbSellQueryPrint";
			this.tbSellQueryPrint.Text = "打印";
			this.tbSellQueryPrint.ToolTipText = "打印";
			// 
			// tbSellQueryExit
			// 
			this.tbSellQueryExit.ImageIndex = 9;
			this.tbSellQueryExit.Tag = "tbSellQueryExit";
			this.tbSellQueryExit.Text = "退出";
			this.tbSellQueryExit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 42;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 41;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgSellQuery
			// 
			this.dgSellQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellQuery.CaptionText = "                                                          销售订单列表";
			this.dgSellQuery.DataMember = "";
			this.dgSellQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellQuery.Location = new System.Drawing.Point(8, 136);
			this.dgSellQuery.Name = "dgSellQuery";
			this.dgSellQuery.Size = new System.Drawing.Size(776, 336);
			this.dgSellQuery.TabIndex = 40;
			this.ttSellQuery.SetToolTip(this.dgSellQuery, "双击查看销售订单详细资料");
			this.dgSellQuery.DoubleClick += new System.EventHandler(this.dgSellQuery_DoubleClick);
			this.dgSellQuery.CurrentCellChanged += new System.EventHandler(this.dgSellQuery_CurrentCellChanged);
			// 
			// gbStockInfo
			// 
			this.gbStockInfo.Controls.Add(this.cboIsStoreHouse);
			this.gbStockInfo.Controls.Add(this.label1);
			this.gbStockInfo.Controls.Add(this.cboIsPayment);
			this.gbStockInfo.Controls.Add(this.lblIsPayment);
			this.gbStockInfo.Controls.Add(this.dtpStartDate2);
			this.gbStockInfo.Controls.Add(this.chkDateIgnore);
			this.gbStockInfo.Controls.Add(this.dtpStartDate1);
			this.gbStockInfo.Controls.Add(this.lblStartDate);
			this.gbStockInfo.Controls.Add(this.lblTo);
			this.gbStockInfo.Controls.Add(this.btnStoreHouseSearch);
			this.gbStockInfo.Controls.Add(this.btnCustomerSearch);
			this.gbStockInfo.Controls.Add(this.btnPayModeNameSearch);
			this.gbStockInfo.Controls.Add(this.txtStoreHouseName);
			this.gbStockInfo.Controls.Add(this.lblStoreHouseName);
			this.gbStockInfo.Controls.Add(this.txtPayModeName);
			this.gbStockInfo.Controls.Add(this.lblPayModeName);
			this.gbStockInfo.Controls.Add(this.txtCustomerName);
			this.gbStockInfo.Controls.Add(this.lblCustomerName);
			this.gbStockInfo.Controls.Add(this.txtSellId);
			this.gbStockInfo.Controls.Add(this.lblSellId);
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(776, 80);
			this.gbStockInfo.TabIndex = 39;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "销售订单查询";
			// 
			// cboIsStoreHouse
			// 
			this.cboIsStoreHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsStoreHouse.Location = new System.Drawing.Point(648, 48);
			this.cboIsStoreHouse.Name = "cboIsStoreHouse";
			this.cboIsStoreHouse.Size = new System.Drawing.Size(121, 20);
			this.cboIsStoreHouse.TabIndex = 94;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(592, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 93;
			this.label1.Text = "是否出库";
			// 
			// cboIsPayment
			// 
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(448, 48);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 92;
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.Location = new System.Drawing.Point(392, 51);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment.TabIndex = 91;
			this.lblIsPayment.Text = "是否收款";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 89;
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(312, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 88;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 87;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 86;
			this.lblStartDate.Text = "销售日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 51);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 90;
			this.lblTo.Text = "至";
			// 
			// btnStoreHouseSearch
			// 
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilSellQuery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(744, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 85;
			this.ttSellQuery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// btnCustomerSearch
			// 
			this.btnCustomerSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCustomerSearch.ImageIndex = 12;
			this.btnCustomerSearch.ImageList = this.ilSellQuery;
			this.btnCustomerSearch.Location = new System.Drawing.Point(352, 16);
			this.btnCustomerSearch.Name = "btnCustomerSearch";
			this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCustomerSearch.TabIndex = 84;
			this.ttSellQuery.SetToolTip(this.btnCustomerSearch, "选择客户");
			this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(544, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttSellQuery.SetToolTip(this.btnPayModeNameSearch, "选择收款方式");
			this.btnPayModeNameSearch.Click += new System.EventHandler(this.btnPayModeNameSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(648, 16);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseName.TabIndex = 72;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(592, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 71;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(448, 16);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(96, 21);
			this.txtPayModeName.TabIndex = 68;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(392, 19);
			this.lblPayModeName.Name = "lblPayModeName";
			this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeName.TabIndex = 67;
			this.lblPayModeName.Text = "收款方式";
			// 
			// txtCustomerName
			// 
			this.txtCustomerName.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerName.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerName.MaxLength = 50;
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.ReadOnly = true;
			this.txtCustomerName.Size = new System.Drawing.Size(96, 21);
			this.txtCustomerName.TabIndex = 65;
			this.txtCustomerName.Text = "";
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Location = new System.Drawing.Point(200, 19);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.Size = new System.Drawing.Size(72, 16);
			this.lblCustomerName.TabIndex = 64;
			this.lblCustomerName.Text = "客户名称";
			// 
			// txtSellId
			// 
			this.txtSellId.BackColor = System.Drawing.Color.White;
			this.txtSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellId.Location = new System.Drawing.Point(64, 16);
			this.txtSellId.MaxLength = 20;
			this.txtSellId.Name = "txtSellId";
			this.txtSellId.Size = new System.Drawing.Size(128, 21);
			this.txtSellId.TabIndex = 3;
			this.txtSellId.Text = "";
			// 
			// lblSellId
			// 
			this.lblSellId.Location = new System.Drawing.Point(8, 19);
			this.lblSellId.Name = "lblSellId";
			this.lblSellId.Size = new System.Drawing.Size(72, 16);
			this.lblSellId.TabIndex = 2;
			this.lblSellId.Text = "销售单号";
			// 
			// btnHidden
			// 
			this.btnHidden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(248, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 43;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmSellQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgSellQuery);
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbSellQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "销售订单查询";
			this.Load += new System.EventHandler(this.frmSellQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSellQuery)).EndInit();
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Disables the parent's menus while this form is open; only the exit button turns them
		/// back on.
		/// </summary>
		private void frmSellQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			// These exact strings are compared in the query code to map the choice to "false",
			// "true" or "-1" (no filter), so any change must be made in both places.
			cboIsPayment.Items.Add("未收款");
			cboIsPayment.Items.Add("已收款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem = "全部";

			cboIsStoreHouse.Items.Add("未出库");
			cboIsStoreHouse.Items.Add("已出库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem = "全部";

			// Loads the three lookup lists before any picker can be opened; the wait cursor is
			// reset on both paths.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				customers = customer.GetShortCustomers(assist.CompanyId);
				payModes = payMode.GetShortPayModes(assist.CompanyId);
				storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception x)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure, buttons 0 to 6 are disabled, leaving exit as the only usable button.
				UnableButton();
				tbSellQuery.Buttons[0].Enabled = false;
				return;
			}
			
			if(customers == null || payModes == null || storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				tbSellQuery.Buttons[0].Enabled = false;
			}
			else
			{
				// On success, search stays enabled but buttons 1 to 6 stay off until a query has
				// returned rows.
				UnableButton();
				CreateStyles(dgSellQuery);
			}
		}

		#region 函数......
		/// <summary>
		/// Builds the one-based position text, for example position 3 of 20 gives "第3/20个销售订单".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个销售订单";
		}
		/// <summary>
		/// Builds one table style for the grid. Its MappingName must match the result table's name,
		/// or the grid falls back to default columns. Load calls it only once.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgts = new DataGridTableStyle();
			dgts.MappingName = "view_Sells_Customers_PayModes_StoreHouses";
            dgts.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn sellId = new DataGridTextBoxColumn();
			sellId.HeaderText = "销售单号";
			sellId.MappingName = "SellId";
			sellId.Width = 140;
			sellId.NullText = "";
			sellId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn customerName = new DataGridTextBoxColumn();
			customerName.HeaderText = "客户名称";
			customerName.MappingName = "CustomerName";
			customerName.Width = 120;
			customerName.NullText = "";
			customerName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn payModeName = new DataGridTextBoxColumn();
			payModeName.HeaderText = "付款方式";
			payModeName.MappingName = "PayModeName";
			payModeName.Width = 100;
			payModeName.NullText = "";
			payModeName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn storeHouseName = new DataGridTextBoxColumn();
			storeHouseName.HeaderText = "仓库名称";
			storeHouseName.MappingName = "StoreHouseName";
			storeHouseName.Width = 100;
			storeHouseName.NullText = "";
			storeHouseName.Alignment = HorizontalAlignment.Left;

			// Bool columns render the payment and outbound flags as check boxes.
			DataGridBoolColumn SellIsPayment = new DataGridBoolColumn();
			SellIsPayment.HeaderText = "是否收款";
			SellIsPayment.MappingName = "SellIsPayment";
			SellIsPayment.Width = 60;
			SellIsPayment.NullText = "";
			SellIsPayment.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn SellPaymentTime = new DataGridTextBoxColumn();
			SellPaymentTime.HeaderText = "收款日期";
			SellPaymentTime.MappingName = "SellPaymentTime";
			SellPaymentTime.Width = 80;
			SellPaymentTime.NullText = "";
			SellPaymentTime.Alignment = HorizontalAlignment.Center;
			SellPaymentTime.Format = "yyyy-MM-dd";

			DataGridBoolColumn SellIsStoreHouse = new DataGridBoolColumn();
			SellIsStoreHouse.HeaderText = "是否出库";
			SellIsStoreHouse.MappingName = "SellIsStoreHouse";
			SellIsStoreHouse.Width = 60;
			SellIsStoreHouse.NullText = "";
			SellIsStoreHouse.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn SellStoreHouseTime = new DataGridTextBoxColumn();
			SellStoreHouseTime.HeaderText = "出库日期";
			SellStoreHouseTime.MappingName = "SellStoreHouseTime";
			SellStoreHouseTime.Width = 80;
			SellStoreHouseTime.NullText = "";
			SellStoreHouseTime.Alignment = HorizontalAlignment.Center;
			SellStoreHouseTime.Format = "yyyy-MM-dd";
			
			DataGridTextBoxColumn sellQuantity = new DataGridTextBoxColumn();
			sellQuantity.HeaderText = "销售数量";
			sellQuantity.MappingName = "SellQuantity";
			sellQuantity.Width = 80;
			sellQuantity.NullText = "";
			sellQuantity.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn sellSum = new DataGridTextBoxColumn();
			sellSum.HeaderText = "销售金额";
			sellSum.MappingName = "SellSum";
			sellSum.Width = 80;
			sellSum.NullText = "";
			sellSum.Alignment = HorizontalAlignment.Right;
			sellSum.Format = "N2";

			DataGridTextBoxColumn operationTime = new DataGridTextBoxColumn();
			operationTime.HeaderText = "销售日期";
			operationTime.MappingName = "OperationTime";
			operationTime.Width = 80;
			operationTime.NullText = "";
			operationTime.Alignment = HorizontalAlignment.Center;
			operationTime.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn remark = new DataGridTextBoxColumn();
			remark.HeaderText = "备注信息";
			remark.MappingName = "Remark";
			remark.Width = 200;
			remark.NullText = "";
			remark.Alignment = HorizontalAlignment.Left;

			// Column display order follows this array, not the order in which the columns are
			// declared above.
			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{sellId,
																		customerName,
																		payModeName,
																		sellQuantity,
																		sellSum,
																		operationTime,
																		storeHouseName,
																		SellIsPayment,
																		SellPaymentTime,
																		SellIsStoreHouse,
																		SellStoreHouseTime,
																		remark});
			dg.TableStyles.Add(dgts);
		}
		/// <summary>
		/// Turns off buttons 1 to 6; search (0) and exit (7) are set by the caller.
		/// </summary>
		private void UnableButton()
		{
			tbSellQuery.Buttons[1].Enabled = false;
			tbSellQuery.Buttons[2].Enabled = false;
			tbSellQuery.Buttons[3].Enabled = false;
			tbSellQuery.Buttons[4].Enabled = false;
			tbSellQuery.Buttons[5].Enabled = false;
			tbSellQuery.Buttons[6].Enabled = false;
		}
		/// <summary>
		/// Turns on buttons 1 to 6, the counterpart of UnableButton.
		/// </summary>
		private void EnableButton()
		{
			tbSellQuery.Buttons[1].Enabled = true;
			tbSellQuery.Buttons[2].Enabled = true;
			tbSellQuery.Buttons[3].Enabled = true;
			tbSellQuery.Buttons[4].Enabled = true;
			tbSellQuery.Buttons[5].Enabled = true;
			tbSellQuery.Buttons[6].Enabled = true;
		}
		private void dgSellQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Search disabled with re-search enabled is the form's "results are shown" state;
				// only then is the one-based current row shown against recordCount.
				if(!tbSellQuery.Buttons[0].Enabled && tbSellQuery.Buttons[1].Enabled)
					UpdateNavigator(dgSellQuery.CurrentCell.RowNumber+1, recordCount);
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		/// <summary>
		/// Resets every filter, including the picked ids, so a later query cannot send an id whose
		/// name is no longer shown.
		/// </summary>
		private void ClearText()//清空所有控件的内容
		{
			txtSellId.Text = "";
			txtCustomerName.Text = "";
			customerIdFromChoose = "";
			txtPayModeName.Text = "";
			payModeIdFromChoose = "";
			txtStoreHouseName.Text = "";
			storeHouseIdFromChoose = "";

			// Both dates reset to now, and date filtering is switched back to ignored.
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			chkDateIgnore.Checked = true;

			cboIsPayment.SelectedItem = "全部";
			cboIsStoreHouse.SelectedItem = "全部";
		}
		#endregion

		/// <summary>
		/// The dialog reports its result in Assist.payModeId: an empty string means nothing was
		/// chosen and the filter is left as it was, "-1" clears the filter, and any other value
		/// becomes the filter.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// payModes is null if the lookup load failed, so a warning is shown instead of the
				// dialog.
				if(payModes != null)
				{
					frmPayModeChoose payModeChoose = new frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);
					payModeChoose.ShowDialog();
					if(Assist.payModeId != "")
					{
						if(Assist.payModeId != "-1")
						{
							payModeIdFromChoose = Assist.payModeId;
							txtPayModeName.Text = Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose = "";
							txtPayModeName.Text = "";
						}
						// The static fields are cleared so the next picker call does not read a
						// stale choice.
						Assist.payModeId = "";
						Assist.payModeName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Same protocol as the pay mode picker, using the Assist.storeHouse fields and the store
		/// house table.
		/// </summary>
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses != null)
				{
					frmStoreHouseChoose storeHouseChoose = new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					storeHouseChoose.ShowDialog();
					if(Assist.storeHouseId != "")
					{
						if(Assist.storeHouseId != "-1")
						{
							storeHouseIdFromChoose = Assist.storeHouseId;
							txtStoreHouseName.Text = Assist.storeHouseName;
						}
						else
						{
							storeHouseIdFromChoose = "";
							txtStoreHouseName.Text = "";
						}
						Assist.storeHouseId = "";
						Assist.storeHouseName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same protocol as the pay mode picker, using the Assist.customer fields and the customer
		/// table.
		/// </summary>
		private void btnCustomerSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(customers != null)
				{
					frmCustomerChoose customerChoose = new frmCustomerChoose(customers.Tables["StockSellStorage_Customers"]);
					customerChoose.ShowDialog();
					if(Assist.customerId != "")
					{
						if(Assist.customerId != "-1")
						{
							customerIdFromChoose = Assist.customerId;
							txtCustomerName.Text = Assist.customerName;
						}
						else
						{
							customerIdFromChoose = "";
							txtCustomerName.Text = "";
						}
						Assist.customerId = "";
						Assist.customerName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Dispatches on the clicked button's index: 0 search, 1 re-search, 2 to 5 navigation, 6
		/// print, 7 exit.
		/// </summary>
		private void tbSellQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbSellQuery.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					string sellId = "";
					string customerId = "";
					string payModeId = "";
					string storeHouseId = "";
					// "-1" is passed when the combo shows "全部", meaning no status filter.
					string isPayment = "-1";
					string isStoreHouse = "-1";
					System.DateTime startDate1 = System.DateTime.Now;
					System.DateTime startDate2 = System.DateTime.Now;

					if(txtSellId.Text != "")
						sellId = txtSellId.Text;

					// The name box is read-only and filled only by the picker, so a non-empty name
					// means customerIdFromChoose is valid.
					if(txtCustomerName.Text != "")
						customerId = customerIdFromChoose;

					if(txtPayModeName.Text != "")
						payModeId = payModeIdFromChoose;

					if(txtStoreHouseName.Text != "")
						storeHouseId = storeHouseIdFromChoose;

					if(cboIsPayment.SelectedItem.ToString() == "未收款")
						isPayment = "false";
					else if(cboIsPayment.SelectedItem.ToString() == "已收款")
						isPayment = "true";

					if(cboIsStoreHouse.SelectedItem.ToString() == "未出库")
						isStoreHouse = "false";
					else if(cboIsStoreHouse.SelectedItem.ToString() == "已出库")
						isStoreHouse = "true";

					startDate1 = dtpStartDate1.Value;
					// The end date is moved forward one day; for example, picking the 5th to the
					// 7th passes the 5th and the 8th. The ignore checkbox is passed as is.
					startDate2 = dtpStartDate2.Value.AddDays(1);

					try 
					{
						this.Cursor = Cursors.WaitCursor;
						sells = sell.GetSells(sellId, customerId, payModeId, storeHouseId, isPayment,
							isStoreHouse, startDate1, startDate2, chkDateIgnore.Checked, assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception x)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbSellQuery.Buttons[0].Enabled = false;
						// break leaves the switch after a failed call, with only exit still
						// usable.
						break;
					}
					if(sells == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbSellQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try 
						{
							// The table name must match the one the business layer fills and the
							// table style maps; a missing table throws, which the catch below
							// reports.
							recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
							// With no rows, the filters are reset and the buttons left unchanged,
							// so search stays enabled for another try.
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtSellId.Focus();
							}
							else
							{
								// Binding through a fresh DataView replaces any earlier result
								// shown in the grid.
								dv = new DataView(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"]);
								dgSellQuery.DataSource = dv;
								dgSellQuery.ReadOnly = true;
							
								UpdateNavigator(1, recordCount);
								EnableButton();
								// Disabling search marks the results-shown state that
								// CurrentCellChanged, DoubleClick and btnHidden_Click test.
								tbSellQuery.Buttons[0].Enabled = false;
							}
						}
						catch(Exception x)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+x.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbSellQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				// Clearing the DataSet empties the bound table in place, while sells itself stays
				// non-null; buttons go back to the search-only state.
				case 1://重查
					try
					{
						ClearText();
						txtNavigation.Text = "";
						sells.Clear();
						dgSellQuery.Refresh();	
						UnableButton();
						tbSellQuery.Buttons[0].Enabled = true;
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://首页
					try
					{
						// Moves to row 0 and keeps the current column; the grid scrolls to the new
						// current cell.
						dgSellQuery.CurrentCell = new DataGridCell(0, dgSellQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					break;
				case 3://上页
					try
					{
						// Moves back pageCount rows, clamped at row 0; for example, row 20 goes to
						// row 5 and row 10 goes to row 0.
						if(dgSellQuery.CurrentCell.RowNumber < pageCount)
							dgSellQuery.CurrentCell = new DataGridCell(0, dgSellQuery.CurrentCell.ColumnNumber);
						else
							dgSellQuery.CurrentCell = new DataGridCell(dgSellQuery.CurrentCell.RowNumber-pageCount, dgSellQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://下页
					try
					{	
						// On the first page with at least pageCount rows, the cursor first jumps
						// to row pageCount-1, and the test below then runs from that new row.
						if(dgSellQuery.CurrentCell.RowNumber < pageCount
							&& sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count >= pageCount)
							dgSellQuery.CurrentCell = new DataGridCell(pageCount-1, dgSellQuery.CurrentCell.ColumnNumber);
						// Moves forward pageCount rows, or to the last row if no more than
						// pageCount rows remain after it. Trace with 40 rows from row 3: row 14
						// and then row 29; from row 29, 40-1-29=10, so row 39.
						if(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count - 1 - dgSellQuery.CurrentCell.RowNumber <= pageCount)
							dgSellQuery.CurrentCell = new DataGridCell(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count-1,
								dgSellQuery.CurrentCell.ColumnNumber);
						else
							dgSellQuery.CurrentCell = new DataGridCell(dgSellQuery.CurrentCell.RowNumber+pageCount, dgSellQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://末页
					try
					{
						// Jumps to the last row, keeping the column.
						dgSellQuery.CurrentCell = new DataGridCell(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count-1, dgSellQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://打印
					// The working directory is saved and then restored in finally, which also runs
					// on the break paths inside the try.
					string originalDirectory = Directory.GetCurrentDirectory();
					try 
					{ 
						string fileName = "";
						// The report path is relative to the current directory: the form looks in
						// a CrystalReport folder there first, then two levels up.
						if(File.Exists("CrystalReport/crtSellQuery.rpt"))
							fileName = "CrystalReport/crtSellQuery.rpt";
						else if(File.Exists("../../CrystalReport/crtSellQuery.rpt"))
							fileName = "../../CrystalReport/crtSellQuery.rpt";
						else
						{
							fileName = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// sells is still null if no query has returned yet.
						if(sells == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The whole result DataSet goes to the report dialog, with the company
						// header prefixed to the title.
						frmCrystalReport cr = new frmCrystalReport(sells, fileName, assist.CompanyReportHeader+"销售订单列表");
						cr.ShowDialog();
					}
					catch(Exception x)
					{
						MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(originalDirectory);
					}
					break;
				case 7://退出
					// Restores the parent menus that Load disabled, then closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Opens the detail dialog for the double-clicked order, only while results are shown.
		/// </summary>
		private void dgSellQuery_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(sells != null)
				{
					if(!tbSellQuery.Buttons[0].Enabled && tbSellQuery.Buttons[1].Enabled)
					{
						// Column 0 is the order id, the first column in the table style. The
						// matching DataRow is found by a linear scan of the result table.
						string sellId = dgSellQuery[dgSellQuery.CurrentCell.RowNumber, 0].ToString();

						for(int i=0; i<sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count; i++)
						{
							DataRow dr = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[i];
							if(dr["SellId"].ToString() == sellId)
							{
								frmSellDetail sellDetail = new frmSellDetail(dr, assist);
								sellDetail.ShowDialog();
								// Stops at the first row with that id, so only the first of any
								// duplicates would be shown.
								break;
							}
						}
					}
				}
			}
			catch(Exception x)
			{
			    MessageBox.Show(x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);		     
			}
		}

		/// <summary>
		/// As the form's AcceptButton, this runs when Enter is pressed. It repeats the search in
		/// case 0, but uses return instead of break, and does nothing once results are shown.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tbSellQuery.Buttons[0].Enabled)
			{
				string sellId = "";
				string customerId = "";
				string payModeId = "";
				string storeHouseId = "";
				string isPayment = "-1";
				string isStoreHouse = "-1";
				System.DateTime startDate1 = System.DateTime.Now;
				System.DateTime startDate2 = System.DateTime.Now;

				if(txtSellId.Text != "")
					sellId = txtSellId.Text;

				if(txtCustomerName.Text != "")
					customerId = customerIdFromChoose;

				if(txtPayModeName.Text != "")
					payModeId = payModeIdFromChoose;

				if(txtStoreHouseName.Text != "")
					storeHouseId = storeHouseIdFromChoose;

				if(cboIsPayment.SelectedItem.ToString() == "未收款")
					isPayment = "false";
				else if(cboIsPayment.SelectedItem.ToString() == "已收款")
					isPayment = "true";

				if(cboIsStoreHouse.SelectedItem.ToString() == "未出库")
					isStoreHouse = "false";
				else if(cboIsStoreHouse.SelectedItem.ToString() == "已出库")
					isStoreHouse = "true";

				startDate1 = dtpStartDate1.Value;
				// As in case 0, the end date is moved forward one day before the query.
				startDate2 = dtpStartDate2.Value.AddDays(1);

				try 
				{
					this.Cursor = Cursors.WaitCursor;
					sells = sell.GetSells(sellId, customerId, payModeId, storeHouseId, isPayment,
						isStoreHouse, startDate1, startDate2, chkDateIgnore.Checked, assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception x)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+x.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbSellQuery.Buttons[0].Enabled = false;
					return;
				}
				if(sells == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbSellQuery.Buttons[0].Enabled = false;
				}
				else
				{
					try 
					{
						recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtSellId.Focus();
						}
						else
						{
							dv = new DataView(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"]);
							dgSellQuery.DataSource = dv;
							dgSellQuery.ReadOnly = true;
			
							UpdateNavigator(1, recordCount);
							// On a non-empty result this enters the same results-shown state as
							// the toolbar search.
							EnableButton();
							tbSellQuery.Buttons[0].Enabled = false;
						}
					}
					catch(Exception x)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+x.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbSellQuery.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
