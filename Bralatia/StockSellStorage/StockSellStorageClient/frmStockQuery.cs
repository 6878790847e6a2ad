/*
 * Shows a child window that searches stock orders for the company in assist.CompanyId, lists the
 * matches in a grid, and lets the user page through, print or open them. Load fetches provider,
 * pay mode and storehouse lists once. Three chooser buttons open pick dialogs, which pass the
 * choice back through static Assist fields. Search, from toolbar button 0 or the hidden Enter
 * button, sends the filters to stock.GetStocks and binds the returned table to the grid. The
 * enabled flags of the toolbar buttons act as the form's mode: search enabled means no results are
 * shown, search disabled with reset enabled means results are bound.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStockQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStockQuery;
		private System.Windows.Forms.ToolBar tbStockQuery;
		private System.Windows.Forms.ToolBarButton tbStockQuerySearch;
		private System.Windows.Forms.ToolBarButton tbStockQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbStockQueryFirst;
		private System.Windows.Forms.ToolBarButton tbStockQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbStockQueryNext;
		private System.Windows.Forms.ToolBarButton tbStockQueryLast;
		private System.Windows.Forms.ToolBarButton tbStockQueryPrint;
		private System.Windows.Forms.ToolBarButton tbStockQueryExit;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.DataGrid dgStockQuery;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnProviderSearch;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.TextBox txtStockId;
		private System.Windows.Forms.Label lblStockId;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only in the constructor. Its CompanyId scopes every load and search, and its
		/// CompanyReportHeader starts the print title.
		/// </summary>
		private Assist assist = null;

		/// <summary>
		/// Wraps the result table and becomes the grid's DataSource. A new one is built on each
		/// search that returns rows.
		/// </summary>
		private System.Data.DataView dv = null;
		private Stocks stock = new Stocks();
		private Providers provider = new Providers();
		private PayModes payMode = new PayModes();
		private StoreHouses storeHouse = new StoreHouses();
		/// <summary>
		/// Result of the last search, null until GetStocks first returns one. Reset empties its
		/// rows but keeps the object, so the later null checks still see a DataSet.
		/// </summary>
		private System.Data.DataSet stocks = null;
		/// <summary>
		/// Lookup sets filled once in Load. Each chooser button checks its set for null before
		/// opening a dialog.
		/// </summary>
		private System.Data.DataSet providers = null;
		private System.Data.DataSet payModes = null;
		private System.Data.DataSet storeHouses = null;
		/// <summary>
		/// Row count of the last non-empty result. It is the denominator shown by the navigator
		/// text.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Rows jumped by Previous and Next, e.g. Previous from row 20 lands on row 5.
		/// </summary>
		private int pageCount = 15;
		/// <summary>
		/// These ids come from the chooser dialogs, while the read-only text boxes show the names.
		/// Search uses an id only when its name box is non-empty, so ClearText resets each id
		/// together with its box.
		/// </summary>
		private string providerIdFromChoose = "";
		private string payModeIdFromChoose = "";
		private string storeHouseIdFromChoose = "";

		private System.Windows.Forms.ToolTip ttStockQuery;

		/// <summary>
		/// InitializeComponent runs first so every control exists before the form is attached to
		/// the MDI parent.
		/// </summary>
		public frmStockQuery(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns the image list and tooltip, only on an
			// explicit dispose.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockQuery));
			this.ilStockQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbStockQuery = new System.Windows.Forms.ToolBar();
			this.tbStockQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStockQueryExit = new System.Windows.Forms.ToolBarButton();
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
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgStockQuery = new System.Windows.Forms.DataGrid();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttStockQuery = new System.Windows.Forms.ToolTip(this.components);
			this.gbStockInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStockQuery)).BeginInit();
			this.SuspendLayout();
			// 
			// ilStockQuery
			// 
			this.ilStockQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockQuery.ImageStream")));
			this.ilStockQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStockQuery
			// 
			this.tbStockQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.tbStockQuerySearch,
																							this.tbStockQueryReSearch,
																							this.tbStockQueryFirst,
																							this.tbStockQueryPrevious,
																							this.tbStockQueryNext,
																							this.tbStockQueryLast,
																							this.tbStockQueryPrint,
																							this.tbStockQueryExit});
			this.tbStockQuery.DropDownArrows = true;
			this.tbStockQuery.ImageList = this.ilStockQuery;
			this.tbStockQuery.Location = new System.Drawing.Point(0, 0);
			this.tbStockQuery.Name = "tbStockQuery";
			this.tbStockQuery.ShowToolTips = true;
			this.tbStockQuery.Size = new System.Drawing.Size(788, 42);
			this.tbStockQuery.TabIndex = 28;
			this.tbStockQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockQuery_ButtonClick);
			// 
			// tbStockQuerySearch
			// 
			this.tbStockQuerySearch.ImageIndex = 10;
			this.tbStockQuerySearch.Tag = "tbStockQuerySearch";
			this.tbStockQuerySearch.Text = "查询";
			this.tbStockQuerySearch.ToolTipText = "查询";
			// 
			// tbStockQueryReSearch
			// 
			this.tbStockQueryReSearch.ImageIndex = 11;
			this.tbStockQueryReSearch.Tag = "tbStockQueryReSearch";
			this.tbStockQueryReSearch.Text = "重查";
			this.tbStockQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbStockQueryFirst
			// 
			this.tbStockQueryFirst.ImageIndex = 0;
			this.tbStockQueryFirst.Tag = "tbStockQueryFirst";
			this.tbStockQueryFirst.Text = "首页";
			this.tbStockQueryFirst.ToolTipText = "第一页";
			// 
			// tbStockQueryPrevious
			// 
			this.tbStockQueryPrevious.ImageIndex = 1;
			this.tbStockQueryPrevious.Tag = "tbStockQueryPrevious";
			this.tbStockQueryPrevious.Text = "上页";
			this.tbStockQueryPrevious.ToolTipText = "上一页";
			// 
			// tbStockQueryNext
			// 
			this.tbStockQueryNext.ImageIndex = 2;
			this.tbStockQueryNext.Tag = "tbStockQueryNext";
			this.tbStockQueryNext.Text = "下页";
			this.tbStockQueryNext.ToolTipText = "下一页";
			// 
			// tbStockQueryLast
			// 
			this.tbStockQueryLast.ImageIndex = 3;
			this.tbStockQueryLast.Tag = "tbStockQueryLast";
			this.tbStockQueryLast.Text = "末页";
			this.tbStockQueryLast.ToolTipText = "最后一页";
			// 
			// tbStockQueryPrint
			// 
			this.tbStockQueryPrint.ImageIndex = 8;
			this.tbStockQueryPrint.Tag = "tbStockQueryPrint";
			this.tbStockQueryPrint.Text = "打印";
			this.tbStockQueryPrint.ToolTipText = "打印";
			// 
			// tbStockQueryExit
			// 
			this.tbStockQueryExit.ImageIndex = 9;
			this.tbStockQueryExit.Tag = "tbStockQueryExit";
			this.tbStockQueryExit.Text = "退出";
			this.tbStockQueryExit.ToolTipText = "退出";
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
			this.gbStockInfo.Controls.Add(this.button1);
			this.gbStockInfo.Controls.Add(this.btnProviderSearch);
			this.gbStockInfo.Controls.Add(this.btnPayModeNameSearch);
			this.gbStockInfo.Controls.Add(this.txtStoreHouseName);
			this.gbStockInfo.Controls.Add(this.lblStoreHouseName);
			this.gbStockInfo.Controls.Add(this.txtPayModeName);
			this.gbStockInfo.Controls.Add(this.lblPayModeName);
			this.gbStockInfo.Controls.Add(this.txtProviderName);
			this.gbStockInfo.Controls.Add(this.lblProviderName);
			this.gbStockInfo.Controls.Add(this.txtStockId);
			this.gbStockInfo.Controls.Add(this.lblStockId);
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(776, 80);
			this.gbStockInfo.TabIndex = 35;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "进货订单查询";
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
			this.lblIsPayment.Text = "是否付款";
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
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.ImageIndex = 12;
			this.button1.ImageList = this.ilStockQuery;
			this.button1.Location = new System.Drawing.Point(744, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 21);
			this.button1.TabIndex = 85;
			this.ttStockQuery.SetToolTip(this.button1, "选择仓库");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnProviderSearch
			// 
			this.btnProviderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProviderSearch.ImageIndex = 12;
			this.btnProviderSearch.ImageList = this.ilStockQuery;
			this.btnProviderSearch.Location = new System.Drawing.Point(352, 16);
			this.btnProviderSearch.Name = "btnProviderSearch";
			this.btnProviderSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProviderSearch.TabIndex = 84;
			this.ttStockQuery.SetToolTip(this.btnProviderSearch, "选择供货商");
			this.btnProviderSearch.Click += new System.EventHandler(this.btnProviderSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilStockQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(544, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttStockQuery.SetToolTip(this.btnPayModeNameSearch, "选择付款方式");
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
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 38;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 37;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgStockQuery
			// 
			this.dgStockQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStockQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStockQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStockQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgStockQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStockQuery.CaptionText = "                                                          进货订单列表";
			this.dgStockQuery.DataMember = "";
			this.dgStockQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStockQuery.Location = new System.Drawing.Point(8, 136);
			this.dgStockQuery.Name = "dgStockQuery";
			this.dgStockQuery.Size = new System.Drawing.Size(776, 336);
			this.dgStockQuery.TabIndex = 36;
			this.ttStockQuery.SetToolTip(this.dgStockQuery, "双击查看订单详细资料");
			this.dgStockQuery.DoubleClick += new System.EventHandler(this.dgStockQuery_DoubleClick);
			this.dgStockQuery.CurrentCellChanged += new System.EventHandler(this.lblIsStoreHouse_CurrentCellChanged);
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(312, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 39;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmStockQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgStockQuery);
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbStockQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStockQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "进货订单查询";
			this.Load += new System.EventHandler(this.frmStockQuery_Load);
			this.gbStockInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgStockQuery)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables the parent's menus, which only the Exit toolbar button turns back on. After
		/// that it fills the filter combos and loads the lookup lists.
		/// </summary>
		private void frmStockQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			// These exact strings are compared in both search paths to build the flag arguments,
			// so any change here must be made there too. 全部 maps to "-1".
			cboIsPayment.Items.Add("未付款");
			cboIsPayment.Items.Add("已付款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem = "全部";
			cboIsStoreHouse.Items.Add("未入库");
			cboIsStoreHouse.Items.Add("已入库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem = "全部";

			try
			{
				// The wait cursor is reset on both the success and the exception path.
				this.Cursor = Cursors.WaitCursor;

				providers = provider.GetShortProviders(assist.CompanyId);
				payModes = payMode.GetShortPayModes(assist.CompanyId);
				storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);

				this.Cursor = Cursors.Default;
			}
			catch(System.Exception exc)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				tbStockQuery.Buttons[0].Enabled = false;
				return;
			}

			// A null lookup set is treated as a database error. Like an exception, it disables
			// search and buttons 1-6, leaving only Exit on the toolbar.
			if(providers == null ||
			   payModes == null ||
			   storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				tbStockQuery.Buttons[0].Enabled = false;
				return;
			}
			else
			{
				// On success only Search and Exit stay enabled on the toolbar. The grid style is
				// attached before any data is bound.
				UnableButton();
				CreateStyles(this.dgStockQuery);
			}
		}

		/// <summary>
		/// Position is 1-based, e.g. row index 2 of 40 records shows 第3/40个进货订单.
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个进货订单";
		}

		/// <summary>
		/// The table style only takes effect when the bound table's name equals MappingName. That
		/// name is the same table name the search code reads from the result DataSet. Each column
		/// MappingName must match a column returned by GetStocks.
		/// </summary>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle TableStyle = new System.Windows.Forms.DataGridTableStyle();
			TableStyle.MappingName = "view_Stocks_Providers_PayModes_StoreHouses";
			TableStyle.HeaderBackColor = System.Drawing.Color.Ivory;

			System.Windows.Forms.DataGridTextBoxColumn StockIdColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StockIdColumn.HeaderText = "进货单号";
			StockIdColumn.MappingName = "StockId";
			StockIdColumn.Width = 140;
			StockIdColumn.NullText = "";
			StockIdColumn.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn ProviderNameColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			ProviderNameColumn.HeaderText = "供货商名称";
			ProviderNameColumn.MappingName = "ProviderName";
			ProviderNameColumn.Width = 120;
			ProviderNameColumn.NullText = "";
			ProviderNameColumn.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn PayModeNameColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			PayModeNameColumn.HeaderText = "付款方式";
			PayModeNameColumn.MappingName = "PayModeName";
			PayModeNameColumn.Width = 100;
			PayModeNameColumn.NullText = "";
			PayModeNameColumn.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn StoreHouseNameColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StoreHouseNameColumn.HeaderText = "仓库名称";
			StoreHouseNameColumn.MappingName = "StoreHouseName";
			StoreHouseNameColumn.Width = 100;
			StoreHouseNameColumn.NullText = "";
			StoreHouseNameColumn.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridBoolColumn StockIsPaymentColumn = new System.Windows.Forms.DataGridBoolColumn();
			StockIsPaymentColumn.HeaderText = "是否付款";
			StockIsPaymentColumn.MappingName = "StockIsPayment";
			StockIsPaymentColumn.Width = 60;
			StockIsPaymentColumn.NullText = "";
			StockIsPaymentColumn.Alignment = HorizontalAlignment.Center;

			System.Windows.Forms.DataGridTextBoxColumn StockPaymentTimeColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StockPaymentTimeColumn.HeaderText = "付款日期";
			StockPaymentTimeColumn.MappingName = "StockPaymentTime";
			StockPaymentTimeColumn.Width = 80;
			StockPaymentTimeColumn.NullText = "";
			StockPaymentTimeColumn.Alignment = HorizontalAlignment.Center;
			// Shows only the date part of the timestamp.
			StockPaymentTimeColumn.Format = "yyyy-MM-dd";

			System.Windows.Forms.DataGridBoolColumn StockIsStoreHouseColumn = new System.Windows.Forms.DataGridBoolColumn();
			StockIsStoreHouseColumn.HeaderText = "是否入库";
			StockIsStoreHouseColumn.MappingName = "StockIsStoreHouse";
			StockIsStoreHouseColumn.Width = 60;
			StockIsStoreHouseColumn.NullText = "";
			StockIsStoreHouseColumn.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn StockStoreHouseTimeColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StockStoreHouseTimeColumn.HeaderText = "入库日期";
			StockStoreHouseTimeColumn.MappingName = "StockStoreHouseTime";
			StockStoreHouseTimeColumn.Width = 80;
			StockStoreHouseTimeColumn.NullText = "";
			StockStoreHouseTimeColumn.Alignment = HorizontalAlignment.Center;
			StockStoreHouseTimeColumn.Format = "yyyy-MM-dd";

			System.Windows.Forms.DataGridTextBoxColumn StockQuantityColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StockQuantityColumn.HeaderText = "进货数量";
			StockQuantityColumn.MappingName = "StockQuantity";
			StockQuantityColumn.Width = 80;
			StockQuantityColumn.NullText = "";
			StockQuantityColumn.Alignment = HorizontalAlignment.Right;

			System.Windows.Forms.DataGridTextBoxColumn StockSumColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			StockSumColumn.HeaderText = "进货金额";
			StockSumColumn.MappingName = "StockSum";
			StockSumColumn.Width = 80;
			StockSumColumn.NullText = "";
			StockSumColumn.Alignment = HorizontalAlignment.Right;
			// Two decimals with group separators, e.g. 12345.6 shows as 12,345.60.
			StockSumColumn.Format = "N2";
			
			System.Windows.Forms.DataGridTextBoxColumn OperationTimeColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			OperationTimeColumn.HeaderText = "进货日期";
			OperationTimeColumn.MappingName = "OperationTime";
			OperationTimeColumn.Width = 80;
			OperationTimeColumn.NullText = "";
			OperationTimeColumn.Alignment = HorizontalAlignment.Center;
			OperationTimeColumn.Format = "yyyy-MM-dd";

			System.Windows.Forms.DataGridTextBoxColumn RemarkColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			RemarkColumn.HeaderText = "备注信息";
			RemarkColumn.MappingName = "Remark";
			RemarkColumn.Width = 200;
			RemarkColumn.NullText = "";
			RemarkColumn.Alignment = HorizontalAlignment.Left;

			// Display order comes from this array, not from the order the columns were created.
			// Column 0 must stay StockId because the double-click handler reads it.
			TableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
																			   StockIdColumn,
																			   ProviderNameColumn,
																			   PayModeNameColumn,
																			   StockQuantityColumn,
																			   StockSumColumn,
																			   OperationTimeColumn,
																			   StoreHouseNameColumn,
																			   StockIsPaymentColumn,
																			   StockPaymentTimeColumn,
																			   StockIsStoreHouseColumn,
																			   StockStoreHouseTimeColumn,
																			   RemarkColumn
																		   });
		
			// Adding a style for an existing MappingName throws, so this runs once, from Load.
			dg.TableStyles.Add(TableStyle);
		}

		/// <summary>
		/// Disables buttons 1-6 (reset, first, previous, next, last, print). Search (0) and Exit
		/// (7) are left for callers to set.
		/// </summary>
		private void UnableButton()
		{
			tbStockQuery.Buttons[1].Enabled = false;
			tbStockQuery.Buttons[2].Enabled = false;
			tbStockQuery.Buttons[3].Enabled = false;
			tbStockQuery.Buttons[4].Enabled = false;
			tbStockQuery.Buttons[5].Enabled = false;
			tbStockQuery.Buttons[6].Enabled = false;
		}
		/// <summary>
		/// Mirror of UnableButton. Callers disable Search themselves right after.
		/// </summary>
		private void EnableButton()
		{
			tbStockQuery.Buttons[1].Enabled = true;
			tbStockQuery.Buttons[2].Enabled = true;
			tbStockQuery.Buttons[3].Enabled = true;
			tbStockQuery.Buttons[4].Enabled = true;
			tbStockQuery.Buttons[5].Enabled = true;
			tbStockQuery.Buttons[6].Enabled = true;
		}

		/// <summary>
		/// Updates the navigator only in the results-shown state, so cell moves before any search
		/// leave the text alone. RowNumber is zero-based, hence +1.
		/// </summary>
		private void lblIsStoreHouse_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(!tbStockQuery.Buttons[0].Enabled && tbStockQuery.Buttons[1].Enabled)
				{
					UpdateNavigator(dgStockQuery.CurrentCell.RowNumber+1, recordCount);
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Puts every filter back to its default: no ids, both dates today, the date filter
		/// ignored, and both flag combos on 全部.
		/// </summary>
		private void ClearText()
		{
			txtStockId.Text = "";
			txtProviderName.Text = "";
			providerIdFromChoose = "";
			txtPayModeName.Text = "";
			payModeIdFromChoose = "";
			txtStoreHouseName.Text = "";
			storeHouseIdFromChoose = "";
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			chkDateIgnore.Checked = true;
			cboIsPayment.SelectedItem = "全部";
			cboIsStoreHouse.SelectedItem = "全部";
		}

		/// <summary>
		/// After the dialog closes, Assist.payModeId tells what happened. "" means the dialog set
		/// nothing, "-1" means cancel, and any other value is the chosen id. Cancel also clears an
		/// earlier choice. Both static fields are reset to "" afterwards so the next dialog starts
		/// clean.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(payModes != null)
				{
					frmPayModeChoose ChooseForm = new frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);
					ChooseForm.ShowDialog();
					if(Assist.payModeId != "")
					{
						if(Assist.payModeId != "-1")			//表示点击"确定"按钮从付款方式选择窗口返回
						{
							payModeIdFromChoose = Assist.payModeId;
							txtPayModeName.Text = Assist.payModeName;
						}
						else									//表示点击"取消"按钮从付款方式选择窗口返回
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
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Same static-field protocol as the pay mode chooser, through Assist.storeHouseId and
		/// Assist.storeHouseName.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses != null)
				{
					frmStoreHouseChoose ChooseForm = new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					ChooseForm.ShowDialog();
					if(Assist.storeHouseId != "")
					{
						if(Assist.storeHouseId != "-1")			//表示点击"确定"按钮从仓库选择窗口返回
						{
							storeHouseIdFromChoose = Assist.storeHouseId;
							txtStoreHouseName.Text = Assist.storeHouseName;
						}
						else									//表示点击"取消"按钮从仓库选择窗口返回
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
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Same static-field protocol as the pay mode chooser, through Assist.providerId and
		/// Assist.providerName.
		/// </summary>
		private void btnProviderSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(providers != null)
				{
					frmProviderChoose ChooseForm = new frmProviderChoose(providers.Tables["StockSellStorage_Providers"]);
					ChooseForm.ShowDialog();
					if(Assist.providerId != "")
					{
						if(Assist.providerId != "-1")			//表示点击"确定"按钮从供货商选择窗口返回
						{
							providerIdFromChoose = Assist.providerId;
							txtProviderName.Text = Assist.providerName;
						}
						else									//表示点击"取消"按钮从供货商选择窗口返回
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
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Dispatches on the button's position in the Buttons collection, set by the AddRange order
		/// in InitializeComponent: 0 search, 1 reset, 2 first, 3 previous, 4 next, 5 last, 6 print,
		/// 7 exit. Reordering the buttons changes what each one does.
		/// </summary>
		private void tbStockQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbStockQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					string stockId = "";
					string providerId = "";
					string payModeId = "";
					string storeHouseId = "";
					// "-1" leaves a flag unfiltered. Otherwise the combo text becomes "false" or
					// "true".
					string isPayment = "-1";
					string isStoreHouse = "-1";
					System.DateTime startDate1 = System.DateTime.Now;
					System.DateTime startDate2 = System.DateTime.Now;

					if(this.txtStockId.Text != "")
						stockId = txtStockId.Text;
					// An id is sent only while its name box shows text. The id and the name are
					// always set and cleared together.
					if(this.txtProviderName.Text != "")
						providerId = this.providerIdFromChoose;
					if(this.txtPayModeName.Text != "")
						payModeId = this.payModeIdFromChoose;
					if(this.txtStoreHouseName.Text != "")
						storeHouseId = this.storeHouseIdFromChoose;
					if(cboIsPayment.SelectedItem.ToString() == "未付款")
						isPayment = "false";
					else if(cboIsPayment.SelectedItem.ToString() == "已付款")
						isPayment = "true";
					if(cboIsStoreHouse.SelectedItem.ToString() == "未入库")
						isStoreHouse = "false";
					else if(cboIsStoreHouse.SelectedItem.ToString() == "已入库")
						isStoreHouse = "true";
					startDate1 = dtpStartDate1.Value;
					// The end bound is pushed one day past the picked end date, keeping the
					// picker's time of day. For example, picking the 7th sends a bound on the 8th.
					// Whether dates apply at all is sent separately as chkDateIgnore.Checked.
					startDate2 = dtpStartDate2.Value.AddDays(1);
					
					try
					{
						this.Cursor = Cursors.WaitCursor;
						stocks = stock.GetStocks(stockId, providerId, payModeId, storeHouseId, isPayment, isStoreHouse, startDate1, startDate2, 
							chkDateIgnore.Checked, assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(System.Exception exc)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbStockQuery.Buttons[0].Enabled = false;
						// break leaves the switch. Search is disabled here as well, so only Exit
						// remains enabled on the toolbar.
						break;
					}
					
					if(stocks == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbStockQuery.Buttons[0].Enabled = false;
						break;
					}
					else
					{
						try
						{
							// If the named table is missing, the indexer gives null and .Rows
							// throws, which the catch below reports.
							recordCount = stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
							// With no rows, the filters are reset and the form stays in search
							// mode so the user can try again.
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
								txtStockId.Focus();
							}
							else
							{
								dv = new System.Data.DataView(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"]);
								dgStockQuery.DataSource = dv;
								dgStockQuery.ReadOnly = true;
								UpdateNavigator(1, recordCount);
								EnableButton();
								// Results mode. Search is off, so the Enter key path also does
								// nothing until Reset is pressed.
								tbStockQuery.Buttons[0].Enabled = false;
							}
						}
						catch(System.Exception exc)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbStockQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				case 1:
					try
					{
						// Clears the filters and the navigator and empties all rows of the result
						// DataSet. The grid's view sits over that same table, so it shows nothing
						// after Refresh. The form then returns to search mode.
						this.ClearText();
						this.txtNavigation.Text = "";
						stocks.Clear();
						this.dgStockQuery.Refresh();
						UnableButton();
						tbStockQuery.Buttons[0].Enabled = true;
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}
					break;
				case 2:
					try
					{
						// Moves to row 0 and keeps the current column.
						dgStockQuery.CurrentCell = new DataGridCell(0, dgStockQuery.CurrentCell.ColumnNumber);
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}
					break;
				case 3:
					try
					{
						// Steps back pageCount rows, clamped at 0, e.g. row 20 goes to 5 and row
						// 10 goes to 0.
						if(dgStockQuery.CurrentCell.RowNumber < pageCount)
							dgStockQuery.CurrentCell = new DataGridCell(0, dgStockQuery.CurrentCell.ColumnNumber);
						else
							dgStockQuery.CurrentCell = new DataGridCell(dgStockQuery.CurrentCell.RowNumber-pageCount, dgStockQuery.CurrentCell.ColumnNumber);
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}
					break;
				case 4:
					try
					{
						// With n rows and current row r: if r < 15 and n >= 15, it first moves to
						// row 14. Then it jumps to the last row when at most 15 rows remain below,
						// and otherwise moves 15 down. For n=40 from row 0: 14, then 39-14=25 >
						// 15, so it lands on 29. The next press gives 39-29=10, so it lands on 39.
						// For n=10 from row 0 it lands on 9.
						if(dgStockQuery.CurrentCell.RowNumber < pageCount && stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count >= pageCount)
							dgStockQuery.CurrentCell = new DataGridCell(pageCount - 1, dgStockQuery.CurrentCell.ColumnNumber);
						if((stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count - 1 - dgStockQuery.CurrentCell.RowNumber) <= pageCount)
							dgStockQuery.CurrentCell = new DataGridCell(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count - 1, dgStockQuery.CurrentCell.ColumnNumber);
						else
							dgStockQuery.CurrentCell = new DataGridCell(dgStockQuery.CurrentCell.RowNumber + pageCount, dgStockQuery.CurrentCell.ColumnNumber);
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}		
					break;
				case 5:
					try
					{
						// The last row index is Count-1, and the column is kept.
						dgStockQuery.CurrentCell = new DataGridCell(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count - 1, dgStockQuery.CurrentCell.ColumnNumber);
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}
					break;
				case 6:
					string fileName;
					string originalDirectory;
					// The working directory is saved here and restored in finally. It is therefore
					// the same after printing as before, including on the break paths.
					originalDirectory = System.IO.Directory.GetCurrentDirectory();

					try
					{
						fileName = "";

						// The report file is looked up relative to the current directory, first
						// under CrystalReport/, then two levels up. If neither exists, a message
						// is shown and the branch stops.
						if(System.IO.File.Exists("CrystalReport/crtStockQuery.rpt"))
							fileName = "CrystalReport/crtStockQuery.rpt";
						else
							if(System.IO.File.Exists("../../CrystalReport/crtStockQuery.rpt"))
							fileName = "../../CrystalReport/crtStockQuery.rpt";
						else
						{
							fileName = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							break;
						}
						// Printing needs a search to have returned a DataSet. Button 6 is only
						// enabled after one has.
						if(stocks == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							break;
						}
					
						// The report gets the whole result DataSet. Its title is the company
						// header followed by a fixed list caption.
						frmCrystalReport myForm = new frmCrystalReport(stocks,fileName, this.assist.CompanyReportHeader + "进货订单列表");
						myForm.ShowDialog();
					}
					catch (System.Exception exc)
					{
						MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(originalDirectory);
					}
					break;
				case 7:
					// Re-enables the parent menus that Load disabled, before the form closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// btnHidden is the form's zero-size AcceptButton, so Enter runs here. It searches only
		/// while toolbar Search is enabled, and then does what case 0 does. Any change to the
		/// search steps must be made in both places.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tbStockQuery.Buttons[0].Enabled)
			{
				string stockId = "";
				string providerId = "";
				string payModeId = "";
				string storeHouseId = "";
				string isPayment = "-1";
				string isStoreHouse = "-1";
				System.DateTime startDate1 = System.DateTime.Now;
				System.DateTime startDate2 = System.DateTime.Now;

				if(this.txtStockId.Text != "")
					stockId = txtStockId.Text;
				if(this.txtProviderName.Text != "")
					providerId = this.providerIdFromChoose;
				if(this.txtPayModeName.Text != "")
					payModeId = this.payModeIdFromChoose;
				if(this.txtStoreHouseName.Text != "")
					storeHouseId = this.storeHouseIdFromChoose;
				if(cboIsPayment.SelectedItem.ToString() == "未付款")
					isPayment = "false";
				else if(cboIsPayment.SelectedItem.ToString() == "已付款")
					isPayment = "true";
				if(cboIsStoreHouse.SelectedItem.ToString() == "未入库")
					isStoreHouse = "false";
				else if(cboIsStoreHouse.SelectedItem.ToString() == "已入库")
					isStoreHouse = "true";
				startDate1 = dtpStartDate1.Value;
				startDate2 = dtpStartDate2.Value.AddDays(1);
					
				try
				{
					this.Cursor = Cursors.WaitCursor;
					stocks = stock.GetStocks(stockId, providerId, payModeId, storeHouseId, isPayment, isStoreHouse, startDate1, startDate2, 
						chkDateIgnore.Checked, assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(System.Exception exc)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbStockQuery.Buttons[0].Enabled = false;
					// Here return plays the role that break plays in the toolbar version.
					return;
				}
					
				if(stocks == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbStockQuery.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						recordCount = stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							txtStockId.Focus();
						}
						else
						{
							dv = new System.Data.DataView(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"]);
							dgStockQuery.DataSource = dv;
							dgStockQuery.ReadOnly = true;
							UpdateNavigator(1, recordCount);
							EnableButton();
							tbStockQuery.Buttons[0].Enabled = false;
						}
					}
					catch(System.Exception exc)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbStockQuery.Buttons[0].Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Works only in results mode. It takes grid column 0 of the current row, which the table
		/// style maps to StockId. It then scans the result table for the first row with that
		/// StockId and opens it in the detail dialog.
		/// </summary>
		private void dgStockQuery_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(stocks != null)
				{
					if(!tbStockQuery.Buttons[0].Enabled && tbStockQuery.Buttons[1].Enabled)
					{
						// The grid cell value is compared by its string form with each row's
						// StockId, also turned into a string.
						string stockId = dgStockQuery[dgStockQuery.CurrentCell.RowNumber, 0].ToString();
						System.Data.DataRow myRow;

						for(int i = 0; i < stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count; i++)
						{
							myRow = stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[i];
							if(myRow["StockId"].ToString() == stockId)
							{
								frmStockDetail myForm = new frmStockDetail(myRow, this.assist);
								myForm.ShowDialog();
								break;
							}
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}
	}
}
