/*
 * Lets a user filter sales orders, then step through the matching orders and see each one's line
 * items. On load, it fills the payment and stock-out combo boxes and fetches short customer,
 * pay-mode and storehouse lists for the picker dialogs. A search runs from the toolbar's first
 * button, or from Enter through the zero-size accept button. It calls GetSellsAndSellItems, which
 * returns a DataSet holding an order view table and an item table. The order table drives the
 * bound text boxes and the shared CurrencyManager. The item table feeds a DataView whose RowFilter
 * follows the current order. After a successful search the query group is swapped for the info
 * group, and searching again needs the re-query button, which opens a fresh form.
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
	/// 销售订单及销售商品明细查询窗体
	/// </summary>
	public class frmSellAndSellItemQuery : System.Windows.Forms.Form
	{
		/// <summary>
		/// 工具栏图片列表
		/// </summary>
		private System.Windows.Forms.ImageList ilSellAndSellItemQuery;
        /// <summary>
        /// The handler picks actions by each button's index in this toolbar, so the order given to
        /// Buttons.AddRange decides what every button does.
        /// </summary>
        private ToolBar tbSellAndSellItemQuery;
        private ToolBarButton tbSellAndSellItemQuerySearch;
        private ToolBarButton tbSellAndSellItemQueryReSearch;
        private ToolBarButton tbSellAndSellItemQueryFirst;
        private ToolBarButton tbSellAndSellItemQueryPrevious;
        private ToolBarButton tbSellAndSellItemQueryNext;
        private ToolBarButton tbSellAndSellItemQueryLast;
        private ToolBarButton tbSellAndSellItemQueryPrint;
        private ToolBarButton tbSellAndSellItemQueryExit;
        private GroupBox gbQuery;
        /// <summary>
        /// Lists 未出库, 已出库 and 全部, added at load; the search maps them to "false", "true" or "-1".
        /// </summary>
        private ComboBox cboIsStoreHouse;
        private Label label1;
        private ComboBox cboIsPayment;
        /// <summary>
        /// End of the sale-date range; the search passes this value plus one day.
        /// </summary>
        private DateTimePicker dtpStartDate2;
        /// <summary>
        /// Starts checked and is passed to the query as the flag that ignores both date pickers.
        /// </summary>
        private CheckBox chkDateIgnore;
        private DateTimePicker dtpStartDate1;
        private Label lblStartDate;
        private Label lblTo;
        private Button btnPayModeNameSearch;
        private TextBox txtStoreHouseName;
        private Label lblStoreHouseName;
        private TextBox txtPayModeName;
        private Label lblPayModeName;
        private Label lblStockDate;
        private Label lblIsStoreHouse;
        private Label lblIsPayment;
        private TextBox txtStoreHouseNameSearch;
        private Label lblStoreHouseNameSearch;
        private TextBox txtPayModeNameSearch;
        private Label lblPayModeNameSearch;
        private Button btnStoreHouseSearch;
        private Button btnCustomerSearch;
        private TextBox txtCustomerName;
        private Label lblCustomerName;
        private TextBox txtSellId;
        private Label lblSellId;
        private TextBox txtSellDateSearch;
        private Label lblSellSumSearch;
        private Label lblSellQuantitySearch;
        private TextBox txtCustomerNameSearch;
        private Label lblCustomerNameSearch;
        private TextBox txtSellIdSearch;
        private Label lblSellIdSearch;
        private TextBox txtNavigation;
        private Label lblNavigation;
        private Label lbl1;
        /// <summary>
        /// Shows only the line items of the current order, through dv's RowFilter.
        /// </summary>
        private DataGrid dgSellAndSellItemQuery;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
        private TextBox txtSellSumSearch;
        private TextBox txtSellQuantitySearch;
        /// <summary>
        /// ShowInfo enables this only when the current order has a non-empty remark.
        /// </summary>
        private Button btnShowSellRemark;
        /// <summary>
        /// The form's AcceptButton; with size 0 it is invisible, so pressing Enter runs the same
        /// search as the toolbar's search button.
        /// </summary>
        private Button btnHidden;
        /// <summary>
        /// Same location and size as gbQuery and hidden at first; a search that returns rows hides
        /// gbQuery and shows this group in its place.
        /// </summary>
        private GroupBox gbInfo;
        private ToolTip ttSellAndSellItemQuery;
		/// <summary>
		/// 辅助类
		/// </summary>
        private Assist assist = null;
		/// <summary>
		/// 销售订单及销售商品明细资料列表视图（用于隐藏列）
		/// </summary>
		private DataView dv = null;
        /// <summary>
        /// 销售订单数据表
        /// </summary>
        private Sells sell = new Sells();
        /// <summary>
        /// 客户数据表
        /// </summary>
        private Customers customer = new Customers();
        /// <summary>
        /// 收款方式数据表
        /// </summary>
        private PayModes payMode = new PayModes();
        /// <summary>
        /// 仓库数据表
        /// </summary>
        private StoreHouses storeHouse = new StoreHouses();
        /// <summary>
        /// 销售订单数据集
        /// </summary>
        private DataSet sells = null;
        /// <summary>
        /// 客户数据集
        /// </summary>
        private DataSet customers = null;
        /// <summary>
        /// 收款方式数据集
        /// </summary>
        private DataSet payModes = null;
        /// <summary>
        /// 仓库数据集
        /// </summary>
        private DataSet storeHouses = null;
		/// <summary>
		/// 记录个数
		/// </summary>
		private int recordCount = 0;
		/// <summary>
        /// 客户索引号
		/// </summary>
		private string customerIdFromChoose = "";
		/// <summary>
        /// 收款方式索引号
		/// </summary>
		private string payModeIdFromChoose = "";
		/// <summary>
		/// 仓库索引号
		/// </summary>
		private string storeHouseIdFromChoose = "";

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parent">父窗体</param>
		public frmSellAndSellItemQuery(frmMain parent,Assist iAssist)
		{
			// Controls must exist before MdiParent is set and before Load uses them.
			InitializeComponent();
			
			// The form lives as an MDI child of the main window, whose menu Load disables and Exit
			// re-enables.
			MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a Dispose call, not finalization, releases the component container holding the
			// image list and tooltip.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellAndSellItemQuery));
			this.ilSellAndSellItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbSellAndSellItemQuery = new System.Windows.Forms.ToolBar();
			this.tbSellAndSellItemQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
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
			this.lbl1 = new System.Windows.Forms.Label();
			this.dgSellAndSellItemQuery = new System.Windows.Forms.DataGrid();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtSellDateSearch = new System.Windows.Forms.TextBox();
			this.lblStockDate = new System.Windows.Forms.Label();
			this.lblIsStoreHouse = new System.Windows.Forms.Label();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.txtSellSumSearch = new System.Windows.Forms.TextBox();
			this.lblSellSumSearch = new System.Windows.Forms.Label();
			this.txtSellQuantitySearch = new System.Windows.Forms.TextBox();
			this.lblSellQuantitySearch = new System.Windows.Forms.Label();
			this.txtStoreHouseNameSearch = new System.Windows.Forms.TextBox();
			this.lblStoreHouseNameSearch = new System.Windows.Forms.Label();
			this.txtPayModeNameSearch = new System.Windows.Forms.TextBox();
			this.lblPayModeNameSearch = new System.Windows.Forms.Label();
			this.txtCustomerNameSearch = new System.Windows.Forms.TextBox();
			this.lblCustomerNameSearch = new System.Windows.Forms.Label();
			this.txtSellIdSearch = new System.Windows.Forms.TextBox();
			this.lblSellIdSearch = new System.Windows.Forms.Label();
			this.btnShowSellRemark = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttSellAndSellItemQuery = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSellAndSellItemQuery)).BeginInit();
			this.gbInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSellAndSellItemQuery
			// 
			this.ilSellAndSellItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellAndSellItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellAndSellItemQuery.ImageStream")));
			this.ilSellAndSellItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSellAndSellItemQuery
			// 
			this.tbSellAndSellItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellAndSellItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellAndSellItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbSellAndSellItemQuerySearch,
            this.tbSellAndSellItemQueryReSearch,
            this.tbSellAndSellItemQueryFirst,
            this.tbSellAndSellItemQueryPrevious,
            this.tbSellAndSellItemQueryNext,
            this.tbSellAndSellItemQueryLast,
            this.tbSellAndSellItemQueryPrint,
            this.tbSellAndSellItemQueryExit});
			this.tbSellAndSellItemQuery.DropDownArrows = true;
			this.tbSellAndSellItemQuery.ImageList = this.ilSellAndSellItemQuery;
			this.tbSellAndSellItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbSellAndSellItemQuery.Name = "tbSellAndSellItemQuery";
			this.tbSellAndSellItemQuery.ShowToolTips = true;
			this.tbSellAndSellItemQuery.Size = new System.Drawing.Size(788, 42);
			this.tbSellAndSellItemQuery.TabIndex = 7;
			this.tbSellAndSellItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellAndSellItemQuery_ButtonClick);
			// 
			// tbSellAndSellItemQuerySearch
			// 
			this.tbSellAndSellItemQuerySearch.ImageIndex = 10;
			this.tbSellAndSellItemQuerySearch.Tag = "tbSellAndSellItemQuerySearch";
			this.tbSellAndSellItemQuerySearch.Text = "查询";
			this.tbSellAndSellItemQuerySearch.ToolTipText = "查询";
			// 
			// tbSellAndSellItemQueryReSearch
			// 
			this.tbSellAndSellItemQueryReSearch.ImageIndex = 11;
			this.tbSellAndSellItemQueryReSearch.Tag = "tbSellAndSellItemQueryReSearch";
			this.tbSellAndSellItemQueryReSearch.Text = "重查";
			this.tbSellAndSellItemQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellAndSellItemQueryFirst
			// 
			this.tbSellAndSellItemQueryFirst.ImageIndex = 0;
			this.tbSellAndSellItemQueryFirst.Tag = "tbSellAndSellItemQueryFirst";
			this.tbSellAndSellItemQueryFirst.Text = "首行";
			this.tbSellAndSellItemQueryFirst.ToolTipText = "第一行";
			// 
			// tbSellAndSellItemQueryPrevious
			// 
			this.tbSellAndSellItemQueryPrevious.ImageIndex = 1;
			this.tbSellAndSellItemQueryPrevious.Tag = "tbSellAndSellItemQueryPrevious";
			this.tbSellAndSellItemQueryPrevious.Text = "上行";
			this.tbSellAndSellItemQueryPrevious.ToolTipText = "上一行";
			// 
			// tbSellAndSellItemQueryNext
			// 
			this.tbSellAndSellItemQueryNext.ImageIndex = 2;
			this.tbSellAndSellItemQueryNext.Tag = "tbSellAndSellItemQueryNext";
			this.tbSellAndSellItemQueryNext.Text = "下行";
			this.tbSellAndSellItemQueryNext.ToolTipText = "下一行";
			// 
			// tbSellAndSellItemQueryLast
			// 
			this.tbSellAndSellItemQueryLast.ImageIndex = 3;
			this.tbSellAndSellItemQueryLast.Tag = "tbSellAndSellItemQueryLast";
			this.tbSellAndSellItemQueryLast.Text = "末行";
			this.tbSellAndSellItemQueryLast.ToolTipText = "最后一行";
			// 
			// tbSellAndSellItemQueryPrint
			// 
			this.tbSellAndSellItemQueryPrint.ImageIndex = 8;
			this.tbSellAndSellItemQueryPrint.Tag = "tbSellAndSellItemQueryPrint";
			this.tbSellAndSellItemQueryPrint.Text = "打印";
			this.tbSellAndSellItemQueryPrint.ToolTipText = "打印";
			// 
			// tbSellAndSellItemQueryExit
			// 
			this.tbSellAndSellItemQueryExit.ImageIndex = 9;
			this.tbSellAndSellItemQueryExit.Tag = "tbSellAndSellItemQueryExit";
			this.tbSellAndSellItemQueryExit.Text = "退出";
			this.tbSellAndSellItemQueryExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.cboIsStoreHouse);
			this.gbQuery.Controls.Add(this.label1);
			this.gbQuery.Controls.Add(this.cboIsPayment);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
			this.gbQuery.Controls.Add(this.btnCustomerSearch);
			this.gbQuery.Controls.Add(this.btnPayModeNameSearch);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.txtCustomerName);
			this.gbQuery.Controls.Add(this.lblCustomerName);
			this.gbQuery.Controls.Add(this.txtSellId);
			this.gbQuery.Controls.Add(this.lblSellId);
			this.gbQuery.Controls.Add(this.lbl1);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 37;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "销售订单查询";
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
			this.btnStoreHouseSearch.ImageList = this.ilSellAndSellItemQuery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(744, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 85;
			this.ttSellAndSellItemQuery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// btnCustomerSearch
			// 
			this.btnCustomerSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCustomerSearch.ImageIndex = 12;
			this.btnCustomerSearch.ImageList = this.ilSellAndSellItemQuery;
			this.btnCustomerSearch.Location = new System.Drawing.Point(352, 16);
			this.btnCustomerSearch.Name = "btnCustomerSearch";
			this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCustomerSearch.TabIndex = 84;
			this.ttSellAndSellItemQuery.SetToolTip(this.btnCustomerSearch, "选择客户");
			this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellAndSellItemQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(544, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttSellAndSellItemQuery.SetToolTip(this.btnPayModeNameSearch, "选择收款方式");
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
			// lbl1
			// 
			this.lbl1.Location = new System.Drawing.Point(392, 51);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(72, 16);
			this.lbl1.TabIndex = 95;
			this.lbl1.Text = "是否收款";
			// 
			// dgSellAndSellItemQuery
			// 
			this.dgSellAndSellItemQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellAndSellItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellAndSellItemQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellAndSellItemQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellAndSellItemQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellAndSellItemQuery.CaptionText = "                                                        销售商品明细列表";
			this.dgSellAndSellItemQuery.DataMember = "";
			this.dgSellAndSellItemQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellAndSellItemQuery.Location = new System.Drawing.Point(8, 136);
			this.dgSellAndSellItemQuery.Name = "dgSellAndSellItemQuery";
			this.dgSellAndSellItemQuery.Size = new System.Drawing.Size(776, 336);
			this.dgSellAndSellItemQuery.TabIndex = 98;
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtSellDateSearch);
			this.gbInfo.Controls.Add(this.lblStockDate);
			this.gbInfo.Controls.Add(this.lblIsStoreHouse);
			this.gbInfo.Controls.Add(this.lblIsPayment);
			this.gbInfo.Controls.Add(this.txtSellSumSearch);
			this.gbInfo.Controls.Add(this.lblSellSumSearch);
			this.gbInfo.Controls.Add(this.txtSellQuantitySearch);
			this.gbInfo.Controls.Add(this.lblSellQuantitySearch);
			this.gbInfo.Controls.Add(this.txtStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.lblStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.txtPayModeNameSearch);
			this.gbInfo.Controls.Add(this.lblPayModeNameSearch);
			this.gbInfo.Controls.Add(this.txtCustomerNameSearch);
			this.gbInfo.Controls.Add(this.lblCustomerNameSearch);
			this.gbInfo.Controls.Add(this.txtSellIdSearch);
			this.gbInfo.Controls.Add(this.lblSellIdSearch);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 48);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(776, 80);
			this.gbInfo.TabIndex = 99;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "销售订单资料";
			this.gbInfo.Visible = false;
			// 
			// txtSellDateSearch
			// 
			this.txtSellDateSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellDateSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellDateSearch.Location = new System.Drawing.Point(640, 16);
			this.txtSellDateSearch.MaxLength = 50;
			this.txtSellDateSearch.Name = "txtSellDateSearch";
			this.txtSellDateSearch.ReadOnly = true;
			this.txtSellDateSearch.Size = new System.Drawing.Size(120, 21);
			this.txtSellDateSearch.TabIndex = 83;
			this.txtSellDateSearch.Text = "";
			// 
			// lblStockDate
			// 
			this.lblStockDate.Location = new System.Drawing.Point(584, 19);
			this.lblStockDate.Name = "lblStockDate";
			this.lblStockDate.Size = new System.Drawing.Size(72, 16);
			this.lblStockDate.TabIndex = 82;
			this.lblStockDate.Text = "销售日期";
			// 
			// lblIsStoreHouse
			// 
			this.lblIsStoreHouse.ForeColor = System.Drawing.Color.Red;
			this.lblIsStoreHouse.Location = new System.Drawing.Point(648, 51);
			this.lblIsStoreHouse.Name = "lblIsStoreHouse";
			this.lblIsStoreHouse.Size = new System.Drawing.Size(72, 16);
			this.lblIsStoreHouse.TabIndex = 79;
			this.lblIsStoreHouse.Text = "未出库";
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.ForeColor = System.Drawing.Color.Red;
			this.lblIsPayment.Location = new System.Drawing.Point(592, 51);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment.TabIndex = 78;
			this.lblIsPayment.Text = "未收款";
			// 
			// txtSellSumSearch
			// 
			this.txtSellSumSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellSumSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellSumSearch.Location = new System.Drawing.Point(256, 48);
			this.txtSellSumSearch.MaxLength = 50;
			this.txtSellSumSearch.Name = "txtSellSumSearch";
			this.txtSellSumSearch.ReadOnly = true;
			this.txtSellSumSearch.Size = new System.Drawing.Size(120, 21);
			this.txtSellSumSearch.TabIndex = 77;
			this.txtSellSumSearch.Text = "";
			this.txtSellSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSellSumSearch
			// 
			this.lblSellSumSearch.Location = new System.Drawing.Point(200, 51);
			this.lblSellSumSearch.Name = "lblSellSumSearch";
			this.lblSellSumSearch.Size = new System.Drawing.Size(72, 16);
			this.lblSellSumSearch.TabIndex = 76;
			this.lblSellSumSearch.Text = "销售金额";
			// 
			// txtSellQuantitySearch
			// 
			this.txtSellQuantitySearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellQuantitySearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellQuantitySearch.Location = new System.Drawing.Point(64, 48);
			this.txtSellQuantitySearch.MaxLength = 50;
			this.txtSellQuantitySearch.Name = "txtSellQuantitySearch";
			this.txtSellQuantitySearch.ReadOnly = true;
			this.txtSellQuantitySearch.Size = new System.Drawing.Size(120, 21);
			this.txtSellQuantitySearch.TabIndex = 75;
			this.txtSellQuantitySearch.Text = "";
			this.txtSellQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSellQuantitySearch
			// 
			this.lblSellQuantitySearch.Location = new System.Drawing.Point(8, 51);
			this.lblSellQuantitySearch.Name = "lblSellQuantitySearch";
			this.lblSellQuantitySearch.Size = new System.Drawing.Size(72, 16);
			this.lblSellQuantitySearch.TabIndex = 74;
			this.lblSellQuantitySearch.Text = "销售数量";
			// 
			// txtStoreHouseNameSearch
			// 
			this.txtStoreHouseNameSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseNameSearch.Location = new System.Drawing.Point(448, 48);
			this.txtStoreHouseNameSearch.MaxLength = 50;
			this.txtStoreHouseNameSearch.Name = "txtStoreHouseNameSearch";
			this.txtStoreHouseNameSearch.ReadOnly = true;
			this.txtStoreHouseNameSearch.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseNameSearch.TabIndex = 72;
			this.txtStoreHouseNameSearch.Text = "";
			// 
			// lblStoreHouseNameSearch
			// 
			this.lblStoreHouseNameSearch.Location = new System.Drawing.Point(392, 51);
			this.lblStoreHouseNameSearch.Name = "lblStoreHouseNameSearch";
			this.lblStoreHouseNameSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseNameSearch.TabIndex = 71;
			this.lblStoreHouseNameSearch.Text = "仓库名称";
			// 
			// txtPayModeNameSearch
			// 
			this.txtPayModeNameSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeNameSearch.Location = new System.Drawing.Point(448, 16);
			this.txtPayModeNameSearch.MaxLength = 50;
			this.txtPayModeNameSearch.Name = "txtPayModeNameSearch";
			this.txtPayModeNameSearch.ReadOnly = true;
			this.txtPayModeNameSearch.Size = new System.Drawing.Size(120, 21);
			this.txtPayModeNameSearch.TabIndex = 68;
			this.txtPayModeNameSearch.Text = "";
			// 
			// lblPayModeNameSearch
			// 
			this.lblPayModeNameSearch.Location = new System.Drawing.Point(392, 19);
			this.lblPayModeNameSearch.Name = "lblPayModeNameSearch";
			this.lblPayModeNameSearch.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeNameSearch.TabIndex = 67;
			this.lblPayModeNameSearch.Text = "收款方式";
			// 
			// txtCustomerNameSearch
			// 
			this.txtCustomerNameSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerNameSearch.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerNameSearch.MaxLength = 50;
			this.txtCustomerNameSearch.Name = "txtCustomerNameSearch";
			this.txtCustomerNameSearch.ReadOnly = true;
			this.txtCustomerNameSearch.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerNameSearch.TabIndex = 65;
			this.txtCustomerNameSearch.Text = "";
			// 
			// lblCustomerNameSearch
			// 
			this.lblCustomerNameSearch.Location = new System.Drawing.Point(200, 19);
			this.lblCustomerNameSearch.Name = "lblCustomerNameSearch";
			this.lblCustomerNameSearch.Size = new System.Drawing.Size(72, 16);
			this.lblCustomerNameSearch.TabIndex = 64;
			this.lblCustomerNameSearch.Text = "客户名称";
			// 
			// txtSellIdSearch
			// 
			this.txtSellIdSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellIdSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellIdSearch.Location = new System.Drawing.Point(64, 16);
			this.txtSellIdSearch.MaxLength = 20;
			this.txtSellIdSearch.Name = "txtSellIdSearch";
			this.txtSellIdSearch.ReadOnly = true;
			this.txtSellIdSearch.Size = new System.Drawing.Size(128, 21);
			this.txtSellIdSearch.TabIndex = 3;
			this.txtSellIdSearch.Text = "";
			// 
			// lblSellIdSearch
			// 
			this.lblSellIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblSellIdSearch.Name = "lblSellIdSearch";
			this.lblSellIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblSellIdSearch.TabIndex = 2;
			this.lblSellIdSearch.Text = "销售单号";
			// 
			// btnShowSellRemark
			// 
			this.btnShowSellRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowSellRemark.Location = new System.Drawing.Point(16, 480);
			this.btnShowSellRemark.Name = "btnShowSellRemark";
			this.btnShowSellRemark.Size = new System.Drawing.Size(88, 23);
			this.btnShowSellRemark.TabIndex = 103;
			this.btnShowSellRemark.Text = "查看备注";
			this.btnShowSellRemark.Click += new System.EventHandler(this.btnShowSellRemark_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 102;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 101;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(240, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 104;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmSellAndSellItemQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.dgSellAndSellItemQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellAndSellItemQuery);
			this.Controls.Add(this.btnShowSellRemark);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellAndSellItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "销售单据查询";
			this.Load += new System.EventHandler(this.frmSellAndSellItemQuery_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSellAndSellItemQuery)).EndInit();
			this.gbInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 请求查询时条件窗体装载事件处理方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmSellAndSellItemQuery_Load(object sender, System.EventArgs e)
		{
			//禁用父窗体菜单
			ClientAssist.UnableMenu(MdiParent);

			// Item text is compared as strings in the search code, so renaming an item here also
			// needs the matching change there.
			cboIsPayment.Items.Add("未收款");
			cboIsPayment.Items.Add("已收款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem = "全部";

			cboIsStoreHouse.Items.Add("未出库");
			cboIsStoreHouse.Items.Add("已出库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem = "全部";

			// All three lists load inside one try; if any call throws, the form keeps only the
			// Exit button usable.
			try
			{
				Cursor = Cursors.WaitCursor;
				customers = customer.GetShortCustomers(assist.CompanyId);
				payModes = payMode.GetShortPayModes(assist.CompanyId);
				storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (Exception exp)
			{
				//光标变为默认型
				Cursor = Cursors.Default;

				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);

				// Disables buttons 1–6; the next line also disables Search, leaving only Exit.
				UnableButton();

				//禁用"查询"
				tbSellAndSellItemQuery.Buttons[0].Enabled = false;

				return;
			}	
	
			// A null from any lookup is treated as a database error, and the form is locked the
			// same way as on an exception.
			if (customers == null || payModes == null || storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				
				UnableButton();

				//禁用"查询"
				tbSellAndSellItemQuery.Buttons[0].Enabled = false;
			}
			else
			{
				// Before any search, only Search and Exit stay enabled, and the grid gets its
				// column styles.
				UnableButton();
				CreateStyles(dgSellAndSellItemQuery);
			}
		}

		/// <summary>
		/// 更新导航文本
		/// </summary>
		private void UpdateNavigator()
		{
			try
			{
                // Position is zero-based and Count is the number of orders, so the first of five
                // orders shows "第1/5个销售单据".
                txtNavigation.Text = "第" + (this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"].Position + 1) +
					"/" + this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"].Count + "个销售单据";
			}
			catch (Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 表风格处理方法
		/// </summary>
		/// <param name="dg">dataGrid</param>
		private void CreateStyles(DataGrid dg)
		{
			//定义一个DataGridTableStyle
            DataGridTableStyle dgtsSellItems = new DataGridTableStyle();
            // The DataGrid applies this style only when the MappingName equals the name of the
            // table behind the bound DataView, so this must match the item table returned by the
            // query.
            dgtsSellItems.MappingName = "view_SellItems_Products";
			dgtsSellItems.HeaderBackColor = Color.Ivory;

			//产生第一个文本列
			DataGridTextBoxColumn tbColumnSellItemId = new DataGridTextBoxColumn();
			tbColumnSellItemId.HeaderText = "销售流水编号";
			tbColumnSellItemId.MappingName = "SellItemId";
			// Width 0 keeps the item id in the style but out of sight.
			tbColumnSellItemId.Width = 0;
			tbColumnSellItemId.NullText = "";
			tbColumnSellItemId.Alignment = HorizontalAlignment.Left;

			//产生第二个文本列
			DataGridTextBoxColumn tbColumnProId = new DataGridTextBoxColumn();
			tbColumnProId.HeaderText = "商品编号";
			tbColumnProId.MappingName = "ProductId";
            tbColumnProId.Width = 105;
			tbColumnProId.NullText = "";
			tbColumnProId.Alignment = HorizontalAlignment.Left;

			//产生第三个文本列
			DataGridTextBoxColumn tbColumnProName = new DataGridTextBoxColumn();
			tbColumnProName.HeaderText = "商品名称";
			tbColumnProName.MappingName = "ProductName";
			tbColumnProName.Width = 120;
			tbColumnProName.NullText = "";
			tbColumnProName.Alignment = HorizontalAlignment.Left;

			//产生第四个文本列
			DataGridTextBoxColumn tbColumnQuantity = new DataGridTextBoxColumn();
			tbColumnQuantity.HeaderText = "销售数量";
			tbColumnQuantity.MappingName = "SellItemQuantity";
			tbColumnQuantity.Width = 80;
			tbColumnQuantity.NullText = "";
			tbColumnQuantity.Alignment = HorizontalAlignment.Right;

			//产生第五个文本列
			DataGridTextBoxColumn tbColumnPrice = new DataGridTextBoxColumn();
			tbColumnPrice.HeaderText = "销售价格";
			tbColumnPrice.MappingName = "ProductPrice";
			tbColumnPrice.Width = 100;
			tbColumnPrice.NullText = "";
			tbColumnPrice.Alignment = HorizontalAlignment.Right;
			// "N2" shows two decimals with group separators, e.g. 1234.5 becomes "1,234.50".
			tbColumnPrice.Format = "N2";

			//产生第六个文本列
			DataGridTextBoxColumn tbColumnSum = new DataGridTextBoxColumn();
			tbColumnSum.HeaderText = "销售金额";
			tbColumnSum.MappingName = "SellItemSum";
			tbColumnSum.Width = 100;
			tbColumnSum.NullText = "";
			tbColumnSum.Alignment = HorizontalAlignment.Right;
			tbColumnSum.Format = "N2";

			//产生第七个文本列
			DataGridTextBoxColumn tbColumnRemark = new DataGridTextBoxColumn();
			tbColumnRemark.HeaderText = "备注信息";
			tbColumnRemark.MappingName = "Remark";
			tbColumnRemark.Width = 210;
			tbColumnRemark.NullText = "";
			tbColumnRemark.Alignment = HorizontalAlignment.Left;

			//向列风格集合加入文本列
			dgtsSellItems.GridColumnStyles.AddRange(new DataGridColumnStyle[]{tbColumnSellItemId,
				tbColumnProId,tbColumnProName,tbColumnQuantity,tbColumnPrice,tbColumnSum,tbColumnRemark});

			//向表风格集合加入对象dgtsSellItems
			dg.TableStyles.Add(dgtsSellItems);
		}

		/// <summary>
		/// 禁用工具栏按钮方法
		/// </summary>
		private void UnableButton()
		{
			// Indices 1–6 are re-query, first, previous, next, last and print; Search (0) and Exit
			// (7) are left as they are.
			tbSellAndSellItemQuery.Buttons[1].Enabled = false;
			tbSellAndSellItemQuery.Buttons[2].Enabled = false;
			tbSellAndSellItemQuery.Buttons[3].Enabled = false;
			tbSellAndSellItemQuery.Buttons[4].Enabled = false;
			tbSellAndSellItemQuery.Buttons[5].Enabled = false;
			tbSellAndSellItemQuery.Buttons[6].Enabled = false;
		}

		/// <summary>
		/// 启用工具栏按钮方法
		/// </summary>
		private void EnableButton()
		{
			// Re-enables the same six buttons, used after a search returns at least one order.
			tbSellAndSellItemQuery.Buttons[1].Enabled = true;
			tbSellAndSellItemQuery.Buttons[2].Enabled = true;
			tbSellAndSellItemQuery.Buttons[3].Enabled = true;
			tbSellAndSellItemQuery.Buttons[4].Enabled = true;
			tbSellAndSellItemQuery.Buttons[5].Enabled = true;
			tbSellAndSellItemQuery.Buttons[6].Enabled = true;
		}

		/// <summary>
		/// 清空文本框事件处理方法
		/// </summary>
		private void ClearText()
		{
			// Resets every criterion, including the hidden ids behind the read-only name boxes, so
			// no stale id is sent with an empty name.
			txtSellId.Text = "";
			txtCustomerName.Text = "";
			customerIdFromChoose = "";
			txtPayModeName.Text = "";
			payModeIdFromChoose = "";
			txtStoreHouseName.Text = "";
			storeHouseIdFromChoose = "";
			// Both pickers go back to the current time; with 日期忽略 re-checked the dates have no
			// effect anyway.
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			chkDateIgnore.Checked = true;
			cboIsPayment.SelectedItem = "全部";
			cboIsStoreHouse.SelectedItem = "全部";
		}

		#region 查询条件控件事件
		/// <summary>
		/// 查询收款方式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// payModes stays null if loading failed, in which case the picker is not opened.
				if (payModes != null)
				{
					//创建点击搜索按钮后弹出的窗体
					frmPayModeChoose frmChoose = new frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);
					// The dialog reports its choice through the static Assist.payModeId and
					// Assist.payModeName, read after the dialog closes.
					frmChoose.ShowDialog();
			
					// An empty id leaves the current choice unchanged; "-1" clears it; any other
					// value becomes the new pay-mode filter.
					if (Assist.payModeId != "")
					{
						if (Assist.payModeId != "-1")
						{
							payModeIdFromChoose = Assist.payModeId;
							txtPayModeName.Text = Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose = "";
							txtPayModeName.Text = "";
						}
				
						// The static fields are reset so the next check does not read this choice
						// again.
						Assist.payModeId = "";
						Assist.payModeName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 查询仓库
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as the pay-mode picker, but through the static Assist.storeHouseId and
				// Assist.storeHouseName.
				if (storeHouses != null)
				{
					//创建点击搜索按钮后弹出的窗体
					frmStoreHouseChoose frmChoose = new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					frmChoose.ShowDialog();
			
					if (Assist.storeHouseId != "")
					{
						if (Assist.storeHouseId != "-1")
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
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 查询客户
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCustomerSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as the pay-mode picker, but through the static Assist.customerId and
				// Assist.customerName.
				if (customers != null)
				{
					//创建点击搜索按钮后弹出的窗体
					frmCustomerChoose frmChoose = new frmCustomerChoose(customers.Tables["StockSellStorage_Customers"]);
					frmChoose.ShowDialog();
			
					if (Assist.customerId != "")
					{
						if (Assist.customerId != "-1")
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
			catch (Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// 数据绑定方法
		/// </summary>
		private void BindData()
		{
            // Each binding uses sells plus the order table name, the same key used by navigation,
            // so all five boxes follow one CurrencyManager. It runs once per form, because Search
            // is disabled after a successful bind.
            txtSellIdSearch.DataBindings.Add("Text", sells, "view_Sells_Customers_PayModes_StoreHouses.SellId");
            txtCustomerNameSearch.DataBindings.Add("Text", sells, "view_Sells_Customers_PayModes_StoreHouses.CustomerName");
            txtPayModeNameSearch.DataBindings.Add("Text", sells, "view_Sells_Customers_PayModes_StoreHouses.PayModeName");
            txtSellQuantitySearch.DataBindings.Add("Text", sells, "view_Sells_Customers_PayModes_StoreHouses.SellQuantity");
            txtStoreHouseNameSearch.DataBindings.Add("Text", sells, "view_Sells_Customers_PayModes_StoreHouses.StoreHouseName");
		}

		/// <summary>
		/// 显示资料方法
		/// </summary>
		private void ShowInfo()
		{
			// The binding position is used directly as an index into the order table's Rows.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
			int index = cm.Position;
            DataRow row = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[index];
			// OperationTime is shown as a long date with no time part.
			txtSellDateSearch.Text = Convert.ToDateTime(row["OperationTime"]).ToLongDateString();  
			txtSellSumSearch.Text = String.Format("{0:N2}",row["SellSum"]);
			
			// Label text and colour flip together, blue for done and red for not done, for both
			// the payment and stock-out flags.
			if (Convert.ToBoolean(row["SellIsPayment"]))
			{
				lblIsPayment.Text = "已收款";
				lblIsPayment.ForeColor = Color.Blue;
			}
			else
			{
				lblIsPayment.Text = "未收款";
				lblIsPayment.ForeColor = Color.Red;
			}

			if (Convert.ToBoolean(row["SellIsStoreHouse"]))
			{
				lblIsStoreHouse.Text = "已出库";
				lblIsStoreHouse.ForeColor = Color.Blue;
			}
			else
			{
				lblIsStoreHouse.Text = "未出库";
				lblIsStoreHouse.ForeColor = Color.Red;
			}

            // A null remark turns into an empty string through ToString, so it counts as having no
            // remark.
            if (row["Remark"].ToString() != "")
            {
                btnShowSellRemark.Text = "有备注";
                btnShowSellRemark.ForeColor = Color.Blue;
                btnShowSellRemark.Enabled = true;
            }
            else
            {
                btnShowSellRemark.Text = "无备注";
                btnShowSellRemark.ForeColor = Color.Black;
                btnShowSellRemark.Enabled = false;
            }

			string sellId = row["SellId"].ToString();
			// Restricts the item grid to the current order, e.g. SellId S001 gives the filter
			// "SellId ='S001'".
			dv.RowFilter = "SellId ='" + sellId + "'";
		}

		/// <summary>
		/// 刷新窗体
		/// </summary>
		private void RefreshForm()
		{
			try
			{
                // A new instance gets the same parent and helper, and its Load disables the menu
                // again. This close goes around the Exit path, so the menu stays disabled while
                // the new form is open.
                frmSellAndSellItemQuery frm = new frmSellAndSellItemQuery((frmMain)(this.MdiParent), assist);
				frm.Show();
				Close();
			}
			catch(Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 查看销售备注事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnShowSellRemark_Click(object sender, System.EventArgs e)
		{
			try
			{
				// sells is null until a search has run; then nothing happens.
				if (sells != null)
				{
                    CurrencyManager cm = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
					int index = cm.Position;

                    // Same position-to-row lookup as ShowInfo, so the remark matches the order on
                    // screen.
                    DataRow row = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[index];

					frmRemark frm = new frmRemark(row["Remark"].ToString(),true);
					frm.ShowDialog();
				}
			}
			catch (Exception exp)
			{
				//显示错误信息
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 工具栏按钮点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbSellAndSellItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the index of the clicked button in the toolbar's Buttons collection.
			switch (tbSellAndSellItemQuery.Buttons.IndexOf(e.Button))
			{
				case 0:	//查询
					string paraSellId = "";
					string paraCustomerId = "";
					string paraPayModeId = "";
					string paraStoreHouseId = "";
					// "-1" is what is sent when the combo shows 全部; "false" and "true" are sent
					// for the two specific states.
					string paraIsPayment = "-1";
					string paraIsStoreHouse = "-1";
					System.DateTime paraStartDate1 = System.DateTime.Now;
					System.DateTime paraStartDate2 = System.DateTime.Now;

					//获取查询参数值
					if (txtSellId.Text != "")
						paraSellId = txtSellId.Text;

					// Ids come from the picker fields, but only while the matching read-only name
					// box shows a name.
					if (txtCustomerName.Text != "")
						paraCustomerId = customerIdFromChoose;

					if (txtPayModeName.Text != "")
						paraPayModeId = payModeIdFromChoose;

					if (txtStoreHouseName.Text != "")
						paraStoreHouseId = storeHouseIdFromChoose;

					if (cboIsPayment.SelectedItem.ToString() == "未收款")
						paraIsPayment = "false";
					else if (cboIsPayment.SelectedItem.ToString() == "已收款")
						paraIsPayment = "true";

					if (cboIsStoreHouse.SelectedItem.ToString() == "未出库")
						paraIsStoreHouse = "false";
					else if (cboIsStoreHouse.SelectedItem.ToString() == "已出库")
						paraIsStoreHouse = "true";
				
					paraStartDate1 = dtpStartDate1.Value;
					// Adds one day to the end picker's value, time of day included; e.g. an end
					// date of the 3rd is sent as the 4th.
					paraStartDate2 = dtpStartDate2.Value.AddDays(1);

					//调用GetSellsAndSellItems方法查询销售订单及销售商品明细
					try
					{
						Cursor = Cursors.WaitCursor;
						// Replaces sells with the new result; the grid and the bindings are set up
						// from it only when it has orders.
						sells = sell.GetSellsAndSellItems(paraSellId, paraCustomerId, paraPayModeId, paraStoreHouseId,
							paraIsPayment, paraIsStoreHouse, paraStartDate1, paraStartDate2, chkDateIgnore.Checked,assist.CompanyId);
						Cursor = Cursors.Default;
					}
					catch (Exception exp)
					{
						//光标变为默认型
						Cursor = Cursors.Default;

						//显示错误信息
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);

						UnableButton();

						//禁用"查询"
						tbSellAndSellItemQuery.Buttons[0].Enabled = false;

						// After a failed call, only Exit remains enabled.
						break;
					}	
	
					if (sells == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						
						//禁用"查询"
						tbSellAndSellItemQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
                            // The order count alone decides between "no data" and showing results;
                            // the item table is not checked.
                            recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;

							//如果记录数为0
							if (recordCount == 0)
							{
								// With no matches, the criteria are reset and the form stays in
								// query mode with Search still enabled.
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtSellId.Focus();
							}
							else
							{
                                // A DataView, not the table, is bound, so ShowInfo can change its
                                // RowFilter as navigation moves between orders.
                                dv = new DataView(sells.Tables["view_SellItems_Products"]);

								dgSellAndSellItemQuery.DataSource = dv;
								dgSellAndSellItemQuery.ReadOnly = true;
                                                     
								EnableButton();

                                //禁用"查询"
								tbSellAndSellItemQuery.Buttons[0].Enabled = false;

								// BindData must come before ShowInfo and UpdateNavigator so the
								// CurrencyManager they read already exists for sells.
								BindData();
								ShowInfo();
								UpdateNavigator();
								// Swaps the criteria panel for the order details panel in the same
								// screen area.
								gbQuery.Visible = false;
								gbInfo.Visible = true;
							}
						}
						catch (Exception exp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							
							UnableButton();

							//禁用"查询"
							tbSellAndSellItemQuery.Buttons[0].Enabled = false;

							break;
						}
					}

					break;
				case 1:	//重查
					RefreshForm();

					break;
				case 2:	//首行
                    CurrencyManager cm1 = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
					// Each move sets the shared CurrencyManager, which also moves the bound text
					// boxes, then refreshes the counter and the unbound fields.
					cm1.Position = 0;
					UpdateNavigator();
					ShowInfo();

					break;
				case 3:	//上行
                    CurrencyManager cm2 = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
					// CurrencyManager keeps Position within 0..Count-1, so pressing previous on
					// the first order stays on it.
					cm2.Position = cm2.Position - 1;
					UpdateNavigator();
					ShowInfo();

					break;
				case 4:	//下行
                    CurrencyManager cm3 = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
					// Likewise, pressing next on the last order leaves the position at Count-1.
					cm3.Position = cm3.Position + 1;
					UpdateNavigator();
					ShowInfo();

					break;
				case 5:	//末行
                    CurrencyManager cm4 = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
					// Count-1 is the last order, e.g. 4 when there are five.
					cm4.Position = cm4.Count - 1;
					UpdateNavigator();
					ShowInfo();

					break;
				case 6:	//打印
					// Saved here and restored in the finally block, however the try block ends.
					string CurrentDirectory = System.IO.Directory.GetCurrentDirectory();

					try
					{
						//报表文件名
						string reportFileName = "";

						// Relative paths are tried against the current directory, first
						// CrystalReport under it, then two levels up.
						if(System.IO.File.Exists("CrystalReport/crtSellAndSellItems.rpt"))
						{
							reportFileName = "CrystalReport/crtSellAndSellItems.rpt";
						}
						else if (System.IO.File.Exists("../../CrystalReport/crtSellAndSellItems.rpt"))
						{
							reportFileName = "../../CrystalReport/crtSellAndSellItems.rpt";	
						}
						else
						{
							reportFileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch, but the finally block still restores
							// the directory first.
							break;
						}

						// Checked after the report file lookup, so with no file the missing-file
						// message appears even before any search.
						if (sells == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

                        CurrencyManager cm5 = (CurrencyManager)this.BindingContext[sells, "view_Sells_Customers_PayModes_StoreHouses"];
						int index = cm5.Position;

                        DataRow row = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[index];

						string isPayment = "";
						string isStoreHouse = "";

						//转换
						if (row["SellIsPayment"] != null && Convert.ToBoolean(row["SellIsPayment"])) 
							isPayment = "是";
						else
							isPayment = "否";
						//转换
						if (row["SellIsStoreHouse"] != null && Convert.ToBoolean(row["SellIsStoreHouse"])) 
							isStoreHouse = "是";
						else
							isStoreHouse = "否";

						// The whole DataSet goes to the report along with the current order's
						// header fields and the company report header added before the title.
						frmCrystalReport frm = new frmCrystalReport(sells, reportFileName, 
							assist.CompanyReportHeader + "销售订单详细资料", row["SellId"].ToString(), row["CustomerName"].ToString(),
							row["PayModeName"].ToString(), row["StoreHouseName"].ToString(), isPayment, isStoreHouse); 
                        
						frm.ShowDialog();
					}
					catch (Exception exp)
					{
						//显示错误信息
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(CurrentDirectory);
					}

					break;
				case 7: //退出
					//启用父窗体菜单
					ClientAssist.EnableMenu(MdiParent);
					Close();

					break;
			}
		}

		/// <summary>
		/// 按ENTER键所Click的按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			//查询
			if (tbSellAndSellItemQuery.Buttons[0].Enabled)
			{
				// Repeats the toolbar search, gated on the Search button being enabled, so Enter
				// does nothing once a search has succeeded or failed.
				string paraSellId = "";
				string paraCustomerId = "";
				string paraPayModeId = "";
				string paraStoreHouseId = "";
				string paraIsPayment = "-1";
				string paraIsStoreHouse = "-1";
				System.DateTime paraStartDate1 = System.DateTime.Now;
				System.DateTime paraStartDate2 = System.DateTime.Now;

				//获取查询参数值
				if (txtSellId.Text != "")
					paraSellId = txtSellId.Text;

				if (txtCustomerName.Text != "")
					paraCustomerId = customerIdFromChoose;

				if (txtPayModeName.Text != "")
					paraPayModeId = payModeIdFromChoose;

				if (txtStoreHouseName.Text != "")
					paraStoreHouseId = storeHouseIdFromChoose;

				if (cboIsPayment.SelectedItem.ToString() == "未收款")
					paraIsPayment = "false";
				else if (cboIsPayment.SelectedItem.ToString() == "已收款")
					paraIsPayment = "true";

				if (cboIsStoreHouse.SelectedItem.ToString() == "未出库")
					paraIsStoreHouse = "false";
				else if (cboIsStoreHouse.SelectedItem.ToString() == "已出库")
					paraIsStoreHouse = "true";
				
				paraStartDate1 = dtpStartDate1.Value;
				// The end date plus one day, the same as in the toolbar search.
				paraStartDate2 = dtpStartDate2.Value.AddDays(1);

				//调用GetSellsAndSellItems方法查询销售订单及销售商品明细
				try
				{
					Cursor = Cursors.WaitCursor;
					sells = sell.GetSellsAndSellItems(paraSellId, paraCustomerId, paraPayModeId, paraStoreHouseId,
						paraIsPayment, paraIsStoreHouse, paraStartDate1, paraStartDate2, chkDateIgnore.Checked ,assist.CompanyId);
					Cursor = Cursors.Default;
				}
				catch (Exception exp)
				{
					//光标变为默认型
					Cursor = Cursors.Default;

					//显示错误信息
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);

					UnableButton();

					//禁用"查询"
					tbSellAndSellItemQuery.Buttons[0].Enabled = false;

					// Returns instead of breaking because there is no switch here; the form is
					// left with only Exit enabled.
					return;
				}	
	
				if (sells == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
						
					//禁用"查询"
					tbSellAndSellItemQuery.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
                        // The same order-count check as the toolbar path decides between "no data"
                        // and showing results.
                        recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;

						//如果记录数为0
						if (recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtSellId.Focus();
						}
						else
						{
                            // Same setup as the toolbar path: filtered item view, enabled
                            // navigation, single binding and panel swap.
                            dv = new DataView(sells.Tables["view_SellItems_Products"]);

							dgSellAndSellItemQuery.DataSource = dv;
							dgSellAndSellItemQuery.ReadOnly = true;
                                                     
							EnableButton();

                            //禁用"查询"
							tbSellAndSellItemQuery.Buttons[0].Enabled = false;

							BindData();
							ShowInfo();
							UpdateNavigator();
							gbQuery.Visible = false;
							gbInfo.Visible = true;
						}
					}
					catch (Exception exp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							
						UnableButton();

						//禁用"查询"
						tbSellAndSellItemQuery.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
