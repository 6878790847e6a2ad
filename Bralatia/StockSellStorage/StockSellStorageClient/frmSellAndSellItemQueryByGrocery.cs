/*
 * Queries retail sale orders. On load it fetches the company's pay modes and storehouses. The user
 * then sets filters for order id, pay mode, storehouse and an optional date range. A search fills
 * the dataset sells with an order table and an item table. A CurrencyManager over the order table
 * tracks the current order, and each move calls ShowInfo to fill the read-only info boxes and
 * narrow the item grid to that order. Before a search only Search and Exit are enabled, after a
 * successful one Search is disabled and navigation, print and re-search are enabled, and re-search
 * replaces this form with a fresh instance instead of resetting it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellAndSellItemQueryByGrocery 的摘要说明。
	/// </summary>
	public class frmSellAndSellItemQueryByGrocery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtSellDateSearch;
		private System.Windows.Forms.Label lblStockDate;
		private System.Windows.Forms.TextBox txtSellSumSearch;
		private System.Windows.Forms.Label lblSellSumSearch;
		private System.Windows.Forms.TextBox txtSellQuantitySearch;
		private System.Windows.Forms.Label lblSellQuantitySearch;
		private System.Windows.Forms.TextBox txtStoreHouseNameSearch;
		private System.Windows.Forms.Label lblStoreHouseNameSearch;
		private System.Windows.Forms.TextBox txtPayModeNameSearch;
		private System.Windows.Forms.Label lblPayModeNameSearch;
		private System.Windows.Forms.TextBox txtSellIdSearch;
		private System.Windows.Forms.Label lblSellIdSearch;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		/// <summary>
		/// Handlers pick buttons by their index in this toolbar's Buttons collection: 0 search, 1
		/// re-search, 2 to 5 navigation, 6 print, 7 exit.
		/// </summary>
		private System.Windows.Forms.ToolBar tbSellAndSellItemQueryByGrocery;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGrocerySearch;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryReSearch;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryFirst;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryPrevious;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryNext;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryLast;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryPrint;
		private System.Windows.Forms.ToolBarButton tbSellAndSellItemQueryByGroceryExit;
		private System.Windows.Forms.Button btnShowSellRemark;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellAndSellItemQueryByGrocery;
		private System.Windows.Forms.ImageList ilSellAndSellItemQueryByGrocery;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyId for every fetch and CompanyReportHeader for the printed title.
		/// </summary>
		private Assist assist=null;
		/// <summary>
		/// A 0 by 0 button, so it is never seen, whose click runs the same search as toolbar button
		/// 0.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.GroupBox gbInfo;

		/// <summary>
		/// View over the item table; ShowInfo sets its RowFilter so the grid lists only the current
		/// order's items. It stays null until a search returns rows.
		/// </summary>
		private System.Data.DataView dv=null;
		
		private Sells sell=new Sells();
		private PayModes payMode=new PayModes();
		private StoreHouses storeHouse=new StoreHouses();

		/// <summary>
		/// Holds the last search result, with tables view_Sells_Customers_PayModes_StoreHouses for
		/// orders and view_SellItems_Products for items. It is null until a search succeeds.
		/// </summary>
		private System.Data.DataSet sells=null;
		private System.Data.DataSet payModes=null;
		private System.Data.DataSet storeHouses=null;



		private int recordCount=0;

		/// <summary>
		/// Ids chosen in the picker dialogs; they are only used when the matching name box is
		/// non-empty, and ClearText resets both together with their boxes.
		/// </summary>
		private string payModeIdFromChoose="";
		private string storeHouseIdFromChoose="";

		private System.Windows.Forms.ToolTip ttStockAndStockItemQueryByGrocery;

		public frmSellAndSellItemQueryByGrocery(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Makes this form a child of the main window, which RefreshForm relies on when it
			// casts MdiParent back to frmMain.
			MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer pattern: managed components are released only on an explicit
			// Dispose, never from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellAndSellItemQueryByGrocery));
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtSellDateSearch = new System.Windows.Forms.TextBox();
			this.lblStockDate = new System.Windows.Forms.Label();
			this.txtSellSumSearch = new System.Windows.Forms.TextBox();
			this.lblSellSumSearch = new System.Windows.Forms.Label();
			this.txtSellQuantitySearch = new System.Windows.Forms.TextBox();
			this.lblSellQuantitySearch = new System.Windows.Forms.Label();
			this.txtStoreHouseNameSearch = new System.Windows.Forms.TextBox();
			this.lblStoreHouseNameSearch = new System.Windows.Forms.Label();
			this.txtPayModeNameSearch = new System.Windows.Forms.TextBox();
			this.lblPayModeNameSearch = new System.Windows.Forms.Label();
			this.txtSellIdSearch = new System.Windows.Forms.TextBox();
			this.lblSellIdSearch = new System.Windows.Forms.Label();
			this.dgSellAndSellItemQueryByGrocery = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.ilSellAndSellItemQueryByGrocery = new System.Windows.Forms.ImageList(this.components);
			this.btnPayModeNameSearch = new System.Windows.Forms.Button();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.tbSellAndSellItemQueryByGrocery = new System.Windows.Forms.ToolBar();
			this.tbSellAndSellItemQueryByGrocerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellAndSellItemQueryByGroceryExit = new System.Windows.Forms.ToolBarButton();
			this.btnShowSellRemark = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttStockAndStockItemQueryByGrocery = new System.Windows.Forms.ToolTip(this.components);
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSellAndSellItemQueryByGrocery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtSellDateSearch);
			this.gbInfo.Controls.Add(this.lblStockDate);
			this.gbInfo.Controls.Add(this.txtSellSumSearch);
			this.gbInfo.Controls.Add(this.lblSellSumSearch);
			this.gbInfo.Controls.Add(this.txtSellQuantitySearch);
			this.gbInfo.Controls.Add(this.lblSellQuantitySearch);
			this.gbInfo.Controls.Add(this.txtStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.lblStoreHouseNameSearch);
			this.gbInfo.Controls.Add(this.txtPayModeNameSearch);
			this.gbInfo.Controls.Add(this.lblPayModeNameSearch);
			this.gbInfo.Controls.Add(this.txtSellIdSearch);
			this.gbInfo.Controls.Add(this.lblSellIdSearch);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 48);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(776, 80);
			this.gbInfo.TabIndex = 107;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "销售订单资料";
			this.gbInfo.Visible = false;
			// 
			// txtSellDateSearch
			// 
			this.txtSellDateSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellDateSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellDateSearch.Location = new System.Drawing.Point(448, 16);
			this.txtSellDateSearch.MaxLength = 50;
			this.txtSellDateSearch.Name = "txtSellDateSearch";
			this.txtSellDateSearch.ReadOnly = true;
			this.txtSellDateSearch.Size = new System.Drawing.Size(120, 21);
			this.txtSellDateSearch.TabIndex = 83;
			this.txtSellDateSearch.Text = "";
			// 
			// lblStockDate
			// 
			this.lblStockDate.Location = new System.Drawing.Point(392, 19);
			this.lblStockDate.Name = "lblStockDate";
			this.lblStockDate.Size = new System.Drawing.Size(72, 16);
			this.lblStockDate.TabIndex = 82;
			this.lblStockDate.Text = "销售日期";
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
			this.txtSellSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.txtSellQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.txtPayModeNameSearch.Location = new System.Drawing.Point(256, 16);
			this.txtPayModeNameSearch.MaxLength = 50;
			this.txtPayModeNameSearch.Name = "txtPayModeNameSearch";
			this.txtPayModeNameSearch.ReadOnly = true;
			this.txtPayModeNameSearch.Size = new System.Drawing.Size(120, 21);
			this.txtPayModeNameSearch.TabIndex = 68;
			this.txtPayModeNameSearch.Text = "";
			// 
			// lblPayModeNameSearch
			// 
			this.lblPayModeNameSearch.Location = new System.Drawing.Point(200, 19);
			this.lblPayModeNameSearch.Name = "lblPayModeNameSearch";
			this.lblPayModeNameSearch.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeNameSearch.TabIndex = 67;
			this.lblPayModeNameSearch.Text = "收款方式";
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
			// dgSellAndSellItemQueryByGrocery
			// 
			this.dgSellAndSellItemQueryByGrocery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellAndSellItemQueryByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellAndSellItemQueryByGrocery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellAndSellItemQueryByGrocery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellAndSellItemQueryByGrocery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellAndSellItemQueryByGrocery.CaptionText = "                                                   销售商品明细列表(零售业务)";
			this.dgSellAndSellItemQueryByGrocery.DataMember = "";
			this.dgSellAndSellItemQueryByGrocery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellAndSellItemQueryByGrocery.Location = new System.Drawing.Point(8, 136);
			this.dgSellAndSellItemQueryByGrocery.Name = "dgSellAndSellItemQueryByGrocery";
			this.dgSellAndSellItemQueryByGrocery.Size = new System.Drawing.Size(776, 336);
			this.dgSellAndSellItemQueryByGrocery.TabIndex = 106;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
			this.gbQuery.Controls.Add(this.btnPayModeNameSearch);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.txtSellId);
			this.gbQuery.Controls.Add(this.lblSellId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 105;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "销售订单查询";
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
			this.btnStoreHouseSearch.ImageList = this.ilSellAndSellItemQueryByGrocery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(552, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 85;
			this.ttStockAndStockItemQueryByGrocery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// ilSellAndSellItemQueryByGrocery
			// 
			this.ilSellAndSellItemQueryByGrocery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellAndSellItemQueryByGrocery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellAndSellItemQueryByGrocery.ImageStream")));
			this.ilSellAndSellItemQueryByGrocery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellAndSellItemQueryByGrocery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(352, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttStockAndStockItemQueryByGrocery.SetToolTip(this.btnPayModeNameSearch, "选择收款方式");
			this.btnPayModeNameSearch.Click += new System.EventHandler(this.btnPayModeNameSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(456, 16);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseName.TabIndex = 72;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(400, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 71;
			this.lblStoreHouseName.Text = "仓库名称";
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
			// tbSellAndSellItemQueryByGrocery
			// 
			this.tbSellAndSellItemQueryByGrocery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellAndSellItemQueryByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellAndSellItemQueryByGrocery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											   this.tbSellAndSellItemQueryByGrocerySearch,
																											   this.tbSellAndSellItemQueryByGroceryReSearch,
																											   this.tbSellAndSellItemQueryByGroceryFirst,
																											   this.tbSellAndSellItemQueryByGroceryPrevious,
																											   this.tbSellAndSellItemQueryByGroceryNext,
																											   this.tbSellAndSellItemQueryByGroceryLast,
																											   this.tbSellAndSellItemQueryByGroceryPrint,
																											   this.tbSellAndSellItemQueryByGroceryExit});
			this.tbSellAndSellItemQueryByGrocery.DropDownArrows = true;
			this.tbSellAndSellItemQueryByGrocery.ImageList = this.ilSellAndSellItemQueryByGrocery;
			this.tbSellAndSellItemQueryByGrocery.Location = new System.Drawing.Point(0, 0);
			this.tbSellAndSellItemQueryByGrocery.Name = "tbSellAndSellItemQueryByGrocery";
			this.tbSellAndSellItemQueryByGrocery.ShowToolTips = true;
			this.tbSellAndSellItemQueryByGrocery.Size = new System.Drawing.Size(788, 42);
			this.tbSellAndSellItemQueryByGrocery.TabIndex = 104;
			this.tbSellAndSellItemQueryByGrocery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellAndSellItemQueryByGrocery_ButtonClick);
			// 
			// tbSellAndSellItemQueryByGrocerySearch
			// 
			this.tbSellAndSellItemQueryByGrocerySearch.ImageIndex = 10;
			this.tbSellAndSellItemQueryByGrocerySearch.Tag = "tbSellAndSellItemQueryByGrocerySearch";
			this.tbSellAndSellItemQueryByGrocerySearch.Text = "查询";
			this.tbSellAndSellItemQueryByGrocerySearch.ToolTipText = "查询";
			// 
			// tbSellAndSellItemQueryByGroceryReSearch
			// 
			this.tbSellAndSellItemQueryByGroceryReSearch.ImageIndex = 11;
			this.tbSellAndSellItemQueryByGroceryReSearch.Tag = "tbSellAndSellItemQueryByGroceryReSearch";
			this.tbSellAndSellItemQueryByGroceryReSearch.Text = "重查";
			this.tbSellAndSellItemQueryByGroceryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellAndSellItemQueryByGroceryFirst
			// 
			this.tbSellAndSellItemQueryByGroceryFirst.ImageIndex = 0;
			this.tbSellAndSellItemQueryByGroceryFirst.Tag = "tbSellAndSellItemQueryByGroceryFirst";
			this.tbSellAndSellItemQueryByGroceryFirst.Text = "首行";
			this.tbSellAndSellItemQueryByGroceryFirst.ToolTipText = "第一行";
			// 
			// tbSellAndSellItemQueryByGroceryPrevious
			// 
			this.tbSellAndSellItemQueryByGroceryPrevious.ImageIndex = 1;
			this.tbSellAndSellItemQueryByGroceryPrevious.Tag = "tbSellAndSellItemQueryByGroceryPrevious";
			this.tbSellAndSellItemQueryByGroceryPrevious.Text = "上行";
			this.tbSellAndSellItemQueryByGroceryPrevious.ToolTipText = "上一行";
			// 
			// tbSellAndSellItemQueryByGroceryNext
			// 
			this.tbSellAndSellItemQueryByGroceryNext.ImageIndex = 2;
			this.tbSellAndSellItemQueryByGroceryNext.Tag = "tbSellAndSellItemQueryByGroceryNext";
			this.tbSellAndSellItemQueryByGroceryNext.Text = "下行";
			this.tbSellAndSellItemQueryByGroceryNext.ToolTipText = "下一行";
			// 
			// tbSellAndSellItemQueryByGroceryLast
			// 
			this.tbSellAndSellItemQueryByGroceryLast.ImageIndex = 3;
			this.tbSellAndSellItemQueryByGroceryLast.Tag = "tbSellAndSellItemQueryByGroceryLast";
			this.tbSellAndSellItemQueryByGroceryLast.Text = "末行";
			this.tbSellAndSellItemQueryByGroceryLast.ToolTipText = "最后一行";
			// 
			// tbSellAndSellItemQueryByGroceryPrint
			// 
			this.tbSellAndSellItemQueryByGroceryPrint.ImageIndex = 8;
			this.tbSellAndSellItemQueryByGroceryPrint.Tag = "tbSellAndSellItemQueryByGroceryPrint";
			this.tbSellAndSellItemQueryByGroceryPrint.Text = "打印";
			this.tbSellAndSellItemQueryByGroceryPrint.ToolTipText = "打印";
			// 
			// tbSellAndSellItemQueryByGroceryExit
			// 
			this.tbSellAndSellItemQueryByGroceryExit.ImageIndex = 9;
			this.tbSellAndSellItemQueryByGroceryExit.Tag = "tbSellAndSellItemQueryByGroceryExit";
			this.tbSellAndSellItemQueryByGroceryExit.Text = "退出";
			this.tbSellAndSellItemQueryByGroceryExit.ToolTipText = "退出";
			// 
			// btnShowSellRemark
			// 
			this.btnShowSellRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowSellRemark.Location = new System.Drawing.Point(16, 480);
			this.btnShowSellRemark.Name = "btnShowSellRemark";
			this.btnShowSellRemark.Size = new System.Drawing.Size(88, 23);
			this.btnShowSellRemark.TabIndex = 110;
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
			this.txtNavigation.TabIndex = 109;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 108;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(288, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 111;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmSellAndSellItemQueryByGrocery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.dgSellAndSellItemQueryByGrocery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellAndSellItemQueryByGrocery);
			this.Controls.Add(this.btnShowSellRemark);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellAndSellItemQueryByGrocery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "零售业务单据查询";
			this.Load += new System.EventHandler(this.frmSellAndSellItemQueryByGrocery_Load);
			this.gbInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSellAndSellItemQueryByGrocery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 页面载入时事件
		/// <summary>
		/// Loads the lookup data needed by the two picker buttons, then leaves only Search and Exit
		/// usable. On any failure Search is also disabled, so only Exit remains.
		/// </summary>
		private void frmSellAndSellItemQueryByGrocery_Load(object sender, System.EventArgs e)
		{
			// Paired with ClientAssist.EnableMenu, which the Exit button calls before closing.
			ClientAssist.UnableMenu(MdiParent);
			try
			{
				Cursor=Cursors.WaitCursor;
				// Both lookups must succeed. A thrown exception and a null result are treated
				// separately: the first shows the network message, the second the database
				// message.
				payModes=payMode.GetShortPayModes(assist.CompanyId);
				storeHouses=storeHouse.GetShortStoreHouses(assist.CompanyId);
				Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
					+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.UnableButton();
				this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
				return;
			}

			if(payModes==null || storeHouses==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.UnableButton();
				this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
				return;
			}

			// Reached only when both lookups succeeded. Navigation, print and re-search stay off
			// until a search returns rows.
			this.UnableButton();
			this.CreateStyles(this.dgSellAndSellItemQueryByGrocery);
		}
		#endregion

		#region 修改记录导航函数
		/// <summary>
		/// Shows the 1-based position over the order count. For example, CurrencyManager position 0
		/// with 5 orders displays as 1 of 5.
		/// </summary>
		private void UpdateNavigator()
		{
			try
			{
				txtNavigation.Text="第" + (this.BindingContext
					[sells,"view_Sells_Customers_PayModes_StoreHouses"].Position + 1).ToString()
					+ "/" + this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"].Count.ToString()
					+ "个销售单据";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 创建DataGrid样式函数
		/// <summary>
		/// Builds the grid's column layout for the item table. The DataGrid applies a table style
		/// only when MappingName equals the bound table's name, so renaming view_SellItems_Products
		/// on either side silently drops this layout.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			//商品销售数据表格样式
			DataGridTableStyle DataGridTableStyleView_SellItems_Products=new DataGridTableStyle();
			DataGridTableStyleView_SellItems_Products.MappingName=
				"view_SellItems_Products";
			DataGridTableStyleView_SellItems_Products.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn DataGridTextBoxColumnSellItemId=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnSellItemId.HeaderText="销售流水编号";
			DataGridTextBoxColumnSellItemId.MappingName="SellItemId";
			// Width 0 keeps the item id column bound but invisible.
			DataGridTextBoxColumnSellItemId.Width=0;
			DataGridTextBoxColumnSellItemId.NullText="";
			DataGridTextBoxColumnSellItemId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn DataGridTextBoxColumnProductId=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnProductId.HeaderText="商品编号";
			DataGridTextBoxColumnProductId.MappingName="ProductId";
			DataGridTextBoxColumnProductId.Width=105;
			DataGridTextBoxColumnProductId.NullText="";
			DataGridTextBoxColumnProductId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn DataGridTextBoxColumnProductName=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnProductName.HeaderText="商品名称";
			DataGridTextBoxColumnProductName.MappingName="ProductName";
			DataGridTextBoxColumnProductName.Width=120;
			DataGridTextBoxColumnProductName.NullText="";
			DataGridTextBoxColumnProductName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn DataGridTextBoxColumnSellItemQuantity=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnSellItemQuantity.HeaderText="销售数量";
			DataGridTextBoxColumnSellItemQuantity.MappingName="SellItemQuantity";
			DataGridTextBoxColumnSellItemQuantity.Width=80;
			DataGridTextBoxColumnSellItemQuantity.NullText="";
			DataGridTextBoxColumnSellItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn DataGridTextBoxColumnSellItemPrice=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnSellItemPrice.HeaderText="销售价格";
			DataGridTextBoxColumnSellItemPrice.MappingName="ProductPrice";
			DataGridTextBoxColumnSellItemPrice.Width=100;
			DataGridTextBoxColumnSellItemPrice.NullText="";
			DataGridTextBoxColumnSellItemPrice.Alignment=HorizontalAlignment.Right;
			// N2 formats with two decimals and group separators, so 1234.5 shows as 1,234.50 under
			// a culture that groups by thousands.
			DataGridTextBoxColumnSellItemPrice.Format="N2";

			DataGridTextBoxColumn DataGridTextBoxColumnSellItemSum=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnSellItemSum.HeaderText="销售金额";
			DataGridTextBoxColumnSellItemSum.MappingName="SellItemSum";
			DataGridTextBoxColumnSellItemSum.Width=100;
			DataGridTextBoxColumnSellItemSum.NullText="";
			DataGridTextBoxColumnSellItemSum.Alignment=HorizontalAlignment.Right;
			DataGridTextBoxColumnSellItemSum.Format="N2";

			DataGridTextBoxColumn DataGridTextBoxColumnRemark=new DataGridTextBoxColumn();			
			DataGridTextBoxColumnRemark.HeaderText="备注信息";
			DataGridTextBoxColumnRemark.MappingName="Remark";
			DataGridTextBoxColumnRemark.Width=210;
			DataGridTextBoxColumnRemark.NullText="";
			DataGridTextBoxColumnRemark.Alignment=HorizontalAlignment.Left;

			// The order of this array is the left-to-right column order in the grid.
			DataGridTableStyleView_SellItems_Products.GridColumnStyles.AddRange(
				new System.Windows.Forms.DataGridColumnStyle[]{
																  DataGridTextBoxColumnSellItemId,
																  DataGridTextBoxColumnProductId,
																  DataGridTextBoxColumnProductName,
																  DataGridTextBoxColumnSellItemQuantity,
																  DataGridTextBoxColumnSellItemPrice,
																  DataGridTextBoxColumnSellItemSum,
																  DataGridTextBoxColumnRemark});

			dg.TableStyles.Add(DataGridTableStyleView_SellItems_Products);
		}
		#endregion

		#region 设置不可用按钮
		/// <summary>
		/// Disables buttons 1 to 6. Search (0) and Exit (7) are not touched here; callers disable
		/// Search separately when needed.
		/// </summary>
		private void UnableButton()
		{
			this.tbSellAndSellItemQueryByGrocery.Buttons[1].Enabled=false;
			this.tbSellAndSellItemQueryByGrocery.Buttons[2].Enabled=false;
			this.tbSellAndSellItemQueryByGrocery.Buttons[3].Enabled=false;
			this.tbSellAndSellItemQueryByGrocery.Buttons[4].Enabled=false;
			this.tbSellAndSellItemQueryByGrocery.Buttons[5].Enabled=false;
			this.tbSellAndSellItemQueryByGrocery.Buttons[6].Enabled=false;
		}
		#endregion

		#region 设置可用按钮
		/// <summary>
		/// Never enables Search (0). Once a search succeeds, Search stays off for the life of this
		/// form instance.
		/// </summary>
		private void EnableButton()
		{		
			this.tbSellAndSellItemQueryByGrocery.Buttons[1].Enabled=true;
			this.tbSellAndSellItemQueryByGrocery.Buttons[2].Enabled=true;
			this.tbSellAndSellItemQueryByGrocery.Buttons[3].Enabled=true;
			this.tbSellAndSellItemQueryByGrocery.Buttons[4].Enabled=true;
			this.tbSellAndSellItemQueryByGrocery.Buttons[5].Enabled=true;
			this.tbSellAndSellItemQueryByGrocery.Buttons[6].Enabled=true;
		}
		#endregion

		#region 清除文本框函数
		/// <summary>
		/// Resets every filter, including the chosen ids and the date range. It also re-checks the
		/// ignore box, so dates are not applied until the user unchecks it.
		/// </summary>
		private void ClearText()
		{
			this.txtSellId.Text="";
			this.txtPayModeName.Text="";
			this.payModeIdFromChoose="";
			this.txtStoreHouseName.Text="";
			this.storeHouseIdFromChoose="";
			this.dtpStartDate1.Value=System.DateTime.Now;
			this.dtpStartDate2.Value=System.DateTime.Now;
			this.chkDateIgnore.Checked=true;
		}
		#endregion

		#region 收款方式查询
		/// <summary>
		/// The picker dialog returns its result through the static fields Assist.payModeId and
		/// payModeName.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(payModes!=null)
				{
					frmPayModeChoose frmPayModeChooseView=new
						frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);
					frmPayModeChooseView.ShowDialog();					
					// Empty means no selection came back, so the current filter is kept. -1 clears
					// the filter, and any other value becomes the new filter.
					if(Assist.payModeId!="")
					{
						if(Assist.payModeId!="-1")
						{							
							payModeIdFromChoose=Assist.payModeId;
							this.txtPayModeName.Text=Assist.payModeName;
						}
						else
						{							
							payModeIdFromChoose="";
							this.txtPayModeName.Text="";
						}

						// The statics are reset so a later dialog that returns nothing is not
						// mistaken for this choice.
						Assist.payModeId="";
						Assist.payModeName="";			
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 仓库查询
		/// <summary>
		/// Same protocol as the pay mode picker, through Assist.storeHouseId and storeHouseName:
		/// empty keeps, -1 clears, anything else selects.
		/// </summary>
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses!=null)
				{
					frmStoreHouseChoose frmStoreHouseChooseView=new
						frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					frmStoreHouseChooseView.ShowDialog();					
					if(Assist.storeHouseId!="")
					{
						if(Assist.storeHouseId!="-1")
						{							
							storeHouseIdFromChoose=Assist.storeHouseId;
							this.txtStoreHouseName.Text=Assist.storeHouseName;
						}
						else
						{							
							storeHouseIdFromChoose="";
							this.txtStoreHouseName.Text="";
						}

						Assist.storeHouseId="";
						Assist.storeHouseName="";			
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 绑定数据
		/// <summary>
		/// Binds the info boxes to columns of the order table through the form's BindingContext, so
		/// they follow the same CurrencyManager as navigation. It runs at most once per form,
		/// because Search is disabled after the only successful path that calls it.
		/// </summary>
		private void BindData()
		{
			this.txtSellIdSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.SellId");
			this.txtPayModeNameSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.PayModeName");
			this.txtSellQuantitySearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.SellQuantity");
			this.txtStoreHouseNameSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.StoreHouseName");
		}
		#endregion		

		#region 显示资料函数
		/// <summary>
		/// Fills the fields that are not data-bound and filters the items for the current order. It
		/// needs sells and dv set first, which is why the search assigns dv before calling it.
		/// </summary>
		private void ShowInfo()
		{
			//显示基础信息资料
			System.Windows.Forms.CurrencyManager cm=(System.Windows.Forms.CurrencyManager)
				BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
			int cp=cm.Position;
			// Indexes Rows directly by the manager's position. This assumes the order table is
			// bound unsorted, so position and row index match.
			System.Data.DataRow dr=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[cp];
			this.txtSellDateSearch.Text=Convert.ToDateTime(dr["OperationTime"]).ToLongDateString();
			this.txtSellSumSearch.Text=string.Format("{0:N2}",dr["SellSum"]);
			
			// Sets the remark button's text and colour, and enables it only when the current order
			// has a non-empty remark.
			if(dr["Remark"].ToString()!="")
			{
				this.btnShowSellRemark.Text="有备注";
				this.btnShowSellRemark.ForeColor=Color.Blue;
				this.btnShowSellRemark.Enabled=true;
			}
			else
			{
				this.btnShowSellRemark.Text="无备注";
				this.btnShowSellRemark.ForeColor=Color.Black;
				this.btnShowSellRemark.Enabled=false;
			}
			string sellInfoRowFilter=dr["SellId"].ToString();

			// For example, order id S01 gives the filter SellId ='S01', leaving only that order's
			// item rows in the grid.
			dv.RowFilter="SellId ='" + sellInfoRowFilter + "'";
		}
		#endregion
		
		#region 刷新窗体函数
		/// <summary>
		/// Opens a new instance of this form with the same parent and Assist, then closes this one.
		/// All query state is dropped, and the new form's Load fetches the lookups again.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmSellAndSellItemQueryByGrocery frmSellAndSellItemQueryByGroceryView=new
					frmSellAndSellItemQueryByGrocery((frmMain)this.MdiParent,assist);
				frmSellAndSellItemQueryByGroceryView.Show();
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}
		#endregion

		#region 查看备注
		/// <summary>
		/// Shows the remark of the order at the current position in a dialog, opened with true as
		/// its second argument.
		/// </summary>
		private void btnShowSellRemark_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(sells!=null)
				{
					System.Windows.Forms.CurrencyManager cm=(System.Windows.Forms.CurrencyManager)
						BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					int cp=cm.Position;
					System.Data.DataRow dr=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[cp];

					frmRemark frmRemarkView=new frmRemark(dr["Remark"].ToString(),true);
					frmRemarkView.ShowDialog();				
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		#endregion		

		#region 工具栏按钮事件处理
		private void tbSellAndSellItemQueryByGrocery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers depend on the toolbar's button order, so reordering the AddRange
			// list in InitializeComponent changes which action each button runs.
			switch(this.tbSellAndSellItemQueryByGrocery.Buttons.IndexOf(e.Button))
			{
				case 0:
					string sellId="";
					string payModeId="";
					string storeHouseId="";
					System.DateTime startDate1=System.DateTime.Now;
					System.DateTime startDate2=System.DateTime.Now;
					
					if(this.txtSellId.Text!="")
						sellId=this.txtSellId.Text;

					// Filters use the chosen id only when the visible name is non-empty. The
					// pickers set and clear both together, so they stay consistent.
					if(this.txtPayModeName.Text!="")
						payModeId=this.payModeIdFromChoose;

					if(this.txtStoreHouseName.Text!="")
						storeHouseId=this.storeHouseIdFromChoose;

					startDate1=dtpStartDate1.Value;
					// The end bound is the picked end date plus one day, time of day included. For
					// example, day D at 10:00 is sent as day D+1 at 10:00. The ignore checkbox is
					// passed along with both bounds.
					startDate2=dtpStartDate2.Value.AddDays(1);
								
					try
					{
						Cursor=Cursors.WaitCursor;
						// 0001, -1 and -1 are fixed arguments on every call; only the order id,
						// pay mode, storehouse, dates, ignore flag and company vary.
						sells=sell.GetSellsAndSellItems(sellId,"0001",payModeId,storeHouseId,"-1","-1",
							startDate1,startDate2,this.chkDateIgnore.Checked,assist.CompanyId);
						Cursor=Cursors.Default;
					}
					catch(Exception ex)
					{
						Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
							+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
						break;
					}

					if(sells==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							//数据库中出现记录总数
							this.recordCount=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
							//判断数据库中是否存在没有记录
							if(this.recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								this.txtSellId.Focus();
							}
							else
							{
								// A new view over the item table is created on each successful
								// search; ShowInfo narrows it right away.
								dv=new System.Data.DataView(sells.Tables["view_SellItems_Products"]);
								this.dgSellAndSellItemQueryByGrocery.DataSource=dv;

								this.dgSellAndSellItemQueryByGrocery.ReadOnly=true;

								this.EnableButton();
								// After a successful search Search is disabled. Re-search is the
								// only way to query again.
								this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;

								BindData();
								ShowInfo();
								this.UpdateNavigator();

								// The info box sits at the same location as the query box, so the
								// two are swapped by visibility.
								this.gbQuery.Visible=false;
								this.gbInfo.Visible=true;
							}												
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"
								+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							this.UnableButton();
							this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
							break;
						}						
					}																
					break;
				case 1:
					RefreshForm();
					break;
				case 2:
					System.Windows.Forms.CurrencyManager cmFirst=(System.Windows.Forms.CurrencyManager)
						BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					// Changing Position raises the manager's position change, so the bound info
					// boxes update. UpdateNavigator and ShowInfo then refresh the text and the
					// item filter.
					cmFirst.Position=0;
					UpdateNavigator();
					ShowInfo();
					break;
				case 3:
					System.Windows.Forms.CurrencyManager cmPrevious=(System.Windows.Forms.CurrencyManager)
						BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					// CurrencyManager clamps Position to the valid range, so Previous on the first
					// order stays at 0 and Next on the last stays at Count-1.
					cmPrevious.Position-=1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 4:
					System.Windows.Forms.CurrencyManager cmNext=(System.Windows.Forms.CurrencyManager)
						BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					cmNext.Position+=1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 5:
					System.Windows.Forms.CurrencyManager cmLast=(System.Windows.Forms.CurrencyManager)
						BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					cmLast.Position=cmLast.Count-1;
					UpdateNavigator();
					ShowInfo();
					break;
				case 6:
					// The report lookups use relative paths, so the working directory is saved and
					// then restored in finally. This also runs on the early return below.
					string oldPath=System.IO.Directory.GetCurrentDirectory();

					try
					{
						//报表地址
						string reportPath="";

						// Tries CrystalReport under the current directory first, then two levels
						// up. If neither file exists, it warns and leaves the handler.
						if(System.IO.File.Exists("CrystalReport/crtSellAndSellItemsByGrocery.rpt"))
							reportPath="CrystalReport/crtSellAndSellItemsByGrocery.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtSellAndSellItemsByGrocery.rpt"))
							reportPath="../../CrystalReport/crtSellAndSellItemsByGrocery.rpt";
						else									
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}

						//判断数据集与打印数据集中是否有数据
						if(sells==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
								
						//取得当前记录的数据
						System.Windows.Forms.CurrencyManager cmPrint=(System.Windows.Forms.CurrencyManager)
							BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
						int cpPrint=cmPrint.Position;
						// Reads the current order so its id, pay mode and storehouse can be passed
						// as report parameters alongside the whole dataset.
						System.Data.DataRow drPrint=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[cpPrint];

						frmCrystalReport frmCrystalReportView=new frmCrystalReport(sells,reportPath,
							assist.CompanyReportHeader + "零售订单详细资料",
							drPrint["SellId"].ToString(),
							"",
							drPrint["PayModeName"].ToString(),
							drPrint["StoreHouseName"].ToString(),							
							"","");
						frmCrystalReportView.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						//恢复路径
						System.IO.Directory.SetCurrentDirectory(oldPath);
					}
					break;
				case 7:
					// Exit is never disabled, so this path is always available, including after a
					// failed load or search.
					ClientAssist.EnableMenu(MdiParent);
					this.Close();
					break;
			}
		}
		#endregion

		#region btnHidden 隐藏按钮点击事件 相当于点击查询按钮
		/// <summary>
		/// Repeats the toolbar search path. It is guarded by Search's enabled state because a
		/// button click does not check that itself, and a failed fetch returns instead of breaking
		/// out of a switch.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled==true)
			{			
				string sellId="";
				string payModeId="";
				string storeHouseId="";
				System.DateTime startDate1=System.DateTime.Now;
				System.DateTime startDate2=System.DateTime.Now;
					
				// Same filter assembly as toolbar case 0: empty boxes send empty ids, and the end
				// date is shifted forward one day.
				if(this.txtSellId.Text!="")
					sellId=this.txtSellId.Text;

				if(this.txtPayModeName.Text!="")
					payModeId=this.payModeIdFromChoose;

				if(this.txtStoreHouseName.Text!="")
					storeHouseId=this.storeHouseIdFromChoose;

				startDate1=dtpStartDate1.Value;
				startDate2=dtpStartDate2.Value.AddDays(1);
								
				try
				{
					Cursor=Cursors.WaitCursor;
					sells=sell.GetSellsAndSellItems(sellId,"0001",payModeId,storeHouseId,"-1","-1",
						startDate1,startDate2,this.chkDateIgnore.Checked,assist.CompanyId);
					Cursor=Cursors.Default;
				}
				catch(Exception ex)
				{
					Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
						+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
					return;
				}

				if(sells==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						//数据库中出现记录总数
						this.recordCount=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
						//判断数据库中是否存在没有记录
						if(this.recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							this.txtSellId.Focus();
						}
						else
						{
							// Same ordering rule as the toolbar search: dv must exist before
							// ShowInfo, and BindData runs only on this first successful search.
							dv=new System.Data.DataView(sells.Tables["view_SellItems_Products"]);
							this.dgSellAndSellItemQueryByGrocery.DataSource=dv;

							this.dgSellAndSellItemQueryByGrocery.ReadOnly=true;

							this.EnableButton();
							this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;

							BindData();
							ShowInfo();
							this.UpdateNavigator();

							this.gbQuery.Visible=false;
							this.gbInfo.Visible=true;
						}												
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"
							+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellAndSellItemQueryByGrocery.Buttons[0].Enabled=false;
					}						
				}
			}
		}
		#endregion
		


	}
}
