namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
    using Bralatia.StockSellStorage.StockSellStorageBusiness;

	public class frmSellAddNew : System.Windows.Forms.Form
	{
        #region Designer Declare
        private System.Windows.Forms.ToolBar tbSellAddNew;
		private System.Windows.Forms.ToolBarButton tbSellAddNewNew;
		private System.Windows.Forms.ToolBarButton tbSellAddNewSave;
		private System.Windows.Forms.ToolBarButton tbSellAddNewCancel;
		private System.Windows.Forms.ToolBarButton tbSellAddNewPrint;
		private System.Windows.Forms.ToolBarButton tbSellAddNewExit;
		private System.Windows.Forms.ImageList ilSellAddNew;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellItemAddNew;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblMark;
		private System.Windows.Forms.TextBox txtSellSum;
		private System.Windows.Forms.Label lblSellSum;
		private System.Windows.Forms.TextBox txtSellQuantity;
		private System.Windows.Forms.Label lblSellQuantity;
		private System.Windows.Forms.CheckBox chkIsStoreHouse;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.CheckBox chkIsPayment;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnPayModeName;
		private System.Windows.Forms.TextBox txtCustomerName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Button btnCustomerSearch;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		private System.Windows.Forms.Button btnDeleteSellItem;
		private System.Windows.Forms.Button btnAddNewSellItem;
		private System.Windows.Forms.Button btnAddSellRemark;
		private System.ComponentModel.IContainer components; // 必需的设计器变量。
        private System.Windows.Forms.TextBox txtTaxPercent;
        private System.Windows.Forms.Label lblTaxPercent;
        private System.Windows.Forms.Button btnTaxPercentSearch;
        private System.Windows.Forms.Label lblAccountDate;
        private System.Windows.Forms.TextBox txtAccountMonthDate;
        private System.Windows.Forms.ToolTip ttSellAddNew;
		#endregion

        private Assist assist = null;
        private DataView dv = null;
        private bool isError = false;
        private bool isNew = true;
        private DataSet sells = null;                                     // 声明数据DataSet变量
        private Sells sell = new Sells();                                 // 声明业务逻辑类Sells变量
        private SellItems sellItem = new SellItems();                     // 声明业务逻辑类SellItems变量
        private Products product = new Products();                        // 声明业务逻辑类Products变量
        private ProductQuantitys productQuantity = new ProductQuantitys();// 声明业务逻辑类ProductQuantitys变量
        private AccountItems accountItem = new AccountItems();

        private string payModeIdFromChoose = "";// 接受付款方式帮助选择返回的付款方式ID
        private string customerIdFromChoose = "";// 接受客户名称帮助选择返回的客户ID
        private string storeHouseIdFromChoose = "";// 接受仓库名称帮助选择返回的仓库ID

        private string productIdFromChoose = "";          // 接受商品详细帮助选择返回的商品ID
        private string productNameFromChoose = "";        // 接受商品详细帮助选择返回的商品名称
        private double productBatchPriceFromChoose = 0;   // 接受商品详细帮助选择返回的商品批发价
        private double productGroceryPriceFromChoose = 0; // 接受商品详细帮助选择返回的商品零售价
        private double productCostPriceFromChoose = 0;    // 接受商品详细帮助选择返回的商品成本价
        private double productCostFromChoose = 0;         // 接受商品详细帮助选择返回的商品成本
        private int productQuantityFromChoose = 0;        // 接受商品详细帮助选择返回的商品数量

        private string remarkFromChoose = "";
        private int sellQuantity = 0;
        private double sellSum = 0;
        private double cost = 0;
        private string payModeAccount = "";

		public frmSellAddNew(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
            this.MdiParent = parent;
            assist = iAssist;
		}
		#region 清理所有正在使用的资源。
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
		#endregion

		#region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellAddNew));
            this.tbSellAddNew = new System.Windows.Forms.ToolBar();
            this.tbSellAddNewNew = new System.Windows.Forms.ToolBarButton();
            this.tbSellAddNewSave = new System.Windows.Forms.ToolBarButton();
            this.tbSellAddNewCancel = new System.Windows.Forms.ToolBarButton();
            this.tbSellAddNewPrint = new System.Windows.Forms.ToolBarButton();
            this.tbSellAddNewExit = new System.Windows.Forms.ToolBarButton();
            this.ilSellAddNew = new System.Windows.Forms.ImageList(this.components);
            this.btnDeleteSellItem = new System.Windows.Forms.Button();
            this.btnAddNewSellItem = new System.Windows.Forms.Button();
            this.btnAddSellRemark = new System.Windows.Forms.Button();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.dgSellItemAddNew = new System.Windows.Forms.DataGrid();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
            this.lblAccountDate = new System.Windows.Forms.Label();
            this.txtTaxPercent = new System.Windows.Forms.TextBox();
            this.lblTaxPercent = new System.Windows.Forms.Label();
            this.btnTaxPercentSearch = new System.Windows.Forms.Button();
            this.lblMark = new System.Windows.Forms.Label();
            this.txtSellSum = new System.Windows.Forms.TextBox();
            this.lblSellSum = new System.Windows.Forms.Label();
            this.txtSellQuantity = new System.Windows.Forms.TextBox();
            this.lblSellQuantity = new System.Windows.Forms.Label();
            this.chkIsStoreHouse = new System.Windows.Forms.CheckBox();
            this.txtStoreHouseName = new System.Windows.Forms.TextBox();
            this.lblStoreHouseName = new System.Windows.Forms.Label();
            this.btnStoreHouseSearch = new System.Windows.Forms.Button();
            this.chkIsPayment = new System.Windows.Forms.CheckBox();
            this.txtPayModeName = new System.Windows.Forms.TextBox();
            this.lblPayModeName = new System.Windows.Forms.Label();
            this.btnPayModeName = new System.Windows.Forms.Button();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.btnCustomerSearch = new System.Windows.Forms.Button();
            this.txtSellId = new System.Windows.Forms.TextBox();
            this.lblSellId = new System.Windows.Forms.Label();
            this.ttSellAddNew = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgSellItemAddNew)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSellAddNew
            // 
            this.tbSellAddNew.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSellAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSellAddNew.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbSellAddNewNew,
            this.tbSellAddNewSave,
            this.tbSellAddNewCancel,
            this.tbSellAddNewPrint,
            this.tbSellAddNewExit});
            this.tbSellAddNew.DropDownArrows = true;
            this.tbSellAddNew.ImageList = this.ilSellAddNew;
            this.tbSellAddNew.Location = new System.Drawing.Point(0, 0);
            this.tbSellAddNew.Name = "tbSellAddNew";
            this.tbSellAddNew.ShowToolTips = true;
            this.tbSellAddNew.Size = new System.Drawing.Size(788, 42);
            this.tbSellAddNew.TabIndex = 6;
            this.tbSellAddNew.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellAddNew_ButtonClick);
            // 
            // tbSellAddNewNew
            // 
            this.tbSellAddNewNew.ImageIndex = 4;
            this.tbSellAddNewNew.Tag = "tbSellAddNewNew";
            this.tbSellAddNewNew.Text = "新增";
            this.tbSellAddNewNew.ToolTipText = "新增销售订单";
            // 
            // tbSellAddNewSave
            // 
            this.tbSellAddNewSave.ImageIndex = 6;
            this.tbSellAddNewSave.Tag = "tbSellAddNewSave";
            this.tbSellAddNewSave.Text = "保存";
            this.tbSellAddNewSave.ToolTipText = "保存";
            // 
            // tbSellAddNewCancel
            // 
            this.tbSellAddNewCancel.ImageIndex = 7;
            this.tbSellAddNewCancel.Tag = "tbSellAddNewCancel";
            this.tbSellAddNewCancel.Text = "取消";
            this.tbSellAddNewCancel.ToolTipText = "取消";
            // 
            // tbSellAddNewPrint
            // 
            this.tbSellAddNewPrint.ImageIndex = 8;
            this.tbSellAddNewPrint.Tag = "tbSellAddNewPrint";
            this.tbSellAddNewPrint.Text = "打印";
            this.tbSellAddNewPrint.ToolTipText = "打印";
            // 
            // tbSellAddNewExit
            // 
            this.tbSellAddNewExit.ImageIndex = 9;
            this.tbSellAddNewExit.Tag = "tbSellAddNewExit";
            this.tbSellAddNewExit.Text = "退出";
            this.tbSellAddNewExit.ToolTipText = "退出";
            // 
            // ilSellAddNew
            // 
            this.ilSellAddNew.ImageSize = new System.Drawing.Size(16, 16);
            this.ilSellAddNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellAddNew.ImageStream")));
            this.ilSellAddNew.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnDeleteSellItem
            // 
            this.btnDeleteSellItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteSellItem.Location = new System.Drawing.Point(120, 480);
            this.btnDeleteSellItem.Name = "btnDeleteSellItem";
            this.btnDeleteSellItem.Size = new System.Drawing.Size(88, 23);
            this.btnDeleteSellItem.TabIndex = 98;
            this.btnDeleteSellItem.Text = "删除商品";
            this.btnDeleteSellItem.Click += new System.EventHandler(this.btnDeleteSellItem_Click);
            // 
            // btnAddNewSellItem
            // 
            this.btnAddNewSellItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNewSellItem.Location = new System.Drawing.Point(16, 480);
            this.btnAddNewSellItem.Name = "btnAddNewSellItem";
            this.btnAddNewSellItem.Size = new System.Drawing.Size(88, 23);
            this.btnAddNewSellItem.TabIndex = 97;
            this.btnAddNewSellItem.Text = "新增商品";
            this.btnAddNewSellItem.Click += new System.EventHandler(this.btnAddNewSellItem_Click);
            // 
            // btnAddSellRemark
            // 
            this.btnAddSellRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSellRemark.Location = new System.Drawing.Point(224, 480);
            this.btnAddSellRemark.Name = "btnAddSellRemark";
            this.btnAddSellRemark.Size = new System.Drawing.Size(88, 23);
            this.btnAddSellRemark.TabIndex = 96;
            this.btnAddSellRemark.Text = "添加备注";
            this.btnAddSellRemark.Click += new System.EventHandler(this.btnAddSellRemark_Click);
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(656, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 95;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(600, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 94;
            this.lblNavigation.Text = "纪录导航";
            // 
            // dgSellItemAddNew
            // 
            this.dgSellItemAddNew.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgSellItemAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgSellItemAddNew.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgSellItemAddNew.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgSellItemAddNew.CaptionForeColor = System.Drawing.Color.Black;
            this.dgSellItemAddNew.CaptionText = "                                                        销售商品明细列表";
            this.dgSellItemAddNew.DataMember = "";
            this.dgSellItemAddNew.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSellItemAddNew.Location = new System.Drawing.Point(8, 136);
            this.dgSellItemAddNew.Name = "dgSellItemAddNew";
            this.dgSellItemAddNew.Size = new System.Drawing.Size(776, 336);
            this.dgSellItemAddNew.TabIndex = 93;
            this.dgSellItemAddNew.CurrentCellChanged += new System.EventHandler(this.dgSellItemAddNew_CurrentCellChanged);
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtAccountMonthDate);
            this.gbQuery.Controls.Add(this.lblAccountDate);
            this.gbQuery.Controls.Add(this.txtTaxPercent);
            this.gbQuery.Controls.Add(this.lblTaxPercent);
            this.gbQuery.Controls.Add(this.btnTaxPercentSearch);
            this.gbQuery.Controls.Add(this.lblMark);
            this.gbQuery.Controls.Add(this.txtSellSum);
            this.gbQuery.Controls.Add(this.lblSellSum);
            this.gbQuery.Controls.Add(this.txtSellQuantity);
            this.gbQuery.Controls.Add(this.lblSellQuantity);
            this.gbQuery.Controls.Add(this.chkIsStoreHouse);
            this.gbQuery.Controls.Add(this.txtStoreHouseName);
            this.gbQuery.Controls.Add(this.lblStoreHouseName);
            this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
            this.gbQuery.Controls.Add(this.chkIsPayment);
            this.gbQuery.Controls.Add(this.txtPayModeName);
            this.gbQuery.Controls.Add(this.lblPayModeName);
            this.gbQuery.Controls.Add(this.btnPayModeName);
            this.gbQuery.Controls.Add(this.txtCustomerName);
            this.gbQuery.Controls.Add(this.lblCustomerName);
            this.gbQuery.Controls.Add(this.btnCustomerSearch);
            this.gbQuery.Controls.Add(this.txtSellId);
            this.gbQuery.Controls.Add(this.lblSellId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 80);
            this.gbQuery.TabIndex = 92;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "销售订单录入";
            // 
            // txtAccountMonthDate
            // 
            this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
            this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccountMonthDate.Location = new System.Drawing.Point(496, 48);
            this.txtAccountMonthDate.MaxLength = 50;
            this.txtAccountMonthDate.Name = "txtAccountMonthDate";
            this.txtAccountMonthDate.ReadOnly = true;
            this.txtAccountMonthDate.Size = new System.Drawing.Size(112, 21);
            this.txtAccountMonthDate.TabIndex = 100;
            this.txtAccountMonthDate.Text = "";
            // 
            // lblAccountDate
            // 
            this.lblAccountDate.Location = new System.Drawing.Point(440, 51);
            this.lblAccountDate.Name = "lblAccountDate";
            this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
            this.lblAccountDate.TabIndex = 99;
            this.lblAccountDate.Text = "记帐日期";
            // 
            // txtTaxPercent
            // 
            this.txtTaxPercent.BackColor = System.Drawing.Color.Ivory;
            this.txtTaxPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxPercent.Location = new System.Drawing.Point(720, 48);
            this.txtTaxPercent.MaxLength = 30;
            this.txtTaxPercent.Name = "txtTaxPercent";
            this.txtTaxPercent.ReadOnly = true;
            this.txtTaxPercent.Size = new System.Drawing.Size(24, 21);
            this.txtTaxPercent.TabIndex = 97;
            this.txtTaxPercent.Text = "";
            this.txtTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTaxPercent
            // 
            this.lblTaxPercent.Location = new System.Drawing.Point(648, 51);
            this.lblTaxPercent.Name = "lblTaxPercent";
            this.lblTaxPercent.Size = new System.Drawing.Size(72, 23);
            this.lblTaxPercent.TabIndex = 95;
            this.lblTaxPercent.Text = "增值税率(%)";
            // 
            // btnTaxPercentSearch
            // 
            this.btnTaxPercentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaxPercentSearch.ImageIndex = 12;
            this.btnTaxPercentSearch.ImageList = this.ilSellAddNew;
            this.btnTaxPercentSearch.Location = new System.Drawing.Point(744, 48);
            this.btnTaxPercentSearch.Name = "btnTaxPercentSearch";
            this.btnTaxPercentSearch.Size = new System.Drawing.Size(24, 21);
            this.btnTaxPercentSearch.TabIndex = 96;
            this.ttSellAddNew.SetToolTip(this.btnTaxPercentSearch, "选择销售增值税率(销项税额)");
            this.btnTaxPercentSearch.Click += new System.EventHandler(this.btnTaxPercentSearch_Click);
            // 
            // lblMark
            // 
            this.lblMark.ForeColor = System.Drawing.Color.Red;
            this.lblMark.Location = new System.Drawing.Point(608, 51);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(72, 16);
            this.lblMark.TabIndex = 78;
            this.lblMark.Text = "未保存";
            // 
            // txtSellSum
            // 
            this.txtSellSum.BackColor = System.Drawing.Color.Ivory;
            this.txtSellSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellSum.Location = new System.Drawing.Point(368, 48);
            this.txtSellSum.MaxLength = 50;
            this.txtSellSum.Name = "txtSellSum";
            this.txtSellSum.ReadOnly = true;
            this.txtSellSum.Size = new System.Drawing.Size(72, 21);
            this.txtSellSum.TabIndex = 77;
            this.txtSellSum.Text = "";
            this.txtSellSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSellSum
            // 
            this.lblSellSum.Location = new System.Drawing.Point(312, 51);
            this.lblSellSum.Name = "lblSellSum";
            this.lblSellSum.Size = new System.Drawing.Size(72, 16);
            this.lblSellSum.TabIndex = 76;
            this.lblSellSum.Text = "销售金额";
            // 
            // txtSellQuantity
            // 
            this.txtSellQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtSellQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellQuantity.Location = new System.Drawing.Point(256, 48);
            this.txtSellQuantity.MaxLength = 50;
            this.txtSellQuantity.Name = "txtSellQuantity";
            this.txtSellQuantity.ReadOnly = true;
            this.txtSellQuantity.Size = new System.Drawing.Size(56, 21);
            this.txtSellQuantity.TabIndex = 75;
            this.txtSellQuantity.Text = "";
            this.txtSellQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSellQuantity
            // 
            this.lblSellQuantity.Location = new System.Drawing.Point(200, 51);
            this.lblSellQuantity.Name = "lblSellQuantity";
            this.lblSellQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblSellQuantity.TabIndex = 74;
            this.lblSellQuantity.Text = "销售数量";
            // 
            // chkIsStoreHouse
            // 
            this.chkIsStoreHouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIsStoreHouse.Location = new System.Drawing.Point(680, 16);
            this.chkIsStoreHouse.Name = "chkIsStoreHouse";
            this.chkIsStoreHouse.Size = new System.Drawing.Size(88, 24);
            this.chkIsStoreHouse.TabIndex = 73;
            this.chkIsStoreHouse.Text = "商品已出库";
            // 
            // txtStoreHouseName
            // 
            this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
            this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStoreHouseName.Location = new System.Drawing.Point(64, 48);
            this.txtStoreHouseName.MaxLength = 50;
            this.txtStoreHouseName.Name = "txtStoreHouseName";
            this.txtStoreHouseName.ReadOnly = true;
            this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
            this.txtStoreHouseName.TabIndex = 72;
            this.txtStoreHouseName.Text = "";
            // 
            // lblStoreHouseName
            // 
            this.lblStoreHouseName.Location = new System.Drawing.Point(8, 51);
            this.lblStoreHouseName.Name = "lblStoreHouseName";
            this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
            this.lblStoreHouseName.TabIndex = 71;
            this.lblStoreHouseName.Text = "仓库名称";
            // 
            // btnStoreHouseSearch
            // 
            this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStoreHouseSearch.ImageIndex = 12;
            this.btnStoreHouseSearch.ImageList = this.ilSellAddNew;
            this.btnStoreHouseSearch.Location = new System.Drawing.Point(160, 48);
            this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
            this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
            this.btnStoreHouseSearch.TabIndex = 70;
            this.ttSellAddNew.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
            this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
            // 
            // chkIsPayment
            // 
            this.chkIsPayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkIsPayment.Location = new System.Drawing.Point(592, 16);
            this.chkIsPayment.Name = "chkIsPayment";
            this.chkIsPayment.TabIndex = 69;
            this.chkIsPayment.Text = "货款已收取";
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
            // btnPayModeName
            // 
            this.btnPayModeName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPayModeName.ImageIndex = 12;
            this.btnPayModeName.ImageList = this.ilSellAddNew;
            this.btnPayModeName.Location = new System.Drawing.Point(544, 16);
            this.btnPayModeName.Name = "btnPayModeName";
            this.btnPayModeName.Size = new System.Drawing.Size(24, 21);
            this.btnPayModeName.TabIndex = 66;
            this.ttSellAddNew.SetToolTip(this.btnPayModeName, "选择收款方式");
            this.btnPayModeName.Click += new System.EventHandler(this.btnPayModeName_Click);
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
            // btnCustomerSearch
            // 
            this.btnCustomerSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCustomerSearch.ImageIndex = 12;
            this.btnCustomerSearch.ImageList = this.ilSellAddNew;
            this.btnCustomerSearch.Location = new System.Drawing.Point(352, 16);
            this.btnCustomerSearch.Name = "btnCustomerSearch";
            this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
            this.btnCustomerSearch.TabIndex = 63;
            this.ttSellAddNew.SetToolTip(this.btnCustomerSearch, "选择客户");
            this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
            // 
            // txtSellId
            // 
            this.txtSellId.BackColor = System.Drawing.Color.Ivory;
            this.txtSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellId.Location = new System.Drawing.Point(64, 16);
            this.txtSellId.MaxLength = 20;
            this.txtSellId.Name = "txtSellId";
            this.txtSellId.ReadOnly = true;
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
            // frmSellAddNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnDeleteSellItem);
            this.Controls.Add(this.btnAddNewSellItem);
            this.Controls.Add(this.btnAddSellRemark);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgSellItemAddNew);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbSellAddNew);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSellAddNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增销售订单";
            this.Load += new System.EventHandler(this.frmSellAddNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSellItemAddNew)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region 窗体事件
        private void frmSellAddNew_Load(object sender, System.EventArgs e)
        {
            // This disables the parent menu. Every path that closes this form calls
            // ClientAssist.EnableMenu first, and a new close path must do the same.
            ClientAssist.UnableMenu(this.MdiParent);

            try
            {
                this.Cursor = Cursors.WaitCursor;
                sells = sell.GetNewSell(assist.CompanyId);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                // isError makes Exit close without offering to save.
                isError = true;
                return;
            }
            if (sells == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                isError = true;
            }
            else
            {
                // The handlers are attached before the grid is bound, so every quantity or sum
                // edit recomputes the price and the totals.
                sells.Tables["StockSellStorage_SellItems"].ColumnChanged += new DataColumnChangeEventHandler(this.SellItems_ColumnChanged);
                sells.Tables["StockSellStorage_SellItems"].ColumnChanging += new DataColumnChangeEventHandler(this.SellItems_ColumnChanging);
                txtSellId.Text = assist.CompanyId + assist.GetPrimaryKeyByDate();
                // When the company does not keep accounts, the tax and date fields are hidden and
                // UpdateSells posts no ledger entries.
                if (assist.CompanyIsUseAccount)
                {
                    txtTaxPercent.Text = assist.CompanyTaxPercent.ToString();
                    txtAccountMonthDate.Text = assist.CompanyAccountMonthDateToday.ToLongDateString();
                }
                else
                {
                    lblAccountDate.Visible = false;
                    txtAccountMonthDate.Visible = false;
                    lblTaxPercent.Visible = false;
                    txtTaxPercent.Visible = false;
                    btnTaxPercentSearch.Visible = false;
                }
                try
                {
                    CreateStyles(dgSellItemAddNew);
                    dv = new DataView(sells.Tables["StockSellStorage_SellItems"]);
                    // New rows come only from btnAddNewSellItem_Click, which fills every column.
                    // The grid's own blank row would leave nulls for the Convert calls in the
                    // totals and checks.
                    dv.AllowNew = false;
                    dgSellItemAddNew.DataSource = dv;
                    UpdateNavigator(0, 0);
                }
                catch (Exception err)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    isError = true;
                }
            }
        }

        private void SellItems_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (e.Column.ColumnName == "SellItemQuantity")
                {
                    if (e.ProposedValue == null || e.ProposedValue.ToString() == "")
                    {
                        e.ProposedValue = 0;
                        e.Row["ProductPrice"] = 0;
                    }
                }
                else if (e.Column.ColumnName == "SellItemSum")
                    if (e.ProposedValue == null || e.ProposedValue.ToString() == "")
                    {
                        e.ProposedValue = 0;
                        e.Row["ProductPrice"] = 0;
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SellItems_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (e.Column.ColumnName == "SellItemQuantity")
                {
                    int quantity = 0;
                    double sum = 0;
                    // The changed column is read from ProposedValue and the other from the row,
                    // because the row may not yet hold the new value.
                    if (e.ProposedValue != null)
                        quantity = Convert.ToInt32(e.ProposedValue);
                    if (e.Row["SellItemSum"].ToString() != "" && e.Row["SellItemSum"] != null)
                        sum = Convert.ToDouble(e.Row["SellItemSum"]);
                    // Price is sum divided by quantity only when both are non-zero, otherwise 0,
                    // so a zero quantity never yields an infinite price. For example, 250 / 4 =
                    // 62.5.
                    if (quantity != 0 && sum != 0)
                    {
                        // Writing ProductPrice raises ColumnChanged again. Neither branch handles
                        // that column, so the handler does not recurse.
                        e.Row["ProductPrice"] = sum / quantity;
                        SetQuantitySum(sells);
                    }
                    else
                    {
                        e.Row["ProductPrice"] = 0;
                        SetQuantitySum(sells);
                    }
                }
                if (e.Column.ColumnName == "SellItemSum")
                {
                    double sum = 0;
                    int quantity = 0;
                    if (e.ProposedValue != null)
                        sum = Convert.ToDouble(e.ProposedValue);
                    if (e.Row["SellItemQuantity"].ToString() != "" && e.Row["SellItemQuantity"] != null)
                        quantity = Convert.ToInt32(e.Row["SellItemQuantity"]);
                    if (quantity != 0 && sum != 0)
                    {
                        e.Row["ProductPrice"] = sum / quantity;
                        SetQuantitySum(sells);
                    }
                    else
                    {
                        e.Row["ProductPrice"] = 0;
                        SetQuantitySum(sells);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.ProposedValue = 0;
            }
        }
        #endregion
        #region 私有方法
        // 更新销售数量和金额
        private void SetQuantitySum(DataSet iDataSet)
        {
            try
            {
                // The totals are rebuilt from scratch over every row after each edit or delete.
                sellQuantity = 0;
                sellSum = 0;
                // 将原来的数值清空
                for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                {
                    DataRow aRow = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                    sellQuantity = sellQuantity + Convert.ToInt32(aRow["SellItemQuantity"]);
                    sellSum = sellSum + Convert.ToDouble(aRow["SellItemSum"]);
                }
                txtSellQuantity.Text = string.Format("{0:N0}", sellQuantity);
                txtSellSum.Text = string.Format("{0:N2}", sellSum);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 强制提交当前单元格
        private void MoveCurrencyCell()
        {
            try
            {
                if (sells != null)
                {
                    // Moving the current cell away and back, then ending the edit, pushes text
                    // still being typed into the DataRow. Save, delete, print and exit call this
                    // first so they see the latest quantity and sum.
                    int iRow = dgSellItemAddNew.CurrentCell.RowNumber;
                    int iColumn = dgSellItemAddNew.CurrentCell.ColumnNumber;
                    dgSellItemAddNew.CurrentCell = new DataGridCell(-1, -1);
                    dgSellItemAddNew.CurrentCell = new DataGridCell(iRow, iColumn);
                    this.BindingContext[dv].EndCurrentEdit();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 检验各项填写纪录是否正确
        private bool CheckNew()
        {
            try
            {
                // Checks run only for an unsaved order. Once saved, this always returns true.
                if (isNew)
                {
                    if (txtCustomerName.Text == "")
                    {
                        MessageBox.Show("客户名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCustomerName.Focus();
                        return false;
                    }
                    // The payment method is required only when payment is ticked, and the
                    // warehouse only when goods are ticked as gone out.
                    if (chkIsPayment.Checked && txtPayModeName.Text == "")
                    {
                        MessageBox.Show("收款方式不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPayModeName.Focus();
                        return false;
                    }
                    if (chkIsStoreHouse.Checked && txtStoreHouseName.Text == "")
                    {
                        MessageBox.Show("仓库名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtStoreHouseName.Focus();
                        return false;
                    }
                    if (sells.Tables["StockSellStorage_SellItems"].Rows.Count == 0)
                    {
                        MessageBox.Show("没有明细商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                    {
                        DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                        // A row with quantity 0 blocks the save. A sum of 0 is allowed.
                        if (Convert.ToInt32(dr["SellItemQuantity"]) == 0)
                        {
                            MessageBox.Show("\"" + dr["ProductName"].ToString() + "\"数量不能为0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        // 计算数据集sells明细SellItems表中未被删除的记录数
        private int CountUnDeletedRecord()
        {
            int count = 0;
            try
            {
                for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                {
                    DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                    if (dr.RowState != DataRowState.Deleted)
                        count++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                count = 0;
            }
            return count;
        }

        // 更新记录指针定位
        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            try
            {
                txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 装载表格列：
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            // The style applies only while this equals the DataTable name bound through dv.
            ts1.MappingName = "StockSellStorage_SellItems";
            ts1.HeaderBackColor = Color.Ivory;
            // ---------------第一列销售流水号---------------
            DataGridTextBoxColumn TextCol = new DataGridTextBoxColumn();
            TextCol.HeaderText = "销售流水编号";
            TextCol.MappingName = "SellItemId";
            // Width 0 hides the key, but btnDeleteSellItem_Click reads it as column 0. Keep this
            // column first.
            TextCol.Width = 0;
            TextCol.NullText = "";
            TextCol.Alignment = HorizontalAlignment.Left;
            TextCol.ReadOnly = true;
            // ---------------第二列商品编号---------------
            DataGridTextBoxColumn TextCol1 = new DataGridTextBoxColumn();
            TextCol1.HeaderText = "商品编号";
            TextCol1.MappingName = "ProductId";
            TextCol1.Width = 105;
            TextCol1.NullText = "";
            TextCol1.Alignment = HorizontalAlignment.Left;
            TextCol1.ReadOnly = true;
            // ---------------第三列商品名称---------------
            DataGridTextBoxColumn TextCol2 = new DataGridTextBoxColumn();
            TextCol2.HeaderText = "商品名称";
            TextCol2.MappingName = "ProductName";
            TextCol2.Width = 120;
            TextCol2.NullText = "";
            TextCol2.Alignment = HorizontalAlignment.Left;
            TextCol2.ReadOnly = true;
            // ---------------第四列销售数量---------------
            DataGridTextBoxColumn TextCol3 = new DataGridTextBoxColumn();
            TextCol3.HeaderText = "销售数量";
            TextCol3.MappingName = "SellItemQuantity";
            TextCol3.Width = 80;
            TextCol3.NullText = "";
            TextCol3.Alignment = HorizontalAlignment.Right;
            // ---------------第五列商品批发价---------------
            DataGridTextBoxColumn TextCol4 = new DataGridTextBoxColumn();
            TextCol4.HeaderText = "参考批发价";
            TextCol4.MappingName = "ProductBatchPrice";
            TextCol4.Width = 80;
            TextCol4.NullText = "";
            TextCol4.Alignment = HorizontalAlignment.Right;
            TextCol4.Format = "N2";
            TextCol4.ReadOnly = true;
            // ---------------第六列销售价---------------
            DataGridTextBoxColumn TextCol5 = new DataGridTextBoxColumn();
            TextCol5.HeaderText = "商品批发价";
            TextCol5.MappingName = "ProductPrice";
            TextCol5.Width = 80;
            TextCol5.NullText = "";
            TextCol5.Alignment = HorizontalAlignment.Right;
            TextCol5.Format = "N2";
            TextCol5.ReadOnly = true;
            // ---------------第七列销售金额---------------
            DataGridTextBoxColumn TextCol6 = new DataGridTextBoxColumn();
            TextCol6.HeaderText = "销售金额";
            TextCol6.MappingName = "SellItemSum";
            TextCol6.Width = 100;
            TextCol6.NullText = "";
            TextCol6.Alignment = HorizontalAlignment.Right;
            TextCol6.Format = "N2";
            // ---------------第八列客户备注---------------
            DataGridTextBoxColumn TextCol7 = new DataGridTextBoxColumn();
            TextCol7.HeaderText = "备注信息";
            TextCol7.MappingName = "Remark";
            TextCol7.Width = 135;
            TextCol7.NullText = "";
            TextCol7.Alignment = HorizontalAlignment.Left;

            // The order here fixes the grid column indexes. Column 3 (quantity) is where
            // btnAddNewSellItem_Click puts the cursor, and column 0 is the key used by delete.
            ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[8] { TextCol, TextCol1, TextCol2, TextCol3, TextCol4, TextCol5, TextCol6, TextCol7 });
            dg.TableStyles.Add(ts1);
        }

        // 设置不可用按钮
        private void UnableButton()
        {
            // Buttons 0 to 3 are New, Save, Cancel and Print. Exit, at index 4, is never disabled,
            // so the form can always be closed.
            tbSellAddNew.Buttons[0].Enabled = false;
            tbSellAddNew.Buttons[1].Enabled = false;
            tbSellAddNew.Buttons[2].Enabled = false;
            tbSellAddNew.Buttons[3].Enabled = false;
            btnAddNewSellItem.Enabled = false;
            btnDeleteSellItem.Enabled = false;
            btnAddSellRemark.Enabled = false;
        }
        #endregion

        #region 控件事件
        private void dgSellItemAddNew_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (sells != null)
                    if (sells.Tables["StockSellStorage_SellItems"].Rows.Count != 0)
                        UpdateNavigator(dgSellItemAddNew.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                    else
                        UpdateNavigator(0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCustomerSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isNew && sells != null)
                {
                    frmCustomerChoose frmCustomerChoose = new frmCustomerChoose(sells.Tables["StockSellStorage_Customers"]);
                    frmCustomerChoose.ShowDialog();
                    // The chooser returns its result through static Assist fields. An empty id
                    // means nothing was chosen and the current value is kept. "-1" means clear the
                    // selection. The fields are reset to empty so the next dialog starts clean.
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
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPayModeName_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isNew && sells != null)
                {
                    frmPayModeChoose frmPayModeChoose = new frmPayModeChoose(sells.Tables["StockSellStorage_PayModes"]);
                    frmPayModeChoose.ShowDialog();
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
                        Assist.payModeId = "";
                        Assist.payModeName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isNew && sells != null)
                {
                    frmStoreHouseChoose frmStoreHouseChoose = new frmStoreHouseChoose(sells.Tables["StockSellStorage_StoreHouses"]);
                    frmStoreHouseChoose.ShowDialog();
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
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAddNewSellItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isNew && sells != null)
                {
                    frmProductDetailChoose frmProductDetailChoose = new frmProductDetailChoose(sells.Tables["StockSellStorage_Products"]);
                    frmProductDetailChoose.ShowDialog();
                    if (Assist.productId != "")
                    {
                        productIdFromChoose = Assist.productId;
                        productNameFromChoose = Assist.productName;
                        productBatchPriceFromChoose = Assist.productBatchPrice;
                        productGroceryPriceFromChoose = Assist.productGroceryPrice;
                        productQuantityFromChoose = Assist.productQuantity;
                        productCostPriceFromChoose = Assist.productCostPrice;
                        productCostFromChoose = Assist.productCost;
                        Assist.productId = "";
                        Assist.productName = "";
                        Assist.productBatchPrice = 0;
                        Assist.productGroceryPrice = 0;
                        Assist.productQuantity = 0;
                        Assist.productCostPrice = 0; 
                        Assist.productCost = 0;                        
                        // This returns true only when the product is not yet on the order. A
                        // duplicate or an error shows a message and returns false, so no row is
                        // added.
                        if (CheckSellItemExist(productIdFromChoose))
                        {
                            MoveCurrencyCell();
                            try
                            {
                                DataRow dr = sells.Tables["StockSellStorage_SellItems"].NewRow();
                                dr["SellItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
                                dr["SellId"] = txtSellId.Text;
                                dr["CompanyId"] = assist.CompanyId;
                                dr["ProductId"] = productIdFromChoose;
                                dr["ProductName"] = productNameFromChoose;
                                // Quantity, price and sum start at 0. CheckNew refuses to save
                                // until each quantity is non-zero.
                                dr["SellItemQuantity"] = 0;
                                dr["ProductBatchPrice"] = productBatchPriceFromChoose;
                                dr["ProductPrice"] = 0;
                                dr["SellItemSum"] = 0;
                                dr["ProductCostPrice"] = productCostPriceFromChoose;
                                dr["ProductCost"] = productCostFromChoose;
                                dr["ProductQuantity"] = productQuantityFromChoose;
                                dr["Remark"] = "";
                                dr["Operator"] = assist.EmployeeId;
                                dr["OperationTime"] = DateTime.Now;
                                sells.Tables["StockSellStorage_SellItems"].Rows.Add(dr);
                                dgSellItemAddNew.Refresh();
                                // The cursor goes to the quantity column of the new last row. The
                                // row index is the count of live rows minus one.
                                dgSellItemAddNew.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1, 3);
                                UpdateNavigator(dgSellItemAddNew.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool CheckSellItemExist(string iProductId)
        {
            try
            {
                for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                {
                    DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                    if (dr["ProductId"].ToString() == iProductId)
                    {
                        MessageBox.Show("已存在该商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnDeleteSellItem_Click(object sender, System.EventArgs e)
        {
            if (isNew && sells != null)
            {
                MoveCurrencyCell();
                try
                {
                    for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                    {
                        DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                        if (dr.RowState != DataRowState.Deleted)
                            if (dr["SellItemId"].ToString() == dgSellItemAddNew[dgSellItemAddNew.CurrentCell.RowNumber, 0].ToString())
                            {
                                dr.Delete();
                                SetQuantitySum(sells);
                                // The navigator shows a 1-based position over the live row count.
                                UpdateNavigator(dgSellItemAddNew.CurrentCell.RowNumber + 1, CountUnDeletedRecord());
                                return;
                            }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnAddSellRemark_Click(object sender, System.EventArgs e)
        {
            if (isNew && sells != null)
            {
                frmRemark frmRemark = new frmRemark(remarkFromChoose);
                frmRemark.ShowDialog();
                // The remark is kept in a field and written only into the header row in AddAnSell.
                remarkFromChoose = Assist.remark;
                Assist.remark = "";
            }
        }

        private void tbSellAddNew_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The indexes follow the order of the buttons in InitializeComponent's AddRange.
            switch (tbSellAddNew.Buttons.IndexOf(e.Button))
            {
                case 0: //新增
                    // A new order can be started only after the current one is saved, because
                    // saving sets isNew to false.
                    if (isNew)
                        MessageBox.Show("请先保存当前销售订单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        RefreshForm();
                    break;
                case 1: // 保存
                    MoveCurrencyCell();
                    try
                    {
                        if (isNew)
                        {
                            if (CheckNew())
                            {
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string state = UpdateSells();
                                    this.Cursor = Cursors.Default;
                                    if (state.IndexOf("失败") == -1)
                                    {
                                        // After a successful save, the form becomes read-only
                                        // through SetMark. Only New and Exit stay enabled.
                                        sells.AcceptChanges();
                                        isNew = false;
                                        SetMark();
                                        MessageBox.Show(state, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // Rejecting the Sells table removes the header row that
                                        // AddAnSell added. Without this, a retry would add a
                                        // second header with the same SellId. Item rows keep their
                                        // edits so they can be saved again.
                                        sells.Tables["StockSellStorage_Sells"].RejectChanges();
                                        MessageBox.Show(state, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }

                                catch (Exception ex)
                                {
                                    this.Cursor = Cursors.Default;
                                    sells.Tables["StockSellStorage_Sells"].RejectChanges();
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else
                                break;
                        }
                        int count = sells.Tables["StockSellStorage_SellItems"].Rows.Count;
                        if (count == 0)
                            UpdateNavigator(0, count);
                        else
                            UpdateNavigator(dgSellItemAddNew.CurrentCell.RowNumber + 1, count);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2: //取消
                    MoveCurrencyCell();
                    try
                    {
                        if (isNew)
                        {
                            ClearText();
                            // All tables are rolled back, which removes every added item row. The
                            // sell id stays the same.
                            sells.RejectChanges();
                            dgSellItemAddNew.Refresh();
                            UpdateNavigator(0, 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3: // 打印
                    MoveCurrencyCell();
                    // The report is looked up by a relative path, first under the current
                    // directory and then two levels up. The directory is restored in finally,
                    // whatever the report viewer changes.
                    string path = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string iPath = "";
                        if (System.IO.File.Exists("CrystalReport/crtSellAddNew.rpt"))
                            iPath = "CrystalReport/crtSellAddNew.rpt";
                        else if (System.IO.File.Exists("../../CrystalReport/crtSellAddNew.rpt"))
                            iPath = "../../CrystalReport/crtSellAddNew.rpt";
                        else
                        {
                            iPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        if (sells == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        string paymentStatus = "";
                        string storeHouseStatus = "";
                        if (chkIsPayment.Checked)
                            paymentStatus = "是";
                        else
                            paymentStatus = "否";
                        if (chkIsStoreHouse.Checked)
                            storeHouseStatus = "是";
                        else
                            storeHouseStatus = "否";
                        frmCrystalReport frmCrystalReport = new frmCrystalReport(sells, iPath, assist.CompanyReportHeader + "销售订单详细资料", txtSellId.Text, txtCustomerName.Text, txtPayModeName.Text, txtStoreHouseName.Text, paymentStatus, storeHouseStatus);
                        frmCrystalReport.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        System.IO.Directory.SetCurrentDirectory(path);
                    }
                    break;
                case 4: //退出
                    if (!isError)
                    {
                        MoveCurrencyCell();
                        if (isNew)
                        {
                            // Yes saves and closes only on success. No closes without saving.
                            // Cancel leaves the form open.
                            DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                if (CheckNew())
                                    try
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        string state = UpdateSells();
                                        this.Cursor = Cursors.Default;
                                        if (state.IndexOf("失败") == -1)
                                        {
                                            sells.AcceptChanges();
                                            isNew = false;
                                            SetMark();
                                            MessageBox.Show(state, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            ClientAssist.EnableMenu(this.MdiParent);
                                            this.Close();
                                        }
                                        else
                                        {
                                            sells.Tables["StockSellStorage_Sells"].RejectChanges();
                                            MessageBox.Show(state, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.Cursor = Cursors.Default;
                                        sells.Tables["StockSellStorage_Sells"].RejectChanges();
                                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                else
                                    break;
                            }
                            else if (result == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent);
                                this.Close();
                            }
                            else
                                break;
                        }
                        else
                        {
                            ClientAssist.EnableMenu(this.MdiParent);
                            this.Close();
                        }
                    }
                    else
                    {
                        ClientAssist.EnableMenu(this.MdiParent);
                        this.Close();
                    }
                    break;
            }
        }

        // 清理文本框text
        private void ClearText()
        {
            txtCustomerName.Text = "";
            customerIdFromChoose = "";
            txtPayModeName.Text = "";
            payModeIdFromChoose = "";
            txtStoreHouseName.Text = "";
            storeHouseIdFromChoose = "";
            txtSellQuantity.Text = "";
            sellQuantity = 0;
            txtSellSum.Text = "";
            sellSum = 0;
            // The tax rate returns to the company default and is not cleared.
            txtTaxPercent.Text = assist.CompanyTaxPercent.ToString();
            chkIsPayment.Checked = false;
            chkIsStoreHouse.Checked = false;
        }

        // 新增销售纪录
        private void AddAnSell()
        {
            DataRow dr = sells.Tables["StockSellStorage_Sells"].NewRow();
            dr["SellId"] = txtSellId.Text;
            dr["CompanyId"] = assist.CompanyId;
            dr["CustomerId"] = customerIdFromChoose;
            dr["PayModeId"] = payModeIdFromChoose;
            dr["StoreHouseId"] = storeHouseIdFromChoose;
            dr["SellIsStoreHouse"] = chkIsStoreHouse.Checked;
            // Both times are set to now whether or not the boxes are ticked.
            dr["SellStoreHouseTime"] = DateTime.Now;
            dr["SellIsPayment"] = chkIsPayment.Checked;
            dr["SellPaymentTime"] = DateTime.Now;
            dr["SellQuantity"] = sellQuantity;
            dr["SellSum"] = sellSum;
            dr["remark"] = remarkFromChoose;
            dr["Operator"] = assist.EmployeeId;
            dr["OperationTime"] = DateTime.Now;
            sells.Tables["StockSellStorage_Sells"].Rows.Add(dr);
        }

        // 显示销售主键已经被保存的标志
        private void SetMark()
        {
            lblMark.Text = "已保存";
            lblMark.ForeColor = Color.FromName("Blue");
            dgSellItemAddNew.ReadOnly = true;
            UnableButton();
            tbSellAddNew.Buttons[0].Enabled = true;
        }

        // 调入新表单
        private void RefreshForm()
        {
            try
            {
                frmSellAddNew frmSellAddNew = new frmSellAddNew((frmMain)this.MdiParent, assist);
                frmSellAddNew.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 获得付款方式对应会计科目id
        private void SetAccountId()
        {
            // The account id depends only on whether payment is ticked and on the exact display
            // name of the payment method. Renaming that method in the data changes which id is
            // used.
            if (chkIsPayment.Checked)
                if (txtPayModeName.Text == "现金")
                    payModeAccount = "101";
                else
                    payModeAccount = "102";
            else
                payModeAccount = "122";
        }

        // 计算产品成本
        private void CaluProductCost()
        {
            cost = 0;
            for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
            {
                DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                // A line costs quantity times ProductCostPrice unless it sells exactly the
                // quantity that came with the product from the chooser. In that case the stored
                // ProductCost is taken unchanged. For example, 3 sold at 12.5 gives 37.5.
                if (Convert.ToInt32(dr["SellItemQuantity"]) - Convert.ToInt32(dr["ProductQuantity"]) != 0)
                {
                    dr["ProductCostCurrent"] = Convert.ToInt32(dr["SellItemQuantity"]) * Convert.ToDouble(dr["ProductCostPrice"]);
                }
                else
                {
                    dr["ProductCostCurrent"] = dr["ProductCost"];
                }
                cost = cost + Convert.ToDouble(dr["ProductCostCurrent"]);
            }
        }

        // 更新数据库
        private string UpdateSells()
        {
            // Order matters. The header row must be added before GetChanges is called, or it is
            // not sent. CaluProductCost must run before InsertSellItems and the cost entries,
            // because it fills ProductCostCurrent on each row and sets cost.
            AddAnSell();
            CaluProductCost();
            string result = "";
            // 更新sells表和sellitems表
            result = result + sell.UpdateSells(sells.GetChanges());
            // When the order row is not saved (a second try finds it saved already), the items,
            // stock and vouchers are not posted either.
            if (result.IndexOf("失败") != -1)
                return result;
            result = result + sellItem.InsertSellItems(sells);
            // 更新Products表和ProductSell表
            if (chkIsStoreHouse.Checked)
            {
                // Stock records are written only when goods are ticked as gone out. Each item row
                // gets its own record, with 0 and the sold quantity.
                result = result + product.UpdateProductsQuantityBySells(sells);
                for (int i = 0; i < sells.Tables["StockSellStorage_SellItems"].Rows.Count; i++)
                {
                    DataRow dr = sells.Tables["StockSellStorage_SellItems"].Rows[i];
                    result = result + productQuantity.InsertProductQuantity(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, dr["ProductId"].ToString(), storeHouseIdFromChoose, 0, Convert.ToInt32(dr["SellItemQuantity"]), "向" + txtCustomerName.Text + "销售", assist.EmployeeId, DateTime.Now);
                }
            }
            // 更新账目
            if (assist.CompanyIsUseAccount)
            {
                SetAccountId();
                // All entries of one posting share this detail id, and each entry gets its own
                // fresh key. The id is renewed below so that the cost entries form a separate
                // group.
                string accountDetailId = assist.CompanyId + assist.GetPrimaryKeyByDate();
                // An empty rate or a rate of 0 posts sellSum as a plain debit and credit with no
                // tax entry.
                if (txtTaxPercent.Text == "" || Convert.ToInt32(txtTaxPercent.Text) == 0)
                {
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, payModeAccount, sellSum, 0, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "借", "用" + txtPayModeName.Text + "收取货款", assist.EmployeeId, System.DateTime.Now);
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, "501", 0, sellSum, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "贷", "向" + txtCustomerName.Text + "销售", assist.EmployeeId, System.DateTime.Now);
                }
                else
                {
                    double taxPercent = Convert.ToDouble(txtTaxPercent.Text);
                    // Tax is treated as included in sellSum and split back out. With sellSum 1170
                    // and a rate of 17, the net is 1170 / 1.17 = 1000 and the tax is 170. The
                    // debit below then equals the two credits (1000 + 170).
                    double sellSumWithoutTax = sellSum / (1 + taxPercent / 100);
                    double sellTax = sellSum - sellSumWithoutTax;
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, payModeAccount, sellSum, 0, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "借", "用" + txtPayModeName.Text + "收取货款", assist.EmployeeId, System.DateTime.Now);
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, "501", 0, sellSumWithoutTax, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "贷", "向" + txtCustomerName.Text + "销售", assist.EmployeeId, System.DateTime.Now);
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, "22101002", 0, sellTax, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "贷", "向" + txtCustomerName.Text + "销售的销项税额", assist.EmployeeId, System.DateTime.Now);
                }
                // The cost entries are posted only when goods leave the warehouse. They debit and
                // credit the same amount, cost, which is the sum computed by CaluProductCost.
                accountDetailId = assist.CompanyId + assist.GetPrimaryKeyByDate();
                if (chkIsStoreHouse.Checked)
                {
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, "511", cost, 0, true,
                          assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "借", "销售结转成本", assist.EmployeeId, System.DateTime.Now);
                    result = result + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(), assist.CompanyId, accountDetailId, "135", 0, cost, true,
                        assist.CompanyAccountMonthDateToday, assist.EmployeeId, assist.EmployeeId, 0, "贷", "销售结转成本", assist.EmployeeId, System.DateTime.Now);
                }
            }
            return result;
        }
        
        private void btnTaxPercentSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (isNew && sells != null)
                {
                    frmTaxPercentChoose frmTaxPercentChoose = new frmTaxPercentChoose();
                    frmTaxPercentChoose.ShowDialog();
                    // -1 means the dialog closed without a pick, and the rate stays. The static
                    // field is reset to -1 for the next dialog.
                    if (Assist.taxPercent != -1)
                    {
                        txtTaxPercent.Text = Assist.taxPercent.ToString();
                        Assist.taxPercent = -1;
                    }
                }
                else
                    MessageBox.Show("没有订单可供选择，请先新增订单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }        
        }
        #endregion
    }
}
