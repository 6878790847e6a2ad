/*
 * Lets a user find sales orders by number, customer, shipment state and date range, step through
 * the results, and confirm that the current order ships from a chosen storehouse. A search fills
 * the sells DataSet, binds the order header fields to its order view and filters an item DataView
 * to the current order. Navigation moves one CurrencyManager, and ShowInfo redraws the header from
 * the row at its position. Confirming runs UpdateSells to post the shipment, stock changes, stock
 * history and, when accounts are kept, a cost entry pair; AcceptDataSet then marks the row shipped
 * locally. Pickers hand results back through static Assist fields that are cleared after each
 * read.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Data;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;

	/// <summary>
	/// 商品出仓确认窗口
	/// </summary>
	public class frmSellStoreHouseUpdate : System.Windows.Forms.Form {
		#region 私有字段
		// 工具栏按钮的位置
		private enum ButtonName {Search,ReSearch,First,Previous,Next,Last,Check,Print,Exit}
		/// <summary>
		/// The toolbar is driven by position: ButtonName values index Buttons in the same order the
		/// buttons are added in InitializeComponent, so adding or reordering a button means
		/// changing the enum to match.
		/// </summary>
		private System.Windows.Forms.ImageList ilSellStoreHouseUpdate;
		private System.Windows.Forms.ToolBar tbSellStoreHouseUpdate;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateSearch;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateReSearch;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateFirst;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdatePrevious;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateNext;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateLast;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateCheck;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdatePrint;
		private System.Windows.Forms.ToolBarButton tbSellStoreHouseUpdateExit;
		private System.Windows.Forms.Button btnShowSellRemark;
		private System.Windows.Forms.TextBox txtSellDateSearch;
		private System.Windows.Forms.Label lblSellDate;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.TextBox txtSellSumSearch;
		private System.Windows.Forms.Label lblSellSumSearch;
		private System.Windows.Forms.TextBox txtSellQuantitySearch;
		private System.Windows.Forms.Label lblSellQuantitySearch;
		private System.Windows.Forms.TextBox txtStoreHouseNameSearch;
		private System.Windows.Forms.Label lblStoreHouseNameSearch;
		private System.Windows.Forms.TextBox txtPayModeNameSearch;
		private System.Windows.Forms.Label lblPayModeNameSearch;
		private System.Windows.Forms.TextBox txtCustomerNameSearch;
		private System.Windows.Forms.Label lblCustomerNameSearch;
		private System.Windows.Forms.TextBox txtSellIdSearch;
		private System.Windows.Forms.Label lblSellIdSearch;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblIsPayment12;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Button btnCustomerSearch;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.DataGrid dgSellStoreHouseUpdate;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.ToolTip ttSellStoreHouseUpdate;
		private System.Windows.Forms.TextBox txtCustomerName;
		#endregion

		#region 字段
		/// <summary>
		/// Session object supplying the company id, employee id, account settings and key
		/// generation; it is passed in by the constructor and used on every server call.
		/// </summary>
		Assist assist = null;
		/// <summary>
		/// Item view over view_SellItems_Products, rebuilt on each successful search; ShowInfo
		/// narrows its RowFilter to the current order so the grid lists only that order's lines.
		/// </summary>
		DataView dv = null;
		Sells sell=new Sells();
		Customers customer=new Customers();
		Products product=new Products();
		ProductQuantitys productQuantity=new ProductQuantitys();
		AccountItems accountItem=new AccountItems();
		/// <summary>
		/// Result of the last search, holding the order view, the item view and the
		/// StockSellStorage_StoreHouses table; it stays null until a search succeeds, and several
		/// handlers test for that before using it.
		/// </summary>
		DataSet sells = null;
		/// <summary>
		/// Short customer list loaded once in Load and handed to the customer picker.
		/// </summary>
		DataSet customers = null;
		/// <summary>
		/// Id behind the customer name shown in txtCustomerName; SearchSells uses it only when that
		/// text box is not empty.
		/// </summary>
		string customerIdFromChoose = "";
		/// <summary>
		/// Storehouse picked for the current order; UpdateSells ships from it and writes it into
		/// each stock history row.
		/// </summary>
		string storeHouseIdFromChoose = "";
		/// <summary>
		/// Name of the picked storehouse, copied into the local order row by AcceptDataSet after a
		/// successful confirmation.
		/// </summary>
		string storeHouseNameFromChoose = "";
		/// <summary>
		/// Order count from the last search; zero means nothing was found and the query panel stays
		/// in place.
		/// </summary>
		int recordCount = 0;
		#endregion

		#region 构造函数
		/// <summary>
		/// Attaches the form to the main MDI window. The assist object is kept for the life of the
		/// form, and RefreshForm passes it on to the replacement instance.
		/// </summary>
		public frmSellStoreHouseUpdate(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent=parent;
			assist=iAssist;
		}
		#endregion

		#region 基本方法
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// gbQuery and gbInfo share the same place on the form, and only one of them is shown at a
		/// time; SearchSells swaps them. btnHidden is sized 0×0 but set as AcceptButton, so
		/// pressing Enter runs a search.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellStoreHouseUpdate));
			this.ilSellStoreHouseUpdate = new System.Windows.Forms.ImageList(this.components);
			this.tbSellStoreHouseUpdate = new System.Windows.Forms.ToolBar();
			this.tbSellStoreHouseUpdateSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdatePrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateCheck = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdatePrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellStoreHouseUpdateExit = new System.Windows.Forms.ToolBarButton();
			this.btnShowSellRemark = new System.Windows.Forms.Button();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.txtSellDateSearch = new System.Windows.Forms.TextBox();
			this.lblSellDate = new System.Windows.Forms.Label();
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
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellStoreHouseUpdate = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.lblIsPayment12 = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.btnCustomerSearch = new System.Windows.Forms.Button();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttSellStoreHouseUpdate = new System.Windows.Forms.ToolTip(this.components);
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSellStoreHouseUpdate)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			//
			// ilSellStoreHouseUpdate
			//
			this.ilSellStoreHouseUpdate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellStoreHouseUpdate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellStoreHouseUpdate.ImageStream")));
			this.ilSellStoreHouseUpdate.TransparentColor = System.Drawing.Color.Transparent;
			//
			// tbSellStoreHouseUpdate
			//
			this.tbSellStoreHouseUpdate.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellStoreHouseUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellStoreHouseUpdate.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbSellStoreHouseUpdateSearch,
																									   this.tbSellStoreHouseUpdateReSearch,
																									   this.tbSellStoreHouseUpdateFirst,
																									   this.tbSellStoreHouseUpdatePrevious,
																									   this.tbSellStoreHouseUpdateNext,
																									   this.tbSellStoreHouseUpdateLast,
																									   this.tbSellStoreHouseUpdateCheck,
																									   this.tbSellStoreHouseUpdatePrint,
																									   this.tbSellStoreHouseUpdateExit});
			this.tbSellStoreHouseUpdate.DropDownArrows = true;
			this.tbSellStoreHouseUpdate.ImageList = this.ilSellStoreHouseUpdate;
			this.tbSellStoreHouseUpdate.Location = new System.Drawing.Point(0, 0);
			this.tbSellStoreHouseUpdate.Name = "tbSellStoreHouseUpdate";
			this.tbSellStoreHouseUpdate.ShowToolTips = true;
			this.tbSellStoreHouseUpdate.Size = new System.Drawing.Size(788, 42);
			this.tbSellStoreHouseUpdate.TabIndex = 5;
			this.tbSellStoreHouseUpdate.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellStoreHouseUpdate_ButtonClick);
			//
			// tbSellStoreHouseUpdateSearch
			//
			this.tbSellStoreHouseUpdateSearch.ImageIndex = 10;
			this.tbSellStoreHouseUpdateSearch.Tag = "tbSellStoreHouseUpdateSearch";
			this.tbSellStoreHouseUpdateSearch.Text = "查询";
			this.tbSellStoreHouseUpdateSearch.ToolTipText = "查询";
			//
			// tbSellStoreHouseUpdateReSearch
			//
			this.tbSellStoreHouseUpdateReSearch.ImageIndex = 11;
			this.tbSellStoreHouseUpdateReSearch.Tag = "tbSellStoreHouseUpdateReSearch";
			this.tbSellStoreHouseUpdateReSearch.Text = "重查";
			this.tbSellStoreHouseUpdateReSearch.ToolTipText = "重新查询";
			//
			// tbSellStoreHouseUpdateFirst
			//
			this.tbSellStoreHouseUpdateFirst.ImageIndex = 0;
			this.tbSellStoreHouseUpdateFirst.Tag = "tbSellStoreHouseUpdateFirst";
			this.tbSellStoreHouseUpdateFirst.Text = "首行";
			this.tbSellStoreHouseUpdateFirst.ToolTipText = "第一行";
			//
			// tbSellStoreHouseUpdatePrevious
			//
			this.tbSellStoreHouseUpdatePrevious.ImageIndex = 1;
			this.tbSellStoreHouseUpdatePrevious.Tag = "tbSellStoreHouseUpdatePrevious";
			this.tbSellStoreHouseUpdatePrevious.Text = "上行";
			this.tbSellStoreHouseUpdatePrevious.ToolTipText = "上一行";
			//
			// tbSellStoreHouseUpdateNext
			//
			this.tbSellStoreHouseUpdateNext.ImageIndex = 2;
			this.tbSellStoreHouseUpdateNext.Tag = "tbSellStoreHouseUpdateNext";
			this.tbSellStoreHouseUpdateNext.Text = "下行";
			this.tbSellStoreHouseUpdateNext.ToolTipText = "下一行";
			//
			// tbSellStoreHouseUpdateLast
			//
			this.tbSellStoreHouseUpdateLast.ImageIndex = 3;
			this.tbSellStoreHouseUpdateLast.Tag = "tbSellStoreHouseUpdateLast";
			this.tbSellStoreHouseUpdateLast.Text = "末行";
			this.tbSellStoreHouseUpdateLast.ToolTipText = "最后一行";
			//
			// tbSellStoreHouseUpdateCheck
			//
			this.tbSellStoreHouseUpdateCheck.ImageIndex = 15;
			this.tbSellStoreHouseUpdateCheck.Tag = "tbSellStoreHouseUpdateCheck";
			this.tbSellStoreHouseUpdateCheck.Text = "确认";
			this.tbSellStoreHouseUpdateCheck.ToolTipText = "商品出仓确认";
			//
			// tbSellStoreHouseUpdatePrint
			//
			this.tbSellStoreHouseUpdatePrint.ImageIndex = 8;
			this.tbSellStoreHouseUpdatePrint.Tag = "tbSellStoreHouseUpdatePrint";
			this.tbSellStoreHouseUpdatePrint.Text = "打印";
			this.tbSellStoreHouseUpdatePrint.ToolTipText = "打印";
			//
			// tbSellStoreHouseUpdateExit
			//
			this.tbSellStoreHouseUpdateExit.ImageIndex = 9;
			this.tbSellStoreHouseUpdateExit.Tag = "tbSellStoreHouseUpdateExit";
			this.tbSellStoreHouseUpdateExit.Text = "退出";
			this.tbSellStoreHouseUpdateExit.ToolTipText = "退出";
			//
			// btnShowSellRemark
			//
			this.btnShowSellRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowSellRemark.Location = new System.Drawing.Point(14, 480);
			this.btnShowSellRemark.Name = "btnShowSellRemark";
			this.btnShowSellRemark.Size = new System.Drawing.Size(88, 23);
			this.btnShowSellRemark.TabIndex = 96;
			this.btnShowSellRemark.Text = "查看备注";
			this.btnShowSellRemark.Click += new System.EventHandler(this.btnShowSellRemark_Click);
			//
			// gbInfo
			//
			this.gbInfo.Controls.Add(this.txtAccountMonthDate);
			this.gbInfo.Controls.Add(this.lblAccountDate);
			this.gbInfo.Controls.Add(this.btnStoreHouseSearch);
			this.gbInfo.Controls.Add(this.txtSellDateSearch);
			this.gbInfo.Controls.Add(this.lblSellDate);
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
			this.gbInfo.TabIndex = 95;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "销售订单资料";
			this.gbInfo.Visible = false;
			//
			// txtAccountMonthDate
			//
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(512, 48);
			this.txtAccountMonthDate.MaxLength = 50;
			this.txtAccountMonthDate.Name = "txtAccountMonthDate";
			this.txtAccountMonthDate.ReadOnly = true;
			this.txtAccountMonthDate.Size = new System.Drawing.Size(120, 21);
			this.txtAccountMonthDate.TabIndex = 100;
			this.txtAccountMonthDate.Text = "";
			//
			// lblAccountDate
			//
			this.lblAccountDate.Location = new System.Drawing.Point(456, 51);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 99;
			this.lblAccountDate.Text = "记帐日期";
			//
			// btnStoreHouseSearch
			//
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilSellStoreHouseUpdate;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(160, 48);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 84;
			this.ttSellStoreHouseUpdate.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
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
			// lblSellDate
			//
			this.lblSellDate.Location = new System.Drawing.Point(584, 19);
			this.lblSellDate.Name = "lblSellDate";
			this.lblSellDate.Size = new System.Drawing.Size(72, 16);
			this.lblSellDate.TabIndex = 82;
			this.lblSellDate.Text = "销售日期";
			//
			// lblIsStoreHouse
			//
			this.lblIsStoreHouse.ForeColor = System.Drawing.Color.Red;
			this.lblIsStoreHouse.Location = new System.Drawing.Point(704, 51);
			this.lblIsStoreHouse.Name = "lblIsStoreHouse";
			this.lblIsStoreHouse.Size = new System.Drawing.Size(56, 16);
			this.lblIsStoreHouse.TabIndex = 79;
			this.lblIsStoreHouse.Text = "未出库";
			//
			// lblIsPayment
			//
			this.lblIsPayment.ForeColor = System.Drawing.Color.Red;
			this.lblIsPayment.Location = new System.Drawing.Point(648, 51);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment.TabIndex = 78;
			this.lblIsPayment.Text = "未收款";
			//
			// txtSellSumSearch
			//
			this.txtSellSumSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellSumSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellSumSearch.Location = new System.Drawing.Point(376, 48);
			this.txtSellSumSearch.MaxLength = 50;
			this.txtSellSumSearch.Name = "txtSellSumSearch";
			this.txtSellSumSearch.ReadOnly = true;
			this.txtSellSumSearch.Size = new System.Drawing.Size(72, 21);
			this.txtSellSumSearch.TabIndex = 77;
			this.txtSellSumSearch.Text = "";
			this.txtSellSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblSellSumSearch
			//
			this.lblSellSumSearch.Location = new System.Drawing.Point(320, 51);
			this.lblSellSumSearch.Name = "lblSellSumSearch";
			this.lblSellSumSearch.Size = new System.Drawing.Size(72, 16);
			this.lblSellSumSearch.TabIndex = 76;
			this.lblSellSumSearch.Text = "销售金额";
			//
			// txtSellQuantitySearch
			//
			this.txtSellQuantitySearch.BackColor = System.Drawing.Color.Ivory;
			this.txtSellQuantitySearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellQuantitySearch.Location = new System.Drawing.Point(256, 48);
			this.txtSellQuantitySearch.MaxLength = 50;
			this.txtSellQuantitySearch.Name = "txtSellQuantitySearch";
			this.txtSellQuantitySearch.ReadOnly = true;
			this.txtSellQuantitySearch.Size = new System.Drawing.Size(56, 21);
			this.txtSellQuantitySearch.TabIndex = 75;
			this.txtSellQuantitySearch.Text = "";
			this.txtSellQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblSellQuantitySearch
			//
			this.lblSellQuantitySearch.Location = new System.Drawing.Point(200, 51);
			this.lblSellQuantitySearch.Name = "lblSellQuantitySearch";
			this.lblSellQuantitySearch.Size = new System.Drawing.Size(72, 16);
			this.lblSellQuantitySearch.TabIndex = 74;
			this.lblSellQuantitySearch.Text = "销售数量";
			//
			// txtStoreHouseNameSearch
			//
			this.txtStoreHouseNameSearch.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseNameSearch.Location = new System.Drawing.Point(64, 48);
			this.txtStoreHouseNameSearch.MaxLength = 50;
			this.txtStoreHouseNameSearch.Name = "txtStoreHouseNameSearch";
			this.txtStoreHouseNameSearch.ReadOnly = true;
			this.txtStoreHouseNameSearch.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseNameSearch.TabIndex = 72;
			this.txtStoreHouseNameSearch.Text = "";
			//
			// lblStoreHouseNameSearch
			//
			this.lblStoreHouseNameSearch.Location = new System.Drawing.Point(8, 51);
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
			// txtNavigation
			//
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(646, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 94;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblNavigation
			//
			this.lblNavigation.Location = new System.Drawing.Point(590, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 93;
			this.lblNavigation.Text = "纪录导航";
			//
			// dgSellStoreHouseUpdate
			//
			this.dgSellStoreHouseUpdate.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellStoreHouseUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellStoreHouseUpdate.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellStoreHouseUpdate.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellStoreHouseUpdate.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellStoreHouseUpdate.CaptionText = "                                                        销售商品明细列表";
			this.dgSellStoreHouseUpdate.DataMember = "";
			this.dgSellStoreHouseUpdate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellStoreHouseUpdate.Location = new System.Drawing.Point(6, 136);
			this.dgSellStoreHouseUpdate.Name = "dgSellStoreHouseUpdate";
			this.dgSellStoreHouseUpdate.Size = new System.Drawing.Size(776, 336);
			this.dgSellStoreHouseUpdate.TabIndex = 92;
			//
			// gbQuery
			//
			this.gbQuery.Controls.Add(this.txtCustomerName);
			this.gbQuery.Controls.Add(this.cboIsStoreHouse);
			this.gbQuery.Controls.Add(this.lblIsPayment12);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.lblCustomerName);
			this.gbQuery.Controls.Add(this.btnCustomerSearch);
			this.gbQuery.Controls.Add(this.txtSellId);
			this.gbQuery.Controls.Add(this.lblSellId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(6, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 91;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "销售订单查询";
			//
			// txtCustomerName
			//
			this.txtCustomerName.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerName.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerName.MaxLength = 50;
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.ReadOnly = true;
			this.txtCustomerName.Size = new System.Drawing.Size(112, 21);
			this.txtCustomerName.TabIndex = 73;
			this.txtCustomerName.Text = "";
			//
			// cboIsStoreHouse
			//
			this.cboIsStoreHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsStoreHouse.Location = new System.Drawing.Point(464, 16);
			this.cboIsStoreHouse.Name = "cboIsStoreHouse";
			this.cboIsStoreHouse.Size = new System.Drawing.Size(121, 20);
			this.cboIsStoreHouse.TabIndex = 72;
			//
			// lblIsPayment12
			//
			this.lblIsPayment12.Location = new System.Drawing.Point(408, 19);
			this.lblIsPayment12.Name = "lblIsPayment12";
			this.lblIsPayment12.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment12.TabIndex = 71;
			this.lblIsPayment12.Text = "是否出库";
			//
			// dtpStartDate2
			//
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 69;
			//
			// chkDateIgnore
			//
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(312, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 68;
			this.chkDateIgnore.Text = "日期忽略";
			//
			// dtpStartDate1
			//
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 67;
			//
			// lblStartDate
			//
			this.lblStartDate.Location = new System.Drawing.Point(8, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 66;
			this.lblStartDate.Text = "销售日期";
			//
			// lblTo
			//
			this.lblTo.Location = new System.Drawing.Point(176, 51);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 70;
			this.lblTo.Text = "至";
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
			this.btnCustomerSearch.ImageList = this.ilSellStoreHouseUpdate;
			this.btnCustomerSearch.Location = new System.Drawing.Point(368, 16);
			this.btnCustomerSearch.Name = "btnCustomerSearch";
			this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCustomerSearch.TabIndex = 63;
			this.ttSellStoreHouseUpdate.SetToolTip(this.btnCustomerSearch, "选择客户");
			this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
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
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(288, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 97;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			//
			// frmSellStoreHouseUpdate
			//
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.btnShowSellRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgSellStoreHouseUpdate);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellStoreHouseUpdate);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellStoreHouseUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商品出仓确认";
			this.Load += new System.EventHandler(this.frmSellStoreHouseUpdate_Load);
			this.gbInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSellStoreHouseUpdate)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSellStoreHouseUpdate_Load(object sender, System.EventArgs e) {
			// The main menu stays disabled while this form is open; only the Exit button turns it
			// back on.
			ClientAssist.UnableMenu(this.MdiParent);
			//填充cboIsStoreHouse
			cboIsStoreHouse.Items.Add("未出库");
			cboIsStoreHouse.Items.Add("已出库");
			cboIsStoreHouse.Items.Add("全部");
			// The default filter shows orders not yet shipped; ClearText restores the same choice.
			cboIsStoreHouse.SelectedItem="未出库";
			try {
				this.Cursor=Cursors.WaitCursor;
				customers=customer.GetShortCustomers(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch (Exception ex) {
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// With no customer list the form cannot be used, so every toolbar action except
				// Exit, including Search, is switched off.
				UnableButton();
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
				return;
			}
			//检查是否成功访问数据集
			if (customers==null) {
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
			}
			else {
				// On success only Search and Exit stay enabled until a search returns orders.
				UnableButton();
				//创建数据表格样式
				CreateStyles(dgSellStoreHouseUpdate);
			}
		}

		/// <summary>
		/// 刷新导航条
		/// </summary>
		private void UpdateNavigator() {
			try {
				// Shows a 1-based position over the total, for example position 0 of 5 orders
				// gives "第1/5个销售单据". The same sells/table pair must be used in every
				// BindingContext lookup, or a different CurrencyManager is returned.
				txtNavigation.Text="第"+(((CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"]).Position+1)+"/"+((CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"]).Count+"个销售单据";
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void CreateStyles(DataGrid dg) {
			DataGridTableStyle ts1 = new DataGridTableStyle();
			// The mapping name must equal the name of the table behind the DataView bound to the
			// grid, or the grid ignores this style and shows default columns.
			ts1.MappingName = "view_SellItems_Products";
			ts1.HeaderBackColor=Color.Ivory;
			//创建setColumn对象,设置单元格属性
			DataGridTextBoxColumn dgTbcSellItemId = new DataGridTextBoxColumn();
			dgTbcSellItemId.HeaderText = "销售流水编号";
			dgTbcSellItemId.MappingName = "SellItemId";
			// Width 0 hides the line id while keeping it in the style.
			dgTbcSellItemId.Width = 0;
			dgTbcSellItemId.NullText="";
			dgTbcSellItemId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTbcProductId = new DataGridTextBoxColumn();
			dgTbcProductId.HeaderText="商品编号";
			dgTbcProductId.MappingName="ProductId";
			dgTbcProductId.Width=105;
			dgTbcProductId.NullText="";
			dgTbcProductId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTbcProductName = new DataGridTextBoxColumn();
			dgTbcProductName.HeaderText="商品名称";
			dgTbcProductName.MappingName="ProductName";
			dgTbcProductName.Width=120;
			dgTbcProductName.NullText="";
			dgTbcProductName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTbcSellItemQuantity= new DataGridTextBoxColumn();
			dgTbcSellItemQuantity.HeaderText="商品数量";
			dgTbcSellItemQuantity.MappingName="SellItemQuantity";
			dgTbcSellItemQuantity.Width=80;
			dgTbcSellItemQuantity.NullText="";
			dgTbcSellItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn dgTbcProductPrice = new DataGridTextBoxColumn();
			dgTbcProductPrice.HeaderText="商品售价";
			dgTbcProductPrice.MappingName="ProductPrice";
			dgTbcProductPrice.Width=100;
			dgTbcProductPrice.NullText="";
			dgTbcProductPrice.Alignment=HorizontalAlignment.Right;
			dgTbcProductPrice.Format="N2";

			DataGridTextBoxColumn dgTbcSellItemSum = new DataGridTextBoxColumn();
			dgTbcSellItemSum.HeaderText="商品金额";
			dgTbcSellItemSum.MappingName="SellItemSum";
			dgTbcSellItemSum.Width=100;
			dgTbcSellItemSum.NullText="";
			dgTbcSellItemSum.Alignment=HorizontalAlignment.Right;
			dgTbcSellItemSum.Format="N2";

			DataGridTextBoxColumn dgTbcRemark= new DataGridTextBoxColumn();
			dgTbcRemark.HeaderText="备注信息";
			dgTbcRemark.MappingName="Remark";
			dgTbcRemark.Width=210;
			dgTbcRemark.NullText="";
			dgTbcRemark.Alignment=HorizontalAlignment.Left;

			//增加ts1的GridColumn
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgTbcSellItemId,dgTbcProductId,dgTbcProductName,dgTbcSellItemQuantity,dgTbcProductPrice,dgTbcSellItemSum,dgTbcRemark});
			// The style is added once, in Load; later searches only replace the DataSource, so the
			// same style applies again.
			dg.TableStyles.Add(ts1);
		}

		/// <summary>
		/// 客户端界面失效
		/// </summary>
		private void UnableButton() {
			// Search is left out here, so callers that must block new searches switch it off
			// separately.
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.ReSearch].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.First].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Previous].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Next].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Last].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=false;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Print].Enabled=false;
		}

		/// <summary>
		/// 客户端界面一般操作状态
		/// </summary>
		private void EnableButton() {
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.ReSearch].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.First].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Previous].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Next].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Last].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=true;
			tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Print].Enabled=true;
		}

		/// <summary>
		/// 清除客户端界面
		/// </summary>
		private void ClearText() {
			// Clears the chosen customer id along with its name, so a later search does not filter
			// on a stale customer.
			txtSellId.Text="";
			txtCustomerName.Text="";
			customerIdFromChoose="";
			cboIsStoreHouse.SelectedItem="未出库";
			dtpStartDate1.Value=DateTime.Now;
			dtpStartDate2.Value=DateTime.Now;
			chkDateIgnore.Checked=true;
		}
		/// <summary>
		/// 客户名称查询设置
		/// </summary>
		private void btnCustomerSearch_Click(object sender, System.EventArgs e) {
			try {
				//检查sql是否成功连接查询返回DataSet
				if (customers!=null)
				{
					frmCustomerChoose fCustomer=new frmCustomerChoose(customers.Tables["StockSellStorage_Customers"]);
					fCustomer.ShowDialog();
					// Empty means the picker was closed without a choice and the current filter is
					// kept; "-1" means the user cleared the customer.
					if (Assist.customerId != "") {
						if (Assist.customerId != "-1") {
							customerIdFromChoose=Assist.customerId;
							txtCustomerName.Text=Assist.customerName;
						}
						else {
							customerIdFromChoose="";
							txtCustomerName.Text="";
						}
						// Reset so that the next picker use starts from an empty state and an old
						// choice is not read again.
						Assist.customerId="";
						Assist.customerName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 客户端控件绑定数据集DataSet的数据表view_Sells_Customers_PayModes_StoreHouses
		/// </summary>
		private void BindData() {
			//控件属性绑定到数据集的字段
			txtSellIdSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.SellId");
			// Each call adds a new binding, so BindData can run only once per control, which holds
			// because a successful search turns Search off and ReSearch opens a fresh form.
			txtCustomerNameSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.CustomerName");
			txtSellQuantitySearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.SellQuantity");
			txtPayModeNameSearch.DataBindings.Add("Text",sells,"view_Sells_Customers_PayModes_StoreHouses.PayModeName");
		}
		/// <summary>
		/// 显示客户端界面信息
		/// </summary>
		private void ShowInfo() {
			CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
			int position=sellManager.Position;
			// Reads the table row at the manager's position, which relies on that position being
			// equal to the row index in the table.
			DataRow sellRow=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[position];
			txtSellDateSearch.Text=Convert.ToDateTime(sellRow["OperationTime"]).ToLongDateString();
			txtSellSumSearch.Text=System.String.Format("{0:N2}",sellRow["SellSum"]);
			txtStoreHouseNameSearch.Text=sellRow["StoreHouseName"].ToString();
			if (Convert.ToBoolean(sellRow["SellIsPayment"])) {
				lblIsPayment.Text="已收款";
				lblIsPayment.ForeColor=Color.Blue;
			}
			else {
				lblIsPayment.Text="未收款";
				lblIsPayment.ForeColor=Color.Red;
			}
			if (Convert.ToBoolean(sellRow["SellIsStoreHouse"])) {
				lblIsStoreHouse.Text="已出库";
				lblIsStoreHouse.ForeColor=Color.Blue;
				// A shipped order cannot be confirmed again, so the storehouse picker is hidden
				// and Check is turned off.
				btnStoreHouseSearch.Visible=false;
				// 已出库的订单不能再确认
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=false;
			}
			else {
				lblIsStoreHouse.Text="未出库";
				lblIsStoreHouse.ForeColor=Color.Red;
				btnStoreHouseSearch.Visible=true;
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=true;
				// 未出库的订单须重新选择仓库
				txtStoreHouseNameSearch.Text="";
			}
			// The remark button is enabled only when the order has a remark.
			if (sellRow["Remark"].ToString()!="") {
				btnShowSellRemark.Text="有备注";
				btnShowSellRemark.ForeColor=System.Drawing.Color.Blue;
				btnShowSellRemark.Enabled=true;
			}
			else {
				btnShowSellRemark.Text="无备注";
				btnShowSellRemark.ForeColor=System.Drawing.Color.Black;
				btnShowSellRemark.Enabled=false;
			}
			// 明细表格只显示当前订单的商品
			dv.RowFilter="SellId ='" + sellRow["SellId"].ToString() + "'";
		}
		/// <summary>
		/// 重新刷新客户端界面
		/// </summary>
		private void RefreshForm() {
			try {
				// 打开新窗体后关闭本窗体（子窗体不能ShowDialog），新窗体载入时菜单仍失效
				frmSellStoreHouseUpdate fSellStoreHouseUpdate=new frmSellStoreHouseUpdate((frmMain)this.MdiParent,assist);
				fSellStoreHouseUpdate.Show();
				this.Close();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 按查询条件查询销售订单（查询按钮和回车键共用）
		/// </summary>
		private void SearchSells() {
			string sellid="";
			string customerid="";
			// "-1" stands for the 全部 choice; "false" and "true" select unshipped or shipped
			// orders.
			string isStoreHouse="-1";
			DateTime startdate=DateTime.Now;
			DateTime enddate=DateTime.Now;
			if (txtSellId.Text!="") sellid=txtSellId.Text;
			if (txtCustomerName.Text!="") customerid=customerIdFromChoose;
			if (cboIsStoreHouse.SelectedItem.ToString()=="未出库") isStoreHouse="false";
			else if (cboIsStoreHouse.SelectedItem.ToString()=="已出库") isStoreHouse="true";
			startdate=dtpStartDate1.Value;
			// One day is added to the end date so that orders on the last chosen day fall before
			// the bound, for example an end date of the 10th is sent as the 11th.
			enddate=dtpStartDate2.Value.AddDays(1);
			try {
				this.Cursor=Cursors.WaitCursor;
				// chkDateIgnore is passed as is, so the dates are sent even when the range is
				// meant to be ignored.
				sells=sell.GetSellsByStoreHouse(sellid,customerid,startdate,enddate,chkDateIgnore.Checked,isStoreHouse,assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch (Exception ex) {
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
				return;
			}
			//检查是否成功访问数据集
			if (sells==null) {
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
			}
			else {
				try {
					// The order view is what navigation and binding use, so its row count decides
					// whether anything was found.
					recordCount=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
					if (recordCount == 0) {
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						ClearText();
						txtSellId.Focus();
					}
					else {
						dv=new DataView(sells.Tables["view_SellItems_Products"]);
						// The grid shows items only and is made read-only; all changes go through
						// the Check button.
						dgSellStoreHouseUpdate.DataSource=dv;
						dgSellStoreHouseUpdate.ReadOnly=true;
						EnableButton();
						// 查询成功后查询按钮失效，重新查询请用重查
						tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
						BindData();
						ShowInfo();
						UpdateNavigator();
						gbQuery.Visible=false;
						gbInfo.Visible=true;
						// 记帐时显示记帐日期
						if (assist.CompanyIsUseAccount) {
							lblAccountDate.Visible=true;
							txtAccountMonthDate.Visible=true;
							txtAccountMonthDate.Text=assist.CompanyAccountMonthDateToday.ToLongDateString();
						}
						else {
							lblAccountDate.Visible=false;
							txtAccountMonthDate.Visible=false;
						}
					}
				}
				catch (Exception ex) {
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
				}
			}
		}
		private void tbSellStoreHouseUpdate_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			switch (tbSellStoreHouseUpdate.Buttons.IndexOf(e.Button)) {
				case (int)ButtonName.Search: {
							SearchSells();
							break;
						}
				case (int)ButtonName.ReSearch: {
							RefreshForm();
							break;
						}
				case (int)ButtonName.First: {
							// First, Previous, Next and Last all move the same CurrencyManager;
							// the manager itself keeps Position inside 0..Count-1. UpdateNavigator
							// and ShowInfo then redraw from the new position.
							CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
							sellManager.Position=0;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Previous: {
							CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
							sellManager.Position--;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Next: {
							CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
							sellManager.Position++;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Last:{
							CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
							sellManager.Position = sellManager.Count-1;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Check: {
							if (MessageBox.Show("你真的要确认商品出库吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK ) {
								// The storehouse check runs after the user agrees, because the
								// text is cleared for every unshipped order until a storehouse is
								// picked.
								if (txtStoreHouseNameSearch.Text=="") {
									MessageBox.Show("仓库名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								try {
									this.Cursor=Cursors.WaitCursor;
									string mess=UpdateSells();
									this.Cursor=Cursors.Default;
									// Success is judged only by whether the combined server
									// message contains "失败"; the local row is updated only in that
									// case.
									if (mess.IndexOf("失败") == -1) {
										AcceptDataSet();
										MessageBox.Show(mess,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									}
									else {
										MessageBox.Show(mess,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch (Exception ex) {
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							break;
						}
				case (int)ButtonName.Print: {
							string strPath=Directory.GetCurrentDirectory();
							try {
								string strReportFileName="" ;
								// The report is looked for next to the working directory first,
								// then two levels up.
								if ( File.Exists("CrystalReport/crtSellStoreHouseUpdate.rpt") )
									strReportFileName="CrystalReport/crtSellStoreHouseUpdate.rpt";
								else if ( File.Exists("../../CrystalReport/crtSellStoreHouseUpdate.rpt") )
									strReportFileName="../../CrystalReport/crtSellStoreHouseUpdate.rpt";
								else
								{
									strReportFileName="" ;
									MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								// This check comes after the file lookup, so a missing report is
								// reported even before any search.
								if (sells == null) {
									MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
								int position=sellManager.Position;
								DataRow sellRow=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[position];
								string isSellPayment="";
								string isSellStoreHouse="";
								if ((sellRow["SellIsPayment"]!=null) && Convert.ToBoolean(sellRow["SellIsPayment"])) isSellPayment="是";
								else isSellPayment="否";
								if ((sellRow["SellIsStoreHouse"]!=null) && Convert.ToBoolean(sellRow["SellIsStoreHouse"])) isSellStoreHouse="是";
								else isSellStoreHouse="否";
								frmCrystalReport reportViewer=new frmCrystalReport(sells,strReportFileName,assist.CompanyReportHeader+"销售订单详细资料",sellRow["SellId"].ToString(),sellRow["CustomerName"].ToString(),sellRow["PayModeName"].ToString(),sellRow["StoreHouseName"].ToString(),isSellPayment,isSellStoreHouse);
								reportViewer.ShowDialog();
							}
							catch (Exception ex) {
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
							finally
							{
								// Restores the working directory in every case, since the report
								// viewer may change it and later relative paths depend on it.
								Directory.SetCurrentDirectory( strPath ) ;
							}
							break;
						}
				case (int)ButtonName.Exit: {
							// Exit is the only path that turns the main menu back on before
							// closing.
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
							break;
						}
				default:{break;}
			}
		}
		private void btnShowSellRemark_Click(object sender, System.EventArgs e) {
			try {
				if (sells!=null) {
					CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
					int position=sellManager.Position;
					DataRow sellRow=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[position];
					frmRemark fRemark=new frmRemark(sellRow["Remark"].ToString(),true);
					fRemark.ShowDialog();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e) {
			try {
				if (sells!=null) {
					// The storehouse list comes from the search result, so the picker is available
					// only after a search.
					frmStoreHouseChoose fStoreHouse=new frmStoreHouseChoose(sells.Tables["StockSellStorage_StoreHouses"]);
					fStoreHouse.ShowDialog();
					if (Assist.storeHouseId != "") {
						if (Assist.storeHouseId != "-1") {
							storeHouseIdFromChoose=Assist.storeHouseId;
							txtStoreHouseNameSearch.Text=Assist.storeHouseName;
							storeHouseNameFromChoose=Assist.storeHouseName;
						}
						else {
							storeHouseIdFromChoose="";
							txtStoreHouseNameSearch.Text="";
							storeHouseNameFromChoose="";
						}
						// Cleared like the customer fields, so a stale choice is not picked up the
						// next time the picker closes.
						Assist.storeHouseId="";
						Assist.storeHouseName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 客户端刷新查询DataSet方法
		/// </summary>
		private void AcceptDataSet() {
			CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
			int position=sellManager.Position;
			DataRow sellRow=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[position];
			// Updates only the local copy to match the server. AcceptChanges keeps the edit from
			// counting as pending, and ShowInfo then hides the picker and turns Check off for this
			// order.
			sellRow["SellIsStoreHouse"]=true;
			sellRow["StoreHouseName"]=storeHouseNameFromChoose;
			sells.AcceptChanges();
			ShowInfo();
		}
		/// <summary>
		/// 更新销售信息
		/// </summary>
		private string UpdateSells() {
			string mess="";
			CurrencyManager sellManager=(CurrencyManager)this.BindingContext[sells,"view_Sells_Customers_PayModes_StoreHouses"];
			int position=sellManager.Position;
			DataRow sellRow=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[position];
			string sellId=sellRow["SellId"].ToString();
			//更新数据表Sells中相应行的出库状态
			mess+=sell.UpdateIsStoreHouse(sellId,assist.CompanyId,DateTime.Now,storeHouseIdFromChoose);
			// An order that could not be marked shipped posts nothing else.
			if (mess.IndexOf("失败") != -1) return mess;
			//更改Product中的库存
			mess+=product.UpdateProductsQuantityBySells(sells,"view_SellItems_Products",sellId);
			//添加商品库存历史记录表ProductQuantitys，并计算销售成本
			double cost=0;
			// Scans every item row and keeps those with this order's SellId, writing one history
			// row per item with the sold quantity and adding that item's ProductCostCurrent to
			// cost.
			for (int i=0;i<sells.Tables["view_SellItems_Products"].Rows.Count;i++) {
				DataRow sellItemRow=sells.Tables["view_SellItems_Products"].Rows[i];
				if (sellItemRow["SellId"].ToString()==sellId) {
					mess+=productQuantity.InsertProductQuantity(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,sellItemRow["ProductId"].ToString(),storeHouseIdFromChoose,0,Convert.ToInt32(sellItemRow["SellItemQuantity"]),"向"+sellRow["CustomerName"].ToString()+"销售",assist.EmployeeId,DateTime.Now);
					cost+=Convert.ToDouble(sellItemRow["ProductCostCurrent"]);
				}
			}
			//记录账本：销售结转成本
			if (assist.CompanyIsUseAccount) {
				// Both entries share one batch number so that the debit and credit of the same
				// amount stay paired; each entry gets its own generated key.
				string batchNo=assist.CompanyId+assist.GetPrimaryKeyByDate();
				mess+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,batchNo,"511",cost,0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借","销售结转成本",assist.EmployeeId,DateTime.Now);
				mess+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,batchNo,"135",0,cost,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","销售结转成本",assist.EmployeeId,DateTime.Now);
			}
			return mess;
		}

		// 回车键查询
		private void btnHidden_Click(object sender, System.EventArgs e) {
			// Enter searches only while Search is enabled, so it does nothing after a successful
			// search or after a load failure.
			if (tbSellStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled)
				SearchSells();
		}
	}
}
