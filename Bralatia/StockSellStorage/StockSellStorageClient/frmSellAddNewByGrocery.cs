/*
 * A Windows Forms MDI child that builds one retail sale order, saves it through business objects
 * and can print it. On load it fetches an empty sale dataset for the company, binds the item table
 * to the grid, and hooks column events so that each quantity edit recomputes that row's amount and
 * the form totals. Pay mode, warehouse, products, remark and tax rate come from modal chooser
 * dialogs, which hand back their choice in static fields of Assist; this form reads those fields
 * and then resets them. Saving checks the order, adds the header row, works out item costs, then
 * posts the order, items, stock changes, stock movement rows and, when the company keeps accounts,
 * two vouchers. Success is judged by whether the returned text contains "失败". After a successful
 * save, only New and Exit stay usable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellAddNewByGrocery 的摘要说明。
	/// </summary>
	public class frmSellAddNewByGrocery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilSellAddNewByGrocery;
		private System.Windows.Forms.Button btnDeleteSellItem;
		private System.Windows.Forms.Button btnAddNewSellItem;
		private System.Windows.Forms.Button btnAddSellRemark;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtTaxPercent;
		private System.Windows.Forms.Label lblTaxPercent;
		private System.Windows.Forms.Button btnTaxPercentSearch;
		private System.Windows.Forms.Label lblMark;
		private System.Windows.Forms.TextBox txtSellSum;
		private System.Windows.Forms.Label lblSellSum;
		private System.Windows.Forms.TextBox txtSellQuantity;
		private System.Windows.Forms.Label lblSellQuantity;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnPayModeName;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		private System.Windows.Forms.ToolBar tbSellAddNewByGrocery;
		private System.Windows.Forms.ToolBarButton tbSellAddNewByGroceryNew;
		private System.Windows.Forms.ToolBarButton tbSellAddNewByGrocerySave;
		private System.Windows.Forms.ToolBarButton tbSellAddNewByGroceryCancel;
		private System.Windows.Forms.ToolBarButton tbSellAddNewByGroceryPrint;
		private System.Windows.Forms.ToolBarButton tbSellAddNewByGroceryExit;
		private System.Windows.Forms.DataGrid dgSellItemAddNewByGrocery;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttSellAddNewByGrocery;
		/// <summary>
		/// Supplies the company id, the employee id, the date-based key generator and the company's
		/// account settings. It is passed in by the constructor and used on every save.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;		// 系统辅助类
		/// <summary>
		/// View over the item table that the grid is bound to. MoveCurrencyCell ends edits through
		/// the currency manager for this view.
		/// </summary>
		private DataView dv = null;													// 零售商品明细列表视图
		/// <summary>
		/// Set when loading fails. Exit then closes at once without offering to save, because there
		/// is nothing valid to save.
		/// </summary>
		private bool isError = false;												// 标志程序启动时候是否出错
		/// <summary>
		/// True until a save succeeds. Every edit handler checks it, so a saved order can no longer
		/// be changed from this form.
		/// </summary>
		private bool isNew = true;													// 是否是新增订单
		/// <summary>
		/// Holds the tables StockSellStorage_Sells, _SellItems, _PayModes, _StoreHouses and
		/// _Products, all filled by GetNewSell. It stays null if loading failed.
		/// </summary>
		private DataSet sells = null;												// 销售主明细数据集
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Sells sell = new Bralatia.StockSellStorage.StockSellStorageBusiness.Sells();					// 销售主信息
		private Bralatia.StockSellStorage.StockSellStorageBusiness.SellItems sellItem = new Bralatia.StockSellStorage.StockSellStorageBusiness.SellItems();			// 销售明细
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Products product = new Bralatia.StockSellStorage.StockSellStorageBusiness.Products();				// 商品
		private Bralatia.StockSellStorage.StockSellStorageBusiness.ProductQuantitys productQuantity = new Bralatia.StockSellStorage.StockSellStorageBusiness.ProductQuantitys();		// 商品数量
		private Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems accountItem = new Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems();		// 会计分录
		/// <summary>
		/// Id kept from the pay mode chooser. It goes into the header row, and only the displayed
		/// name is checked before saving.
		/// </summary>
		private string payModeIdFromChoose = "";									// 收款方式编号
		private string storeHouseIdFromChoose = "";									// 仓库编号
		/// <summary>
		/// The product fields below are copied from the product chooser's static results before
		/// those are reset. They are used only to build the next item row.
		/// </summary>
		private string productIdFromChoose = "";									// 零售商品编号
		private string productNameFromChoose = "";									// 零售商品名称
		private double productBatchPriceFromChoose = 0;								// 批发价
		private double productGroceryPriceFromChoose = 0;							// 零售价
		private double productCostPriceFromChoose = 0;								// 成本均价
		private double productCostFromChoose = 0;									// 当前成本
		private int productQuantityFromChoose = 0;									// 零售商品数量
		private string remarkFromChoose = "";										// 备注信息
		/// <summary>
		/// Running totals. SetQuantitySum rebuilds them from every item row rather than adjusting
		/// them row by row, and AddAnSell and the vouchers read them at save time.
		/// </summary>
		private int sellQuantity = 0;												// 零售数量
		private double sellSum = 0;													// 零售金额
		/// <summary>
		/// Total item cost, filled by CaluProductCost just before posting. It is used for the cost
		/// voucher.
		/// </summary>
		private double cost = 0;													// 零售商品成本
		/// <summary>
		/// Account code chosen by SetAccountId from the pay mode name. It is used for the debit
		/// line of the sales voucher.
		/// </summary>
		private string payModeAccount = "";											// 收款方式对应的会计科目

		/// <summary>
		/// 构造函数-进入新增零售订单窗体
		/// </summary>
		/// <param name="parent">父窗体</param>
		/// <param name="iAssist">系统辅助类</param>
		public frmSellAddNewByGrocery(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The form is shown as a child of the main MDI window. Load, Exit and RefreshForm all
			// rely on MdiParent being that window.
			this.MdiParent = parent;
			assist = iAssist;
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container, which holds the image list
			// and the tooltip.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellAddNewByGrocery));
			this.ilSellAddNewByGrocery = new System.Windows.Forms.ImageList(this.components);
			this.btnDeleteSellItem = new System.Windows.Forms.Button();
			this.btnAddNewSellItem = new System.Windows.Forms.Button();
			this.btnAddSellRemark = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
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
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.btnPayModeName = new System.Windows.Forms.Button();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.tbSellAddNewByGrocery = new System.Windows.Forms.ToolBar();
			this.tbSellAddNewByGroceryNew = new System.Windows.Forms.ToolBarButton();
			this.tbSellAddNewByGrocerySave = new System.Windows.Forms.ToolBarButton();
			this.tbSellAddNewByGroceryCancel = new System.Windows.Forms.ToolBarButton();
			this.tbSellAddNewByGroceryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellAddNewByGroceryExit = new System.Windows.Forms.ToolBarButton();
			this.dgSellItemAddNewByGrocery = new System.Windows.Forms.DataGrid();
			this.ttSellAddNewByGrocery = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemAddNewByGrocery)).BeginInit();
			this.SuspendLayout();
			// 
			// ilSellAddNewByGrocery
			// 
			this.ilSellAddNewByGrocery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellAddNewByGrocery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellAddNewByGrocery.ImageStream")));
			this.ilSellAddNewByGrocery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnDeleteSellItem
			// 
			this.btnDeleteSellItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteSellItem.Location = new System.Drawing.Point(120, 480);
			this.btnDeleteSellItem.Name = "btnDeleteSellItem";
			this.btnDeleteSellItem.Size = new System.Drawing.Size(88, 23);
			this.btnDeleteSellItem.TabIndex = 105;
			this.btnDeleteSellItem.Text = "删除商品";
			this.btnDeleteSellItem.Click += new System.EventHandler(this.btnDeleteSellItem_Click);
			// 
			// btnAddNewSellItem
			// 
			this.btnAddNewSellItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddNewSellItem.Location = new System.Drawing.Point(16, 480);
			this.btnAddNewSellItem.Name = "btnAddNewSellItem";
			this.btnAddNewSellItem.Size = new System.Drawing.Size(88, 23);
			this.btnAddNewSellItem.TabIndex = 104;
			this.btnAddNewSellItem.Text = "新增商品";
			this.btnAddNewSellItem.Click += new System.EventHandler(this.btnAddNewSellItem_Click);
			// 
			// btnAddSellRemark
			// 
			this.btnAddSellRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddSellRemark.Location = new System.Drawing.Point(224, 480);
			this.btnAddSellRemark.Name = "btnAddSellRemark";
			this.btnAddSellRemark.Size = new System.Drawing.Size(88, 23);
			this.btnAddSellRemark.TabIndex = 103;
			this.btnAddSellRemark.Text = "添加备注";
			this.btnAddSellRemark.Click += new System.EventHandler(this.btnAddSellRemark_Click);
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
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.btnPayModeName);
			this.gbQuery.Controls.Add(this.txtSellId);
			this.gbQuery.Controls.Add(this.lblSellId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 100;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "零售订单录入";
			// 
			// txtAccountMonthDate
			// 
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(448, 48);
			this.txtAccountMonthDate.MaxLength = 50;
			this.txtAccountMonthDate.Name = "txtAccountMonthDate";
			this.txtAccountMonthDate.ReadOnly = true;
			this.txtAccountMonthDate.Size = new System.Drawing.Size(120, 21);
			this.txtAccountMonthDate.TabIndex = 100;
			this.txtAccountMonthDate.Text = "";
			// 
			// lblAccountDate
			// 
			this.lblAccountDate.Location = new System.Drawing.Point(392, 51);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 99;
			this.lblAccountDate.Text = "记帐日期";
			// 
			// txtTaxPercent
			// 
			this.txtTaxPercent.BackColor = System.Drawing.Color.Ivory;
			this.txtTaxPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTaxPercent.Location = new System.Drawing.Point(672, 48);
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
			this.lblTaxPercent.Location = new System.Drawing.Point(600, 51);
			this.lblTaxPercent.Name = "lblTaxPercent";
			this.lblTaxPercent.Size = new System.Drawing.Size(72, 23);
			this.lblTaxPercent.TabIndex = 95;
			this.lblTaxPercent.Text = "增值税率(%)";
			// 
			// btnTaxPercentSearch
			// 
			this.btnTaxPercentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTaxPercentSearch.ImageIndex = 12;
			this.btnTaxPercentSearch.ImageList = this.ilSellAddNewByGrocery;
			this.btnTaxPercentSearch.Location = new System.Drawing.Point(696, 48);
			this.btnTaxPercentSearch.Name = "btnTaxPercentSearch";
			this.btnTaxPercentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTaxPercentSearch.TabIndex = 96;
			this.ttSellAddNewByGrocery.SetToolTip(this.btnTaxPercentSearch, "选择销售增值税率(销项税额)");
			this.btnTaxPercentSearch.Click += new System.EventHandler(this.btnTaxPercentSearch_Click);
			// 
			// lblMark
			// 
			this.lblMark.ForeColor = System.Drawing.Color.Red;
			this.lblMark.Location = new System.Drawing.Point(600, 19);
			this.lblMark.Name = "lblMark";
			this.lblMark.Size = new System.Drawing.Size(72, 16);
			this.lblMark.TabIndex = 78;
			this.lblMark.Text = "未保存";
			// 
			// txtSellSum
			// 
			this.txtSellSum.BackColor = System.Drawing.Color.Ivory;
			this.txtSellSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellSum.Location = new System.Drawing.Point(256, 48);
			this.txtSellSum.MaxLength = 50;
			this.txtSellSum.Name = "txtSellSum";
			this.txtSellSum.ReadOnly = true;
			this.txtSellSum.Size = new System.Drawing.Size(120, 21);
			this.txtSellSum.TabIndex = 77;
			this.txtSellSum.Text = "";
			this.txtSellSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSellSum
			// 
			this.lblSellSum.Location = new System.Drawing.Point(200, 51);
			this.lblSellSum.Name = "lblSellSum";
			this.lblSellSum.Size = new System.Drawing.Size(72, 16);
			this.lblSellSum.TabIndex = 76;
			this.lblSellSum.Text = "销售金额";
			// 
			// txtSellQuantity
			// 
			this.txtSellQuantity.BackColor = System.Drawing.Color.Ivory;
			this.txtSellQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellQuantity.Location = new System.Drawing.Point(64, 48);
			this.txtSellQuantity.MaxLength = 50;
			this.txtSellQuantity.Name = "txtSellQuantity";
			this.txtSellQuantity.ReadOnly = true;
			this.txtSellQuantity.Size = new System.Drawing.Size(120, 21);
			this.txtSellQuantity.TabIndex = 75;
			this.txtSellQuantity.Text = "";
			this.txtSellQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSellQuantity
			// 
			this.lblSellQuantity.Location = new System.Drawing.Point(8, 51);
			this.lblSellQuantity.Name = "lblSellQuantity";
			this.lblSellQuantity.Size = new System.Drawing.Size(72, 16);
			this.lblSellQuantity.TabIndex = 74;
			this.lblSellQuantity.Text = "销售数量";
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(448, 16);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseName.TabIndex = 72;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(392, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 71;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// btnStoreHouseSearch
			// 
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilSellAddNewByGrocery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(544, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 70;
			this.ttSellAddNewByGrocery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(256, 16);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(96, 21);
			this.txtPayModeName.TabIndex = 68;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(200, 19);
			this.lblPayModeName.Name = "lblPayModeName";
			this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeName.TabIndex = 67;
			this.lblPayModeName.Text = "收款方式";
			// 
			// btnPayModeName
			// 
			this.btnPayModeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPayModeName.ImageIndex = 12;
			this.btnPayModeName.ImageList = this.ilSellAddNewByGrocery;
			this.btnPayModeName.Location = new System.Drawing.Point(352, 16);
			this.btnPayModeName.Name = "btnPayModeName";
			this.btnPayModeName.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeName.TabIndex = 66;
			this.ttSellAddNewByGrocery.SetToolTip(this.btnPayModeName, "选择收款方式");
			this.btnPayModeName.Click += new System.EventHandler(this.btnPayModeName_Click);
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
			// tbSellAddNewByGrocery
			// 
			this.tbSellAddNewByGrocery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellAddNewByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellAddNewByGrocery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									 this.tbSellAddNewByGroceryNew,
																									 this.tbSellAddNewByGrocerySave,
																									 this.tbSellAddNewByGroceryCancel,
																									 this.tbSellAddNewByGroceryPrint,
																									 this.tbSellAddNewByGroceryExit});
			this.tbSellAddNewByGrocery.DropDownArrows = true;
			this.tbSellAddNewByGrocery.ImageList = this.ilSellAddNewByGrocery;
			this.tbSellAddNewByGrocery.Location = new System.Drawing.Point(0, 0);
			this.tbSellAddNewByGrocery.Name = "tbSellAddNewByGrocery";
			this.tbSellAddNewByGrocery.ShowToolTips = true;
			this.tbSellAddNewByGrocery.Size = new System.Drawing.Size(788, 42);
			this.tbSellAddNewByGrocery.TabIndex = 99;
			this.tbSellAddNewByGrocery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellAddNewByGrocery_ButtonClick);
			// 
			// tbSellAddNewByGroceryNew
			// 
			this.tbSellAddNewByGroceryNew.ImageIndex = 4;
			this.tbSellAddNewByGroceryNew.Tag = "tbSellAddNewByGroceryNew";
			this.tbSellAddNewByGroceryNew.Text = "新增";
			this.tbSellAddNewByGroceryNew.ToolTipText = "新增零售订单";
			// 
			// tbSellAddNewByGrocerySave
			// 
			this.tbSellAddNewByGrocerySave.ImageIndex = 6;
			this.tbSellAddNewByGrocerySave.Tag = "tbSellAddNewByGrocerySave";
			this.tbSellAddNewByGrocerySave.Text = "保存";
			this.tbSellAddNewByGrocerySave.ToolTipText = "保存";
			// 
			// tbSellAddNewByGroceryCancel
			// 
			this.tbSellAddNewByGroceryCancel.ImageIndex = 7;
			this.tbSellAddNewByGroceryCancel.Tag = "tbSellAddNewByGroceryCancel";
			this.tbSellAddNewByGroceryCancel.Text = "取消";
			this.tbSellAddNewByGroceryCancel.ToolTipText = "取消";
			// 
			// tbSellAddNewByGroceryPrint
			// 
			this.tbSellAddNewByGroceryPrint.ImageIndex = 8;
			this.tbSellAddNewByGroceryPrint.Tag = "tbSellAddNewByGroceryPrint";
			this.tbSellAddNewByGroceryPrint.Text = "打印";
			this.tbSellAddNewByGroceryPrint.ToolTipText = "打印";
			// 
			// tbSellAddNewByGroceryExit
			// 
			this.tbSellAddNewByGroceryExit.ImageIndex = 9;
			this.tbSellAddNewByGroceryExit.Tag = "tbSellAddNewByGroceryExit";
			this.tbSellAddNewByGroceryExit.Text = "退出";
			this.tbSellAddNewByGroceryExit.ToolTipText = "退出";
			// 
			// dgSellItemAddNewByGrocery
			// 
			this.dgSellItemAddNewByGrocery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellItemAddNewByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellItemAddNewByGrocery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellItemAddNewByGrocery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgSellItemAddNewByGrocery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellItemAddNewByGrocery.CaptionText = "                                                   销售商品明细列表(零售业务)";
			this.dgSellItemAddNewByGrocery.DataMember = "";
			this.dgSellItemAddNewByGrocery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellItemAddNewByGrocery.Location = new System.Drawing.Point(8, 136);
			this.dgSellItemAddNewByGrocery.Name = "dgSellItemAddNewByGrocery";
			this.dgSellItemAddNewByGrocery.Size = new System.Drawing.Size(776, 336);
			this.dgSellItemAddNewByGrocery.TabIndex = 106;
			this.dgSellItemAddNewByGrocery.CurrentCellChanged += new System.EventHandler(this.dgSellItemAddNewByGrocery_CurrentCellChanged);
			// 
			// frmSellAddNewByGrocery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.dgSellItemAddNewByGrocery);
			this.Controls.Add(this.btnDeleteSellItem);
			this.Controls.Add(this.btnAddNewSellItem);
			this.Controls.Add(this.btnAddSellRemark);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellAddNewByGrocery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellAddNewByGrocery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新增零售订单";
			this.Load += new System.EventHandler(this.frmSellAddNewByGrocery_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemAddNewByGrocery)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 窗体载入函数
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">窗体载入的参数</param>
		private void frmSellAddNewByGrocery_Load(object sender, EventArgs e)
		{
			// Menus stay disabled while this form is open. Every Exit path calls EnableMenu again
			// before closing.
			ClientAssist.UnableMenu(this.MdiParent);	// 不允许使用菜单命令
			// 初始化
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Asks the business layer for a blank sale dataset for this company, which
				// includes the lookup tables the chooser dialogs read. A network or server
				// exception leaves the form with only Exit usable.
				sells = sell.GetNewSell(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				isError = true;
				return;
			}
			// A null result without an exception is treated as a database fault, with the same
			// locked-down state.
			if(sells == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				isError = true;
			}
			else
			{
				// 添加处理事件方法
				sells.Tables["StockSellStorage_SellItems"].ColumnChanged += new DataColumnChangeEventHandler(SellItems_ColumnChanged);
				// ColumnChanging turns an empty quantity into 0 before it is stored, and
				// ColumnChanged then prices the row. Both must be attached before any item row is
				// added.
				sells.Tables["StockSellStorage_SellItems"].ColumnChanging += new DataColumnChangeEventHandler(SellItems_ColumnChanging);
				
				// The order number is the company id followed by a key from the date. Each item,
				// movement and voucher id below is built the same way.
				txtSellId.Text = assist.CompanyId + assist.GetPrimaryKeyByDate();
				// Without accounting, the date and tax controls are hidden. UpdateSells also skips
				// the vouchers in that case.
				if(assist.CompanyIsUseAccount) // 企业是否使用会计系统
				{
					txtTaxPercent.Text = assist.CompanyTaxPercent.ToString();
					txtAccountMonthDate.Text = assist.CompanyAccountMonthDateToday.ToLongDateString();
				}
				else	// 不使用会计系统
				{
					lblAccountDate.Visible = false;
					txtAccountMonthDate.Visible = false;
					lblTaxPercent.Visible = false;
					txtTaxPercent.Visible = false;
					btnTaxPercentSearch.Visible = false;
				}
				// 显示数据
				try
				{
					// The table style must be added before the grid is bound, so that the column
					// layout applies to the item table named in its MappingName.
					this.CreateStyles(dgSellItemAddNewByGrocery);
					dv = new DataView(sells.Tables["StockSellStorage_SellItems"]);
					// No blank append row is shown, so items can only be added with the Add
					// button, which fills every column.
					dv.AllowNew = false;
					dgSellItemAddNewByGrocery.DataSource = dv;			// 绑定到明细数据集
					UpdateNavigator(0,0);
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					isError = true;
				}
			}
		}

		/// <summary>
		/// 修改零售数量的时候触发事件
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">修改数据集列属性的参数</param>
		private void SellItems_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				// Only quantity edits matter here. Clearing the cell would otherwise store an
				// empty value that the Convert calls in the totals could not read, so the proposed
				// value becomes 0 and the row amount is zeroed too.
				if(e.Column.ColumnName == "SellItemQuantity")
					if(e.ProposedValue == null || e.ProposedValue.ToString() == "")
					{
						e.ProposedValue = 0;
						e.Row["SellItemSum"] = 0;
					}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}
		/// <summary>
		/// 显示零售数量和销售金额
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">修改数据集列属性的参数</param>
		private void SellItems_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// Runs after a value is stored, whether or not it differs from the old one. The
				// row amount is quantity times retail price. For example, quantity 3 at 2.50 gives
				// 7.50, after which the form totals are rebuilt.
				if(e.Column.ColumnName == "SellItemQuantity")	// 不管能不能成功地修改数量	
				{
				
					int oSellItemQuantiy = 0;
					// A non-numeric entry makes Convert.ToInt32 throw. The catch below shows the
					// message and sets the proposed value to 0.
					if(e.ProposedValue != null )
						oSellItemQuantiy = Convert.ToInt32(e.ProposedValue);

					if(oSellItemQuantiy != 0)
					{
						e.Row["SellItemSum"] = oSellItemQuantiy * Convert.ToDouble(e.Row["ProductGroceryPrice"]);
						SetQuantitySum(sells);
					}
					else
					{
						e.Row["SellItemSum"] = 0;
						SetQuantitySum(sells);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.ProposedValue = 0;
			}

		}
		/// <summary>
		/// 统计零售数量和销售金额
		/// </summary>
		/// <param name="iDataSet">销售主明细数据集</param>
		private void SetQuantitySum(DataSet iDataSet)
		{
			try
			{
				// Both totals are reset and then summed over every row of the item table, so the
				// result does not depend on which row changed. For example, rows of 3 at 7.50 and
				// 2 at 4.00 give quantity 5 and sum 11.50.
				sellQuantity = 0;
				sellSum = 0;
				for(int i=0;i<sells.Tables["StockSellStorage_SellItems"].Rows.Count;i++)
				{
					DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
					sellQuantity += Convert.ToInt32(row["SellItemQuantity"]);
					sellSum += Convert.ToDouble(row["SellItemSum"]);
				}
				// N0 and N2 give group separators, with 0 and 2 decimal places.
				txtSellQuantity.Text = String.Format("{0:N0}",sellQuantity);
				txtSellSum.Text = String.Format("{0:N2}",sellSum);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// DatagGrid控件触发保存单元的事件
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if(sells != null)
				{
					// Moving the current cell off the grid and back forces the DataGrid to commit
					// the text being typed in a cell. EndCurrentEdit then pushes the edit into the
					// DataRow, so the column events fire before the caller reads totals, adds,
					// deletes, saves or prints.
					int currentRow = dgSellItemAddNewByGrocery.CurrentCell.RowNumber;
					int currentColumn = dgSellItemAddNewByGrocery.CurrentCell.ColumnNumber;
					dgSellItemAddNewByGrocery.CurrentCell = new DataGridCell(-1, -1);
					dgSellItemAddNewByGrocery.CurrentCell = new DataGridCell(currentRow, currentColumn);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 检查是否符合保存要求
		/// </summary>
		/// <returns></returns>
		private bool CheckNew()
		{
			try
			{
				// Checks run only for an unsaved order. Once saved, the method returns true
				// without checking anything.
				if(isNew)
				{
					// Only the displayed names are tested. The chooser clears the name and the id
					// together, so an empty name means no id was chosen.
					if(txtPayModeName.Text == "")
					{
						MessageBox.Show("收款方式不能为空！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtPayModeName.Focus();
						return false;
					}

					if(txtStoreHouseName.Text == "")
					{
						MessageBox.Show("仓库名称不能为空！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtStoreHouseName.Focus();
						return false;
					}
					if(sells.Tables["StockSellStorage_SellItems"].Rows.Count == 0)
					{
						MessageBox.Show("没有明细商品！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					// Stops at the first item whose quantity is 0 and names that product in the
					// message. A row is added with quantity 0, so each item must be edited before
					// saving.
					for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
					{
						DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
						if(Convert.ToInt32(row["SellItemQuantity"]) == 0)
						{
							MessageBox.Show("\"" + row["ProductName"].ToString() + "\"" + "数量不能为0！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// 统计未删除记录的个数
		/// </summary>
		/// <returns>未删除记录的个数</returns>
		private int CountUnDeletedRecord()
		{
			int undeletedCount = 0;
			try
			{
				// Rows marked Deleted stay in the Rows collection until changes are accepted.
				// Skipping them gives the count the grid actually shows.
				for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
				{
					DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
					if(row.RowState != DataRowState.Deleted)
						undeletedCount ++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				undeletedCount = 0;
			}
			return undeletedCount;
		}
		/// <summary>
		/// 更新结果导航部分
		/// </summary>
		/// <param name="iPosition">当前结果中显示的位置</param>
		/// <param name="iRecordCount">当前结果中的记录条数</param>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			try
			{
				// Shows the position as "第n/m个商品". Callers pass a 1-based row number, or 0/0 when
				// there are no items.
				txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个商品";
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message, "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 设置零售商品每列的属性
		/// </summary>
		/// <param name="dg">零售商品明细列表控件</param>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myTableStyle = new DataGridTableStyle();
			myTableStyle.MappingName = "StockSellStorage_SellItems";
			myTableStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn colSellItemId = new DataGridTextBoxColumn();
			colSellItemId.HeaderText = "销售流水编号";
			colSellItemId.MappingName = "SellItemId";
			// Width 0 hides the item id while keeping it as grid column 0. The delete handler
			// reads that column to find which row to remove.
			colSellItemId.Width = 0;
			colSellItemId.NullText = "";
			colSellItemId.Alignment = HorizontalAlignment.Left;
			colSellItemId.ReadOnly = true;

			DataGridTextBoxColumn colProductId = new DataGridTextBoxColumn();
			colProductId.HeaderText = "商品编号";
			colProductId.MappingName = "ProductId";
			colProductId.Width = 105;
			colProductId.NullText = "";
			colProductId.Alignment = HorizontalAlignment.Left;
			colProductId.ReadOnly = true;

			DataGridTextBoxColumn colProductName = new DataGridTextBoxColumn();
			colProductName.HeaderText = "商品名称";
			colProductName.MappingName = "ProductName";
			colProductName.Width = 120;
			colProductName.NullText = "";
			colProductName.Alignment = HorizontalAlignment.Left;
			colProductName.ReadOnly = true;

			// Quantity and remark are the only columns left editable. The amount is read-only
			// because ColumnChanged computes it.
			DataGridTextBoxColumn colSellItemQuantity = new DataGridTextBoxColumn();
			colSellItemQuantity.HeaderText = "销售数量";
			colSellItemQuantity.MappingName = "SellItemQuantity";
			colSellItemQuantity.Width = 80;
			colSellItemQuantity.NullText = "";
			colSellItemQuantity.Alignment = HorizontalAlignment.Center; 

			DataGridTextBoxColumn colProductGroceryPrice = new DataGridTextBoxColumn();
			colProductGroceryPrice.HeaderText = "商品零售价";
			colProductGroceryPrice.MappingName = "ProductGroceryPrice";
			colProductGroceryPrice.Width = 80;
			colProductGroceryPrice.NullText = "";
			colProductGroceryPrice.Alignment = HorizontalAlignment.Center;
			colProductGroceryPrice.Format = "N2";
			colProductGroceryPrice.ReadOnly = true;

			DataGridTextBoxColumn colSellItemSum = new DataGridTextBoxColumn();
			colSellItemSum.HeaderText = "销售金额";
			colSellItemSum.MappingName = "SellItemSum";
			colSellItemSum.Width = 100;
			colSellItemSum.NullText = "";
			colSellItemSum.Alignment = HorizontalAlignment.Center;
			colSellItemSum.Format = "N2";
			colSellItemSum.ReadOnly = true;

			DataGridTextBoxColumn colRemark = new DataGridTextBoxColumn();
			colRemark.HeaderText = "备注信息";
			colRemark.MappingName = "Remark";
			colRemark.Width = 215;
			colRemark.NullText = "";
			colRemark.Alignment = HorizontalAlignment.Left;

			myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {colSellItemId,
																				 colProductId,
																				 colProductName,
																				 colSellItemQuantity,
																				 colProductGroceryPrice,
																				 colSellItemSum,
																				 colRemark});
                             
			dg.TableStyles.Add(myTableStyle);	
		}
		/// <summary>
		/// 使菜单,命令按钮不可用
		/// </summary>
		private void UnableButton()
		{
			// Disables New, Save, Cancel and Print by their position in the toolbar. Exit, at
			// index 4, is left enabled so the form can always be closed.
			tbSellAddNewByGrocery.Buttons[0].Enabled = false; 
			tbSellAddNewByGrocery.Buttons[1].Enabled = false; 
			tbSellAddNewByGrocery.Buttons[2].Enabled = false;  
			tbSellAddNewByGrocery.Buttons[3].Enabled = false;  
			btnAddNewSellItem.Enabled = false;
			btnDeleteSellItem.Enabled = false; 
			btnAddSellRemark.Enabled = false;	
		}
		/// <summary>
		/// 移动零售商品明细时触发事件
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">跟数据集控件有关的参数</param>
		private void dgSellItemAddNewByGrocery_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				// The else belongs to the inner if. So 0/0 is shown when the item table is empty,
				// and nothing changes when sells is null.
				if(sells!=null)
					if(sells.Tables["StockSellStorage_SellItems"].Rows.Count != 0)
					UpdateNavigator(dgSellItemAddNewByGrocery.CurrentCell.RowNumber+1,this.CountUnDeletedRecord());
				else
					UpdateNavigator(0,0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 选择收款方式
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">选择收款方式按钮触发事件的参数</param>
		private void btnPayModeName_Click(object sender, EventArgs e)
		{
			try
			{
				// The chooser signals its result through Assist.payModeId: empty means closed
				// without a choice and nothing changes, "-1" clears the current choice, and any
				// other value is taken with its name. The static fields are then reset so the next
				// dialog starts empty.
				if(isNew && sells != null)
				{
					frmPayModeChoose frm = new frmPayModeChoose(sells.Tables["StockSellStorage_PayModes"]);
					frm.ShowDialog();
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "-1")
						{
							payModeIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId;
							txtPayModeName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose = "";
							txtPayModeName.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName = "";

					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 选择仓库
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">选择仓库按钮触发事件的参数</param>
		private void btnStoreHouseSearch_Click(object sender, EventArgs e)
		{
			try
			{
				// Same handshake as the pay mode chooser, using Assist.storeHouseId and
				// storeHouseName.
				if(isNew && sells != null)
				{
					frmStoreHouseChoose frm = new frmStoreHouseChoose(sells.Tables["StockSellStorage_StoreHouses"]);
					frm.ShowDialog();
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
							storeHouseIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							txtStoreHouseName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
							storeHouseIdFromChoose = "";
							txtStoreHouseName.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 新增零售商品
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">新增商品按钮触发事件的参数</param>
		private void btnAddNewSellItem_Click(object sender, EventArgs e)
		{
			try
			{
				if(isNew && sells != null)
				{
					frmProductDetailChoose frm = new frmProductDetailChoose(sells.Tables["StockSellStorage_Products"]);
					frm.ShowDialog();
					// An empty product id means nothing was picked. Otherwise every product value
					// is copied to this form's fields, and the static fields are reset before any
					// further step can fail.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId != "")
					{
						productIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId;
						productNameFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName;
						productBatchPriceFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productBatchPrice;
						productGroceryPriceFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productGroceryPrice;
						productQuantityFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productQuantity;
						productCostPriceFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productCostPrice;
						productCostFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productCost;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productBatchPrice = 0;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productGroceryPrice = 0;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productQuantity = 0;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productCostPrice = 0;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productCost = 0;

						// 检查商品明细中是否已存在该商品
						if(CheckSellItemExist(productIdFromChoose))
						{
							MoveCurrencyCell();		// 完成单元格编辑
							try
							{
								DataRow rowSellItem = sells.Tables["StockSellStorage_SellItems"].NewRow();
								rowSellItem["SellItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
								rowSellItem["SellId"] = txtSellId.Text;
								rowSellItem["CompanyId"] = assist.CompanyId;
								rowSellItem["ProductId"] = productIdFromChoose;
								rowSellItem["ProductName"] = productNameFromChoose;
								// A new item starts with quantity 0 and amount 0. CheckNew refuses
								// to save until the user enters a quantity, which ColumnChanged
								// then prices.
								rowSellItem["SellItemQuantity"] = 0;
								rowSellItem["ProductBatchPrice"] = productBatchPriceFromChoose;
								rowSellItem["ProductGroceryPrice"] = productGroceryPriceFromChoose;
								rowSellItem["ProductPrice"] = 0;
								rowSellItem["SellItemSum"] = 0;
								rowSellItem["ProductCostPrice"] = productCostPriceFromChoose;
								rowSellItem["ProductCost"] = productCostFromChoose;
								rowSellItem["ProductQuantity"] = productQuantityFromChoose;
								rowSellItem["Remark"] = "";
								rowSellItem["Operator"] = assist.EmployeeId;
								rowSellItem["OperationTime"] = DateTime.Now;
								sells.Tables["StockSellStorage_SellItems"].Rows.Add(rowSellItem);
							
								dgSellItemAddNewByGrocery.Refresh();
								// Puts the cursor on the quantity cell (column 3) of the last
								// visible row, which is the one just added, so the quantity can be
								// typed straight away.
								dgSellItemAddNewByGrocery.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,3);
								UpdateNavigator(dgSellItemAddNewByGrocery.CurrentCell.RowNumber+1,this.CountUnDeletedRecord());
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 检查零售商品明细是否存在
		/// </summary>
		/// <param name="iProductId">商品编号</param>
		/// <returns>明细是否存在</returns>
		private bool CheckSellItemExist(string iProductId)
		{
			try
			{
				for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
				{
					DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
					// Returns false, after warning, when a row already has this product id. It
					// returns true when the id is not found, and also for an empty table.
					if(row["ProductId"].ToString() == iProductId)
					{
						MessageBox.Show("已存在该商品！", "提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// 删除零售商品
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">删除商品按钮触发事件的参数</param>
		private void btnDeleteSellItem_Click(object sender, EventArgs e)
		{
			if(isNew && sells != null)
			{
				MoveCurrencyCell();		// 完成单元格编辑
				try
				{
					// The grid row is matched to its DataRow through the hidden item id in grid
					// column 0. A newly added row that is deleted is removed from the table rather
					// than kept as Deleted, and the totals and navigator are then rebuilt.
					for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
					{
						DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
						if(row.RowState != DataRowState.Deleted)
							if(row["SellItemId"].ToString() == dgSellItemAddNewByGrocery[dgSellItemAddNewByGrocery.CurrentCell.RowNumber,0].ToString())
							{
								row.Delete();
								SetQuantitySum(sells);
								UpdateNavigator(dgSellItemAddNewByGrocery.CurrentCell.RowNumber+1,this.CountUnDeletedRecord());
								break;
							}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// 添加备注
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">添加备注按钮触发事件的参数</param>
		private void btnAddSellRemark_Click(object sender, EventArgs e)
		{
			if(isNew && sells != null)
			{
				// The remark dialog starts with the current remark. Whatever it leaves in
				// Assist.remark replaces that remark and then the static field is cleared. The
				// remark is written to the header row only when saving.
				frmRemark frm = new frmRemark(remarkFromChoose);
				frm.ShowDialog();
				remarkFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.remark;
				Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.remark = "";
			}
		}
		/// <summary>
		/// 清空文本框
		/// </summary>
		private void ClearText()
		{
			txtPayModeName.Text = "";
			payModeIdFromChoose = "";
			txtStoreHouseName.Text = "";
			storeHouseIdFromChoose = "";
			this.txtSellQuantity.Text = "";
			sellQuantity = 0;
			this.txtSellSum.Text = "";
			sellSum = 0;
			// The tax text is reset to the company rate instead of being cleared, so a cancelled
			// order keeps the default rate.
			txtTaxPercent.Text = assist.CompanyTaxPercent.ToString();
		}
		/// <summary>
		/// 新增零售订单记录
		/// </summary>
		private void AddAnSell()
		{
			// Builds the single header row from the chosen ids, the current totals and the remark.
			// Stock-out and payment are both marked as done at this moment. Save removes this row
			// again with RejectChanges on this table if posting fails.
			DataRow rowSell = sells.Tables["StockSellStorage_Sells"].NewRow();
			rowSell["SellId"] = txtSellId.Text;
			rowSell["CompanyId"] = assist.CompanyId;
			// Fixed customer id, written into every retail order made by this form.
			rowSell["CustomerId"] = "0001";
			rowSell["PayModeId"] = payModeIdFromChoose;
			rowSell["StoreHouseId"] = storeHouseIdFromChoose;
			rowSell["SellIsStoreHouse"] = true;
			rowSell["SellStoreHouseTime"] = DateTime.Now;
			rowSell["SellIsPayment"] = true;
			rowSell["SellPaymentTime"] = DateTime.Now;
			rowSell["SellQuantity"] = sellQuantity;
			rowSell["SellSum"] = sellSum;
			rowSell["remark"] = remarkFromChoose;
			rowSell["Operator"] = assist.EmployeeId;
			rowSell["OperationTime"] = DateTime.Now;
			sells.Tables["StockSellStorage_Sells"].Rows.Add(rowSell);
		}
		/// <summary>
		/// 设置保存标志
		/// </summary>
		private void SetMark()
		{
			lblMark.Text = "已保存";
			lblMark.ForeColor = Color.FromName("Blue");
			// After saving, the grid becomes read-only and every action except New and Exit is
			// disabled. New then opens a fresh form.
			dgSellItemAddNewByGrocery.ReadOnly = true;
			UnableButton();
			tbSellAddNewByGrocery.Buttons[0].Enabled = true;
		}
		/// <summary>
		/// 刷新窗体
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				// A new order is started by opening a fresh instance with the same parent and
				// assist and then closing this one, rather than resetting the dataset in place.
				frmSellAddNewByGrocery frm = new frmSellAddNewByGrocery((frmMain)this.MdiParent, assist);
				frm.Show();
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 初始化对应收款方式的会计科目
		/// </summary>
		private void SetAccountId()
		{ 
			// Picks the debit account by comparing the pay mode's display name. That name gets one
			// code and every other pay mode gets the other.
			if(txtPayModeName.Text == "现金")
				payModeAccount = "101";
			else
				payModeAccount = "102";
		}
		/// <summary>
		/// 计算零售商品成本金额
		/// </summary>
		private void CaluProductCost()
		{
			cost = 0;
			for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
			{
				DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
				// If the quantity sold differs from the stock quantity, cost is quantity times
				// average cost price: 4 at 2.5 gives 10. If the whole recorded stock is sold, the
				// product's stored cost amount is used as it is.
				if( Convert.ToInt32(row["SellItemQuantity"]) - Convert.ToInt32(row["ProductQuantity"]) != 0)
					row["ProductCostCurrent"] = Convert.ToInt32(row["SellItemQuantity"]) * Convert.ToDouble(row["ProductCostPrice"]);
				else
					row["ProductCostCurrent"] = row["ProductCost"];	
				// Every row's current cost is added to the order total, which the cost voucher
				// debits and credits.
				cost += Convert.ToDouble(row["ProductCostCurrent"]);
			}

		}
		/// <summary>
		/// 命令按钮触发的事件
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">命令按钮触发事件的参数</param>
		private void tbSellAddNewByGrocery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{		
			// Buttons are told apart by their index in the toolbar: 0 New, 1 Save, 2 Cancel, 3
			// Print, 4 Exit. Reordering them would change what each one does.
			switch(tbSellAddNewByGrocery.Buttons.IndexOf(e.Button))
			{
				case 0: //新增
					// New is refused while the order is unsaved, so entered items are not lost by
					// mistake.
					if(isNew)
						MessageBox.Show("请先保存当前零售订单！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
						RefreshForm();
					break;
				case 1://保存
					MoveCurrencyCell();		// 完成单元格编辑
					try
					{
						if(isNew)	// 保存零售订单
						{
							// Validation failure leaves everything as it was. At that point
							// AddAnSell has not run yet.
							if(!this.CheckNew())
								break;
							try
							{
								this.Cursor = Cursors.WaitCursor;
								string result = this.UpdateSells();
								this.Cursor = Cursors.Default;
								// UpdateSells returns the joined messages of every step. Any "失败"
								// in them counts as failure.
								if(result.IndexOf("失败") == -1)	// 成功更新
								{
									// AcceptChanges marks every row as Unchanged. A later
									// GetChanges then finds nothing to post again.
									sells.AcceptChanges();	// 接收零售明细数据集的更改
									isNew = false;
									this.SetMark();
									MessageBox.Show(result, "提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									// Only the header table is rolled back. This removes the
									// header row AddAnSell added, so a retry does not add a second
									// one, while the user's items stay in place.
									sells.Tables["StockSellStorage_Sells"].RejectChanges();	// 拒绝销售主记录数据集的更改
									MessageBox.Show(result,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;
								sells.Tables["StockSellStorage_Sells"].RejectChanges();			// 拒绝销售主记录数据集的更改
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						// The navigator is refreshed after Save whatever the outcome, using the
						// raw row count.
						int rowCount = sells.Tables["StockSellStorage_SellItems"].Rows.Count;
						if(rowCount == 0)
							UpdateNavigator(0,rowCount);
						else
							UpdateNavigator(dgSellItemAddNewByGrocery.CurrentCell.RowNumber+1,rowCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 2://取消
					MoveCurrencyCell();		// 完成单元格编辑
					try
					{
						if(isNew)
						{
							this.ClearText();
							// RejectChanges on the whole dataset drops every added item row,
							// because nothing in it has been accepted yet. The grid then shows an
							// empty list and totals read as blank.
							sells.RejectChanges();
							dgSellItemAddNewByGrocery.Refresh();
							UpdateNavigator(0,0);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 3://打印
					MoveCurrencyCell();		// 完成单元格编辑
					// The report path is relative to the working directory: it is looked for first
					// beside the program and then two folders up. The directory is put back in the
					// finally block whatever the report viewer changes.
					string currentDir = Directory.GetCurrentDirectory();
					try
					{
						string reportPath = ""; // 设置报表文件路径
						if(File.Exists("CrystalReport/crtSellAddNewByGorcery.rpt"))
							reportPath = "CrystalReport/crtSellAddNewByGorcery.rpt";
						else if(File.Exists("../../CrystalReport/crtSellAddNewByGorcery.rpt"))
							reportPath = "../../CrystalReport/crtSellAddNewByGorcery.rpt";
						else
						{	
							reportPath = "";	// 设置报表文件路径
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(sells == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The viewer gets the whole dataset together with the header text, order
						// number, pay mode and warehouse names.
						frmCrystalReport frm = new frmCrystalReport(sells,reportPath,assist.CompanyReportHeader+"零售订单详细资料",txtSellId.Text,txtPayModeName.Text,txtStoreHouseName.Text);	// 自动生成报表，显示结果
						frm.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDir);
					}
					break;
				case 4://退出
					// After a load error, Exit just re-enables the menus and closes.
					if(!isError)
					{
						MoveCurrencyCell();		// 完成单元格编辑
						if(isNew)
						{													
							// Yes saves using the same steps as the Save button and closes only if
							// the save succeeded. No closes without saving. Cancel, or any
							// failure, keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if(result == DialogResult.Yes)
							{
								if(!this.CheckNew())
									break;
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string result1 = this.UpdateSells();
									this.Cursor = Cursors.Default;
									if(result1.IndexOf("失败") == -1)	// 成功更新
									{
										sells.AcceptChanges();	// 接收零售明细数据集的更改
										isNew = false;
										this.SetMark();
										MessageBox.Show(result1, "提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
										// 窗体关闭
										ClientAssist.EnableMenu(this.MdiParent);    //使菜单可用
										this.Close();
									}
									else
									{
										sells.Tables["StockSellStorage_Sells"].RejectChanges();	// 拒绝销售主记录数据集的更改
										MessageBox.Show(result1,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;
									sells.Tables["StockSellStorage_Sells"].RejectChanges();	// 拒绝销售主记录数据集的更改
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}

							}
							else if(result == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);    //使菜单可用
								this.Close();
							}
							else
								break;
					
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent);    //使菜单可用
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent);    //使菜单可用
						this.Close();
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// 更新零售订单
		/// </summary>
		/// <returns>操作结果</returns>
		private string UpdateSells()
		{
			// 新增一般记录
			this.AddAnSell();				// 销售主表
			// Costs are written into ProductCostCurrent before GetChanges is taken, so the posted
			// rows carry them and the cost total is ready for the vouchers.
			CaluProductCost();				// 计算商品成本金额
			// 更新数据库
			string result = "";
			// GetChanges holds the added header row and item rows, because nothing has been
			// accepted yet.
			result += sell.UpdateSells(sells.GetChanges());			// 更新零售订单
			// When the order row is not saved (a second try finds it saved already), the items,
			// stock and vouchers are not posted either.
			if(result.IndexOf("失败") != -1)
				return result;
			// The item insert and the stock update receive the whole dataset, not just the
			// changes.
			result += sellItem.InsertSellItems(sells);				// 插入零售商品明细
			result += product.UpdateProductsQuantityBySells(sells);	// 更新商品当前均价、数量、零售价等
			/*************记录商品流动明细*****************/
			for(int i=0 ; i< sells.Tables["StockSellStorage_SellItems"].Rows.Count ; i++)
			{
				// One stock movement row is written per item, with 0 in and the sold quantity out,
				// for the chosen warehouse.
				DataRow row = sells.Tables["StockSellStorage_SellItems"].Rows[i];
				result += productQuantity.InsertProductQuantity(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,row["ProductId"].ToString(),storeHouseIdFromChoose,0,Convert.ToInt32(row["SellItemQuantity"]),"零售",assist.EmployeeId,DateTime.Now);
			}
			if(assist.CompanyIsUseAccount) // 是否使用会计系统
			{
				// 会计分录
				SetAccountId();
				// The sales voucher id is shared by all of its lines so they form one voucher. A
				// second id is generated later for the cost voucher.
				String voucherId = assist.CompanyId + assist.GetPrimaryKeyByDate();
				// With no tax rate, the whole sale amount is both debited and credited.
				// Convert.ToInt32 means the rate text must be a whole number.
				if(txtTaxPercent.Text == "" || Convert.ToInt32(txtTaxPercent.Text) == 0)
				{
					result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,payModeAccount,sellSum,0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借","用"+txtPayModeName.Text+"收取货款",assist.EmployeeId,DateTime.Now);
					result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,"501",0,sellSum,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","零售",assist.EmployeeId,DateTime.Now);
				}
				else
				{
					double taxPercent = Convert.ToDouble(txtTaxPercent.Text);
					// The entered sales total is treated as VAT-inclusive and split into net and
					// tax. For example, sellSum 117 at 17% gives netSellSum 117 / 1.17 = 100 and tax 17.
					// The three entries then balance: debit 117 against credits of 100 and 17.
					double netSellSum = sellSum/(1+taxPercent/100);
					double outputTaxAmount = sellSum - netSellSum;
					result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,payModeAccount,sellSum,0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借","用"+txtPayModeName.Text+"收取货款",assist.EmployeeId,DateTime.Now);
					result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,"501",0,netSellSum,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","零售",assist.EmployeeId,DateTime.Now);
					result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,"22101002",0,outputTaxAmount,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","零售的销项税额",assist.EmployeeId,DateTime.Now);
				}
				// The cost voucher debits and credits the same cost total, so it always balances.
				// For example, cost 10 gives a debit of 10 and a credit of 10.
				voucherId = assist.CompanyId + assist.GetPrimaryKeyByDate();
				result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,"511",cost,0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借","销售结转成本",assist.EmployeeId,DateTime.Now);
				result += accountItem.InsertAccountItemByProc(assist.CompanyId + assist.GetPrimaryKeyByDate(),assist.CompanyId,voucherId,"135",0,cost,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","销售结转成本",assist.EmployeeId,DateTime.Now);
			}
			// Each business call's message is appended in order. The caller only looks for "失败"
			// anywhere in the joined text.
			return result;
		}

		
		/// <summary>
		/// 选择销售增值税率
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">选择税率按钮触发事件的参数</param>
		private void btnTaxPercentSearch_Click(object sender, EventArgs e)
		{
			try
			{
				// The tax rate can be changed only while the order is unsaved. The new rate is
				// used by the split in UpdateSells.
				if(isNew && sells != null)
				{
					frmTaxPercentChoose frm = new frmTaxPercentChoose();
					frm.ShowDialog();
					// -1 means nothing was chosen, and the rate stays. It is reset to -1 so a later
					// open does not pick up this rate.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxPercent != -1)
					{
						txtTaxPercent.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxPercent.ToString();
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxPercent = -1;
					}
				}
				else
					MessageBox.Show("没有订单可供选择，请先新增订单！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
