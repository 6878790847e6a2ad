/*
 * Runs a sales summary query as an MDI child form. On load it disables the parent's menu, fills
 * the three filter drop-downs and fetches short customer, pay-mode and store-house lists for the
 * company held by the Assist object. The three picker buttons open chooser dialogs that hand back
 * an id and a name through static fields on Assist; this form copies them into its own id fields
 * and then resets the static fields. The first toolbar button turns the filters into arguments for
 * Sells.GetSellsByChoose and, if rows come back, opens a report dialog picked by the query type.
 * The second button resets the filters, and the third re-enables the parent menu and closes the
 * form; a failed load or query disables the first two buttons, leaving only exit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellItemQuery 的摘要说明。
	/// </summary>
	public class frmSellItemQuery : Form
	{
		private System.Windows.Forms.ImageList ilSellItemQuery;
		private System.Windows.Forms.ToolBar tbSellItemQuery;
		private System.Windows.Forms.ToolBarButton tbSellItemQuerySearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryExit;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboChooseType;
		private System.Windows.Forms.Label lblChooseType;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.Button btnCustomerSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtCustomerName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttSellItemQuery;

		/// <summary>
		/// Supplied by the constructor; its CompanyId scopes every lookup and query, and its
		/// CompanyReportHeader starts the report title.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Sells sell = new Bralatia.StockSellStorage.StockSellStorageBusiness.Sells();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Customers customer = new Bralatia.StockSellStorage.StockSellStorageBusiness.Customers();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.PayModes payMode = new Bralatia.StockSellStorage.StockSellStorageBusiness.PayModes();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses storeHouse = new Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses();

		/// <summary>
		/// Result of the last query; it stays null until GetSellsByChoose returns a data set.
		/// </summary>
		private System.Data.DataSet sells = null;
		private System.Data.DataSet customers = null;
		private System.Data.DataSet payModes = null;
		private System.Data.DataSet storeHouses = null;
		private int recordCount = 0;

		/// <summary>
		/// Ids set by the chooser handlers, with an empty string meaning no filter; the search
		/// passes each one only when its matching name box is non-empty, and the handlers always
		/// set the id and the name together.
		/// </summary>
		private string customerIdFromChoose = "";
		private string payModeIdFromChoose = "";
		private string storeHouseIdFromChoose = "";

		/// <summary>
		/// The parent becomes MdiParent, which the load handler and the exit button use to disable
		/// and re-enable the main menu.
		/// </summary>
		public frmSellItemQuery(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellItemQuery));
			this.ilSellItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbSellItemQuery = new System.Windows.Forms.ToolBar();
			this.tbSellItemQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryExit = new System.Windows.Forms.ToolBarButton();
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.cboChooseType = new System.Windows.Forms.ComboBox();
			this.lblChooseType = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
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
			this.ttSellItemQuery = new System.Windows.Forms.ToolTip(this.components);
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSellItemQuery
			// 
			this.ilSellItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellItemQuery.ImageStream")));
			this.ilSellItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSellItemQuery
			// 
			this.tbSellItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																																																					this.tbSellItemQuerySearch,
																																																					this.tbSellItemQueryReSearch,
																																																					this.tbSellItemQueryExit});
			this.tbSellItemQuery.DropDownArrows = true;
			this.tbSellItemQuery.ImageList = this.ilSellItemQuery;
			this.tbSellItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbSellItemQuery.Name = "tbSellItemQuery";
			this.tbSellItemQuery.ShowToolTips = true;
			this.tbSellItemQuery.Size = new System.Drawing.Size(408, 42);
			this.tbSellItemQuery.TabIndex = 30;
			this.tbSellItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellItemQuery_ButtonClick);
			// 
			// tbSellItemQuerySearch
			// 
			this.tbSellItemQuerySearch.ImageIndex = 10;
			this.tbSellItemQuerySearch.Tag = "tbSellItemQuerySearch";
			this.tbSellItemQuerySearch.Text = "查询";
			this.tbSellItemQuerySearch.ToolTipText = "查询";
			// 
			// tbSellItemQueryReSearch
			// 
			this.tbSellItemQueryReSearch.ImageIndex = 11;
			this.tbSellItemQueryReSearch.Tag = "tbSellItemQueryReSearch";
			this.tbSellItemQueryReSearch.Text = "重查";
			this.tbSellItemQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellItemQueryExit
			// 
			this.tbSellItemQueryExit.ImageIndex = 9;
			this.tbSellItemQueryExit.Tag = "tbSellItemQueryExit";
			this.tbSellItemQueryExit.Text = "退出";
			this.tbSellItemQueryExit.ToolTipText = "退出";
			// 
			// gbStockInfo
			// 
			this.gbStockInfo.Controls.Add(this.cboChooseType);
			this.gbStockInfo.Controls.Add(this.lblChooseType);
			this.gbStockInfo.Controls.Add(this.chkDateIgnore);
			this.gbStockInfo.Controls.Add(this.cboIsStoreHouse);
			this.gbStockInfo.Controls.Add(this.label1);
			this.gbStockInfo.Controls.Add(this.cboIsPayment);
			this.gbStockInfo.Controls.Add(this.lblIsPayment);
			this.gbStockInfo.Controls.Add(this.dtpStartDate2);
			this.gbStockInfo.Controls.Add(this.dtpStartDate1);
			this.gbStockInfo.Controls.Add(this.lblStartDate);
			this.gbStockInfo.Controls.Add(this.lblTo);
			this.gbStockInfo.Controls.Add(this.btnStoreHouseSearch);
			this.gbStockInfo.Controls.Add(this.btnCustomerSearch);
			this.gbStockInfo.Controls.Add(this.btnPayModeNameSearch);
			this.gbStockInfo.Controls.Add(this.txtStoreHouseName);
			this.gbStockInfo.Controls.Add(this.lblStoreHouseName);
			this.gbStockInfo.Controls.Add(this.txtPayModeName);
			this.gbStockInfo.Controls.Add(this.lblPayModeName);
			this.gbStockInfo.Controls.Add(this.txtCustomerName);
			this.gbStockInfo.Controls.Add(this.lblCustomerName);
			this.gbStockInfo.Controls.Add(this.txtSellId);
			this.gbStockInfo.Controls.Add(this.lblSellId);
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(392, 176);
			this.gbStockInfo.TabIndex = 37;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "查询条件";
			// 
			// cboChooseType
			// 
			this.cboChooseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChooseType.Location = new System.Drawing.Point(64, 112);
			this.cboChooseType.Name = "cboChooseType";
			this.cboChooseType.Size = new System.Drawing.Size(121, 20);
			this.cboChooseType.TabIndex = 96;
			// 
			// lblChooseType
			// 
			this.lblChooseType.Location = new System.Drawing.Point(8, 115);
			this.lblChooseType.Name = "lblChooseType";
			this.lblChooseType.Size = new System.Drawing.Size(72, 16);
			this.lblChooseType.TabIndex = 95;
			this.lblChooseType.Text = "查询类型";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(312, 144);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 88;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// cboIsStoreHouse
			// 
			this.cboIsStoreHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsStoreHouse.Location = new System.Drawing.Point(256, 80);
			this.cboIsStoreHouse.Name = "cboIsStoreHouse";
			this.cboIsStoreHouse.Size = new System.Drawing.Size(121, 20);
			this.cboIsStoreHouse.TabIndex = 94;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(200, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 93;
			this.label1.Text = "是否出库";
			// 
			// cboIsPayment
			// 
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(64, 80);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 92;
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.Location = new System.Drawing.Point(8, 83);
			this.lblIsPayment.Name = "lblIsPayment";
			this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
			this.lblIsPayment.TabIndex = 91;
			this.lblIsPayment.Text = "是否收款";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 144);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 89;
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 144);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 87;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 147);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 86;
			this.lblStartDate.Text = "销售日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 147);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 90;
			this.lblTo.Text = "至";
			// 
			// btnStoreHouseSearch
			// 
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilSellItemQuery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(352, 48);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 85;
			this.ttSellItemQuery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// btnCustomerSearch
			// 
			this.btnCustomerSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCustomerSearch.ImageIndex = 12;
			this.btnCustomerSearch.ImageList = this.ilSellItemQuery;
			this.btnCustomerSearch.Location = new System.Drawing.Point(352, 16);
			this.btnCustomerSearch.Name = "btnCustomerSearch";
			this.btnCustomerSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCustomerSearch.TabIndex = 84;
			this.ttSellItemQuery.SetToolTip(this.btnCustomerSearch, "选择客户");
			this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellItemQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(160, 48);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttSellItemQuery.SetToolTip(this.btnPayModeNameSearch, "选择付款方式");
			this.btnPayModeNameSearch.Click += new System.EventHandler(this.btnPayModeNameSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(256, 48);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseName.TabIndex = 72;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(200, 51);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 71;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(64, 48);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(96, 21);
			this.txtPayModeName.TabIndex = 68;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(8, 51);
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
			// frmSellItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(408, 229);
			this.ControlBox = false;
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbSellItemQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "销售汇总查询";
			this.Load += new System.EventHandler(this.frmSellItemQuery_Load);
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The main menu stays disabled from here until the exit button re-enables it.
		/// </summary>
		private void frmSellItemQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			this.cboIsPayment.Items.Add("未收款");
			this.cboIsPayment.Items.Add("已收款");
			this.cboIsPayment.Items.Add("全部");
			// Selecting by the matching string keeps SelectedItem non-null, which the search
			// relies on when it calls SelectedItem.ToString().
			this.cboIsPayment.SelectedItem = "全部";

			this.cboIsStoreHouse.Items.Add("未出库");
			this.cboIsStoreHouse.Items.Add("已出库");
			this.cboIsStoreHouse.Items.Add("全部");
			this.cboIsStoreHouse.SelectedItem = "全部";

			this.cboChooseType.Items.Add("按商品");
			this.cboChooseType.Items.Add("按客户");
			this.cboChooseType.Items.Add("按订单");
			this.cboChooseType.SelectedItem = "按商品";

			// The three lookup sets are fetched once here and reused by every chooser button while
			// the form is open.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.customers = this.customer.GetShortCustomers(this.assist.CompanyId);
				this.payModes = this.payMode.GetShortPayModes(this.assist.CompanyId);
				this.storeHouses = this.storeHouse.GetShortStoreHouses(this.assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception err) 
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure both search and reset are disabled, so exit is the only button left
				// working.
				this.UnableButton();
				this.tbSellItemQuery.Buttons[0].Enabled = false;
				return;
			}

			// A lookup that returns null without throwing is reported as a database error and gets
			// the same button lockout.
			if(this.customers == null || this.payModes == null || this.storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.UnableButton();
				this.tbSellItemQuery.Buttons[0].Enabled = false;
			}

		}

		/// <summary>
		/// Disables only the reset button at index 1; callers disable the search button at index 0
		/// themselves.
		/// </summary>
		private void UnableButton()
		{
			this.tbSellItemQuery.Buttons[1].Enabled = false;
		}

		private void EnableButton()
		{
			this.tbSellItemQuery.Buttons[1].Enabled = true;
		}

		/// <summary>
		/// Opens the store-house chooser on the cached table and reads its answer from Assist's
		/// static fields once the modal dialog closes.
		/// </summary>
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.storeHouses != null)
				{
					Bralatia.StockSellStorage.StockSellStorageClient.frmStoreHouseChoose iFrmStoreHouseChoose 
						= new Bralatia.StockSellStorage.StockSellStorageClient.frmStoreHouseChoose(this.storeHouses.Tables["StockSellStorage_StoreHouses"]);

					iFrmStoreHouseChoose.ShowDialog();

					// An empty id leaves the current filter unchanged, "-1" clears it, and any
					// other value becomes the new filter along with its display name.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
							this.storeHouseIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							this.txtStoreHouseName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
							this.storeHouseIdFromChoose = "";
							this.txtStoreHouseName.Text = "";
						}
						// The static fields are reset so a later chooser call does not pick up
						// this answer again.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName = "";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Same flow as the store-house picker, using the pay-mode table and Assist's payModeId and
		/// payModeName fields.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.payModes != null)
				{
					Bralatia.StockSellStorage.StockSellStorageClient.frmPayModeChoose iFrmPayModeChoose 
						= new Bralatia.StockSellStorage.StockSellStorageClient.frmPayModeChoose(this.payModes.Tables["StockSellStorage_PayModes"]);

					iFrmPayModeChoose.ShowDialog();

					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "-1")
						{
							this.payModeIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId;
							this.txtPayModeName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName;
						}
						else
						{
							this.payModeIdFromChoose = "";
							this.txtPayModeName.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName = "";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Same flow again, using the customer table and Assist's customerId and customerName
		/// fields.
		/// </summary>
		private void btnCustomerSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.customers != null)
				{
					Bralatia.StockSellStorage.StockSellStorageClient.frmCustomerChoose iFrmCustomerChoose 
						= new Bralatia.StockSellStorage.StockSellStorageClient.frmCustomerChoose(this.customers.Tables["StockSellStorage_Customers"]);
					iFrmCustomerChoose.ShowDialog();

					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerId != "-1")
						{
							this.customerIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerId;
							this.txtCustomerName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerName;
						}
						else
						{
							this.customerIdFromChoose = "";
							this.txtCustomerName.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.customerName = "";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}
 
		/// <summary>
		/// Puts every filter back to its load-time default: no ids, both dates at the current time,
		/// dates ignored, both status boxes set to all, and the query type set to by product.
		/// </summary>
		private void ClearText()
		{
			this.txtSellId.Text = "";
			this.txtCustomerName.Text = "";
			this.customerIdFromChoose = "";
			this.txtPayModeName.Text = "";
			this.payModeIdFromChoose = "";
			this.txtStoreHouseName.Text = "";
			this.storeHouseIdFromChoose = "";
			this.dtpStartDate1.Value = DateTime.Now;
			this.dtpStartDate2.Value = DateTime.Now;
			this.chkDateIgnore.Checked = true;
			this.cboIsPayment.SelectedItem = "全部";
			this.cboIsStoreHouse.SelectedItem = "全部";
			this.cboChooseType.SelectedItem = "按商品";
		}

		/// <summary>
		/// Branches on the button's position in the toolbar, so the order of search, reset and exit
		/// set in InitializeComponent must not change.
		/// </summary>
		private void tbSellItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbSellItemQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					string iSellId = "";
					string iCustomerId = "";
					string iPayModeId = "";
					string iStoreHouseId = "";
					// "-1" is sent when a status box is set to all; otherwise the string "false"
					// or "true" is sent.
					string iIsPayment = "-1";
					string iIsStoreHouse = "-1";
					DateTime iStartDate1 = DateTime.Now;
					DateTime iStartDate2 = DateTime.Now;

					if(this.txtSellId.Text != "")
						iSellId = this.txtSellId.Text;

					if(this.txtCustomerName.Text != "")
						iCustomerId = this.customerIdFromChoose;

					if(this.txtPayModeName.Text != "")
						iPayModeId = this.payModeIdFromChoose;

					if(this.txtStoreHouseName.Text != "")
						iStoreHouseId = this.storeHouseIdFromChoose;

					if(this.cboIsPayment.SelectedItem.ToString() == "未收款")
						iIsPayment = "false";
					else if(this.cboIsPayment.SelectedItem.ToString() == "已收款")
						iIsPayment = "true";

					if(this.cboIsStoreHouse.SelectedItem.ToString() == "未出库")
						iIsStoreHouse = "false";
					else if(this.cboIsStoreHouse.SelectedItem.ToString() == "已出库")
						iIsStoreHouse = "true";

					iStartDate1 = this.dtpStartDate1.Value;
					// The pickers carry a time of day, and the end bound is pushed one day later;
					// for example, an end of the 7th at 10:00 is sent as the 8th at 10:00.
					iStartDate2 = this.dtpStartDate2.Value.AddDays(1);

					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The dates are always sent, with the ignore flag passed beside them; the
						// query type goes as its display text.
						this.sells = sell.GetSellsByChoose(iSellId, iCustomerId, iPayModeId, 
							iStoreHouseId, iIsPayment, iIsStoreHouse, iStartDate1, iStartDate2,
							this.chkDateIgnore.Checked, this.assist.CompanyId, this.cboChooseType.SelectedItem.ToString());
						this.Cursor = Cursors.Default;
					}
					catch(Exception err) 
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellItemQuery.Buttons[0].Enabled = false;
						break;
					}

					// A null result gets the same lockout as a thrown exception.
					if(this.sells == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellItemQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// If the data set has no table with this name, the indexer returns
							// null and reading Rows throws, which lands in the outer catch below.
							this.recordCount = this.sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count;
							if(this.recordCount == 0)
							{
								// An empty result resets every filter and returns focus to the
								// sell number box.
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								this.ClearText();
								this.txtSellId.Focus();
							}
							else
							{
								// The working directory is saved here and restored in the finally
								// block, so the relative report paths below resolve from the same
								// place on the next query.
								string curPath = System.IO.Directory.GetCurrentDirectory();
								try
								{
									string reportPath = "";
									// Each query type has its own report file. It is looked for
									// under CrystalReport first and then two levels up. If neither
									// file exists, a warning is shown and break leaves the switch,
									// while the finally block still restores the directory.
									if(this.cboChooseType.SelectedItem.ToString() == "按商品")
									{
										if(System.IO.File.Exists("CrystalReport/crtSellItemQueryByProduct.rpt"))
											reportPath = "CrystalReport/crtSellItemQueryByProduct.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtSellItemQueryByProduct.rpt"))
											reportPath = "../../CrystalReport/crtSellItemQueryByProduct.rpt";
										else
										{
											reportPath = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											break;
										}
									}
									else if(this.cboChooseType.SelectedItem.ToString() == "按客户")
									{
										if(System.IO.File.Exists("CrystalReport/crtSellItemQueryByCustomer.rpt"))
											reportPath = "CrystalReport/crtSellItemQueryByCustomer.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtSellItemQueryByCustomer.rpt"))
											reportPath = "../../CrystalReport/crtSellItemQueryByCustomer.rpt";
										else
										{
											reportPath = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											break;
										}
									}
									else if(this.cboChooseType.SelectedItem.ToString() == "按订单")
									{
										if(System.IO.File.Exists("CrystalReport/crtSellItemQueryBySell.rpt"))
											reportPath = "CrystalReport/crtSellItemQueryBySell.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtSellItemQueryBySell.rpt"))
											reportPath = "../../CrystalReport/crtSellItemQueryBySell.rpt";
										else
										{
											reportPath = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											break;
										}
									}

									if(this.sells == null)
									{
										MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										break;
									}
									else
									{
										// The report gets the whole result set, the chosen file
										// and a title made from the company header, a fixed
										// caption and the query type.
										Bralatia.StockSellStorage.StockSellStorageClient.frmCrystalReport iFrmCrystalReport 
											= new StockSellStorage.StockSellStorageClient.frmCrystalReport(this.sells, reportPath, 
											this.assist.CompanyReportHeader+"销售订单"+this.cboChooseType.SelectedItem.ToString()+"汇总列表");
										iFrmCrystalReport.ShowDialog();
									}
								}
								catch(Exception err)
								{
									MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
								finally
								{
									System.IO.Directory.SetCurrentDirectory(curPath);
								}
							}
						}
						catch(Exception err)
						{
							// Reached when reading the result table fails; errors inside the
							// report branch are caught by the inner handler instead.
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							this.UnableButton();
							this.tbSellItemQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				// Reset turns the search button back on, but it cannot be pressed once a failure
				// has disabled it.
				case 1:
					try
					{
						this.ClearText();
						this.tbSellItemQuery.Buttons[0].Enabled = true;
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					// The form has no control box, so this button is the path that re-enables the
					// parent's menu before closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
	}
}
