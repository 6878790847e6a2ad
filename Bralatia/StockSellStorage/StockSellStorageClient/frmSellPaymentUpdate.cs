/*
 * Lets a user find sales orders, step through them one at a time and confirm that an unpaid order
 * has been paid, optionally posting a matching pair of account entries. Load fetches the customer
 * list for the chooser. SearchSells fetches orders, their item rows and pay modes into one
 * DataSet, binds header fields and filters the item grid to the current order. Every view of the
 * current order reads that shared DataSet at the form's CurrencyManager position, so each
 * navigation must be followed by ShowInfo to keep labels, buttons and the item filter in step.
 * Confirming calls UpdateSells, then AcceptDataSet marks the local row paid.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	using System.Data;

	/// <summary>
	/// 销售收款确认窗口
	/// </summary>
	public class frmSellPaymentUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilSellPaymentUpdate;
		private System.Windows.Forms.ToolBar tbSellPaymentUpdate;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateSearch;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateReSearch;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateFirst;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdatePrevious;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateNext;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateLast;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdatePrint;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateExit;
		private System.Windows.Forms.ToolBarButton tbSellPaymentUpdateCheck;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtCustomerName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Button btnCustomerSearch;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.DataGrid dgSellPaymentUpdate;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment12;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.Button btnShowSellRemark;
		private System.Windows.Forms.TextBox txtCustomerNameSearch;
		private System.Windows.Forms.Label lblCustomerNameSearch;
		private System.Windows.Forms.TextBox txtSellIdSearch;
		private System.Windows.Forms.Label lblSellIdSearch;
		private System.Windows.Forms.TextBox txtSellSumSearch;
		private System.Windows.Forms.Label lblSellSumSearch;
		private System.Windows.Forms.TextBox txtSellQuantitySearch;
		private System.Windows.Forms.Label lblSellQuantitySearch;
		private System.Windows.Forms.TextBox txtStoreHouseNameSearch;
		private System.Windows.Forms.Label lblStoreHouseNameSearch;
		private System.Windows.Forms.TextBox txtPayModeNameSearch;
		private System.Windows.Forms.Label lblPayModeNameSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtSellDateSearch;
		private System.Windows.Forms.Label lblSellDate;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.ToolTip ttSellPaymentUpdate;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.ComponentModel.IContainer components;

		#region User Defined Field
		/// <summary>
		/// Session context supplied by the caller: company id, account settings, employee id and
		/// key generation all come from here.
		/// </summary>
		Assist assist=null;
		/// <summary>
		/// View over the item table of sells; the grid shows it and ShowInfo resets its RowFilter
		/// to the current order's SellId.
		/// </summary>
		DataView dv=null;
		Sells sell=new Sells();
		/// <summary>
		/// Result of the last successful search; null until then, which the print, remark and
		/// pay-mode handlers test before use.
		/// </summary>
		DataSet sells=null;
		/// <summary>
		/// Customer list loaded once in Load and handed to the customer chooser; stays null if that
		/// load failed.
		/// </summary>
		DataSet customers=null;
		Customers customer=new Customers();
		// 客户帮助选择返回的客户ID
		string customerIdFromChoose="";
		// 收款方式帮助选择返回的收款方式ID和名称
		string payModeIdFromChoose="";
		string payModeNameFromChoose="";
		/// <summary>
		/// Header row count of the last search; zero means nothing was found and the form stays in
		/// query mode.
		/// </summary>
		int recordCount=0;
		// 收款方式对应的会计科目
		string payModeAccount="";
		AccountItems accountItem=new AccountItems();
		#endregion

		#region Constructor frmSellPaymentUpdate(frmMain parent)
		/// <summary>
		/// Makes this form an MDI child of parent, so RefreshForm and the Load/Exit menu handling
		/// can reach frmMain through MdiParent.
		/// </summary>
		public frmSellPaymentUpdate(frmMain parent,Assist iAssist)
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();

			this.MdiParent=parent;
			assist=iAssist;
		}
		#endregion

		#region Method Dispose(bool disposing)
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// gbQuery and gbInfo get the same location and size with gbInfo hidden, and the toolbar
		/// button order set here is the index order the click handler switches on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellPaymentUpdate));
			this.ilSellPaymentUpdate = new System.Windows.Forms.ImageList(this.components);
			this.tbSellPaymentUpdate = new System.Windows.Forms.ToolBar();
			this.tbSellPaymentUpdateSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdatePrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateCheck = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdatePrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellPaymentUpdateExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.lblIsPayment12 = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.btnCustomerSearch = new System.Windows.Forms.Button();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.dgSellPaymentUpdate = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtSellDateSearch = new System.Windows.Forms.TextBox();
			this.lblSellDate = new System.Windows.Forms.Label();
			this.btnPayModeNameSearch = new System.Windows.Forms.Button();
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
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttSellPaymentUpdate = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSellPaymentUpdate)).BeginInit();
			this.gbInfo.SuspendLayout();
			this.SuspendLayout();
			//
			// ilSellPaymentUpdate
			//
			this.ilSellPaymentUpdate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellPaymentUpdate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellPaymentUpdate.ImageStream")));
			this.ilSellPaymentUpdate.TransparentColor = System.Drawing.Color.Transparent;
			//
			// tbSellPaymentUpdate
			//
			this.tbSellPaymentUpdate.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellPaymentUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellPaymentUpdate.Buttons.AddRange(
				new System.Windows.Forms.ToolBarButton[] {
															 this.tbSellPaymentUpdateSearch,
															 this.tbSellPaymentUpdateReSearch,
															 this.tbSellPaymentUpdateFirst,
															 this.tbSellPaymentUpdatePrevious,
															 this.tbSellPaymentUpdateNext,
															 this.tbSellPaymentUpdateLast,
															 this.tbSellPaymentUpdateCheck,
															 this.tbSellPaymentUpdatePrint,
															 this.tbSellPaymentUpdateExit});
			this.tbSellPaymentUpdate.DropDownArrows = true;
			this.tbSellPaymentUpdate.ImageList = this.ilSellPaymentUpdate;
			this.tbSellPaymentUpdate.Location = new System.Drawing.Point(0, 0);
			this.tbSellPaymentUpdate.Name = "tbSellPaymentUpdate";
			this.tbSellPaymentUpdate.ShowToolTips = true;
			this.tbSellPaymentUpdate.Size = new System.Drawing.Size(788, 42);
			this.tbSellPaymentUpdate.TabIndex = 4;
			this.tbSellPaymentUpdate.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellPaymentUpdate_ButtonClick);
			//
			// tbSellPaymentUpdateSearch
			//
			this.tbSellPaymentUpdateSearch.ImageIndex = 10;
			this.tbSellPaymentUpdateSearch.Tag = "tbSellPaymentUpdateSearch";
			this.tbSellPaymentUpdateSearch.Text = "查询";
			this.tbSellPaymentUpdateSearch.ToolTipText = "查询";
			//
			// tbSellPaymentUpdateReSearch
			//
			this.tbSellPaymentUpdateReSearch.ImageIndex = 11;
			this.tbSellPaymentUpdateReSearch.Tag = "tbSellPaymentUpdateReSearch";
			this.tbSellPaymentUpdateReSearch.Text = "重查";
			this.tbSellPaymentUpdateReSearch.ToolTipText = "重新查询";
			//
			// tbSellPaymentUpdateFirst
			//
			this.tbSellPaymentUpdateFirst.ImageIndex = 0;
			this.tbSellPaymentUpdateFirst.Tag = "tbSellPaymentUpdateFirst";
			this.tbSellPaymentUpdateFirst.Text = "首行";
			this.tbSellPaymentUpdateFirst.ToolTipText = "第一行";
			//
			// tbSellPaymentUpdatePrevious
			//
			this.tbSellPaymentUpdatePrevious.ImageIndex = 1;
			this.tbSellPaymentUpdatePrevious.Tag = "tbSellPaymentUpdatePrevious";
			this.tbSellPaymentUpdatePrevious.Text = "上行";
			this.tbSellPaymentUpdatePrevious.ToolTipText = "上一行";
			//
			// tbSellPaymentUpdateNext
			//
			this.tbSellPaymentUpdateNext.ImageIndex = 2;
			this.tbSellPaymentUpdateNext.Tag = "tbSellPaymentUpdateNext";
			this.tbSellPaymentUpdateNext.Text = "下行";
			this.tbSellPaymentUpdateNext.ToolTipText = "下一行";
			//
			// tbSellPaymentUpdateLast
			//
			this.tbSellPaymentUpdateLast.ImageIndex = 3;
			this.tbSellPaymentUpdateLast.Tag = "tbSellPaymentUpdateLast";
			this.tbSellPaymentUpdateLast.Text = "末行";
			this.tbSellPaymentUpdateLast.ToolTipText = "最后一行";
			//
			// tbSellPaymentUpdateCheck
			//
			this.tbSellPaymentUpdateCheck.ImageIndex = 15;
			this.tbSellPaymentUpdateCheck.Tag = "tbSellPaymentUpdateCheck";
			this.tbSellPaymentUpdateCheck.Text = "确认";
			this.tbSellPaymentUpdateCheck.ToolTipText = "订单收款确认";
			//
			// tbSellPaymentUpdatePrint
			//
			this.tbSellPaymentUpdatePrint.ImageIndex = 8;
			this.tbSellPaymentUpdatePrint.Tag = "tbSellPaymentUpdatePrint";
			this.tbSellPaymentUpdatePrint.Text = "打印";
			this.tbSellPaymentUpdatePrint.ToolTipText = "打印";
			//
			// tbSellPaymentUpdateExit
			//
			this.tbSellPaymentUpdateExit.ImageIndex = 9;
			this.tbSellPaymentUpdateExit.Tag = "tbSellPaymentUpdateExit";
			this.tbSellPaymentUpdateExit.Text = "退出";
			this.tbSellPaymentUpdateExit.ToolTipText = "退出";
			//
			// gbQuery
			//
			this.gbQuery.Controls.Add(this.cboIsPayment);
			this.gbQuery.Controls.Add(this.lblIsPayment12);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.txtCustomerName);
			this.gbQuery.Controls.Add(this.lblCustomerName);
			this.gbQuery.Controls.Add(this.btnCustomerSearch);
			this.gbQuery.Controls.Add(this.txtSellId);
			this.gbQuery.Controls.Add(this.lblSellId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.gbQuery.TabIndex = 30;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "销售订单查询";
			//
			// cboIsPayment
			//
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(464, 16);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 72;
			//
			// lblIsPayment12
			//
			this.lblIsPayment12.Location = new System.Drawing.Point(408, 19);
			this.lblIsPayment12.Name = "lblIsPayment12";
			this.lblIsPayment12.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment12.TabIndex = 71;
			this.lblIsPayment12.Text = "是否收款";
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
			// txtCustomerName
			//
			this.txtCustomerName.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerName.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerName.MaxLength = 50;
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.ReadOnly = true;
			this.txtCustomerName.Size = new System.Drawing.Size(112, 21);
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
			this.btnCustomerSearch.ImageList = this.ilSellPaymentUpdate;
			this.btnCustomerSearch.Location = new System.Drawing.Point(368, 16);
			this.btnCustomerSearch.Name = "btnCustomerSearch";
			this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCustomerSearch.TabIndex = 63;
			this.ttSellPaymentUpdate.SetToolTip(this.btnCustomerSearch, "选择客户");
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
			// dgSellPaymentUpdate
			//
			this.dgSellPaymentUpdate.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellPaymentUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellPaymentUpdate.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellPaymentUpdate.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellPaymentUpdate.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellPaymentUpdate.CaptionText = "                                                        销售商品明细列表";
			this.dgSellPaymentUpdate.DataMember = "";
			this.dgSellPaymentUpdate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellPaymentUpdate.Location = new System.Drawing.Point(8, 136);
			this.dgSellPaymentUpdate.Name = "dgSellPaymentUpdate";
			this.dgSellPaymentUpdate.Size = new System.Drawing.Size(776, 336);
			this.dgSellPaymentUpdate.TabIndex = 31;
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
			// gbInfo
			//
			this.gbInfo.Controls.Add(this.txtAccountMonthDate);
			this.gbInfo.Controls.Add(this.lblAccountDate);
			this.gbInfo.Controls.Add(this.txtSellDateSearch);
			this.gbInfo.Controls.Add(this.lblSellDate);
			this.gbInfo.Controls.Add(this.btnPayModeNameSearch);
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
			this.gbInfo.TabIndex = 34;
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
			this.txtAccountMonthDate.Size = new System.Drawing.Size(104, 21);
			this.txtAccountMonthDate.TabIndex = 98;
			this.txtAccountMonthDate.Text = "";
			//
			// lblAccountDate
			//
			this.lblAccountDate.Location = new System.Drawing.Point(456, 51);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 97;
			this.lblAccountDate.Text = "记帐日期";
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
			// btnPayModeNameSearch
			//
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellPaymentUpdate;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(544, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttSellPaymentUpdate.SetToolTip(this.btnPayModeNameSearch, "选择收款方式");
			this.btnPayModeNameSearch.Click += new System.EventHandler(this.btnPayModeNameSearch_Click);
			//
			// lblIsStoreHouse
			//
			this.lblIsStoreHouse.ForeColor = System.Drawing.Color.Red;
			this.lblIsStoreHouse.Location = new System.Drawing.Point(712, 51);
			this.lblIsStoreHouse.Name = "lblIsStoreHouse";
			this.lblIsStoreHouse.Size = new System.Drawing.Size(48, 16);
			this.lblIsStoreHouse.TabIndex = 79;
			this.lblIsStoreHouse.Text = "未出库";
			//
			// lblIsPayment
			//
			this.lblIsPayment.ForeColor = System.Drawing.Color.Red;
			this.lblIsPayment.Location = new System.Drawing.Point(656, 51);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(48, 16);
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
			this.txtSellSumSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.txtSellQuantitySearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.txtStoreHouseNameSearch.Size = new System.Drawing.Size(120, 21);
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
			this.txtPayModeNameSearch.Size = new System.Drawing.Size(96, 21);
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
			this.btnShowSellRemark.TabIndex = 90;
			this.btnShowSellRemark.Text = "查看备注";
			this.btnShowSellRemark.Click += new System.EventHandler(this.btnShowSellRemark_Click);
			//
			// btnHidden
			//
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(304, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 91;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			//
			// frmSellPaymentUpdate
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
			this.Controls.Add(this.dgSellPaymentUpdate);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellPaymentUpdate);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellPaymentUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "销售收款确认";
			this.Load += new System.EventHandler(this.frmSellPaymentUpdate_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSellPaymentUpdate)).EndInit();
			this.gbInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Method EVENT frmSellPaymentUpdate_Load(object sender, System.EventArgs e)
		/// <summary>
		/// Disables the main menu while this form is open, fills the paid filter with three choices
		/// defaulting to unpaid, and loads customers. On an exception or a null result only Exit
		/// stays enabled, because UnableButton turns off buttons 1 to 7 and button 0 is switched
		/// off here; on success only Search and Exit remain and the grid style is installed.
		/// </summary>
		private void frmSellPaymentUpdate_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			cboIsPayment.Items.Add("未收款");
			cboIsPayment.Items.Add("已收款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem="未收款";

			try
			{
				this.Cursor=Cursors.WaitCursor;
				customers=customer.GetShortCustomers(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellPaymentUpdate.Buttons[0].Enabled=false;
				return;
			}
			if (customers==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellPaymentUpdate.Buttons[0].Enabled=false;
			}
			else
			{
				UnableButton();
				CreateStyles(dgSellPaymentUpdate);
			}
		}
		#endregion

		#region Method UpdateNavigator()
		/// <summary>
		/// Shows the 1-based position over the total header rows, e.g. position 2 of 5 rows gives
		/// 第3/5个销售单据. The data source and member must match those used elsewhere, since
		/// BindingContext returns the same manager only for the same pair.
		/// </summary>
		private void UpdateNavigator()
		{
			try
			{
				txtNavigation.Text="第"+(this.BindingContext[sells,
					"view_Sells_Customers_PayModes_StoreHouses"].Position+1).ToString()+"/"+(this.BindingContext[sells,
					"view_Sells_Customers_PayModes_StoreHouses"].Count).ToString()+"个销售单据";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Method CreateStyles(DataGrid dg)
		/// <summary>
		/// Adds one table style whose MappingName equals the item table's name, so it applies once
		/// dv over that table becomes the grid source; SellItemId gets zero width so it stays out
		/// of sight. Price and sum use N2, e.g. 1234.5 shows as 1,234.50 under comma grouping.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgTs=new DataGridTableStyle();
			dgTs.MappingName="view_SellItems_Products";
			dgTs.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn dgSellItemId=new DataGridTextBoxColumn();
			dgSellItemId.HeaderText="销售流水编号";
			dgSellItemId.MappingName="SellItemId";
			dgSellItemId.Width=0;
			dgSellItemId.NullText="";
			dgSellItemId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgProductId=new DataGridTextBoxColumn();
			dgProductId.HeaderText="商品编号";
			dgProductId.MappingName="ProductId";
			dgProductId.Width=105;
			dgProductId.NullText="";
			dgProductId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgProductName=new DataGridTextBoxColumn();
			dgProductName.HeaderText="商品名称";
			dgProductName.MappingName="ProductName";
			dgProductName.Width=120;
			dgProductName.NullText="";
			dgProductName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgSellItemQuantity=new DataGridTextBoxColumn();
			dgSellItemQuantity.HeaderText="销售数量";
			dgSellItemQuantity.MappingName="SellItemQuantity";
			dgSellItemQuantity.Width=80;
			dgSellItemQuantity.NullText="";
			dgSellItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn dgProductPrice=new DataGridTextBoxColumn();
			dgProductPrice.HeaderText="销售价格";
			dgProductPrice.MappingName="ProductPrice";
			dgProductPrice.Width=100;
			dgProductPrice.NullText="";
			dgProductPrice.Alignment=HorizontalAlignment.Right;
			dgProductPrice.Format="N2";

			DataGridTextBoxColumn dgSellItemSum=new DataGridTextBoxColumn();
			dgSellItemSum.HeaderText="销售金额";
			dgSellItemSum.MappingName="SellItemSum";
			dgSellItemSum.Width=100;
			dgSellItemSum.NullText="";
			dgSellItemSum.Alignment=HorizontalAlignment.Right;
			dgSellItemSum.Format="N2";

			DataGridTextBoxColumn dgRemark=new DataGridTextBoxColumn();
			dgRemark.HeaderText="备注信息";
			dgRemark.MappingName="Remark";
			dgRemark.Width=210;
			dgRemark.NullText="";
			dgRemark.Alignment=HorizontalAlignment.Left;

			dgTs.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgSellItemId,dgProductId,
																	 dgProductName,dgSellItemQuantity,dgProductPrice,dgSellItemSum,dgRemark});

			dg.TableStyles.Add(dgTs);
		}
		#endregion

		#region Method UnableButton()
		/// <summary>
		/// Disables buttons 1 to 7 (ReSearch through Print), leaving Search and Exit at indices 0
		/// and 8; the indices follow the order of Buttons.AddRange.
		/// </summary>
		private void UnableButton()
		{
			tbSellPaymentUpdate.Buttons[1].Enabled=false;
			tbSellPaymentUpdate.Buttons[2].Enabled=false;
			tbSellPaymentUpdate.Buttons[3].Enabled=false;
			tbSellPaymentUpdate.Buttons[4].Enabled=false;
			tbSellPaymentUpdate.Buttons[5].Enabled=false;
			tbSellPaymentUpdate.Buttons[6].Enabled=false;
			tbSellPaymentUpdate.Buttons[7].Enabled=false;
		}
		#endregion

		#region Method EnableButton()
		/// <summary>
		/// Re-enables buttons 1 to 7 after a search returns rows; ShowInfo then overrides button 6
		/// by the current order's paid state.
		/// </summary>
		private void EnableButton()
		{
			tbSellPaymentUpdate.Buttons[1].Enabled=true;
			tbSellPaymentUpdate.Buttons[2].Enabled=true;
			tbSellPaymentUpdate.Buttons[3].Enabled=true;
			tbSellPaymentUpdate.Buttons[4].Enabled=true;
			tbSellPaymentUpdate.Buttons[5].Enabled=true;
			tbSellPaymentUpdate.Buttons[6].Enabled=true;
			tbSellPaymentUpdate.Buttons[7].Enabled=true;
		}
		#endregion

		#region Method ClearText()
		/// <summary>
		/// Resets the query inputs to their Load-time defaults after an empty search, including the
		/// customer id held behind the read-only name box.
		/// </summary>
		private void ClearText()
		{
			txtSellId.Text="";
			txtCustomerName.Text="";
			customerIdFromChoose="";
			cboIsPayment.SelectedItem="未收款";
			dtpStartDate1.Value=System.DateTime.Now;
			dtpStartDate2.Value=System.DateTime.Now;
			chkDateIgnore.Checked=true;
		}
		#endregion

		#region Method btnCustomerSearch_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Shows the customer chooser modally and reads its answer from static Assist fields: an
		/// empty id means no choice and keeps the current one, -1 clears the customer, any other id
		/// selects it. The static fields are reset to empty afterwards so the next chooser starts
		/// with no answer.
		/// </summary>
		private void btnCustomerSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (customers!=null)
				{
					frmCustomerChoose fCustomerChoose=new frmCustomerChoose(customers.Tables["StockSellStorage_Customers"]);
					fCustomerChoose.ShowDialog();
					if (Assist.customerId!="")
					{
						if (Assist.customerId!="-1")
						{
							customerIdFromChoose=Assist.customerId;
							txtCustomerName.Text=Assist.customerName;
						}
						else
						{
							customerIdFromChoose="";
							txtCustomerName.Text="";
						}
						Assist.customerId="";
						Assist.customerName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Method BindData()
		/// <summary>
		/// Binds four read-only header boxes to the current header row; the other header fields are
		/// written by hand in ShowInfo. It runs only after a successful search, and Search is
		/// disabled right after, so these bindings are added once per form; Re-search builds a
		/// fresh form instead of rebinding.
		/// </summary>
		private void BindData()
		{
			txtSellIdSearch.DataBindings.Add("Text",sells,
				"view_Sells_Customers_PayModes_StoreHouses.SellId");
			txtCustomerNameSearch.DataBindings.Add("Text",sells,
				"view_Sells_Customers_PayModes_StoreHouses.CustomerName");
			txtSellQuantitySearch.DataBindings.Add("Text",sells,
				"view_Sells_Customers_PayModes_StoreHouses.SellQuantity");
			txtStoreHouseNameSearch.DataBindings.Add("Text",sells,
				"view_Sells_Customers_PayModes_StoreHouses.StoreHouseName");
		}
		#endregion

		#region Method ShowInfo()
		/// <summary>
		/// Reads the header row at the CurrencyManager's position and fills the remaining header
		/// fields, status labels and remark button from it, then filters dv so the grid lists only
		/// that order's items. Must be called after every position change, since none of this is
		/// data-bound.
		/// </summary>
		private void ShowInfo()
		{
			CurrencyManager cmGeneral=(CurrencyManager)this.BindingContext[sells,
																   "view_Sells_Customers_PayModes_StoreHouses"];

			int intCurrent=(cmGeneral).Position;
			DataRow drGeneral=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[intCurrent];
			txtSellDateSearch.Text=Convert.ToDateTime(drGeneral["OperationTime"]).ToLongDateString();
			// Two decimals with grouping, e.g. 1500 becomes 1,500.00.
			txtSellSumSearch.Text=String.Format("{0:N2}",drGeneral["SellSum"]);
			txtPayModeNameSearch.Text=drGeneral["PayModeName"].ToString();

			if (Convert.ToBoolean(drGeneral["SellIsPayment"]))
			{
				lblIsPayment.Text="已收款";
				lblIsPayment.ForeColor=Color.Blue;
				// 已收款的订单不能再确认
				btnPayModeNameSearch.Visible=false;
				// Button 6 is Confirm; setting it here overrides the blanket EnableButton call.
				tbSellPaymentUpdate.Buttons[6].Enabled=false;
			}
			else
			{
				lblIsPayment.Text="未收款";
				lblIsPayment.ForeColor=Color.Red;
				btnPayModeNameSearch.Visible=true;
				tbSellPaymentUpdate.Buttons[6].Enabled=true;
				// 未收款的订单须重新选择收款方式
				txtPayModeNameSearch.Text="";
			}

			if (Convert.ToBoolean(drGeneral["SellIsStoreHouse"]))
			{
				lblIsStoreHouse.Text="已出库";
				lblIsStoreHouse.ForeColor=Color.Blue;
			}
			else
			{
				lblIsStoreHouse.Text="未出库";
				lblIsStoreHouse.ForeColor=Color.Red;
			}

			// An empty remark disables the remark button, so btnShowSellRemark_Click only opens
			// for orders that have text.
			if (drGeneral["Remark"].ToString()!="")
			{
				btnShowSellRemark.Text="有备注";
				btnShowSellRemark.ForeColor=Color.Blue;
				btnShowSellRemark.Enabled = true;
			}
			else
			{
				btnShowSellRemark.Text="无备注";
				btnShowSellRemark.ForeColor=Color.Black;
				btnShowSellRemark.Enabled = false;
			}
			// 明细表格只显示当前订单的商品
			dv.RowFilter="SellId ='"+drGeneral["SellId"].ToString()+"'";
		}
		#endregion

		#region Method RefreshForm()
		/// <summary>
		/// Gives a fresh form with no bindings, no sells data and Search enabled again; everything
		/// loaded in this instance is discarded.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				// 打开新窗体后关闭本窗体（子窗体不能ShowDialog），新窗体载入时菜单仍失效
				frmSellPaymentUpdate frm=new frmSellPaymentUpdate((frmMain)this.MdiParent,assist);
				frm.Show();
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Method SearchSells()
		// 按查询条件查询销售订单（查询按钮和回车键共用）
		private void SearchSells()
		{
			string sellId="";
			string customerId="";
			// -1 asks for all orders; 未收款 maps to false, 已收款 to true, and 全部 leaves -1.
			string isPayment="-1";
			DateTime startDate=System.DateTime.Now;
			DateTime endDate=System.DateTime.Now;
			if (txtSellId.Text!="")
				sellId=txtSellId.Text;
			// The customer id is sent only while a name is shown, so clearing the chooser also
			// drops that filter.
			if (txtCustomerName.Text!="")
				customerId=customerIdFromChoose;
			if (cboIsPayment.SelectedItem.ToString()=="未收款")
				isPayment="false";
			else if (cboIsPayment.SelectedItem.ToString()=="已收款")
				isPayment="true";
			startDate=dtpStartDate1.Value;
			// The end bound is pushed one day past the picked end date, e.g. picking the 10th
			// sends the 11th at the same time of day. The dates are sent even when chkDateIgnore
			// is checked; the flag travels alongside them.
			endDate=dtpStartDate2.Value.AddDays(1);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// The returned DataSet is read for three tables: the header view, the item view
				// and the pay-mode table used by the pay-mode chooser.
				sells=sell.GetSells(sellId,customerId,startDate,endDate,chkDateIgnore.Checked,
					isPayment,assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellPaymentUpdate.Buttons[0].Enabled=false;
				return;
			}
			// A null result is treated as a database error and leaves only Exit enabled.
			if (sells==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellPaymentUpdate.Buttons[0].Enabled=false;
			}
			else
			{
				try
				{
					// 记录当前数量
					recordCount=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
					// An empty result resets the query inputs and keeps the query panel showing.
					if (recordCount==0)
					{
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						ClearText();
						txtSellId.Focus();
					}
					else
					{
						// 生成视图
						dv=new DataView(sells.Tables["view_SellItems_Products"]);
						dgSellPaymentUpdate.DataSource=dv;
						// 设置数据表为只读
						dgSellPaymentUpdate.ReadOnly=true;
						// 设置按钮启用
						EnableButton();
						// 查询成功后查询按钮失效，重新查询请用重查
						tbSellPaymentUpdate.Buttons[0].Enabled=false;
						// ShowInfo writes dv.RowFilter, so dv must already be created above before
						// this sequence runs.
						this.BindData();
						this.ShowInfo();
						this.UpdateNavigator();
						// Both panels occupy the same rectangle, so only one is visible at a time.
						gbQuery.Visible=false;
						gbInfo.Visible=true;

						// 记帐时显示记帐日期
						if (assist.CompanyIsUseAccount)
						{
							lblAccountDate.Visible=true;
							txtAccountMonthDate.Visible=true;
							txtAccountMonthDate.Text=assist.CompanyAccountMonthDateToday.ToLongDateString();
						}
						else
						{
							lblAccountDate.Visible=false;
							txtAccountMonthDate.Visible=false;
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbSellPaymentUpdate.Buttons[0].Enabled=false;
				}
			}
		}
		#endregion

		#region Method EVENT tbSellPaymentUpdate_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		/// <summary>
		/// Dispatches by the clicked button's index, so reordering Buttons.AddRange changes which
		/// case runs.
		/// </summary>
		private void tbSellPaymentUpdate_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// 0 查询, 1 重查, 2 首行, 3 上行, 4 下行, 5 末行, 6 确认, 7 打印, 8 退出
			switch(tbSellPaymentUpdate.Buttons.IndexOf(e.Button))
			{
				case 0:
					SearchSells();
					break;
				case 1:
					RefreshForm();
					break;
				case 2:
					CurrencyManager cmGeneral1=(CurrencyManager)this.BindingContext[sells,
																	"view_Sells_Customers_PayModes_StoreHouses"];

					(cmGeneral1).Position=0;
					this.UpdateNavigator();
					this.ShowInfo();
					break;
				// CurrencyManager keeps Position within 0 to Count-1, so Previous on the first row
				// or Next on the last leaves it unchanged and ShowInfo redraws the same row.
				case 3:
					CurrencyManager cmGeneral2=(CurrencyManager)this.BindingContext[sells,
																	"view_Sells_Customers_PayModes_StoreHouses"];

					(cmGeneral2).Position-=1;
					this.UpdateNavigator();
					this.ShowInfo();
					break;
				case 4:
					CurrencyManager cmGeneral3=(CurrencyManager)this.BindingContext[sells,
																	"view_Sells_Customers_PayModes_StoreHouses"];

					(cmGeneral3).Position+=1;
					this.UpdateNavigator();
					this.ShowInfo();
					break;
				case 5:
					CurrencyManager cmGeneral4=(CurrencyManager)this.BindingContext[sells,
																	"view_Sells_Customers_PayModes_StoreHouses"];

					(cmGeneral4).Position=(cmGeneral4).Count-1;
					this.UpdateNavigator();
					this.ShowInfo();
					break;
				case 6:
					if (MessageBox.Show("你真的要确认收款吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					{
						// ShowInfo blanks this box for every unpaid order, so a pay mode has to be
						// chosen for each order before confirming.
						if (txtPayModeNameSearch.Text=="")
						{
							MessageBox.Show("收款方式不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						try
						{
							this.Cursor=Cursors.WaitCursor;
							string msg=UpdateSells();
							this.Cursor=Cursors.Default;
							// Success is judged by text: any occurrence of 失败 in the combined
							// message from UpdateSells counts as failure and skips the local
							// update.
							if ((msg.IndexOf("失败"))==-1)
							{
								AcceptDataSet();
								MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						catch(Exception ex)
						{
							this.Cursor=Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
					}
					break;
				case 7:
					// The working directory is captured and restored in finally, which also runs
					// on each break inside try, so the report code cannot leave it changed.
					string curDir=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string TempreportPath="";
						// Looks for the report relative to the working directory, first directly
						// under it and then two levels up; with neither found, printing stops.
						if (System.IO.File.Exists("CrystalReport/crtSellPaymentUpdate.rpt"))
							TempreportPath="CrystalReport/crtSellPaymentUpdate.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtSellPaymentUpdate.rpt"))
							TempreportPath="../../CrystalReport/crtSellPaymentUpdate.rpt";
						else
						{
							TempreportPath="";
							System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
							break;
						}
						if (sells==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						CurrencyManager cm=(CurrencyManager)this.BindingContext[sells,
																				   "view_Sells_Customers_PayModes_StoreHouses"];
						int intCurrent=(cm).Position;
						DataRow drGeneral=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[intCurrent];
						string strIsPayment="";
						string strIsOut="";
						// Paid and shipped flags of the current row become 是/否 text passed to the
						// report form.
						if (drGeneral["SellIsPayment"]!=null && Convert.ToBoolean(drGeneral["SellIsPayment"]))
							strIsPayment="是";
						else
							strIsPayment="否";
						if (drGeneral["SellIsStoreHouse"]!=null && Convert.ToBoolean(drGeneral["SellIsStoreHouse"]))
							strIsOut="是";
						else
							strIsOut="否";
						frmCrystalReport fcr=new frmCrystalReport(sells,TempreportPath,assist.CompanyReportHeader+"销售订单详细资料",
							drGeneral["SellId"].ToString(),
							drGeneral["CustomerName"].ToString(),
							drGeneral["PayModeName"].ToString(),
							drGeneral["StoreHouseName"].ToString(),
							strIsPayment,
							strIsOut);
						fcr.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(curDir);
					}
					break;
				case 8:
					// Re-enables the menu that Load disabled before closing; Re-search skips this
					// because the new form disables it again.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion

		#region Method EVENT btnShowSellRemark_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Opens the current order's remark text in a modal frmRemark; does nothing before a
		/// search.
		/// </summary>
		private void btnShowSellRemark_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (sells!=null)
				{
					CurrencyManager cmGeneral=(CurrencyManager)this.BindingContext[sells,
												"view_Sells_Customers_PayModes_StoreHouses"];

					int intCurrent=(cmGeneral).Position;
					DataRow drGeneral=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[intCurrent];
					frmRemark frmSellRemark=new frmRemark(drGeneral["Remark"].ToString(),true);
					frmSellRemark.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Method EVENT btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Same static-field protocol as the customer chooser: an empty id keeps the choice, -1
		/// clears it, any other id sets both the id sent by UpdateSells and the name AcceptDataSet
		/// writes into the local row. The list comes from the search result, so nothing can be
		/// chosen before a search.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (sells!=null)
				{
					frmPayModeChoose fPayModeChoose=new frmPayModeChoose(sells.Tables["StockSellStorage_PayModes"]);
					fPayModeChoose.ShowDialog();
					if (Assist.payModeId!="")
					{
						if (Assist.payModeId!="-1")
						{
							payModeIdFromChoose=Assist.payModeId;
							txtPayModeNameSearch.Text=Assist.payModeName;
							payModeNameFromChoose=Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose="";
							txtPayModeNameSearch.Text="";
							payModeNameFromChoose="";
						}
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

		#region Method SetAccountId()
		// 获得收款方式对应会计科目id
		private void SetAccountId()
		{
			// Only the exact name 现金 selects 101; every other pay mode selects 102.
			if (txtPayModeNameSearch.Text=="现金")
			{
				payModeAccount="101";
			}
			else
			{
				payModeAccount="102";
			}
		}
		#endregion

		#region Method UpdateSells()
		// 更新数据库：收款确认，并冲销应收账款
		private string UpdateSells()
		{
			// Acts on the header row at the current position; the returned text joins every step's
			// message for the caller to inspect.
			string msg="";
			CurrencyManager cmGeneral=(CurrencyManager)this.BindingContext[sells,
															"view_Sells_Customers_PayModes_StoreHouses"];

			int intCurrent=(cmGeneral).Position;
			DataRow drGeneral=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[intCurrent];

			// Marks the order paid with the current time and the chosen pay-mode id.
			msg=msg+sell.UpdateIsPayment(drGeneral["SellId"].ToString(),assist.CompanyId,
				System.DateTime.Now,payModeIdFromChoose);
			// An order that could not be marked paid posts no voucher.
			if (msg.IndexOf("失败")!=-1)
				return msg;

			// 更新账目：借 现金/银行存款，贷 应收账款
			if (assist.CompanyIsUseAccount)
			{
				SetAccountId();
				// One batch id is shared by both entries so they form a pair, while each entry
				// gets its own key from a separate GetPrimaryKeyByDate call.
				string batchId=assist.CompanyId+assist.GetPrimaryKeyByDate();

				// Debit side: the full SellSum goes to the pay-mode account with zero credit, e.g.
				// a 250.00 order paid in 现金 debits 250 to 101.
				msg=msg+accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),
					assist.CompanyId,
					batchId,
					payModeAccount,
					System.Convert.ToDouble(drGeneral["SellSum"]),
					0,
					true,
					assist.CompanyAccountMonthDateToday,
					assist.EmployeeId,
					assist.EmployeeId,
					0,
					"借",
					"用"+txtPayModeNameSearch.Text+"收取货款",
					assist.EmployeeId,
					System.DateTime.Now);

				// Credit side: the same SellSum credited to 122 with zero debit, so 250.00 debit
				// and 250.00 credit balance.
				msg=msg+accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),
					assist.CompanyId,
					batchId,
					"122",
					0,
					System.Convert.ToDouble(drGeneral["SellSum"]),
					true,
					assist.CompanyAccountMonthDateToday,
					assist.EmployeeId,
					assist.EmployeeId,
					0,
					"贷",
					"收取"+drGeneral["CustomerName"].ToString()+"货款",
					assist.EmployeeId,
					System.DateTime.Now);
			}

			return msg;
		}
		#endregion

		#region Method AcceptDataSet()
		/// <summary>
		/// Mirrors a successful confirmation in local data without refetching: the current row
		/// becomes paid with the chosen pay-mode name, AcceptChanges clears its pending state, and
		/// ShowInfo redraws so Confirm and the chooser are turned off for that order.
		/// </summary>
		private void AcceptDataSet()
		{
			CurrencyManager cmGeneral=(CurrencyManager)this.BindingContext[sells,
															"view_Sells_Customers_PayModes_StoreHouses"];

			int intCurrent=(cmGeneral).Position;
			DataRow drGeneral=sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows[intCurrent];
			drGeneral["SellIsPayment"]=true;
			drGeneral["PayModeName"]=payModeNameFromChoose;
			sells.AcceptChanges();
			this.ShowInfo();
		}
		#endregion

		// 回车键查询
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// btnHidden is the zero-size AcceptButton, so Enter runs a search only while Search is
			// still enabled; after a successful search Enter does nothing, which keeps BindData
			// from running twice.
			if (tbSellPaymentUpdate.Buttons[0].Enabled)
				SearchSells();
		}
	}
}
