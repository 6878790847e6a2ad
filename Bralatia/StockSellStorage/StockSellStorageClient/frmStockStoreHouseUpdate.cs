namespace Bralatia.StockSellStorage.StockSellStorageClient {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Data;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;

	/// <summary>
	/// 商品进仓确认窗口
	/// </summary>
	public class frmStockStoreHouseUpdate : System.Windows.Forms.Form {
		#region 私有字段
		// 工具栏按钮的位置
		private enum ButtonName {Search,ReSearch,First,Previous,Next,Last,Check,Print,Exit}
		private System.Windows.Forms.ImageList ilStockStoreHouseUpdate;
		private System.Windows.Forms.ToolBar tbStockStoreHouseUpdate;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateSearch;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateReSearch;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateFirst;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdatePrevious;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateNext;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateLast;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateCheck;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdatePrint;
		private System.Windows.Forms.ToolBarButton tbStockStoreHouseUpdateExit;
		private System.Windows.Forms.Button btnShowStockRemark;
		private System.Windows.Forms.TextBox txtStockDateSearch;
		private System.Windows.Forms.Label lblStockDate;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.Label lblIsPayment;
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
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblIsPayment12;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.Button btnProviderSearch;
		private System.Windows.Forms.TextBox txtStockId;
		private System.Windows.Forms.Label lblStockId;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.DataGrid dgStockStoreHouseUpdate;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.ToolTip ttStockStoreHouseUpdate;
		private System.Windows.Forms.TextBox txtProviderName;
		#endregion
			#region 字段
			/// <summary>
			/// Assist carries the company, employee and accounting settings that every query and
			/// update on this form uses.
			/// </summary>
			Assist assist = null;
			DataView dv = null;
			Stocks stock=new Stocks();
			Providers provider=new Providers();
			Products product=new Products();
			ProductQuantitys productQuantity=new ProductQuantitys();
		AccountItems accountItem=new AccountItems();
			DataSet stocks = null;
			DataSet providers = null;
			string providerIdFromChoose = "";
			string storeHouseIdFromChoose = "";				
			string storeHouseNameFromChoose = "";				
			int recordCount = 0;
			#endregion

			#region 构造函数
			public frmStockStoreHouseUpdate(frmMain parent,Assist iAssist)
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
		#region 窗体设计器生成的代码#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockStoreHouseUpdate));
			this.ilStockStoreHouseUpdate = new System.Windows.Forms.ImageList(this.components);
			this.tbStockStoreHouseUpdate = new System.Windows.Forms.ToolBar();
			this.tbStockStoreHouseUpdateSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdatePrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateNext = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateLast = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateCheck = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdatePrint = new System.Windows.Forms.ToolBarButton();
			this.tbStockStoreHouseUpdateExit = new System.Windows.Forms.ToolBarButton();
			this.btnShowStockRemark = new System.Windows.Forms.Button();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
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
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgStockStoreHouseUpdate = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtProviderName = new System.Windows.Forms.TextBox();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.lblIsPayment12 = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblProviderName = new System.Windows.Forms.Label();
			this.btnProviderSearch = new System.Windows.Forms.Button();
			this.txtStockId = new System.Windows.Forms.TextBox();
			this.lblStockId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttStockStoreHouseUpdate = new System.Windows.Forms.ToolTip(this.components);
			this.gbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStockStoreHouseUpdate)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStockStoreHouseUpdate
			// 
			this.ilStockStoreHouseUpdate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockStoreHouseUpdate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockStoreHouseUpdate.ImageStream")));
			this.ilStockStoreHouseUpdate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStockStoreHouseUpdate
			// 
			this.tbStockStoreHouseUpdate.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockStoreHouseUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockStoreHouseUpdate.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbStockStoreHouseUpdateSearch,
																									   this.tbStockStoreHouseUpdateReSearch,
																									   this.tbStockStoreHouseUpdateFirst,
																									   this.tbStockStoreHouseUpdatePrevious,
																									   this.tbStockStoreHouseUpdateNext,
																									   this.tbStockStoreHouseUpdateLast,
																									   this.tbStockStoreHouseUpdateCheck,
																									   this.tbStockStoreHouseUpdatePrint,
																									   this.tbStockStoreHouseUpdateExit});
			this.tbStockStoreHouseUpdate.DropDownArrows = true;
			this.tbStockStoreHouseUpdate.ImageList = this.ilStockStoreHouseUpdate;
			this.tbStockStoreHouseUpdate.Location = new System.Drawing.Point(0, 0);
			this.tbStockStoreHouseUpdate.Name = "tbStockStoreHouseUpdate";
			this.tbStockStoreHouseUpdate.ShowToolTips = true;
			this.tbStockStoreHouseUpdate.Size = new System.Drawing.Size(788, 42);
			this.tbStockStoreHouseUpdate.TabIndex = 5;
			this.tbStockStoreHouseUpdate.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockStoreHouseUpdate_ButtonClick);
			// 
			// tbStockStoreHouseUpdateSearch
			// 
			this.tbStockStoreHouseUpdateSearch.ImageIndex = 10;
			this.tbStockStoreHouseUpdateSearch.Tag = "tbStockStoreHouseUpdateSearch";
			this.tbStockStoreHouseUpdateSearch.Text = "查询";
			this.tbStockStoreHouseUpdateSearch.ToolTipText = "查询";
			// 
			// tbStockStoreHouseUpdateReSearch
			// 
			this.tbStockStoreHouseUpdateReSearch.ImageIndex = 11;
			this.tbStockStoreHouseUpdateReSearch.Tag = "tbStockStoreHouseUpdateReSearch";
			this.tbStockStoreHouseUpdateReSearch.Text = "重查";
			this.tbStockStoreHouseUpdateReSearch.ToolTipText = "重新查询";
			// 
			// tbStockStoreHouseUpdateFirst
			// 
			this.tbStockStoreHouseUpdateFirst.ImageIndex = 0;
			this.tbStockStoreHouseUpdateFirst.Tag = "tbStockStoreHouseUpdateFirst";
			this.tbStockStoreHouseUpdateFirst.Text = "首行";
			this.tbStockStoreHouseUpdateFirst.ToolTipText = "第一行";
			// 
			// tbStockStoreHouseUpdatePrevious
			// 
			this.tbStockStoreHouseUpdatePrevious.ImageIndex = 1;
			this.tbStockStoreHouseUpdatePrevious.Tag = "tbStockStoreHouseUpdatePrevious";
			this.tbStockStoreHouseUpdatePrevious.Text = "上行";
			this.tbStockStoreHouseUpdatePrevious.ToolTipText = "上一行";
			// 
			// tbStockStoreHouseUpdateNext
			// 
			this.tbStockStoreHouseUpdateNext.ImageIndex = 2;
			this.tbStockStoreHouseUpdateNext.Tag = "tbStockStoreHouseUpdateNext";
			this.tbStockStoreHouseUpdateNext.Text = "下行";
			this.tbStockStoreHouseUpdateNext.ToolTipText = "下一行";
			// 
			// tbStockStoreHouseUpdateLast
			// 
			this.tbStockStoreHouseUpdateLast.ImageIndex = 3;
			this.tbStockStoreHouseUpdateLast.Tag = "tbStockStoreHouseUpdateLast";
			this.tbStockStoreHouseUpdateLast.Text = "末行";
			this.tbStockStoreHouseUpdateLast.ToolTipText = "最后一行";
			// 
			// tbStockStoreHouseUpdateCheck
			// 
			this.tbStockStoreHouseUpdateCheck.ImageIndex = 15;
			this.tbStockStoreHouseUpdateCheck.Tag = "tbStockStoreHouseUpdateCheck";
			this.tbStockStoreHouseUpdateCheck.Text = "确认";
			this.tbStockStoreHouseUpdateCheck.ToolTipText = "商品进仓确认";
			// 
			// tbStockStoreHouseUpdatePrint
			// 
			this.tbStockStoreHouseUpdatePrint.ImageIndex = 8;
			this.tbStockStoreHouseUpdatePrint.Tag = "tbStockStoreHouseUpdatePrint";
			this.tbStockStoreHouseUpdatePrint.Text = "打印";
			this.tbStockStoreHouseUpdatePrint.ToolTipText = "打印";
			// 
			// tbStockStoreHouseUpdateExit
			// 
			this.tbStockStoreHouseUpdateExit.ImageIndex = 9;
			this.tbStockStoreHouseUpdateExit.Tag = "tbStockStoreHouseUpdateExit";
			this.tbStockStoreHouseUpdateExit.Text = "退出";
			this.tbStockStoreHouseUpdateExit.ToolTipText = "退出";
			// 
			// btnShowStockRemark
			// 
			this.btnShowStockRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowStockRemark.Location = new System.Drawing.Point(14, 480);
			this.btnShowStockRemark.Name = "btnShowStockRemark";
			this.btnShowStockRemark.Size = new System.Drawing.Size(88, 23);
			this.btnShowStockRemark.TabIndex = 96;
			this.btnShowStockRemark.Text = "查看备注";
			this.btnShowStockRemark.Click += new System.EventHandler(this.btnShowStockRemark_Click);
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtAccountMonthDate);
			this.gbInfo.Controls.Add(this.lblAccountDate);
			this.gbInfo.Controls.Add(this.btnStoreHouseSearch);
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
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 48);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(776, 80);
			this.gbInfo.TabIndex = 95;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "进货订单资料";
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
			this.btnStoreHouseSearch.ImageList = this.ilStockStoreHouseUpdate;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(160, 48);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 84;
			this.ttStockStoreHouseUpdate.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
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
			this.lblIsStoreHouse.Location = new System.Drawing.Point(704, 51);
			this.lblIsStoreHouse.Name = "lblIsStoreHouse";
			this.lblIsStoreHouse.Size = new System.Drawing.Size(56, 16);
			this.lblIsStoreHouse.TabIndex = 79;
			this.lblIsStoreHouse.Text = "未入库";
            // 
            // lblIsPayment
            // 
            this.lblIsPayment.ForeColor = System.Drawing.Color.Red;
            this.lblIsPayment.Location = new System.Drawing.Point(648, 51);
            this.lblIsPayment.Name = "lblIsPayment";
            this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
            this.lblIsPayment.TabIndex = 78;
            this.lblIsPayment.Text = "未付款";
            // 
            // txtStockSumSearch
            // 
            this.txtStockSumSearch.BackColor = System.Drawing.Color.Ivory;
            this.txtStockSumSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockSumSearch.Location = new System.Drawing.Point(376, 48);
            this.txtStockSumSearch.MaxLength = 50;
            this.txtStockSumSearch.Name = "txtStockSumSearch";
            this.txtStockSumSearch.ReadOnly = true;
            this.txtStockSumSearch.Size = new System.Drawing.Size(72, 21);
            this.txtStockSumSearch.TabIndex = 77;
            this.txtStockSumSearch.Text = "";
            this.txtStockSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStockSumSearch
            // 
            this.lblStockSumSearch.Location = new System.Drawing.Point(320, 51);
            this.lblStockSumSearch.Name = "lblStockSumSearch";
            this.lblStockSumSearch.Size = new System.Drawing.Size(72, 16);
            this.lblStockSumSearch.TabIndex = 76;
            this.lblStockSumSearch.Text = "进货金额";
            // 
            // txtStockQuantitySearch
            // 
            this.txtStockQuantitySearch.BackColor = System.Drawing.Color.Ivory;
            this.txtStockQuantitySearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockQuantitySearch.Location = new System.Drawing.Point(256, 48);
            this.txtStockQuantitySearch.MaxLength = 50;
            this.txtStockQuantitySearch.Name = "txtStockQuantitySearch";
            this.txtStockQuantitySearch.ReadOnly = true;
            this.txtStockQuantitySearch.Size = new System.Drawing.Size(56, 21);
            this.txtStockQuantitySearch.TabIndex = 75;
            this.txtStockQuantitySearch.Text = "";
            this.txtStockQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStockQuantitySearch
            // 
            this.lblStockQuantitySearch.Location = new System.Drawing.Point(200, 51);
            this.lblStockQuantitySearch.Name = "lblStockQuantitySearch";
            this.lblStockQuantitySearch.Size = new System.Drawing.Size(72, 16);
            this.lblStockQuantitySearch.TabIndex = 74;
            this.lblStockQuantitySearch.Text = "进货数量";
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
            this.lblStockIdSearch.Text = "进货单号";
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
            // dgStockStoreHouseUpdate
            // 
            this.dgStockStoreHouseUpdate.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgStockStoreHouseUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgStockStoreHouseUpdate.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgStockStoreHouseUpdate.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgStockStoreHouseUpdate.CaptionForeColor = System.Drawing.Color.Black;
            this.dgStockStoreHouseUpdate.CaptionText = "                                                        进货商品明细列表";
            this.dgStockStoreHouseUpdate.DataMember = "";
            this.dgStockStoreHouseUpdate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStockStoreHouseUpdate.Location = new System.Drawing.Point(6, 136);
            this.dgStockStoreHouseUpdate.Name = "dgStockStoreHouseUpdate";
            this.dgStockStoreHouseUpdate.Size = new System.Drawing.Size(776, 336);
            this.dgStockStoreHouseUpdate.TabIndex = 92;
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtProviderName);
            this.gbQuery.Controls.Add(this.cboIsStoreHouse);
            this.gbQuery.Controls.Add(this.lblIsPayment12);
            this.gbQuery.Controls.Add(this.dtpStartDate2);
            this.gbQuery.Controls.Add(this.chkDateIgnore);
            this.gbQuery.Controls.Add(this.dtpStartDate1);
            this.gbQuery.Controls.Add(this.lblStartDate);
            this.gbQuery.Controls.Add(this.lblTo);
            this.gbQuery.Controls.Add(this.lblProviderName);
            this.gbQuery.Controls.Add(this.btnProviderSearch);
            this.gbQuery.Controls.Add(this.txtStockId);
            this.gbQuery.Controls.Add(this.lblStockId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbQuery.Location = new System.Drawing.Point(6, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 80);
            this.gbQuery.TabIndex = 91;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "进货订单查询";
            // 
            // txtProviderName
            // 
            this.txtProviderName.BackColor = System.Drawing.Color.Ivory;
            this.txtProviderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProviderName.Location = new System.Drawing.Point(256, 16);
            this.txtProviderName.MaxLength = 50;
            this.txtProviderName.Name = "txtProviderName";
            this.txtProviderName.ReadOnly = true;
            this.txtProviderName.Size = new System.Drawing.Size(112, 21);
            this.txtProviderName.TabIndex = 73;
            this.txtProviderName.Text = "";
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
            this.lblIsPayment12.Text = "是否入库";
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
            this.lblStartDate.Text = "进货日期";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(176, 51);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 23);
            this.lblTo.TabIndex = 70;
            this.lblTo.Text = "至";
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
            this.btnProviderSearch.ImageList = this.ilStockStoreHouseUpdate;
            this.btnProviderSearch.Location = new System.Drawing.Point(368, 16);
            this.btnProviderSearch.Name = "btnProviderSearch";
            this.btnProviderSearch.Size = new System.Drawing.Size(24, 21);
            this.btnProviderSearch.TabIndex = 63;
            this.ttStockStoreHouseUpdate.SetToolTip(this.btnProviderSearch, "选择供货商名");
            this.btnProviderSearch.Click += new System.EventHandler(this.btnProviderSearch_Click);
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
            this.lblStockId.Text = "进货单号";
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
            // frmStockStoreHouseUpdate
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.btnShowStockRemark);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgStockStoreHouseUpdate);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbStockStoreHouseUpdate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStockStoreHouseUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品进仓确认";
            this.Load += new System.EventHandler(this.frmStockStoreHouseUpdate_Load);
            this.gbInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStockStoreHouseUpdate)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	#endregion

		private void frmStockStoreHouseUpdate_Load(object sender, System.EventArgs e) {
			// The main menu is disabled while this form is open. ControlBox is off, so the Exit
			// button is the only close path and the only place the menu is re-enabled.
			ClientAssist.UnableMenu(this.MdiParent);
			//填充cboIsStoreHouse
			cboIsStoreHouse.Items.Add("未入库");
			cboIsStoreHouse.Items.Add("已入库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem="未入库";
			try {
				this.Cursor=Cursors.WaitCursor;
				providers=provider.GetShortProviders(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch (Exception ex) {
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a failed provider load every toolbar button except Exit stays off.
				UnableButton();
				tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
				return;
			}
			//检查是否成功访问数据集
			if (providers==null) {
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A null provider set leaves the form in the same state as an exception: only Exit
				// remains usable.
				UnableButton();
				tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
			}
			else {
				UnableButton();
				//创建数据表格样式
				CreateStyles(dgStockStoreHouseUpdate);
			}
		}

		/// <summary>
		/// 刷新导航条
		/// </summary>
		private void UpdateNavigator() {
			try {
				// Position is zero-based and shown one-based. For example, position 0 of 5 orders
				// reads 第1/5个进货单据.
				txtNavigation.Text="第"+(((CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"]).Position+1)+"/"+((CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"]).Count+"个进货单据";
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void CreateStyles(DataGrid dg) {
			
			DataGridTableStyle ts1 = new DataGridTableStyle();
			// The style applies only because this name matches the item table behind the DataView
			// bound to the grid.
			ts1.MappingName = "view_StockItems_Products";
			ts1.HeaderBackColor=Color.Ivory;
			//创建setColumn对象,设置单元格属性
			DataGridTextBoxColumn dgTbcStockItemId = new DataGridTextBoxColumn();
			dgTbcStockItemId.HeaderText = "进货流水编号";
			dgTbcStockItemId.MappingName = "StockItemId";
			// Width 0 hides the line id while keeping it mapped in the style.
			dgTbcStockItemId.Width = 0;
			dgTbcStockItemId.NullText="";
			dgTbcStockItemId.Alignment=HorizontalAlignment.Left;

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

			DataGridTextBoxColumn dgTbcStockItemQuantity= new DataGridTextBoxColumn();
			dgTbcStockItemQuantity.HeaderText="商品数量";
			dgTbcStockItemQuantity.MappingName="StockItemQuantity";
			dgTbcStockItemQuantity.Width=80;
			dgTbcStockItemQuantity.NullText="";
			dgTbcStockItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn dgTbcProductPriceCurrent = new DataGridTextBoxColumn();
			dgTbcProductPriceCurrent.HeaderText="商品进价";
			dgTbcProductPriceCurrent.MappingName="ProductPrice";
			dgTbcProductPriceCurrent.Width=100;
			dgTbcProductPriceCurrent.NullText="";
			dgTbcProductPriceCurrent.Alignment=HorizontalAlignment.Right;
			dgTbcProductPriceCurrent.Format="N2";

			DataGridTextBoxColumn dgTbcStockItemSum = new DataGridTextBoxColumn();
			dgTbcStockItemSum.HeaderText="商品金额";
			dgTbcStockItemSum.MappingName="StockItemSum";
			dgTbcStockItemSum.Width=100;
			dgTbcStockItemSum.NullText="";
			dgTbcStockItemSum.Alignment=HorizontalAlignment.Right;
			dgTbcStockItemSum.Format="N2";

			DataGridTextBoxColumn dgTbcRemark= new DataGridTextBoxColumn();
			dgTbcRemark.HeaderText="备注信息";
			dgTbcRemark.MappingName="Remark";
			dgTbcRemark.Width=210;
			dgTbcRemark.NullText="";
			dgTbcRemark.Alignment=HorizontalAlignment.Left;

			//增加ts1的GridColumn
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgTbcStockItemId,dgTbcProductId,dgTbcProductName,dgTbcStockItemQuantity,dgTbcProductPriceCurrent,dgTbcStockItemSum,dgTbcRemark});
			dg.TableStyles.Add(ts1);
		}

		/// <summary>
		/// 客户端界面失效	
		/// </summary>
		private void UnableButton() {
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.ReSearch].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.First].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Previous].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Next].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Last].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=false;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Print].Enabled=false;
		}

		/// <summary>
		/// 客户端界面一般操作状态
		/// </summary>
		private void EnableButton() {
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.ReSearch].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.First].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Previous].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Next].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Last].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=true;
			tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Print].Enabled=true;
		}

		/// <summary>
		/// 清除客户端界面
		/// </summary>
		private void ClearText() {
			txtStockId.Text="";
			txtProviderName.Text="";
			providerIdFromChoose="";
			// This resets every filter to its default: no order number, no provider, unreceived
			// only, today's dates, and dates ignored.
			cboIsStoreHouse.SelectedItem="未入库";
			dtpStartDate1.Value=DateTime.Now;
			dtpStartDate2.Value=DateTime.Now;
			chkDateIgnore.Checked=true;
		}
		/// <summary>
		/// 供应商名称查询设置
		/// </summary>
		private void btnProviderSearch_Click(object sender, System.EventArgs e) {
			try {
				//检查sql是否成功连接查询返回DataSet
				if (providers!=null)
				{
					frmProviderChoose fProviderChoose=new frmProviderChoose(providers.Tables["StockSellStorage_Providers"]);
					fProviderChoose.ShowDialog();
					// The chooser hands its result back through static fields on Assist. "" means
					// the dialog closed without a choice, and "-1" means the choice was cleared.
					// The fields are reset afterwards so the next open does not read a stale
					// value.
					if (Assist.providerId != "") {
						if (Assist.providerId != "-1") {
							providerIdFromChoose=Assist.providerId;
							txtProviderName.Text=Assist.providerName;
						}
						else {
							providerIdFromChoose="";
							txtProviderName.Text="";
						}
						Assist.providerId="";
						Assist.providerName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		
		}
		/// <summary>
		/// 客户端控件绑定数据集DataSet的数据表stocks_Providers
		/// </summary>
		private void BindData() {
			//控件属性绑定到数据集的字段
			txtStockIdSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.StockId");
			txtProviderNameSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.ProviderName");
			txtStockQuantitySearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.StockQuantity");
			txtPayModeNameSearch.DataBindings.Add("Text",stocks,"view_Stocks_Providers_PayModes_StoreHouses.PayModeName");
		}
		/// <summary>
		/// 显示客户端界面信息
		/// </summary>
		private void ShowInfo() {
			CurrencyManager stockManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
			int position=stockManager.Position;
			// The manager position is used directly as a Rows index. This matches only while the
			// bound view keeps the table's row order.
			DataRow stockRow=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[position];
			txtStockDateSearch.Text=Convert.ToDateTime(stockRow["OperationTime"]).ToLongDateString();
			txtStockSumSearch.Text=System.String.Format("{0:N2}",stockRow["StockSum"]);
			txtStoreHouseNameSearch.Text=stockRow["StoreHouseName"].ToString();
			if (Convert.ToBoolean(stockRow["StockIsPayment"])) {
				lblIsPayment.Text="已付款"; 
				lblIsPayment.ForeColor=Color.Blue;
			}
			else {
				lblIsPayment.Text="未付款";
				lblIsPayment.ForeColor=Color.Red;
			}
			if (Convert.ToBoolean(stockRow["StockIsStoreHouse"])) {
				lblIsStoreHouse.Text="已入库";
				lblIsStoreHouse.ForeColor=Color.Blue;
				btnStoreHouseSearch.Visible=false;
				// An already received order cannot be confirmed again from this screen.
				tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=false;
			}
			else {
				lblIsStoreHouse.Text="未入库";
				lblIsStoreHouse.ForeColor=Color.Red;
				btnStoreHouseSearch.Visible=true;
				tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Check].Enabled=true;
			// For an order not yet received the warehouse name is blanked. This forces the Check
			// step to refuse until a warehouse is picked through btnStoreHouseSearch.
			txtStoreHouseNameSearch.Text="";
			}
			if (stockRow["Remark"].ToString()!="") {
				btnShowStockRemark.Text="有备注";
				btnShowStockRemark.ForeColor=System.Drawing.Color.Blue;
				btnShowStockRemark.Enabled=true;
			}
			else {
				btnShowStockRemark.Text="无备注";
				btnShowStockRemark.ForeColor=System.Drawing.Color.Black;
				btnShowStockRemark.Enabled=false;
			}
			string id=stockRow["StockId"].ToString();
			// Without this filter the grid shows every fetched item line. It must be rerun after
			// each move so the grid follows the order in view.
			dv.RowFilter="StockId ='" + id + "'";
		}
		/// <summary>
		/// 重新刷新客户端界面
		/// </summary>
		private void RefreshForm() {
			try {
				frmStockStoreHouseUpdate fStockStoreHouseUpdate=new frmStockStoreHouseUpdate((frmMain)this.MdiParent,assist);
				fStockStoreHouseUpdate.Show();
				this.Close();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tbStockStoreHouseUpdate_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			switch (tbStockStoreHouseUpdate.Buttons.IndexOf(e.Button)) {
				case (int)ButtonName.Search: {
							string stockid="";
							string providerid="";
							// "-1" reaches GetStocksByStoreHouse when "全部" is selected; the other
							// two choices send "false" or "true".
							string isStoreHouse="-1";
							DateTime startdate=DateTime.Now;
							DateTime enddate=DateTime.Now;
							if (txtStockId.Text!="") stockid=txtStockId.Text;
							if (txtProviderName.Text!="") providerid=providerIdFromChoose;
							if (cboIsStoreHouse.SelectedItem.ToString()=="未入库") isStoreHouse="false";
							else if (cboIsStoreHouse.SelectedItem.ToString()=="已入库") isStoreHouse="true";
							startdate=dtpStartDate1.Value;
							// The end bound is pushed one day past the picked date so orders made
							// later that day still fall inside. For example, picking the 5th sends
							// the 6th.
							enddate=dtpStartDate2.Value.AddDays(1);
							try {
								this.Cursor=Cursors.WaitCursor;
								stocks=stock.GetStocksByStoreHouse(stockid,providerid,startdate,enddate,chkDateIgnore.Checked,isStoreHouse,assist.CompanyId);
								this.Cursor=Cursors.Default;
							}
							catch (Exception ex) {
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								UnableButton();
								tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
								break;
							}
							//检查是否成功访问数据集
							if (stocks==null) {
								MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								UnableButton();
								tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
							}
							else {
								try {
									recordCount=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
									// An empty result resets the filters and leaves the query
									// panel visible for another try.
									if (recordCount == 0) {
										MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClearText();
										txtStockId.Focus();
									}
									else {
										dv=new DataView(stocks.Tables["view_StockItems_Products"]);
										dgStockStoreHouseUpdate.DataSource=dv;
										dgStockStoreHouseUpdate.ReadOnly=true;
										EnableButton();
										// BindData adds a Text binding to each box on every call,
										// and a second Text binding on the same control throws.
										// Search therefore stays off after one successful load,
										// and a new search goes through ReSearch, which builds a
										// fresh form.
										tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
										BindData();
										ShowInfo();
										UpdateNavigator();
										gbQuery.Visible=false;
										gbInfo.Visible=true;
										// The account date shown here is the one UpdateStocks
										// later stamps on the ledger entries, so it only appears
										// when ledger posting is on.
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
									tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
									break;
								}
							}
							break;
						} 
				case (int)ButtonName.ReSearch: {
							RefreshForm();
							break;
						}
				case (int)ButtonName.First: {
							CurrencyManager accountManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
							accountManager.Position=0;
							UpdateNavigator();
							ShowInfo();
							break;
						}  
				case (int)ButtonName.Previous: {
							CurrencyManager accountManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
							// CurrencyManager clamps Position to the row range, so Previous on the
							// first row stays at the first row.
							accountManager.Position--;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Next: {
							CurrencyManager accountManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
							// Clamped the same way: Next on the last row stays on the last row.
							accountManager.Position++;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Last:{
							CurrencyManager accountManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
							accountManager.Position = accountManager.Count-1;
							UpdateNavigator();
							ShowInfo();
							break;
						}
				case (int)ButtonName.Check: {
							if (MessageBox.Show("你真的要确认商品入库吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK ) {
								// This test depends on ShowInfo clearing the name for unreceived
								// orders, so it blocks a receipt with no chosen warehouse.
								if (txtStoreHouseNameSearch.Text=="") {
									MessageBox.Show("仓库名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								try {
									this.Cursor=Cursors.WaitCursor;
									string mess=UpdateStocks();
									this.Cursor=Cursors.Default;
									// Each business call appends its own message to one string.
									// The receipt counts as done only when none of those messages
									// contains "失败". Only a failed receipt mark stops the later
									// calls from running.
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
							// The working directory is saved here and restored in finally, because
							// the report paths below are relative to it.
							string strPath=Directory.GetCurrentDirectory(); 
							try {
								string strReportFileName="" ; 
								// The report file is looked for under the current directory first,
								// then two folders up.
								if ( File.Exists("CrystalReport/crtStockStoreHouseUpdate.rpt") )
									strReportFileName="CrystalReport/crtStockStoreHouseUpdate.rpt";
								else if ( File.Exists("../../CrystalReport/crtStockStoreHouseUpdate.rpt") )
									strReportFileName="../../CrystalReport/crtStockStoreHouseUpdate.rpt";
								else
								{
									strReportFileName="" ; 
									MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								if (stocks == null) {
									MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
									break;
								}
								// Printing covers only the order at the current position. Its
								// yes/no flags are turned into "是"/"否" text for the report.
								CurrencyManager stockManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
								int position=stockManager.Position;
								DataRow stockRow=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[position];
								string isStockPayment="";
								string isStockStoreHouse="";
								if ((stockRow["StockIsPayment"]!=null) && Convert.ToBoolean(stockRow["StockIsPayment"])) isStockPayment="是";
								else isStockPayment="否";
								if ((stockRow["StockIsStoreHouse"]!=null) && Convert.ToBoolean(stockRow["StockIsStoreHouse"])) isStockStoreHouse="是";
								else isStockStoreHouse="否";
								frmCrystalReport reportViewer=new frmCrystalReport(stocks,strReportFileName,assist.CompanyReportHeader+"进货订单详细资料",stockRow["StockId"].ToString(),stockRow["ProviderName"].ToString(),stockRow["PayModeName"].ToString(),stockRow["StoreHouseName"].ToString(),isStockPayment,isStockStoreHouse);
								reportViewer.ShowDialog();
							} 
							catch (Exception ex) {
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
							finally
							{
								Directory.SetCurrentDirectory( strPath ) ;
							}
							break;
						}	 
				case (int)ButtonName.Exit: {
							// This re-enables the main menu that was disabled on load.
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
							break;
						}
				default:{break;}
			}			
		}
		private void btnShowStockRemark_Click(object sender, System.EventArgs e) {
			try {
				if (stocks!=null) {
					CurrencyManager stockManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
					int position=stockManager.Position;
					DataRow stockRow=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[position];
					frmRemark fRemark=new frmRemark(stockRow["Remark"].ToString(),true);
					fRemark.ShowDialog();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}

		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e) {
			try {
				if (stocks!=null) {
					// The warehouse list arrives inside the search result set, so a search must
					// succeed before a warehouse can be picked.
					frmStoreHouseChoose fStoreHouse=new frmStoreHouseChoose(stocks.Tables["StockSellStorage_StoreHouses"]);
					fStoreHouse.ShowDialog();
					// Same static handoff as the provider chooser: "" is no choice, "-1" clears
					// it, and both fields are reset after reading.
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
			CurrencyManager stockManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
			int position=stockManager.Position;
			DataRow stockRow=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[position];
			// The local row is updated to match the server instead of re-querying. ShowInfo then
			// hides the warehouse button and disables Check for this order.
			stockRow["StockIsStoreHouse"]=true;
			stockRow["StoreHouseName"]=storeHouseNameFromChoose;
			// This commits the local edits so the changed row is no longer marked as modified in
			// the dataset.
			stocks.AcceptChanges();
			ShowInfo();
		}	
		/// <summary>
		/// 更新进货信息	
		/// </summary>
		private string UpdateStocks() {
			// Steps run in a fixed order for the order in view: mark it received, raise product
			// quantities, write one history row per item line, recalc prices, then post the ledger
			// pair when accounting is on. They are separate calls, and nothing here undoes an
			// earlier step if a later one throws.
			string mess="";
			CurrencyManager stockManager=(CurrencyManager)this.BindingContext[stocks,"view_Stocks_Providers_PayModes_StoreHouses"];
			int position=stockManager.Position;
			DataRow stockRow=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows[position];
			//更新数据表Stocks中相应行的入库状态
			mess+=stock.UpdateIsStoreHouse(stockRow["StockId"].ToString(),assist.CompanyId,DateTime.Now,storeHouseIdFromChoose);
			// An order that could not be marked received posts nothing else.
			if (mess.IndexOf("失败") != -1) return mess;
			//更改Product中的云存库存
			mess+=product.UpdateProductsQuantityByStocks(stocks,"view_StockItems_Products",stockRow["StockId"].ToString());
			//添加商品库存历史记录表ProductQuantitys
			for (int i=0;i<stocks.Tables["view_StockItems_Products"].Rows.Count;i++) {
				DataRow stockItemRow=stocks.Tables["view_StockItems_Products"].Rows[i];
				// The item table holds lines for every order the search returned, so only lines
				// whose StockId matches the current order get a history row.
				if (stockItemRow["StockId"].ToString()==stockRow["StockId"].ToString()) 
					mess+=productQuantity.InsertProductQuantity(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,stockItemRow["ProductId"].ToString(),storeHouseIdFromChoose,Convert.ToInt32(stockItemRow["StockItemQuantity"]),0,"从"+txtProviderNameSearch.Text+"进货",assist.EmployeeId,DateTime.Now);
			}
			mess+=product.CaluProductPrices(assist.CompanyId);
			//记录账本
			if (assist.CompanyIsUseAccount) {
				// Both ledger entries share this batch number and the same StockSum, one as debit
				// ("借") and one as credit ("贷"), so the batch balances. Each entry still takes its
				// own key from a fresh GetPrimaryKeyByDate call.
				string batchNo=assist.CompanyId+assist.GetPrimaryKeyByDate();
				mess+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,batchNo,"135",Convert.ToDouble(stockRow["StockSum"]),0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借","从"+stockRow["ProviderName"].ToString()+"进货入库",assist.EmployeeId,DateTime.Now);
				mess+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,batchNo,"131",0,Convert.ToDouble(stockRow["StockSum"]),true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","从"+stockRow["ProviderName"].ToString()+"进货",assist.EmployeeId,DateTime.Now);
			}
			return mess;
		}

		private void btnHidden_Click(object sender, System.EventArgs e) {
			// btnHidden has zero size and is the form's AcceptButton, so Enter runs this search.
			// The Search button's enabled state gates it, matching the toolbar rule above.
			if (tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled) {
				string stockid="";
				string providerid="";
				string isStoreHouse="-1";
				DateTime startdate=DateTime.Now;
				DateTime enddate=DateTime.Now;
				if (txtStockId.Text!="") stockid=txtStockId.Text;
				if (txtProviderName.Text!="") providerid=providerIdFromChoose;
				if (cboIsStoreHouse.SelectedItem.ToString()=="未入库") isStoreHouse="false";
				else if (cboIsStoreHouse.SelectedItem.ToString()=="已入库") isStoreHouse="true";
				startdate=dtpStartDate1.Value;
				enddate=dtpStartDate2.Value.AddDays(1);
				try {
					this.Cursor=Cursors.WaitCursor;
					stocks=stock.GetStocksByStoreHouse(stockid,providerid,startdate,enddate,chkDateIgnore.Checked,isStoreHouse,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch (Exception ex) {
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
					return;
				}
				//检查是否成功访问数据集
				if (stocks==null) {
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
				}
				else {
					try {
						recordCount=stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
						if (recordCount == 0) {
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtStockId.Focus();
						}
						else {
							// Unlike the toolbar search, this path leaves the account date label
							// and box in their designer state.
							dv=new DataView(stocks.Tables["view_StockItems_Products"]);
							dgStockStoreHouseUpdate.DataSource=dv;
							dgStockStoreHouseUpdate.ReadOnly=true;
							EnableButton();
							tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
							BindData();
							ShowInfo();
							UpdateNavigator();
							gbQuery.Visible=false;
							gbInfo.Visible=true;
						}
					}
					catch (Exception ex) {
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockStoreHouseUpdate.Buttons[(int)ButtonName.Search].Enabled=false;
					}
				}
			}		
		}

	}
}
