using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.Drawing.Printing;
using System.IO;


namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStockAddNew : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBar tbStockAddNew;
		private System.Windows.Forms.ToolBarButton tbStockAddNewSave;
		private System.Windows.Forms.ToolBarButton tbStockAddNewCancel;
		private System.Windows.Forms.ToolBarButton tbStockAddNewPrint;
		private System.Windows.Forms.ToolBarButton tbStockAddNewExit;
		private System.Windows.Forms.ImageList ilStockAddNew;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtStockId;
		private System.Windows.Forms.Label lblStockId;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.Button btnProviderSearch;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnPayModeName;
		private System.Windows.Forms.CheckBox chkIsPayMode;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.CheckBox chkIsStoreHouse;
		private System.Windows.Forms.TextBox txtStockQuantity;
		private System.Windows.Forms.Label lblStockQuantity;
		private System.Windows.Forms.TextBox txtStockSum;
		private System.Windows.Forms.Label lblStockSum;
		private System.Windows.Forms.DataGrid dgStockItemAddNew;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.ComponentModel.IContainer components;
		
		private Assist assist = null;	
		private DataView dv = null;
		private bool isError = false;
		private bool isNew = true;
		private DataSet stocks = null;
		private Stocks stock = new Stocks();
		private StockItems stockItem = new StockItems();
		private Products product = new Products();
		private ProductQuantitys productQuantity = new ProductQuantitys(); 
		private AccountItems accountItem = new AccountItems();
		private Button btnDeleteStockItem;
		private Button btnAddNewStockItem;
		private Button btnAddStockRemark;
		private TextBox txtStoreHouseName;
		private Label lblMark;
		private ToolBarButton tbStockAddNewNew;
		private TextBox txtTaxPercent;
		private Button btnTaxPercentSearch;
		private Label lblTaxPercent;
		private Label lblAccountDate;
		private TextBox txtAccountMonthDate;
		private ToolTip ttStockAddNew;
		private string payModeIdFromChoose = "";
		private string providerIdFromChoose = "";
		private string storeHouseIdFromChoose = "";
		private string productIdFromChoose = "";
		private string productNameFromChoose = "";
		private string remarkFromChoose = "";
		private int stockQuantity = 0;
		private double stockSum = 0.00;
		private string payModeAccount = "";
		private string storeHouseAccount = "";
		
		public frmStockAddNew(frmMain parent,Assist iAssist)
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
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockAddNew));
			this.tbStockAddNew = new System.Windows.Forms.ToolBar();
			this.tbStockAddNewNew = new System.Windows.Forms.ToolBarButton();
			this.tbStockAddNewSave = new System.Windows.Forms.ToolBarButton();
			this.tbStockAddNewCancel = new System.Windows.Forms.ToolBarButton();
			this.tbStockAddNewPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStockAddNewExit = new System.Windows.Forms.ToolBarButton();
			this.ilStockAddNew = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblTaxPercent = new System.Windows.Forms.Label();
			this.lblMark = new System.Windows.Forms.Label();
			this.chkIsStoreHouse = new System.Windows.Forms.CheckBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtTaxPercent = new System.Windows.Forms.TextBox();
			this.chkIsPayMode = new System.Windows.Forms.CheckBox();
			this.txtStockSum = new System.Windows.Forms.TextBox();
			this.lblStockSum = new System.Windows.Forms.Label();
			this.txtStockQuantity = new System.Windows.Forms.TextBox();
			this.lblStockQuantity = new System.Windows.Forms.Label();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.btnPayModeName = new System.Windows.Forms.Button();
			this.txtProviderName = new System.Windows.Forms.TextBox();
			this.lblProviderName = new System.Windows.Forms.Label();
			this.btnProviderSearch = new System.Windows.Forms.Button();
			this.txtStockId = new System.Windows.Forms.TextBox();
			this.lblStockId = new System.Windows.Forms.Label();
			this.btnTaxPercentSearch = new System.Windows.Forms.Button();
			this.dgStockItemAddNew = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnDeleteStockItem = new System.Windows.Forms.Button();
			this.btnAddNewStockItem = new System.Windows.Forms.Button();
			this.btnAddStockRemark = new System.Windows.Forms.Button();
			this.ttStockAddNew = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStockItemAddNew)).BeginInit();
			this.SuspendLayout();
			// 
			// tbStockAddNew
			// 
			this.tbStockAddNew.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockAddNew.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.tbStockAddNewNew,
																							  this.tbStockAddNewSave,
																							  this.tbStockAddNewCancel,
																							  this.tbStockAddNewPrint,
																							  this.tbStockAddNewExit});
			this.tbStockAddNew.DropDownArrows = true;
			this.tbStockAddNew.ImageList = this.ilStockAddNew;
			this.tbStockAddNew.Location = new System.Drawing.Point(0, 0);
			this.tbStockAddNew.Name = "tbStockAddNew";
			this.tbStockAddNew.ShowToolTips = true;
			this.tbStockAddNew.Size = new System.Drawing.Size(788, 42);
			this.tbStockAddNew.TabIndex = 5;
			this.tbStockAddNew.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockAddNew_ButtonClick);
			// 
			// tbStockAddNewNew
			// 
			this.tbStockAddNewNew.ImageIndex = 4;
			this.tbStockAddNewNew.Tag = "tbStockAddNewNew";
			this.tbStockAddNewNew.Text = "新增";
			this.tbStockAddNewNew.ToolTipText = "新增进货订单";
			// 
			// tbStockAddNewSave
			// 
			this.tbStockAddNewSave.ImageIndex = 6;
			this.tbStockAddNewSave.Tag = "tbStockAddNewSave";
			this.tbStockAddNewSave.Text = "保存";
			this.tbStockAddNewSave.ToolTipText = "保存";
			// 
			// tbStockAddNewCancel
			// 
			this.tbStockAddNewCancel.ImageIndex = 7;
			this.tbStockAddNewCancel.Tag = "tbStockAddNewCancel";
			this.tbStockAddNewCancel.Text = "取消";
			this.tbStockAddNewCancel.ToolTipText = "取消";
			// 
			// tbStockAddNewPrint
			// 
			this.tbStockAddNewPrint.ImageIndex = 8;
			this.tbStockAddNewPrint.Tag = "tbStockAddNewPrint";
			this.tbStockAddNewPrint.Text = "打印";
			this.tbStockAddNewPrint.ToolTipText = "打印";
			// 
			// tbStockAddNewExit
			// 
			this.tbStockAddNewExit.ImageIndex = 9;
			this.tbStockAddNewExit.Tag = "tbStockAddNewExit";
			this.tbStockAddNewExit.Text = "退出";
			this.tbStockAddNewExit.ToolTipText = "退出";
			// 
			// ilStockAddNew
			// 
			this.ilStockAddNew.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockAddNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockAddNew.ImageStream")));
			this.ilStockAddNew.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtAccountMonthDate);
			this.gbQuery.Controls.Add(this.lblTaxPercent);
			this.gbQuery.Controls.Add(this.lblMark);
			this.gbQuery.Controls.Add(this.chkIsStoreHouse);
			this.gbQuery.Controls.Add(this.lblAccountDate);
			this.gbQuery.Controls.Add(this.txtTaxPercent);
			this.gbQuery.Controls.Add(this.chkIsPayMode);
			this.gbQuery.Controls.Add(this.txtStockSum);
			this.gbQuery.Controls.Add(this.lblStockSum);
			this.gbQuery.Controls.Add(this.txtStockQuantity);
			this.gbQuery.Controls.Add(this.lblStockQuantity);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.btnPayModeName);
			this.gbQuery.Controls.Add(this.txtProviderName);
			this.gbQuery.Controls.Add(this.lblProviderName);
			this.gbQuery.Controls.Add(this.btnProviderSearch);
			this.gbQuery.Controls.Add(this.txtStockId);
			this.gbQuery.Controls.Add(this.lblStockId);
			this.gbQuery.Controls.Add(this.btnTaxPercentSearch);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 29;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "进货订单录入";
			// 
			// txtAccountMonthDate
			// 
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(496, 48);
			this.txtAccountMonthDate.MaxLength = 50;
			this.txtAccountMonthDate.Name = "txtAccountMonthDate";
			this.txtAccountMonthDate.ReadOnly = true;
			this.txtAccountMonthDate.Size = new System.Drawing.Size(104, 21);
			this.txtAccountMonthDate.TabIndex = 96;
			this.txtAccountMonthDate.Text = "";
			// 
			// lblTaxPercent
			// 
			this.lblTaxPercent.Location = new System.Drawing.Point(648, 51);
			this.lblTaxPercent.Name = "lblTaxPercent";
			this.lblTaxPercent.Size = new System.Drawing.Size(72, 23);
			this.lblTaxPercent.TabIndex = 92;
			this.lblTaxPercent.Text = "增值税率(%)";
			// 
			// lblMark
			// 
			this.lblMark.ForeColor = System.Drawing.Color.Red;
			this.lblMark.Location = new System.Drawing.Point(608, 51);
			this.lblMark.Name = "lblMark";
			this.lblMark.Size = new System.Drawing.Size(48, 16);
			this.lblMark.TabIndex = 78;
			this.lblMark.Text = "未保存";
			// 
			// chkIsStoreHouse
			// 
			this.chkIsStoreHouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIsStoreHouse.Location = new System.Drawing.Point(680, 16);
			this.chkIsStoreHouse.Name = "chkIsStoreHouse";
			this.chkIsStoreHouse.Size = new System.Drawing.Size(88, 24);
			this.chkIsStoreHouse.TabIndex = 73;
			this.chkIsStoreHouse.Text = "商品已入库";
			// 
			// lblAccountDate
			// 
			this.lblAccountDate.Location = new System.Drawing.Point(440, 51);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 95;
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
			this.txtTaxPercent.TabIndex = 94;
			this.txtTaxPercent.Text = "";
			this.txtTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chkIsPayMode
			// 
			this.chkIsPayMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIsPayMode.Location = new System.Drawing.Point(584, 16);
			this.chkIsPayMode.Name = "chkIsPayMode";
			this.chkIsPayMode.Size = new System.Drawing.Size(88, 24);
			this.chkIsPayMode.TabIndex = 69;
			this.chkIsPayMode.Text = "货款已支付";
			// 
			// txtStockSum
			// 
			this.txtStockSum.BackColor = System.Drawing.Color.Ivory;
			this.txtStockSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockSum.Location = new System.Drawing.Point(368, 48);
			this.txtStockSum.MaxLength = 50;
			this.txtStockSum.Name = "txtStockSum";
			this.txtStockSum.ReadOnly = true;
			this.txtStockSum.Size = new System.Drawing.Size(72, 21);
			this.txtStockSum.TabIndex = 77;
			this.txtStockSum.Text = "";
			this.txtStockSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblStockSum
			// 
			this.lblStockSum.Location = new System.Drawing.Point(312, 51);
			this.lblStockSum.Name = "lblStockSum";
			this.lblStockSum.Size = new System.Drawing.Size(72, 16);
			this.lblStockSum.TabIndex = 76;
			this.lblStockSum.Text = "进货金额";
			// 
			// txtStockQuantity
			// 
			this.txtStockQuantity.BackColor = System.Drawing.Color.Ivory;
			this.txtStockQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockQuantity.Location = new System.Drawing.Point(256, 48);
			this.txtStockQuantity.MaxLength = 50;
			this.txtStockQuantity.Name = "txtStockQuantity";
			this.txtStockQuantity.ReadOnly = true;
			this.txtStockQuantity.Size = new System.Drawing.Size(56, 21);
			this.txtStockQuantity.TabIndex = 75;
			this.txtStockQuantity.Text = "";
			this.txtStockQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblStockQuantity
			// 
			this.lblStockQuantity.Location = new System.Drawing.Point(200, 51);
			this.lblStockQuantity.Name = "lblStockQuantity";
			this.lblStockQuantity.Size = new System.Drawing.Size(72, 16);
			this.lblStockQuantity.TabIndex = 74;
			this.lblStockQuantity.Text = "进货数量";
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
			this.btnStoreHouseSearch.ImageList = this.ilStockAddNew;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(160, 48);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 70;
			this.ttStockAddNew.SetToolTip(this.btnStoreHouseSearch, "选择进货仓库名称");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(440, 16);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(96, 21);
			this.txtPayModeName.TabIndex = 68;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(384, 19);
			this.lblPayModeName.Name = "lblPayModeName";
			this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeName.TabIndex = 67;
			this.lblPayModeName.Text = "付款方式";
			// 
			// btnPayModeName
			// 
			this.btnPayModeName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeName.ImageIndex = 12;
			this.btnPayModeName.ImageList = this.ilStockAddNew;
			this.btnPayModeName.Location = new System.Drawing.Point(536, 16);
			this.btnPayModeName.Name = "btnPayModeName";
			this.btnPayModeName.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeName.TabIndex = 66;
			this.ttStockAddNew.SetToolTip(this.btnPayModeName, "选择付款方式");
			this.btnPayModeName.Click += new System.EventHandler(this.btnPayModeName_Click);
			// 
			// txtProviderName
			// 
			this.txtProviderName.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderName.Location = new System.Drawing.Point(256, 16);
			this.txtProviderName.MaxLength = 50;
			this.txtProviderName.Name = "txtProviderName";
			this.txtProviderName.ReadOnly = true;
			this.txtProviderName.Size = new System.Drawing.Size(96, 21);
			this.txtProviderName.TabIndex = 65;
			this.txtProviderName.Text = "";
			// 
			// lblProviderName
			// 
			this.lblProviderName.Location = new System.Drawing.Point(200, 19);
			this.lblProviderName.Name = "lblProviderName";
			this.lblProviderName.Size = new System.Drawing.Size(72, 16);
			this.lblProviderName.TabIndex = 64;
			this.lblProviderName.Text = "货商名称";
			// 
			// btnProviderSearch
			// 
			this.btnProviderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProviderSearch.ImageIndex = 12;
			this.btnProviderSearch.ImageList = this.ilStockAddNew;
			this.btnProviderSearch.Location = new System.Drawing.Point(352, 16);
			this.btnProviderSearch.Name = "btnProviderSearch";
			this.btnProviderSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProviderSearch.TabIndex = 63;
			this.ttStockAddNew.SetToolTip(this.btnProviderSearch, "选择供货商");
			this.btnProviderSearch.Click += new System.EventHandler(this.btnProviderSearch_Click);
			// 
			// txtStockId
			// 
			this.txtStockId.BackColor = System.Drawing.Color.Ivory;
			this.txtStockId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockId.Location = new System.Drawing.Point(64, 16);
			this.txtStockId.MaxLength = 20;
			this.txtStockId.Name = "txtStockId";
			this.txtStockId.ReadOnly = true;
			this.txtStockId.Size = new System.Drawing.Size(128, 21);
			this.txtStockId.TabIndex = 3;
			this.txtStockId.Text = "";
			// 
			// lblStockId
			// 
			this.lblStockId.Location = new System.Drawing.Point(8, 19);
			this.lblStockId.Name = "lblStockId";
			this.lblStockId.Size = new System.Drawing.Size(72, 16);
			this.lblStockId.TabIndex = 2;
			this.lblStockId.Text = "进货单号";
			// 
			// btnTaxPercentSearch
			// 
			this.btnTaxPercentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTaxPercentSearch.ImageIndex = 12;
			this.btnTaxPercentSearch.ImageList = this.ilStockAddNew;
			this.btnTaxPercentSearch.Location = new System.Drawing.Point(744, 48);
			this.btnTaxPercentSearch.Name = "btnTaxPercentSearch";
			this.btnTaxPercentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTaxPercentSearch.TabIndex = 93;
			this.ttStockAddNew.SetToolTip(this.btnTaxPercentSearch, "选择进货增值税率(进项税额)");
			this.btnTaxPercentSearch.Click += new System.EventHandler(this.btnTaxPercentSearch_Click);
			// 
			// dgStockItemAddNew
			// 
			this.dgStockItemAddNew.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStockItemAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStockItemAddNew.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStockItemAddNew.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgStockItemAddNew.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStockItemAddNew.CaptionText = "                                                        进货商品明细列表";
			this.dgStockItemAddNew.DataMember = "";
			this.dgStockItemAddNew.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStockItemAddNew.Location = new System.Drawing.Point(8, 136);
			this.dgStockItemAddNew.Name = "dgStockItemAddNew";
			this.dgStockItemAddNew.Size = new System.Drawing.Size(776, 336);
			this.dgStockItemAddNew.TabIndex = 30;
			this.dgStockItemAddNew.CurrentCellChanged += new System.EventHandler(this.dgStockItemAddNew_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 33;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 32;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnDeleteStockItem
			// 
			this.btnDeleteStockItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteStockItem.Location = new System.Drawing.Point(120, 480);
			this.btnDeleteStockItem.Name = "btnDeleteStockItem";
			this.btnDeleteStockItem.Size = new System.Drawing.Size(88, 23);
			this.btnDeleteStockItem.TabIndex = 91;
			this.btnDeleteStockItem.Text = "删除商品";
			this.btnDeleteStockItem.Click += new System.EventHandler(this.btnDeleteStockItem_Click);
			// 
			// btnAddNewStockItem
			// 
			this.btnAddNewStockItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddNewStockItem.Location = new System.Drawing.Point(16, 480);
			this.btnAddNewStockItem.Name = "btnAddNewStockItem";
			this.btnAddNewStockItem.Size = new System.Drawing.Size(88, 23);
			this.btnAddNewStockItem.TabIndex = 90;
			this.btnAddNewStockItem.Text = "新增商品";
			this.btnAddNewStockItem.Click += new System.EventHandler(this.btnAddNewStockItem_Click);
			// 
			// btnAddStockRemark
			// 
			this.btnAddStockRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddStockRemark.Location = new System.Drawing.Point(224, 480);
			this.btnAddStockRemark.Name = "btnAddStockRemark";
			this.btnAddStockRemark.Size = new System.Drawing.Size(88, 23);
			this.btnAddStockRemark.TabIndex = 89;
			this.btnAddStockRemark.Text = "添加备注";
			this.btnAddStockRemark.Click += new System.EventHandler(this.btnAddStockRemark_Click);
			// 
			// frmStockAddNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnDeleteStockItem);
			this.Controls.Add(this.btnAddNewStockItem);
			this.Controls.Add(this.btnAddStockRemark);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgStockItemAddNew);
			this.Controls.Add(this.tbStockAddNew);
			this.Controls.Add(this.gbQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStockAddNew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新增进货订单";
			this.Load += new System.EventHandler(this.frmStockAddNew_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgStockItemAddNew)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// Disables the main menus until this form closes.
		/// </summary>
		private void frmStockAddNew_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			try
			{
				this.Cursor = Cursors.WaitCursor;
				stocks = stock.GetNewStock(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				UnableButton();
				isError = true;
				return;	
			}

			if(stocks == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				UnableButton();
				isError = true;
			}
			else
			{
				// Hooked before the grid is bound, so every edit recomputes the unit price and the
				// order totals.
				stocks.Tables["StockSellStorage_StockItems"].ColumnChanged += new DataColumnChangeEventHandler(StockItems_ColumnChanged);
				stocks.Tables["StockSellStorage_StockItems"].ColumnChanging += new DataColumnChangeEventHandler(StockItems_ColumnChanging);

				// The order id is the company id followed by a date-based key. Item rows and
				// ledger entries build their keys the same way.
				txtStockId.Text = assist.CompanyId + assist.GetPrimaryKeyByDate();
				// Without accounting, the tax rate and ledger date are hidden, and UpdateStocks
				// posts no ledger entries.
				if(assist.CompanyIsUseAccount)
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
					CreateStyles(dgStockItemAddNew);
					dv = new DataView(stocks.Tables["StockSellStorage_StockItems"]);
					// Rows can only be added through the product chooser, which fills in ids,
					// operator and zero amounts.
					dv.AllowNew = false;
					dgStockItemAddNew.DataSource = dv;
					UpdateNavigator(0,0);
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					UnableButton();
					isError = true;
				}
			}
		}
		
		/// <summary>
		/// Moving the grid's current cell away and back makes the DataGrid commit the cell being
		/// edited. EndCurrentEdit then pushes it into the DataRow, so totals and row values are
		/// current before save, delete, print or exit use them.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if (stocks!=null)
				{
					int row = dgStockItemAddNew.CurrentCell.RowNumber;
					int col = dgStockItemAddNew.CurrentCell.ColumnNumber;
				
					dgStockItemAddNew.CurrentCell =new DataGridCell( -1 , -1 );
					dgStockItemAddNew.CurrentCell =new DataGridCell( row , col );
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Only validates while the order is unsaved, and otherwise returns true. Pay mode and
		/// warehouse are required only when their checkboxes are ticked. At least one item is
		/// required, and no quantity may be 0.
		/// </summary>
		private bool CheckNew()
		{
			try
			{
				if(isNew)//新增
				{							
					if(txtProviderName.Text == "")
					{
						MessageBox.Show("供货商名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						txtProviderName.Focus();
						return false;
					}

					if(chkIsPayMode.Checked)	
					{
						if(txtPayModeName.Text == "")
						{
							MessageBox.Show("付款方式不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							txtPayModeName.Focus();
							return false;
						}
					}
					
					if(chkIsStoreHouse.Checked)
					{
						if(txtStoreHouseName.Text == "")
						{
							MessageBox.Show("仓库名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							txtStoreHouseName.Focus();
							return false;
						}
					}

					if(stocks.Tables["StockSellStorage_StockItems"].Rows.Count == 0)
					{
						MessageBox.Show("没有明细商品！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return false;
					}
						
					for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
					{
						DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];
						if (Convert.ToInt32(dr["StockItemQuantity"])==0)
						{	
							MessageBox.Show("\"" + dr["ProductName"].ToString() + "\"数量不能为0！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							return false;
						}
					}		
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return false;			
			}
			
			return true;		
		}

		/// <summary>
		/// Recomputes the order totals from every item row. These totals feed the header row and
		/// the ledger amounts on save.
		/// </summary>
		private void SetQuantitySum(DataSet iDataSet)
		{
			try
			{
				stockQuantity = 0;
				stockSum = 0.00;				

				for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
				{
					DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];	
					stockQuantity = stockQuantity + Convert.ToInt32(dr["StockItemQuantity"]);
					stockSum = stockSum + Convert.ToDouble(dr["StockItemSum"]);
				}
				
				txtStockQuantity.Text = string.Format("{0:N0}",stockQuantity);
				txtStockSum.Text = string.Format("{0:N2}",stockSum);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}		
		}

		/// <summary>
		/// Rows.Count still includes rows marked Deleted until AcceptChanges runs, so the navigator
		/// counts only the rest.
		/// </summary>
		private int CountUnDeletedRecord()
		{	
			int counter = 0;
			try
			{
				for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
				{
					DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];
					if (dr.RowState!=DataRowState.Deleted)
						counter++;
				}
			}	
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				counter = 0;
			}
			return counter;
		}

		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myTableStyle = new DataGridTableStyle();
			myTableStyle.MappingName = "StockSellStorage_StockItems";
			myTableStyle.HeaderBackColor = Color.Ivory;
	
			DataGridTextBoxColumn dcStockItemId = new DataGridTextBoxColumn();
			dcStockItemId.HeaderText="进货流水编号";
			dcStockItemId.MappingName="StockItemId";
			// Zero width hides the id, but it must stay the first column, because deletion reads
			// it through grid column 0.
			dcStockItemId.Width=0;
			dcStockItemId.NullText="";
			dcStockItemId.Alignment = HorizontalAlignment.Left;
			dcStockItemId.ReadOnly = true;

			DataGridTextBoxColumn dcProductId = new DataGridTextBoxColumn();
			dcProductId.HeaderText="商品编号";
			dcProductId.MappingName="ProductId";
			dcProductId.Width=105;
			dcProductId.NullText="";
			dcProductId.Alignment = HorizontalAlignment.Left;
			dcProductId.ReadOnly = true;

			DataGridTextBoxColumn dcProductName = new DataGridTextBoxColumn();
			dcProductName.HeaderText="商品名称";
			dcProductName.MappingName="ProductName";
			dcProductName.Width=120;
			dcProductName.NullText="";
			dcProductName.Alignment = HorizontalAlignment.Left;
			dcProductName.ReadOnly = true;

			DataGridTextBoxColumn dcStockItemQuantity = new DataGridTextBoxColumn();
			dcStockItemQuantity.HeaderText="商品数量";
			dcStockItemQuantity.MappingName="StockItemQuantity";
			dcStockItemQuantity.Width=80;
			dcStockItemQuantity.NullText="";
			dcStockItemQuantity.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn dcProductPrice = new DataGridTextBoxColumn();
			dcProductPrice.HeaderText="商品进价";
			dcProductPrice.MappingName="ProductPrice";
			dcProductPrice.Width=80;
			dcProductPrice.NullText="";
			dcProductPrice.Alignment = HorizontalAlignment.Right;
			dcProductPrice.Format = "N2";
			dcProductPrice.ReadOnly = true;

			DataGridTextBoxColumn dcStockItemSum = new DataGridTextBoxColumn();
			dcStockItemSum.HeaderText="商品金额";
			dcStockItemSum.MappingName="StockItemSum";
			dcStockItemSum.Width=100;
			dcStockItemSum.NullText="";
			dcStockItemSum.Alignment = HorizontalAlignment.Right;
			dcStockItemSum.Format = "N2";

			DataGridTextBoxColumn dcRemark = new DataGridTextBoxColumn();
			dcRemark.HeaderText="备注信息";
			dcRemark.MappingName="Remark";
			dcRemark.Width=230;
			dcRemark.NullText="";
			dcRemark.Alignment = HorizontalAlignment.Left;

			myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dcStockItemId,
																				dcProductId,
																				dcProductName,
																				dcStockItemQuantity,
																				dcProductPrice,
																				dcStockItemSum,
																				dcRemark});
			dg.TableStyles.Add(myTableStyle);
		}


		/// <summary>
		/// Disables New, Save, Cancel and Print but leaves Exit (index 4), so the form can always
		/// be closed.
		/// </summary>
		private void UnableButton()
		{
			this.tbStockAddNew.Buttons[0].Enabled = false;
			this.tbStockAddNew.Buttons[1].Enabled = false;
			this.tbStockAddNew.Buttons[2].Enabled = false;
			this.tbStockAddNew.Buttons[3].Enabled = false;
			btnAddNewStockItem.Enabled = false;
			btnDeleteStockItem.Enabled = false;
			btnAddStockRemark.Enabled = false;
		}

		/// <summary>
		/// A blank quantity or sum (null, empty or DBNull, since all print as "") becomes 0 before
		/// it is stored. This keeps the Convert calls in ColumnChanged and the totals from failing.
		/// </summary>
		private void StockItems_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="StockItemQuantity")
				{
					if(e.ProposedValue == null || e.ProposedValue.ToString() == "")
					{
						e.ProposedValue = 0;
						e.Row["ProductPrice"] = 0;
					}
				}
				else if(e.Column.ColumnName=="StockItemSum")
				{
					if(e.ProposedValue == null || e.ProposedValue.ToString() == "")
					{
						e.ProposedValue = 0;
						e.Row["ProductPrice"] = 0;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Keeps ProductPrice equal to StockItemSum / StockItemQuantity. A sum of 250.00 over 4
		/// units gives 62.50. The changed column's new value is in ProposedValue and the other one
		/// is read from the row.
		/// </summary>
		private void StockItems_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{		
			try
			{		
				if(e.Column.ColumnName=="StockItemQuantity")
				{
					int stockItemQuantity=0;
					double stockItemSum = 0.00;

					if(e.ProposedValue != null)
						stockItemQuantity = Convert.ToInt32(e.ProposedValue);
					if(e.Row["StockItemSum"].ToString() != "" && e.Row["StockItemSum"] != null)
						stockItemSum = Convert.ToDouble(e.Row["StockItemSum"]);
				
					// Either value at zero gives a price of 0, which also keeps the division away
					// from a zero quantity.
					if(stockItemQuantity != 0 && stockItemSum != 0.00)
					{
						// Writing ProductPrice raises ColumnChanged again, but for a column
						// neither branch handles, so there is no recursion.
						e.Row["ProductPrice"] = stockItemSum/stockItemQuantity;
						SetQuantitySum(stocks);
					}
					else
					{
						e.Row["ProductPrice"] = 0;
						SetQuantitySum(stocks);
					}
				}
				if(e.Column.ColumnName=="StockItemSum")
				{
					double stockItemSum = 0.00;
					int stockItemQuantity=0;

					if(e.ProposedValue != null)
						stockItemSum = Convert.ToDouble(e.ProposedValue);
					if(e.Row["StockItemQuantity"].ToString() !="" && e.Row["StockItemQuantity"] != null)
						stockItemQuantity = Convert.ToInt32(e.Row["StockItemQuantity"]);
				
					if(stockItemQuantity != 0 && stockItemSum != 0.00)
					{
						e.Row["ProductPrice"] = stockItemSum/stockItemQuantity;
						SetQuantitySum(stocks);
					}
					else
					{
						e.Row["ProductPrice"] = 0;
						SetQuantitySum(stocks);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				e.ProposedValue = 0;
			}
		}

		private void dgStockItemAddNew_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (stocks!=null)
				{
					// The navigator shows a 1-based position over the count of rows not deleted.
					if(stocks.Tables["StockSellStorage_StockItems"].Rows.Count != 0)
						UpdateNavigator(dgStockItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					else
						UpdateNavigator(0,0);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
	

		private void btnProviderSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew && stocks != null)
				{
					frmProviderChoose frmProviderChoose = new frmProviderChoose(stocks.Tables["StockSellStorage_Providers"]);
					frmProviderChoose.ShowDialog();	

					// The chooser answers through static Assist fields. "" means nothing was
					// picked and leaves the field as it is, and "-1" clears it. The statics are
					// reset afterwards so the next chooser does not see a stale answer.
					if(Assist.providerId != "")
					{
						if(Assist.providerId != "-1")
						{
							providerIdFromChoose = Assist.providerId;
							txtProviderName.Text = Assist.providerName;
						}
						else
						{
							providerIdFromChoose = "";
							txtProviderName.Text = "";						
						}
						Assist.providerId = "";
						Assist.providerName = "";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void btnPayModeName_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew && stocks != null)
				{
					frmPayModeChoose frmPayModeChoose = new frmPayModeChoose(stocks.Tables["StockSellStorage_PayModes"]);
					frmPayModeChoose.ShowDialog();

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
						Assist.payModeId = "";
						Assist.payModeName = "";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew && stocks != null)
				{
					frmStoreHouseChoose frmStoreHouseChoose = new frmStoreHouseChoose(stocks.Tables["StockSellStorage_StoreHouses"]);
					frmStoreHouseChoose.ShowDialog();	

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
				{
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
		
		/// <summary>
		/// The grid row number is a position in the view, which hides deleted rows, so it cannot
		/// index the table directly. The row is found by matching the StockItemId in hidden grid
		/// column 0.
		/// </summary>
		private void btnDeleteStockItem_Click(object sender, EventArgs e)
		{
			if(isNew && stocks != null)
			{
				MoveCurrencyCell();			
				try
				{
					for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
					{
						DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];
						if (dr.RowState!=DataRowState.Deleted)
						{ 
							if(dr["StockItemId"].ToString() == dgStockItemAddNew[dgStockItemAddNew.CurrentCell.RowNumber,0].ToString())  
							{   
								dr.Delete();
								SetQuantitySum(stocks);
								UpdateNavigator(dgStockItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
								break;
							}
						}
					}	
				}	
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
			}
		}

		private void btnAddNewStockItem_Click(object sender, EventArgs e)
		{
			try
			{
				if(isNew && stocks != null)
				{	
					frmProductChoose frmProductChoose = new frmProductChoose(stocks.Tables["StockSellStorage_Products"]);
					frmProductChoose.ShowDialog();
					
					// An empty id means no product was picked, and nothing is added.
					if(Assist.productId != "")
					{
						productIdFromChoose = Assist.productId;
						productNameFromChoose = Assist.productName;
						Assist.productId = "";
						Assist.productName = "";
						
						if(CheckStockItemExist(productIdFromChoose))
						{
							MoveCurrencyCell();
							try
							{
								DataRow rowInserted = stocks.Tables["StockSellStorage_StockItems"].NewRow();
								rowInserted["StockItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
								rowInserted["StockId"] = txtStockId.Text;
								rowInserted["CompanyId"] = assist.CompanyId;
								rowInserted["ProductId"] = productIdFromChoose;
								rowInserted["ProductName"] = productNameFromChoose;
								rowInserted["StockItemQuantity"] = 0;
								rowInserted["ProductPrice"] = 0;
								rowInserted["StockItemSum"] = 0;
								rowInserted["Remark"] = "";
								rowInserted["Operator"] = assist.EmployeeId;
								rowInserted["OperationTime"] = System.DateTime.Now;
								stocks.Tables["StockSellStorage_StockItems"].Rows.Add(rowInserted);
								dgStockItemAddNew.Refresh();
								// Puts the cursor on the quantity column of the new last row. The
								// row starts at quantity 0, which CheckNew rejects until it is
								// changed.
								dgStockItemAddNew.CurrentCell = new DataGridCell(this.CountUnDeletedRecord()-1,3);
								UpdateNavigator(dgStockItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
							}	
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
							}
						}
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
		/// <summary>
		/// Returns true only when the product is not yet in the list. When it is already there, it
		/// warns and returns false.
		/// </summary>
		private bool CheckStockItemExist(string iProductId)
		{	
			try
			{
				for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
				{
					DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];
					if(dr["ProductId"].ToString() == iProductId)
					{
						MessageBox.Show("已存在该商品！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Picks ledger account codes from the checkboxes. The cash case matches the pay-mode
		/// display text exactly, so a renamed pay mode falls through to the non-cash code.
		/// </summary>
		private void SetAccountId()
		{
			if(chkIsPayMode.Checked)
			{
				if(txtPayModeName.Text == "现金")
					payModeAccount = "101";
				else
					payModeAccount = "102";
			}
			else
				payModeAccount = "204";
				

			if(chkIsStoreHouse.Checked)
				storeHouseAccount = "135";
			else
				storeHouseAccount = "131";				
		}

		private void ClearText()
		{
			txtProviderName.Text="";
			providerIdFromChoose="";
			txtPayModeName.Text="";
			payModeIdFromChoose="";
			txtStoreHouseName.Text="";
			storeHouseIdFromChoose="";
			txtStockQuantity.Text = "";
			stockQuantity = 0;			
			txtStockSum.Text = "";
			stockSum = 0.00;	
			// Cancel restores the company's default tax rate, not an empty field.
			txtTaxPercent.Text = assist.CompanyTaxPercent.ToString();
			chkIsPayMode.Checked = false;	
			chkIsStoreHouse.Checked = false;				
		}

		private void AddAnStock()
		{
			DataRow dr = stocks.Tables["StockSellStorage_Stocks"].NewRow();
			dr["StockId"] = txtStockId.Text;
			dr["CompanyId"] = assist.CompanyId;
			dr["ProviderId"] = providerIdFromChoose;
			dr["PayModeId"] = payModeIdFromChoose;
			dr["StoreHouseId"] = storeHouseIdFromChoose;
			dr["StockIsStoreHouse"] = chkIsStoreHouse.Checked;
			dr["StockStoreHouseTime"] = System.DateTime.Now;
			dr["StockIsPayment"] = chkIsPayMode.Checked;
			dr["StockPaymentTime"] = System.DateTime.Now;
			dr["StockQuantity"] = stockQuantity;
			dr["StockSum"] = stockSum;
			dr["remark"] = remarkFromChoose;	
			dr["Operator"] = assist.EmployeeId;
			dr["OperationTime"] = System.DateTime.Now;
			
			stocks.Tables["StockSellStorage_Stocks"].Rows.Add(dr);			
		}

		private void SetMark()
		{			
			lblMark.Text="已保存";
			lblMark.ForeColor=Color.FromName("Blue");
			dgStockItemAddNew.ReadOnly = true;
			UnableButton();
			// After a save only New stays usable, and it opens a fresh form through RefreshForm.
			this.tbStockAddNew.Buttons[0].Enabled = true;	//新增
		}

		private void btnAddStockRemark_Click(object sender, EventArgs e)
		{
			if(isNew && stocks != null)
			{

				frmRemark frmRemark = new frmRemark(remarkFromChoose);
				frmRemark.ShowDialog();

				// Taken unconditionally, so whatever the dialog leaves in Assist.remark replaces
				// the current remark.
				remarkFromChoose = Assist.remark;
				Assist.remark = "";
			}
		}

		private void RefreshForm()
		{
			try
			{
				frmStockAddNew frmStockAddNew = new frmStockAddNew((frmMain)this.MdiParent,assist);
				frmStockAddNew.Show();
				this.Close();		
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void tbStockAddNew_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the button order given to the toolbar in InitializeComponent, and
			// UnableButton and SetMark use the same indices. Reordering the buttons means changing
			// all three.
			switch(this.tbStockAddNew.Buttons.IndexOf(e.Button))
			{
				case 0://新增
					if(isNew)
						MessageBox.Show("请先保存当前进货订单！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					else
						RefreshForm();	
					break;

				case 1://保存
					MoveCurrencyCell();
					try
					{
						if(isNew == true)
						{
							if(!CheckNew())	//检查插入的数据是否有效
							{
								break;
							}
							try
							{	
								this.Cursor = Cursors.WaitCursor;
								string returnStr = UpdateStocks();
								this.Cursor = Cursors.Default;	

								if(returnStr.IndexOf("失败")==-1)
								{
									// Marks everything unchanged, so a later Cancel or GetChanges
									// no longer sees this order's rows.
									stocks.AcceptChanges();
									isNew=false;
									SetMark();
									MessageBox.Show(returnStr,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
								}
								else
								{
									// Only the header table is rolled back. This drops the row
									// AddAnStock added, so a retry does not add a second header,
									// while the entered items stay for the retry.
									stocks.Tables["StockSellStorage_Stocks"].RejectChanges();	
									MessageBox.Show(returnStr,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;	
								stocks.Tables["StockSellStorage_Stocks"].RejectChanges();
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
								break;	
							}
						}
						// After AcceptChanges deleted rows are gone, so Rows.Count is the live
						// count here.
						int recordCount = stocks.Tables["StockSellStorage_StockItems"].Rows.Count;
						if(recordCount == 0)
							UpdateNavigator(0,recordCount);
						else
							UpdateNavigator(dgStockItemAddNew.CurrentCell.RowNumber+1,recordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}	
					break;

				case 2:	//取消
					MoveCurrencyCell();
					try
					{	
						if (isNew==true)
						{
							ClearText();
							// Rejects the whole data set, which drops the item rows added since
							// loading. The order id in txtStockId is kept.
							stocks.RejectChanges();
							dgStockItemAddNew.Refresh();
							UpdateNavigator(0,0);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}	
					break;

				case 3: //打印
					MoveCurrencyCell();

					string originalDir=Directory.GetCurrentDirectory();
					try
					{	
						string crtFilePath="";
						// The report is looked up relative to the current directory first, then
						// two levels up.
						if (File.Exists("CrystalReport/crtStockAddNew.rpt"))  
							crtFilePath="CrystalReport/crtStockAddNew.rpt"; 
						else if (File.Exists("../../CrystalReport/crtStockAddNew.rpt")) 
							crtFilePath="../../CrystalReport/crtStockAddNew.rpt"; 
						else
						{
							crtFilePath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							// A break inside this try still runs the finally below, so the working
							// directory is restored on every path.
							break;
						}
				
						if(stocks == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}

						string isPayModeStr = "";
						string isStoreHouseStr = "";
						if(chkIsPayMode.Checked)
							isPayModeStr = "是";
						else
							isPayModeStr = "否";

						if(chkIsStoreHouse.Checked)
							isStoreHouseStr = "是";
						else
							isStoreHouseStr = "否";

						frmCrystalReport frmCrystalReport = new frmCrystalReport(stocks,crtFilePath,assist.CompanyReportHeader + "进货订单详细资料",
							txtStockId.Text,txtProviderName.Text,txtPayModeName.Text,txtStoreHouseName.Text,
							isPayModeStr,isStoreHouseStr);
						frmCrystalReport.ShowDialog();
				
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}		
					finally
					{
						//恢复为原先的路径，避免其他地方出错
						Directory.SetCurrentDirectory(originalDir);
					}				
					break;

				case 4:	//退出
					// After a load error nothing can be saved, so the form closes without asking.
					// Every close path re-enables the menus that the Load handler disabled.
					if(!isError)
					{
						MoveCurrencyCell();
						if(isNew == true)
						{
							DialogResult dr = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(dr == DialogResult.Yes)
							{
								if(!CheckNew())
								{
									break;
								}
								try
								{	
									this.Cursor = Cursors.WaitCursor;
									string returnStr = UpdateStocks();
									this.Cursor = Cursors.Default;	

									if(returnStr.IndexOf("失败")==-1)
									{
										stocks.AcceptChanges();
										isNew=false;
										SetMark();
										MessageBox.Show(returnStr,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										stocks.Tables["StockSellStorage_Stocks"].RejectChanges();	
										MessageBox.Show(returnStr,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;	
									stocks.Tables["StockSellStorage_Stocks"].RejectChanges();
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);	
									break;	
								}
							}
							else if(dr == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else//为Cancel按钮
							{
								// Cancel keeps the form open with the order unsaved.
								break;
							}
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

		/// <summary>
		/// Runs the whole save as a chain of service calls and joins their result messages into one
		/// string. The caller treats the save as failed when that string contains "失败" anywhere, so
		/// every call below must report failure with that word. The steps are not rolled back as a
		/// group.
		/// </summary>
		private string UpdateStocks()
		{	
			// Must come before GetChanges, so the header row is among the changes sent with the
			// item rows.
			AddAnStock();//添加仓库
			string returnStr = "";
			returnStr = returnStr + stock.UpdateStocks(stocks.GetChanges());	//更新仓库信息		
			// When the order row is not saved (a second try finds it saved already), the items,
			// stock and vouchers are not posted either.
			if(returnStr.IndexOf("失败") != -1)
				return returnStr;
			returnStr = returnStr + stockItem.InsertStockItems(stocks);			//更新进货信息
			
			if(chkIsStoreHouse.Checked)//已经入库
			{
				returnStr = returnStr + product.UpdateProductsQuantityByStocks(stocks);//更新商品库存数量
				for(int i=0;i<stocks.Tables["StockSellStorage_StockItems"].Rows.Count;i++)
				{
					DataRow dr = stocks.Tables["StockSellStorage_StockItems"].Rows[i];
					// Each item row gets its own quantity-change record under a fresh date-based
					// key. The quantity is posted as given, with zero as the second amount.
					returnStr = returnStr + productQuantity.InsertProductQuantity(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						dr["ProductId"].ToString(),storeHouseIdFromChoose,
						Convert.ToInt32(dr["StockItemQuantity"]),0,"从" + txtProviderName.Text + "进货",
						assist.EmployeeId,System.DateTime.Now);//插入数量变化数据
				}
				returnStr = returnStr + product.CaluProductPrices(assist.CompanyId); //重新计算商品均价
			}	
			
			if(assist.CompanyIsUseAccount == true)
			{
				SetAccountId();
				// One source bill id is shared by all ledger entries of this order so they can be
				// tied together. Each entry still gets its own key.
				string sourceBillId = assist.CompanyId + assist.GetPrimaryKeyByDate();
				// The percentage text must be empty or a whole number. A fractional value makes
				// Convert.ToInt32 throw, and the save is then reported as failed by the caller's
				// catch.
				if(txtTaxPercent.Text == "" || Convert.ToInt32(txtTaxPercent.Text) == 0)
				{
					// With no tax, two entries carry the full order sum: a debit to the stock
					// account and an equal credit to the payment account.
					returnStr = returnStr + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						sourceBillId,storeHouseAccount,stockSum,0.00,true,assist.CompanyAccountMonthDateToday,
						assist.EmployeeId,assist.EmployeeId,0.00,"借","从" + txtProviderName.Text + "进货",assist.EmployeeId,System.DateTime.Now);
					returnStr = returnStr + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						sourceBillId,payModeAccount,0.00,stockSum,true,assist.CompanyAccountMonthDateToday,
						assist.EmployeeId,assist.EmployeeId,0.00,"贷","用" + txtPayModeName.Text + "支付",assist.EmployeeId,System.DateTime.Now);

				}
				else
				{
					double theTaxPercent = Convert.ToDouble(txtTaxPercent.Text);
					// stockSum is treated as tax-inclusive. At 17% a sum of 117.00 gives 117 /
					// 1.17 = 100.00 net and 17.00 input tax. The two debits then add up to the
					// single 117.00 credit.
					double netAmount = stockSum/(1 + theTaxPercent/100);	//借入金额
					double inputTaxAmount = stockSum - netAmount; //进项税额对应的借入金额

					returnStr = returnStr + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						sourceBillId,storeHouseAccount,netAmount,0.00,true,assist.CompanyAccountMonthDateToday,
						assist.EmployeeId,assist.EmployeeId,0.00,"借","从" + txtProviderName.Text + "进货",assist.EmployeeId,System.DateTime.Now);
					returnStr = returnStr + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						sourceBillId,"22101001",inputTaxAmount,0.00,true,assist.CompanyAccountMonthDateToday,
						assist.EmployeeId,assist.EmployeeId,0.00,"借","从" + txtProviderName.Text + "进货的进项税额",assist.EmployeeId,System.DateTime.Now);
					returnStr = returnStr + accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,
						sourceBillId,payModeAccount,0.00,stockSum,true,assist.CompanyAccountMonthDateToday,
						assist.EmployeeId,assist.EmployeeId,0.00,"贷","用" + txtPayModeName.Text + "支付",assist.EmployeeId,System.DateTime.Now);
				}

			}									//记入会计流水账
	
			return 	returnStr;	
		}

		private void btnTaxPercentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew && stocks != null)
				{	
					frmTaxPercentChoose frmTaxPercentChoose = new frmTaxPercentChoose();
					frmTaxPercentChoose.ShowDialog();
					
					// -1 means nothing was picked, and the rate stays. The static is reset to -1
					// afterwards.
					if(Assist.taxPercent != -1)
					{
						txtTaxPercent.Text = Assist.taxPercent.ToString();
						Assist.taxPercent = -1;
					}
				}
				else
				{
					MessageBox.Show("没有订单可供选择，请先新增订单！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
	}
}
