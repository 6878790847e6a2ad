/*
 * Runs a purchase-order query window as an MDI child: it collects filters, fetches matching orders
 * with their item lines, and lets the user page through the orders while the grid shows the
 * current order's items. On load it fetches short provider, pay-mode and storehouse lists, which
 * feed the three pick dialogs; each dialog hands its choice back through static fields on Assist,
 * which the handler copies into this form's id fields and then clears. A search, from toolbar
 * button 0 or the hidden 查询 button, calls GetStocksAndStockItems, binds the order table to the
 * read-only text boxes through BindingContext, and swaps the query group box for the info group
 * box. Paging moves the shared CurrencyManager; ShowInfo then refreshes the unbound fields and the
 * item filter, and UpdateNavigator refreshes the counter. Re-search replaces the form with a new
 * instance, and print hands the loaded DataSet and the current order's fields to a report window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	///进货单据查询窗口
	/// </summary>
	public class frmStockAndStockItemQuery : System.Windows.Forms.Form
	{ 
		private System.Windows.Forms.ImageList ilStockAndStockItemQuery;
		private System.Windows.Forms.ToolBar tbStockAndStockItemQuery;
		/// <summary>
		/// The toolbar handler picks actions by each button's position in the Buttons collection,
		/// so the AddRange order in InitializeComponent fixes the meaning of indexes 0 to 7.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQuerySearch;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryFirst;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryNext;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryLast;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryPrint;
		private System.Windows.Forms.ToolBarButton tbStockAndStockItemQueryExit;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnProviderSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.TextBox txtStockId;
		private System.Windows.Forms.Label lblStockId;
		private System.Windows.Forms.TextBox txtStockDateSearch;
		private System.Windows.Forms.Label lblStockDate;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.TextBox txtStockSumSearch;
		private System.Windows.Forms.Label lblStockSumSearch;
		private System.Windows.Forms.TextBox txtStockQuantitySearch;
		private System.Windows.Forms.Label lblStockQuantitySearch;
		private System.Windows.Forms.TextBox txtStoreHouseNameSearch;
		private System.Windows.Forms.Label lblStoreHouseNameSearch;
		private System.Windows.Forms.TextBox txtPayModeNameSearch;
		private System.Windows.Forms.Label lblPayModeNameSearch;
		private System.Windows.Forms.TextBox txtProviderNameSearch;
		private System.Windows.Forms.Label lblProviderNameSearch;
		private System.Windows.Forms.TextBox txtStockIdSearch;
		private System.Windows.Forms.Label lblStockIdSearch;
		private System.Windows.Forms.DataGrid dgStockAndStockItemQuery;
		private System.Windows.Forms.Button btnShowStockRemark;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip ttStockAndStockItemQuery;

		#region 定义变量

		//声明商务逻辑层类变量
		private Assist assist=null;
		/// <summary>
		/// View over the item table of the latest result; it stays null until a search returns
		/// rows, and ShowInfo narrows it to one order.
		/// </summary>
		private DataView dv = null;
        private Stocks stock = new Stocks();
		private Providers provider = new Providers();
		private PayModes payMode = new PayModes();
		private StoreHouses storeHouse = new StoreHouses();

		//数据表定义
		private DataSet stocks = null;
		/// <summary>
		/// Short lookup lists loaded once in the Load handler; each pick button opens its dialog
		/// only when its list is not null.
		/// </summary>
		private DataSet providers = null;
		private DataSet payModes = null;
		private DataSet storeHouses = null;

		//记录条数
		private int recordCount = 0;

		//记录供货商、付款方式和仓库的编号
		private string providerIdFromChoose = "";
		/// <summary>
		/// Each id field is set only by its pick dialog and cleared together with its name box, so
		/// a search sends an id only while the matching read-only name box shows a name.
		/// </summary>
		private string payModeIdFromChoose = "";
		private string storeHouseIdFromChoose = "";

		#endregion 
	
		//构造函数
		public frmStockAndStockItemQuery(frmMain parent,Assist iAssist)
		{
			// Controls must exist before the form is attached to the MDI parent and used.
			InitializeComponent();
			//设置为主窗口的MDI子窗口
			this.MdiParent=parent;
			// Kept for CompanyId, which scopes every lookup and search, and for the report header
			// text.
			assist=iAssist;
		}

		//释放资源
		protected override void Dispose(bool disposing)
		{
			// Only the ImageList and ToolTip placed in the components container are released here;
			// the controls are released by the base class.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}     

		//初始化页面元素
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockAndStockItemQuery));
			this.ilStockAndStockItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbStockAndStockItemQuery = new System.Windows.Forms.ToolBar();
			this.tbStockAndStockItemQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStockAndStockItemQueryExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.btnProviderSearch = new System.Windows.Forms.Button();
			this.btnPayModeNameSearch = new System.Windows.Forms.Button();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.txtProviderName = new System.Windows.Forms.TextBox();
			this.lblProviderName = new System.Windows.Forms.Label();
			this.txtStockId = new System.Windows.Forms.TextBox();
			this.lblStockId = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtStockDateSearch = new System.Windows.Forms.TextBox();
			this.lblStockDate = new System.Windows.Forms.Label();
			this.lblIsStoreHouse = new System.Windows.Forms.Label();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.txtStockSumSearch = new System.Windows.Forms.TextBox();
			this.lblStockSumSearch = new System.Windows.Forms.Label();
			this.txtStockQuantitySearch = new System.Windows.Forms.TextBox();
			this.lblStockQuantitySearch = new System.Windows.Forms.Label();
			this.txtStoreHouseNameSearch = new System.Windows.Forms.TextBox();
			this.lblStoreHouseNameSearch = new System.Windows.Forms.Label();
			this.txtPayModeNameSearch = new System.Windows.Forms.TextBox();
			this.lblPayModeNameSearch = new System.Windows.Forms.Label();
			this.txtProviderNameSearch = new System.Windows.Forms.TextBox();
			this.lblProviderNameSearch = new System.Windows.Forms.Label();
			this.txtStockIdSearch = new System.Windows.Forms.TextBox();
			this.lblStockIdSearch = new System.Windows.Forms.Label();
			this.dgStockAndStockItemQuery = new System.Windows.Forms.DataGrid();
			this.btnShowStockRemark = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttStockAndStockItemQuery = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStockAndStockItemQuery)).BeginInit();
			this.SuspendLayout();
			// 
			// ilStockAndStockItemQuery
			// 
			this.ilStockAndStockItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockAndStockItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockAndStockItemQuery.ImageStream")));
			this.ilStockAndStockItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStockAndStockItemQuery
			// 
			this.tbStockAndStockItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockAndStockItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockAndStockItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										 this.tbStockAndStockItemQuerySearch,
																										 this.tbStockAndStockItemQueryReSearch,
																										 this.tbStockAndStockItemQueryFirst,
																										 this.tbStockAndStockItemQueryPrevious,
																										 this.tbStockAndStockItemQueryNext,
																										 this.tbStockAndStockItemQueryLast,
																										 this.tbStockAndStockItemQueryPrint,
																										 this.tbStockAndStockItemQueryExit});
			this.tbStockAndStockItemQuery.DropDownArrows = true;
			this.tbStockAndStockItemQuery.ImageList = this.ilStockAndStockItemQuery;
			this.tbStockAndStockItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbStockAndStockItemQuery.Name = "tbStockAndStockItemQuery";
			this.tbStockAndStockItemQuery.ShowToolTips = true;
			this.tbStockAndStockItemQuery.Size = new System.Drawing.Size(788, 42);
			this.tbStockAndStockItemQuery.TabIndex = 6;
			this.tbStockAndStockItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockAndStockItemQuery_ButtonClick);
			// 
			// tbStockAndStockItemQuerySearch
			// 
			this.tbStockAndStockItemQuerySearch.ImageIndex = 10;
			this.tbStockAndStockItemQuerySearch.Tag = "tbStockAndStockItemQuerySearch";
			this.tbStockAndStockItemQuerySearch.Text = "查询";
			this.tbStockAndStockItemQuerySearch.ToolTipText = "查询";
			// 
			// tbStockAndStockItemQueryReSearch
			// 
			this.tbStockAndStockItemQueryReSearch.ImageIndex = 11;
			this.tbStockAndStockItemQueryReSearch.Tag = "tbStockAndStockItemQueryReSearch";
			this.tbStockAndStockItemQueryReSearch.Text = "重查";
			this.tbStockAndStockItemQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbStockAndStockItemQueryFirst
			// 
			this.tbStockAndStockItemQueryFirst.ImageIndex = 0;
			this.tbStockAndStockItemQueryFirst.Tag = "tbStockAndStockItemQueryFirst";
			this.tbStockAndStockItemQueryFirst.Text = "首行";
			this.tbStockAndStockItemQueryFirst.ToolTipText = "第一行";
			// 
			// tbStockAndStockItemQueryPrevious
			// 
			this.tbStockAndStockItemQueryPrevious.ImageIndex = 1;
			this.tbStockAndStockItemQueryPrevious.Tag = "tbStockAndStockItemQueryPrevious";
			this.tbStockAndStockItemQueryPrevious.Text = "上行";
			this.tbStockAndStockItemQueryPrevious.ToolTipText = "上一行";
			// 
			// tbStockAndStockItemQueryNext
			// 
			this.tbStockAndStockItemQueryNext.ImageIndex = 2;
			this.tbStockAndStockItemQueryNext.Tag = "tbStockAndStockItemQueryNext";
			this.tbStockAndStockItemQueryNext.Text = "下行";
			this.tbStockAndStockItemQueryNext.ToolTipText = "下一行";
			// 
			// tbStockAndStockItemQueryLast
			// 
			this.tbStockAndStockItemQueryLast.ImageIndex = 3;
			this.tbStockAndStockItemQueryLast.Tag = "tbStockAndStockItemQueryLast";
			this.tbStockAndStockItemQueryLast.Text = "末行";
			this.tbStockAndStockItemQueryLast.ToolTipText = "最后一行";
			// 
			// tbStockAndStockItemQueryPrint
			// 
			this.tbStockAndStockItemQueryPrint.ImageIndex = 8;
			this.tbStockAndStockItemQueryPrint.Tag = "tbStockAndStockItemQueryPrint";
			this.tbStockAndStockItemQueryPrint.Text = "打印";
			this.tbStockAndStockItemQueryPrint.ToolTipText = "打印";
			// 
			// tbStockAndStockItemQueryExit
			// 
			this.tbStockAndStockItemQueryExit.ImageIndex = 9;
			this.tbStockAndStockItemQueryExit.Tag = "tbStockAndStockItemQueryExit";
			this.tbStockAndStockItemQueryExit.Text = "退出";
			this.tbStockAndStockItemQueryExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.cboIsPayment);
			this.gbQuery.Controls.Add(this.label2);
			this.gbQuery.Controls.Add(this.cboIsStoreHouse);
			this.gbQuery.Controls.Add(this.label1);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.button1);
			this.gbQuery.Controls.Add(this.btnProviderSearch);
			this.gbQuery.Controls.Add(this.btnPayModeNameSearch);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.txtProviderName);
			this.gbQuery.Controls.Add(this.lblProviderName);
			this.gbQuery.Controls.Add(this.txtStockId);
			this.gbQuery.Controls.Add(this.lblStockId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 36;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "进货订单查询";
			// 
			// cboIsPayment
			// 
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(448, 48);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 92;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(392, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 95;
			this.label2.Text = "是否付款";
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
			this.label1.Text = "是否入库";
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
			this.lblStartDate.Text = "进货日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 51);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 90;
			this.lblTo.Text = "至";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ImageIndex = 12;
			this.button1.ImageList = this.ilStockAndStockItemQuery;
			this.button1.Location = new System.Drawing.Point(744, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 21);
			this.button1.TabIndex = 85;
			this.ttStockAndStockItemQuery.SetToolTip(this.button1, "选择仓库");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnProviderSearch
			// 
			this.btnProviderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProviderSearch.ImageIndex = 12;
			this.btnProviderSearch.ImageList = this.ilStockAndStockItemQuery;
			this.btnProviderSearch.Location = new System.Drawing.Point(352, 16);
			this.btnProviderSearch.Name = "btnProviderSearch";
			this.btnProviderSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProviderSearch.TabIndex = 84;
			this.ttStockAndStockItemQuery.SetToolTip(this.btnProviderSearch, "选择供货商");
			this.btnProviderSearch.Click += new System.EventHandler(this.btnProviderSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilStockAndStockItemQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(544, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttStockAndStockItemQuery.SetToolTip(this.btnPayModeNameSearch, "选择付款方式");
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
			this.lblPayModeName.Text = "付款方式";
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
			// txtStockId
			// 
			this.txtStockId.BackColor = System.Drawing.Color.White;
			this.txtStockId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockId.Location = new System.Drawing.Point(64, 16);
			this.txtStockId.MaxLength = 20;
			this.txtStockId.Name = "txtStockId";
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
			this.lblStockId.Text = "进货编号";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtStockDateSearch);
			this.gbInfo.Controls.Add(this.lblStockDate);
			this.gbInfo.Controls.Add(this.lblIsStoreHouse);
			this.gbInfo.Controls.Add(this.lblIsPayment);
			this.gbInfo.Controls.Add(this.txtStockSumSearch);
			this.gbInfo.Controls.Add(this.lblStockSumSearch);
			this.gbInfo.Controls.Add(this.txtStockQuantitySearch);
			this.gbInfo.Controls.Add(this.lblStockQuantitySearch);
			this.gbInfo.Controls.Add(this.txtStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.lblStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.txtPayModeNameSearch);
			this.gbInfo.Controls.Add(this.lblPayModeNameSearch);
			this.gbInfo.Controls.Add(this.txtProviderNameSearch);
			this.gbInfo.Controls.Add(this.lblProviderNameSearch);
			this.gbInfo.Controls.Add(this.txtStockIdSearch);
			this.gbInfo.Controls.Add(this.lblStockIdSearch);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbInfo.Location = new System.Drawing.Point(8, 48);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(776, 80);
			this.gbInfo.TabIndex = 96;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "进货订单资料";
			this.gbInfo.Visible = false;
			// 
			// txtStockDateSearch
			// 
			this.txtStockDateSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStockDateSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockDateSearch.Location = new System.Drawing.Point(640, 16);
			this.txtStockDateSearch.MaxLength = 50;
			this.txtStockDateSearch.Name = "txtStockDateSearch";
			this.txtStockDateSearch.ReadOnly = true;
			this.txtStockDateSearch.Size = new System.Drawing.Size(120, 21);
			this.txtStockDateSearch.TabIndex = 83;
			this.txtStockDateSearch.Text = "";
			// 
			// lblStockDate
			// 
			this.lblStockDate.Location = new System.Drawing.Point(584, 19);
			this.lblStockDate.Name = "lblStockDate";
			this.lblStockDate.Size = new System.Drawing.Size(72, 16);
			this.lblStockDate.TabIndex = 82;
			this.lblStockDate.Text = "进货日期";
			// 
			// lblIsStoreHouse
			// 
			this.lblIsStoreHouse.ForeColor = System.Drawing.Color.Red;
			this.lblIsStoreHouse.Location = new System.Drawing.Point(648, 51);
			this.lblIsStoreHouse.Name = "lblIsStoreHouse";
			this.lblIsStoreHouse.Size = new System.Drawing.Size(72, 16);
			this.lblIsStoreHouse.TabIndex = 79;
			this.lblIsStoreHouse.Text = "未入库";
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.ForeColor = System.Drawing.Color.Red;
			this.lblIsPayment.Location = new System.Drawing.Point(592, 51);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment.TabIndex = 78;
			this.lblIsPayment.Text = "未付款";
			// 
			// txtStockSumSearch
			// 
			this.txtStockSumSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStockSumSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockSumSearch.Location = new System.Drawing.Point(256, 48);
			this.txtStockSumSearch.MaxLength = 50;
			this.txtStockSumSearch.Name = "txtStockSumSearch";
			this.txtStockSumSearch.ReadOnly = true;
			this.txtStockSumSearch.Size = new System.Drawing.Size(120, 21);
			this.txtStockSumSearch.TabIndex = 77;
			this.txtStockSumSearch.Text = "";
			this.txtStockSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblStockSumSearch
			// 
			this.lblStockSumSearch.Location = new System.Drawing.Point(200, 51);
			this.lblStockSumSearch.Name = "lblStockSumSearch";
			this.lblStockSumSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStockSumSearch.TabIndex = 76;
			this.lblStockSumSearch.Text = "进货金额";
			// 
			// txtStockQuantitySearch
			// 
			this.txtStockQuantitySearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStockQuantitySearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockQuantitySearch.Location = new System.Drawing.Point(64, 48);
			this.txtStockQuantitySearch.MaxLength = 50;
			this.txtStockQuantitySearch.Name = "txtStockQuantitySearch";
			this.txtStockQuantitySearch.ReadOnly = true;
			this.txtStockQuantitySearch.Size = new System.Drawing.Size(120, 21);
			this.txtStockQuantitySearch.TabIndex = 75;
			this.txtStockQuantitySearch.Text = "";
			this.txtStockQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblStockQuantitySearch
			// 
			this.lblStockQuantitySearch.Location = new System.Drawing.Point(8, 51);
			this.lblStockQuantitySearch.Name = "lblStockQuantitySearch";
			this.lblStockQuantitySearch.Size = new System.Drawing.Size(72, 16);
			this.lblStockQuantitySearch.TabIndex = 74;
			this.lblStockQuantitySearch.Text = "进货数量";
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
			this.lblPayModeNameSearch.Text = "付款方式";
			// 
			// txtProviderNameSearch
			// 
			this.txtProviderNameSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderNameSearch.Location = new System.Drawing.Point(256, 16);
			this.txtProviderNameSearch.MaxLength = 50;
			this.txtProviderNameSearch.Name = "txtProviderNameSearch";
			this.txtProviderNameSearch.ReadOnly = true;
			this.txtProviderNameSearch.Size = new System.Drawing.Size(120, 21);
			this.txtProviderNameSearch.TabIndex = 65;
			this.txtProviderNameSearch.Text = "";
			// 
			// lblProviderNameSearch
			// 
			this.lblProviderNameSearch.Location = new System.Drawing.Point(200, 19);
			this.lblProviderNameSearch.Name = "lblProviderNameSearch";
			this.lblProviderNameSearch.Size = new System.Drawing.Size(72, 16);
			this.lblProviderNameSearch.TabIndex = 64;
			this.lblProviderNameSearch.Text = "货商名称";
			// 
			// txtStockIdSearch
			// 
			this.txtStockIdSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStockIdSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockIdSearch.Location = new System.Drawing.Point(64, 16);
			this.txtStockIdSearch.MaxLength = 20;
			this.txtStockIdSearch.Name = "txtStockIdSearch";
			this.txtStockIdSearch.ReadOnly = true;
			this.txtStockIdSearch.Size = new System.Drawing.Size(128, 21);
			this.txtStockIdSearch.TabIndex = 3;
			this.txtStockIdSearch.Text = "";
			// 
			// lblStockIdSearch
			// 
			this.lblStockIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblStockIdSearch.Name = "lblStockIdSearch";
			this.lblStockIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStockIdSearch.TabIndex = 2;
			this.lblStockIdSearch.Text = "进货编号";
			// 
			// dgStockAndStockItemQuery
			// 
			this.dgStockAndStockItemQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStockAndStockItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStockAndStockItemQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStockAndStockItemQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgStockAndStockItemQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStockAndStockItemQuery.CaptionText = "                                                        进货商品明细列表";
			this.dgStockAndStockItemQuery.DataMember = "";
			this.dgStockAndStockItemQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStockAndStockItemQuery.Location = new System.Drawing.Point(8, 136);
			this.dgStockAndStockItemQuery.Name = "dgStockAndStockItemQuery";
			this.dgStockAndStockItemQuery.Size = new System.Drawing.Size(776, 336);
			this.dgStockAndStockItemQuery.TabIndex = 97;
			// 
			// btnShowStockRemark
			// 
			this.btnShowStockRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnShowStockRemark.Location = new System.Drawing.Point(24, 480);
			this.btnShowStockRemark.Name = "btnShowStockRemark";
			this.btnShowStockRemark.Size = new System.Drawing.Size(88, 23);
			this.btnShowStockRemark.TabIndex = 100;
			this.btnShowStockRemark.Text = "查看备注";
			this.btnShowStockRemark.Click += new System.EventHandler(this.btnShowStockRemark_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 99;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 98;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(272, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 101;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmStockAndStockItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.btnShowStockRemark);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.dgStockAndStockItemQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbStockAndStockItemQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStockAndStockItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "进货单据查询";
			this.Load += new System.EventHandler(this.frmStockAndStockItemQuery_Load);
			this.gbQuery.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgStockAndStockItemQuery)).EndInit();
			this.ResumeLayout(false);
		}

		//载入页面初使化数据
		private void frmStockAndStockItemQuery_Load(object sender, System.EventArgs e)
		{
			//使主窗口菜单不可用
			ClientAssist.UnableMenu(this.MdiParent);

  			// The three entries are compared as literal strings when the query is built, so their
  			// text must stay the same as in the search code.
  			cboIsPayment.Items.Add("未付款");
			cboIsPayment.Items.Add("已付款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem = "全部";

			cboIsStoreHouse.Items.Add("未入库");
			cboIsStoreHouse.Items.Add("已入库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem = "全部";

			//获取数据视图
			try
			{
				// The wait cursor is reset on both the success and the failure path so the form is
				// never left busy.
				this.Cursor=Cursors.WaitCursor;
				providers=provider.GetShortProviders(assist.CompanyId);
				payModes=payMode.GetShortPayModes(assist.CompanyId);
				storeHouses=storeHouse.GetShortStoreHouses(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure only Exit (index 7) stays enabled, because UnableButton covers 1 to 6
				// and the next line disables search.
				UnableButton();
				tbStockAndStockItemQuery.Buttons[0].Enabled=false;
				return;
			}

			//获取数据视图
			if(providers==null||payModes==null||storeHouses==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbStockAndStockItemQuery.Buttons[0].Enabled=false;
			}
			else
			{
				// After a good load only Search and Exit are usable; paging, re-search and print
				// wait for a successful search.
				UnableButton();
				CreateStyles(dgStockAndStockItemQuery);
			}
		}		
		
		//更新导航栏的值
		private void UpdateNavigator()
		{
			try
			{
				// Position is zero-based, so the first of five orders shows as 第1/5个进货单据.
				txtNavigation.Text="第"+(this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"].Position+1)+"/"+(this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"].Count)+"个进货单据";
				
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//创建每个表样式
		private void CreateStyles(DataGrid dg)
		{
			// The DataGrid applies a table style only when MappingName equals the name of the
			// table behind its source, here the item table wrapped by the DataView field.
			DataGridTableStyle ts=new DataGridTableStyle();
			ts.MappingName="view_StockItems_Products";
			ts.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn coStockItemId=new DataGridTextBoxColumn();
			coStockItemId.HeaderText="进货流水编号";
			coStockItemId.MappingName="StockItemId";
			// Width 0 keeps the id column mapped while hiding it from the user.
			coStockItemId.Width=0;
			coStockItemId.NullText="";
			coStockItemId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn coProductId=new DataGridTextBoxColumn();
			coProductId.HeaderText="商品编号";
			coProductId.MappingName="ProductId";
			coProductId.Width=105;
			coProductId.NullText="";
			coProductId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn coProductName=new DataGridTextBoxColumn();
			coProductName.HeaderText="商品名称";
			coProductName.MappingName="ProductName";
			coProductName.Width=120;
			coProductName.NullText="";
			coProductName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn coStockItemQuantity=new DataGridTextBoxColumn();
			coStockItemQuantity.HeaderText="进货数量";
			coStockItemQuantity.MappingName="StockItemQuantity";
			coStockItemQuantity.Width=80;
			coStockItemQuantity.NullText="";
			coStockItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn coProductPrice=new DataGridTextBoxColumn();
			coProductPrice.HeaderText="进货价格";
			coProductPrice.MappingName="ProductPrice";
			coProductPrice.Width=100;
			coProductPrice.NullText="";
			coProductPrice.Alignment=HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, e.g. 1234.5 appears as 1,234.50.
			coProductPrice.Format="N2";

			DataGridTextBoxColumn coStockItemSum=new DataGridTextBoxColumn();
			coStockItemSum.HeaderText="进货金额";
			coStockItemSum.MappingName="StockItemSum";
			coStockItemSum.Width=100;
			coStockItemSum.NullText="";
			coStockItemSum.Alignment=HorizontalAlignment.Right;
			coStockItemSum.Format="N2";

			DataGridTextBoxColumn coRemark=new DataGridTextBoxColumn();
			coRemark.HeaderText="备注信息";
			coRemark.MappingName="Remark";
			coRemark.Width=210;
			coRemark.NullText="";
			coRemark.Alignment=HorizontalAlignment.Left;

			ts.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]{coStockItemId,
											 coProductId,
											 coProductName,
											 coStockItemQuantity,
											 coProductPrice,
											 coStockItemSum,
											 coRemark});

			// Called once from Load; a second call would add another style with the same mapping
			// name.
			dg.TableStyles.Add(ts);
		}

		//使ToolBar按钮变灰
		private void UnableButton()
		{
			// Index 0 (search) and 7 (exit) are left alone; callers decide separately whether
			// search stays enabled.
			tbStockAndStockItemQuery.Buttons[1].Enabled=false;
			tbStockAndStockItemQuery.Buttons[2].Enabled=false;
			tbStockAndStockItemQuery.Buttons[3].Enabled=false;
			tbStockAndStockItemQuery.Buttons[4].Enabled=false;
			tbStockAndStockItemQuery.Buttons[5].Enabled=false;
			tbStockAndStockItemQuery.Buttons[6].Enabled=false;
		}

		//使ToolBar按钮可用
		private void EnableButton()
		{
			// Search is not touched here; after a successful search the caller disables it right
			// away.
			tbStockAndStockItemQuery.Buttons[1].Enabled=true;
			tbStockAndStockItemQuery.Buttons[2].Enabled=true;
			tbStockAndStockItemQuery.Buttons[3].Enabled=true;
			tbStockAndStockItemQuery.Buttons[4].Enabled=true;
			tbStockAndStockItemQuery.Buttons[5].Enabled=true;
			tbStockAndStockItemQuery.Buttons[6].Enabled=true;
		}

		//清除文本框值
		private void ClearText()
		{
			// Runs after an empty result so the user starts over with no filters: names, ids, both
			// dates set to now, date-ignore checked and both status boxes back to 全部.
			txtStockId.Text="";
			txtProviderName.Text="";
			providerIdFromChoose="";
			txtPayModeName.Text="";
			payModeIdFromChoose="";
			txtStoreHouseName.Text="";
			storeHouseIdFromChoose="";

			dtpStartDate1.Value=DateTime.Now;
			dtpStartDate2.Value=DateTime.Now;
			chkDateIgnore.Checked=true;

			cboIsPayment.SelectedItem="全部";
			cboIsStoreHouse.SelectedItem="全部";
		}

		//选择付款方式
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The lookup list is null when loading failed or the business call returned null,
				// in which case only a warning is shown.
				if(payModes!=null)
				{
					//转入付款方式弹出选择窗口
					frmPayModeChoose frmchoose=new frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);
					// ShowDialog blocks until the dialog closes, so the static Assist fields are
					// read only after the user has finished choosing.
					frmchoose.ShowDialog();
					//选择返回
					if(Assist.payModeId!="")
					{
						//"不选择"
						if(Assist.payModeId!="-1")
						{
							// An id other than empty or -1 is a real choice; both the id and the
							// shown name are stored.
							payModeIdFromChoose=Assist.payModeId;
							txtPayModeName.Text=Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose="";
							txtPayModeName.Text="";
						}

						//清除共享数据中的值
						Assist.payModeId="";
						// Clearing the shared fields keeps a later dialog, from this or another
						// form, from seeing this choice.
						Assist.payModeName="";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		//选择仓库
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses!=null)
				{
					//转入仓库弹出选择窗口
					frmStoreHouseChoose frmchoose=new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					// Same hand-off as the pay-mode picker, using the storehouse fields on Assist.
					frmchoose.ShowDialog();
					//选择返回
					if(Assist.storeHouseId!="")
					{
						//"不选择"
						if(Assist.storeHouseId!="-1")
						{
							storeHouseIdFromChoose=Assist.storeHouseId;
							txtStoreHouseName.Text=Assist.storeHouseName;
						}
						else
						{
							storeHouseIdFromChoose="";
							txtStoreHouseName.Text="";
						}

						//清除共享数据中的值
						Assist.storeHouseId="";
						Assist.storeHouseName="";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//选择供货商
		private void btnProviderSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(providers!=null)
				{
					//转入供货商弹出选择窗口
					frmProviderChoose frmchoose=new frmProviderChoose(providers.Tables["StockSellStorage_Providers"]);
					// Same hand-off as the pay-mode picker, using the provider fields on Assist.
					frmchoose.ShowDialog();
					//选择返回
					if(Assist.providerId!="")
					{
						//"不选择"
						if(Assist.providerId!="-1")
						{
							providerIdFromChoose=Assist.providerId;
							txtProviderName.Text=Assist.providerName;
						}
						else
						{
							providerIdFromChoose="";
							txtProviderName.Text="";
						}

						//清除共享数据中的值
						Assist.providerId="";
						Assist.providerName="";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//进行初使化绑定数据
		private void BindData()
		{
			// Binding to the DataSet with a table.column path makes all these boxes share one
			// CurrencyManager with the navigation code, so moving its Position updates them
			// together.
			txtStockIdSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.StockId");

			txtProviderNameSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.ProviderName");

			txtPayModeNameSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.PayModeName");

			txtStoreHouseNameSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.StoreHouseName");

			txtStockQuantitySearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.StockQuantity");
		}

		//显示进货单据信息
		private void ShowInfo()
		{
			// Values the binding cannot format, the date, the money sum and the two flags, are
			// read by hand from the row at the current position.
			CurrencyManager cm=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
			int i=cm.Position;
			DataRow dr=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[i];
			
			//显示进货日期
			txtStockDateSearch.Text=Convert.ToDateTime(dr["OperationTime"]).ToLongDateString();

			//显示订单金额
			txtStockSumSearch.Text=String.Format("{0:N2}",dr["StockSum"]);

			//显示是否付款
			if(Convert.ToBoolean(dr["StockIsPayment"]))
			{
				// Paid and stored states show in blue, open states in red.
				lblIsPayment.Text="已付款";
				lblIsPayment.ForeColor=System.Drawing.Color.Blue;
			}
			else
			{
				lblIsPayment.Text="未付款";
				lblIsPayment.ForeColor=System.Drawing.Color.Red;
			}

			//显示是否入库
			if(Convert.ToBoolean(dr["StockIsStoreHouse"]))
			{
				lblIsStoreHouse.Text="已入库";
				lblIsStoreHouse.ForeColor=System.Drawing.Color.Blue;
			}
			else
			{
				lblIsStoreHouse.Text="未入库";
				lblIsStoreHouse.ForeColor=System.Drawing.Color.Red;
			}

			//显示备注
			if(dr["Remark"].ToString()!="")
			{
				btnShowStockRemark.Text="有备注";
				btnShowStockRemark.ForeColor=System.Drawing.Color.Blue;
				// The remark button is enabled only when the order has remark text.
				btnShowStockRemark.Enabled=true;
			}
			else
			{
				btnShowStockRemark.Text="无备注";
				btnShowStockRemark.ForeColor=System.Drawing.Color.Black;
				btnShowStockRemark.Enabled=false;
			}

			string tmp = dr["StockId"].ToString();

			// Narrows the item grid to the current order; for an order id of ABC the filter reads
			// StockId ='ABC'.
			dv.RowFilter="StockId ='"+ tmp + "'";  
		}

		//重新查询
		private void RefreshForm()
		{
			//new一个同样的窗体
			try
			{
				// Re-search opens a fresh form, which runs Load again and clears the results and
				// bindings, then closes this one.
				frmStockAndStockItemQuery Child=new frmStockAndStockItemQuery((frmMain)this.MdiParent,assist);
				Child.Show();
				//释放原来窗体占用的资源
				this.Close();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//tb单击
		private void tbStockAndStockItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbStockAndStockItemQuery.Buttons.IndexOf(e.Button))
			{
					//按供应商名称和状态查询
				case 0:
					// Every filter starts empty, and the two status filters start as -1, which is
					// what is sent when 全部 is selected.
					string tmpStockId="";
					string tmpProviderId="";
					string tmpPayModeId="";
					string tmpStoreHouseId="";
					string tmpIsPayment="-1";
					string tmpIsStoreHouse="-1";
					DateTime tmpStartDate1=System.DateTime.Now;//初始化为当前日期和时间，保证关闭系统不再进行日期时间的判断
					DateTime tmpStartDate2=System.DateTime.Now;
					if(txtStockId.Text!="")		
						tmpStockId=txtStockId.Text;	
					// The id is taken only when a name is shown, so an id from an earlier pick is
					// not sent after it has been cleared.
					if(txtProviderName.Text!="")
						tmpProviderId=providerIdFromChoose;
					if(txtPayModeName.Text!="")
						tmpPayModeId=payModeIdFromChoose;
					if(txtStoreHouseName.Text!="")
						tmpStoreHouseId=storeHouseIdFromChoose;
					
					if(cboIsPayment.SelectedItem.ToString()=="未付款")
						tmpIsPayment="false";
					else if(cboIsPayment.SelectedItem.ToString()=="已付款")
						tmpIsPayment="true";

					if(cboIsStoreHouse.SelectedItem.ToString()=="未入库")
						tmpIsStoreHouse="false";
					else if(cboIsStoreHouse.SelectedItem.ToString()=="已入库")
						tmpIsStoreHouse="true";

					tmpStartDate1=dtpStartDate1.Value;
					// One day is added to the end date, so with an end date of the 5th the query
					// gets the 6th at the picker's time of day, letting orders on the end day fall
					// before the bound.
					tmpStartDate2=dtpStartDate2.Value.AddDays(1);

					try
					{
						this.Cursor=Cursors.WaitCursor;
						// chkDateIgnore.Checked is passed along with both dates; the dates are
						// always computed even when the check box is set.
						stocks=stock.GetStocksAndStockItems(tmpStockId,tmpProviderId,tmpPayModeId,tmpStoreHouseId,tmpIsPayment,tmpIsStoreHouse,tmpStartDate1,tmpStartDate2,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception error)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockAndStockItemQuery.Buttons[0].Enabled=false;
						break;
					}

					//加载数据表
					if(stocks==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockAndStockItemQuery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							// The order header table decides whether anything was found; the item
							// table is used only after this.
							recordCount=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;

							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtStockId.Focus();
							}
							else
							{
								// A new view replaces any earlier one, and the grid is read-only
								// because this form only queries.
								dv=new DataView(stocks.Tables["view_StockItems_Products"]);
								dgStockAndStockItemQuery.DataSource=dv;
								dgStockAndStockItemQuery.ReadOnly=true;
								EnableButton();
								// Search stays disabled after success, so results can be replaced
								// only through re-search, which opens a new form.
								tbStockAndStockItemQuery.Buttons[0].Enabled=false;
								BindData();
								// ShowInfo must run after the view is created, since it sets the
								// view's row filter.
								ShowInfo();
								UpdateNavigator();
								gbQuery.Visible=false;
								gbInfo.Visible=true;
							}
						}
						catch(Exception error)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbStockAndStockItemQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;

					//重查
				case 1:
					RefreshForm();
					break;

					//首行
				case 2:
					CurrencyManager cmFirst=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					cmFirst.Position=0;
					UpdateNavigator();
					ShowInfo();
					break;

					//上行
				case 3:
					CurrencyManager cmPrevious=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					// CurrencyManager keeps Position between 0 and Count-1, so Previous on the
					// first row and Next on the last row leave the position where it is.
					cmPrevious.Position-=1;
					UpdateNavigator();
					ShowInfo();
					break;

					//下行
				case 4:
					CurrencyManager cmNext=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					cmNext.Position+=1;
					UpdateNavigator();
					ShowInfo();
					break;

					//末行
				case 5:
					CurrencyManager cmLast=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					// With three orders Count is 3 and the last position is 2.
					cmLast.Position=cmLast.Count-1;
					UpdateNavigator();
					ShowInfo();
					break;

					//打印
				case 6:
					//综合查询报表----------------------------------------

					string tmpDirectory = Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";
						// The report is looked up relative to the current directory, first next to
						// the program and then two levels up.
						if (File.Exists(@"CrystalReport/crtStockAndStockItems.rpt"))
							reportPath = @"CrystalReport/crtStockAndStockItems.rpt";
						else if (File.Exists(@"../../CrystalReport/crtStockAndStockItems.rpt"))
							reportPath = @"../../CrystalReport/crtStockAndStockItems.rpt";
						else
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside the try, so the finally
							// block still restores the directory.
							break;
						}

						if(stocks==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						CurrencyManager cm=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
						int i=cm.Position;
						DataRow dr=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[i];
						string printIsPayment="";
						string printIsStoreHouse="";
						// The flags are turned into 是 or 否 text for the report.
						if(dr["StockIsPayment"]!=null&&Convert.ToBoolean(dr["StockIsPayment"]))
							printIsPayment="是";
						else
							printIsPayment="否";

						if(dr["StockIsStoreHouse"]!=null&&Convert.ToBoolean(dr["StockIsStoreHouse"]))
							printIsStoreHouse="是";
						else
							printIsStoreHouse="否";

						// The report window gets the whole result DataSet along with the current
						// order's header fields as separate strings.
						frmCrystalReport frm=new frmCrystalReport(stocks,reportPath,this.assist.CompanyReportHeader+"进货订单详细资料",dr["StockId"].ToString(),dr["ProviderName"].ToString(),dr["PayModeName"].ToString(),dr["StoreHouseName"].ToString(),printIsPayment,printIsStoreHouse);
						frm.ShowDialog();
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// The working directory saved before printing is restored on every path,
						// including the early breaks and errors.
						Directory.SetCurrentDirectory(tmpDirectory);
					}
					break;

					//退出
				case 7:
					// Exit gives the main window its menu back; it was disabled when this form
					// loaded.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}

		//显示备注
		private void btnShowStockRemark_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(stocks!=null)
				{
					// The remark shown is the one of the order at the shared binding position, the
					// same row ShowInfo used.
					CurrencyManager cm=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					int i=cm.Position;
					DataRow dr=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[i];

					frmRemark frmchoose=new frmRemark(dr["Remark"].ToString(),true);
					frmchoose.ShowDialog();
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//查询
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// The zero-size button runs the search only while toolbar search is enabled, which
			// keeps it from running again after a result is loaded or after a failure.
			if(tbStockAndStockItemQuery.Buttons[0].Enabled)
			{
				string tmpStockId="";
				string tmpProviderId="";
				string tmpPayModeId="";
				string tmpStoreHouseId="";
				string tmpIsPayment="-1";
				string tmpIsStoreHouse="-1";
				DateTime tmpStartDate1=System.DateTime.Now;//初始化为当前日期和时间，保证关闭系统不再进行日期时间的判断
				DateTime tmpStartDate2=System.DateTime.Now;
				if(txtStockId.Text!="")		
					tmpStockId=txtStockId.Text;	
				if(txtProviderName.Text!="")
					tmpProviderId=providerIdFromChoose;
				if(txtPayModeName.Text!="")
					tmpPayModeId=payModeIdFromChoose;
				if(txtStoreHouseName.Text!="")
					tmpStoreHouseId=storeHouseIdFromChoose;
					
				if(cboIsPayment.SelectedItem.ToString()=="未付款")
					tmpIsPayment="false";
				else if(cboIsPayment.SelectedItem.ToString()=="已付款")
					tmpIsPayment="true";

				if(cboIsStoreHouse.SelectedItem.ToString()=="未入库")
					tmpIsStoreHouse="false";
				else if(cboIsStoreHouse.SelectedItem.ToString()=="已入库")
					tmpIsStoreHouse="true";

				tmpStartDate1=dtpStartDate1.Value;
				// The same end-date shift as the toolbar search, for example the 5th becomes the
				// 6th.
				tmpStartDate2=dtpStartDate2.Value.AddDays(1);

				try
				{
					this.Cursor=Cursors.WaitCursor;
					// Apart from using return instead of break, this repeats the toolbar search
					// steps, so a change to one search path must be made to both.
					stocks=stock.GetStocksAndStockItems(tmpStockId,tmpProviderId,tmpPayModeId,tmpStoreHouseId,tmpIsPayment,tmpIsStoreHouse,tmpStartDate1,tmpStartDate2,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception error)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockAndStockItemQuery.Buttons[0].Enabled=false;
					return;
				}

				//加载数据表
				if(stocks==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockAndStockItemQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;

						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtStockId.Focus();
						}
						else
						{
							// The same success path as the toolbar search: build the item view,
							// enable paging, bind, show the first order and switch group boxes.
							dv=new DataView(stocks.Tables["view_StockItems_Products"]);
							dgStockAndStockItemQuery.DataSource=dv;
							dgStockAndStockItemQuery.ReadOnly=true;
							EnableButton();
							tbStockAndStockItemQuery.Buttons[0].Enabled=false;
							BindData();
							ShowInfo();
							UpdateNavigator();
							gbQuery.Visible=false;
							gbInfo.Visible=true;
						}
					}
					catch(Exception error)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockAndStockItemQuery.Buttons[0].Enabled=false;
					}
				}
			}
		}
	}
}
