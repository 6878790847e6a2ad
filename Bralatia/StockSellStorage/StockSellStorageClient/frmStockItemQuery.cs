/*
 * Lets the user filter purchase records by order number, supplier, payment mode, storehouse,
 * payment and storage status and an optional date range, then shows the result in a Crystal
 * Reports viewer grouped by the chosen type. On load it disables the main menu, fills the three
 * status combos and fetches short supplier, payment-mode and storehouse lists for the company held
 * by the shared Assist instance. The three chooser buttons open pick-list dialogs over those lists
 * and read the choice back through static fields on Assist, keeping the id in a field and the name
 * in a read-only text box. The toolbar's search builds its filter from those fields and calls the
 * business layer, re-search resets the filter, and exit re-enables the menu and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmStockItemQuery.
	/// </summary>
	public class frmStockItemQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStockItemQuery;
		private System.Windows.Forms.ToolBar tbStockItemQuery;
		private System.Windows.Forms.ToolBarButton tbStockItemQuerySearch;
		private System.Windows.Forms.ToolBarButton tbStockItemQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbStockItemQueryExit;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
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
		private System.Windows.Forms.ComboBox cboChooseType;
		private System.Windows.Forms.Label lblChooseType;
		/// <summary>
		/// Owns the image list and tool tip, which are created with it in InitializeComponent, so
		/// disposing it in Dispose releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//保存共享信息的类的实例
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;

		//声明商品信息类的实例
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Stocks stock = new Bralatia.StockSellStorage.StockSellStorageBusiness.Stocks();

		//声明供应商信息类的实例
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Providers provider = new Bralatia.StockSellStorage.StockSellStorageBusiness.Providers();

		//声明付款方式信息类的实例
		private Bralatia.StockSellStorage.StockSellStorageBusiness.PayModes payMode = new Bralatia.StockSellStorage.StockSellStorageBusiness.PayModes();

		//声明仓库信息类的实例
		private Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses storeHouse = new Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses();

		//该DataSet用来存放商品信息
		DataSet stocks = null;

		//该DataSet用来存放供应商信息
		DataSet providers = null;

		//该DataSet用来存放付款方式信息
		DataSet payModes = null;

		//该DataSet用来存放仓库信息
		DataSet storeHouses = null;

		//记录数
		private int recordCount = 0;

		//该字符串用来保存从选择窗口传过来的供应商Id
		private string providerIdFromChoose = "";

		//该字符串用来保存从选择窗口传过来的付款方式Id
		private string payModeIdFromChoose = "";

		//该字符串用来保存从选择窗口传过来的仓库Id
		private string storeHouseIdFromChoose = "";

		/// <summary>
		/// Runs InitializeComponent before setting MdiParent and the shared Assist, whose CompanyId
		/// scopes every data call and whose CompanyReportHeader prefixes the report title.
		/// </summary>
		public frmStockItemQuery(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the component container; in every case the
			// base form is then disposed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.ToolTip ttStockItemQuery;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockItemQuery));
			this.ilStockItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbStockItemQuery = new System.Windows.Forms.ToolBar();
			this.tbStockItemQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockItemQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockItemQueryExit = new System.Windows.Forms.ToolBarButton();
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
			this.ttStockItemQuery = new System.Windows.Forms.ToolTip(this.components);
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStockItemQuery
			// 
			this.ilStockItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockItemQuery.ImageStream")));
			this.ilStockItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStockItemQuery
			// 
			this.tbStockItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								 this.tbStockItemQuerySearch,
																								 this.tbStockItemQueryReSearch,
																								 this.tbStockItemQueryExit});
			this.tbStockItemQuery.DropDownArrows = true;
			this.tbStockItemQuery.ImageList = this.ilStockItemQuery;
			this.tbStockItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbStockItemQuery.Name = "tbStockItemQuery";
			this.tbStockItemQuery.ShowToolTips = true;
			this.tbStockItemQuery.Size = new System.Drawing.Size(408, 42);
			this.tbStockItemQuery.TabIndex = 29;
			this.tbStockItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockItemQuery_ButtonClick);
			// 
			// tbStockItemQuerySearch
			// 
			this.tbStockItemQuerySearch.ImageIndex = 10;
			this.tbStockItemQuerySearch.Tag = "tbStockItemQuerySearch";
			this.tbStockItemQuerySearch.Text = "查询";
			this.tbStockItemQuerySearch.ToolTipText = "查询";
			// 
			// tbStockItemQueryReSearch
			// 
			this.tbStockItemQueryReSearch.ImageIndex = 11;
			this.tbStockItemQueryReSearch.Tag = "tbStockItemQueryReSearch";
			this.tbStockItemQueryReSearch.Text = "重查";
			this.tbStockItemQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbStockItemQueryExit
			// 
			this.tbStockItemQueryExit.ImageIndex = 9;
			this.tbStockItemQueryExit.Tag = "tbStockItemQueryExit";
			this.tbStockItemQueryExit.Text = "退出";
			this.tbStockItemQueryExit.ToolTipText = "退出";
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
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(392, 176);
			this.gbStockInfo.TabIndex = 36;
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
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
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
			this.label1.Text = "是否入库";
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
			this.lblIsPayment.Text = "是否付款";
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
			this.lblStartDate.Text = "进货日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 147);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 90;
			this.lblTo.Text = "至";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ImageIndex = 12;
			this.button1.ImageList = this.ilStockItemQuery;
			this.button1.Location = new System.Drawing.Point(352, 48);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 21);
			this.button1.TabIndex = 85;
			this.ttStockItemQuery.SetToolTip(this.button1, "选择仓库");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnProviderSearch
			// 
			this.btnProviderSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProviderSearch.ImageIndex = 12;
			this.btnProviderSearch.ImageList = this.ilStockItemQuery;
			this.btnProviderSearch.Location = new System.Drawing.Point(352, 16);
			this.btnProviderSearch.Name = "btnProviderSearch";
			this.btnProviderSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProviderSearch.TabIndex = 84;
			this.ttStockItemQuery.SetToolTip(this.btnProviderSearch, "选择供应商");
			this.btnProviderSearch.Click += new System.EventHandler(this.btnProviderSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilStockItemQuery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(160, 48);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttStockItemQuery.SetToolTip(this.btnPayModeNameSearch, "选择付款方式");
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
			this.lblStockId.Text = "进货单号";
			// 
			// frmStockItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(408, 229);
			this.ControlBox = false;
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbStockItemQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStockItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "进货汇总查询";
			this.Load += new System.EventHandler(this.frmStockItemQuery_Load);
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Dispatches on the button's position in the toolbar, not on its Tag, so reordering the
		/// Buttons collection changes which action runs: 0 searches, 1 resets, 2 exits.
		/// </summary>
		private void tbStockItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbStockItemQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
				
				{
					// Empty strings mean no filter on that field; "-1" means all for the two
					// yes/no filters.
					string stockId						= "";
					string providerId					= "";
					string payModeId					= "";
					string storeHouseId					= "";
					string isPayment					= "-1";
					string isStoreHouse					= "-1";

					System.DateTime startDate1			= System.DateTime.Now;
					System.DateTime startDate2			= System.DateTime.Now;

					if(txtStockId.Text != "")
						stockId							= txtStockId.Text;

					// The name boxes are read-only and are set only by the chooser handlers or
					// cleared by ClearText, so a non-empty name means the matching id field holds
					// the chosen id.
					if(txtProviderName.Text != "")
						providerId						= providerIdFromChoose;

					if(txtPayModeName.Text != "")
						payModeId						= payModeIdFromChoose;

					if(txtStoreHouseName.Text != "")
						storeHouseId					= storeHouseIdFromChoose;

					// The combos are drop-down lists whose selection is set at load, so
					// SelectedItem is not null here; "全部" matches neither branch and leaves "-1".
					if(cboIsPayment.SelectedItem.ToString() == "未付款")
						isPayment						= "false";
					else if(cboIsPayment.SelectedItem.ToString() == "已付款")
						isPayment						= "true";

					if(cboIsStoreHouse.SelectedItem.ToString() == "未入库")
						isStoreHouse					= "false";
					else if(cboIsStoreHouse.SelectedItem.ToString() == "已入库")
						isStoreHouse					= "true";

					startDate1							= dtpStartDate1.Value;
					// Passes one day past the picked end date, so picking the 10th sends the 11th
					// at the same time of day; the date pair is sent even when chkDateIgnore is
					// checked, and that flag travels alongside it.
					startDate2							= dtpStartDate2.Value.AddDays(1);

					try
					{
                        // The wait cursor is reset on both the success and the exception path so a
                        // failed call does not leave it showing.
                        this.Cursor                     = Cursors.WaitCursor;
						stocks							= stock.GetStocksByChoose(stockId, providerId, payModeId, storeHouseId, isPayment, isStoreHouse, startDate1, startDate2, chkDateIgnore.Checked, assist.CompanyId, cboChooseType.SelectedItem.ToString());
                        this.Cursor                     = Cursors.Default;
					}
					catch(Exception ex)
					{
                        this.Cursor                     = Cursors.Default; 
						// After a failed call, UnableButton disables re-search and the next line
						// disables search, leaving only exit enabled on the toolbar.
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						
						UnableButton();
						
						tbStockItemQuery.Buttons[0].Enabled			= false;

						return;
					}

					// A null DataSet without an exception is treated as a database error and
					// disables searching the same way as a thrown exception.
					if(stocks == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

						UnableButton();
						
						tbStockItemQuery.Buttons[0].Enabled			= false;
					}
					else
					{
						try
						{
							// The row count comes from this named view table; if the table is
							// missing, the resulting exception is caught below and treated as a
							// database error.
							recordCount					= stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count;
							
							if(recordCount == 0)
							{
								// With no rows, the filter is reset and focus returns to the order
								// number box, and no report is opened.
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

								ClearText();

								txtStockId.Focus();
							}
							else
							{
								// Saved before the report is built and restored in the finally
								// block, so any change to the working directory while the report
								// is open does not affect the relative paths tried on the next
								// search.
								string currentDirectory		= Directory.GetCurrentDirectory();

								try
								{
									string path				= "";
									
									// For each report type, the file is looked up first under
									// CrystalReport relative to the current directory, then two
									// levels up; nested else branches bind so that each type has
									// its own three-way fallback.
									if(cboChooseType.SelectedItem.ToString() == "按商品")
                                       if (File.Exists("CrystalReport/crtStockItemQueryByProduct.rpt"))
										path				= @"CrystalReport/crtStockItemQueryByProduct.rpt";
									else if (File.Exists(@"../../CrystalReport/crtStockItemQueryByProduct.rpt"))
										path = @"../../CrystalReport/crtStockItemQueryByProduct.rpt";
									else
									{
										path				= "";

										MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

										// Leaves the whole switch; the finally block still
										// restores the working directory before the handler
										// returns.
										break;
									}
									else if(cboChooseType.SelectedItem.ToString() == "按供货商")
                                       if (File.Exists("CrystalReport/crtStockItemQueryByProvider.rpt"))
										path				= @"CrystalReport/crtStockItemQueryByProvider.rpt";
									else if (File.Exists(@"../../CrystalReport/crtStockItemQueryByProvider.rpt"))
										path = @"../../CrystalReport/crtStockItemQueryByProvider.rpt";
									else
									{
										path				= "";

										MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

										break;
									}
									else if(cboChooseType.SelectedItem.ToString() == "按订单")
                                       if (File.Exists("CrystalReport/crtStockItemQueryByStock.rpt"))
										path				= @"CrystalReport/crtStockItemQueryByStock.rpt";
									else if (File.Exists(@"../../CrystalReport/crtStockItemQueryByStock.rpt"))
										path = @"../../CrystalReport/crtStockItemQueryByStock.rpt";
									else
									{
										path				= "";

										MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

										break;
									}

									if(stocks == null)
									{
										MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

										break;
									}

									// The title is the company report header followed by the
									// chosen grouping type; the dialog is modal, so the handler
									// waits until the report window closes.
									frmCrystalReport vFrmCrystalReport = new frmCrystalReport(stocks, path, assist.CompanyReportHeader + "进货订单" + cboChooseType.SelectedItem.ToString() + "汇总列表");
									
									vFrmCrystalReport.ShowDialog();
								}
								catch(Exception ex)
								{
									MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								finally
								{
									// Runs on success, on a caught error and on the break paths
									// above.
									Directory.SetCurrentDirectory(currentDirectory);
								}
							}
						}
						catch(Exception ex)
						{
							// This catch covers the row count and the no-rows path; errors raised
							// while opening the report are caught by the inner handler and leave
							// the buttons enabled.
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

							UnableButton();

							tbStockItemQuery.Buttons[0].Enabled				= false;

							return;
						}
					}
					
				}

				break;

				// Resets the filter and re-enables search, which recovers from the no-rows case
				// but not from a load failure, since re-search itself is disabled then.
				case 1:
					
					try
					{
						ClearText();

						tbStockItemQuery.Buttons[0].Enabled				= true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					break;

				// The form has no control box, so this is its own way to close, and it restores
				// the main menu that Load disabled.
				case 2:

					ClientAssist.EnableMenu(this.MdiParent);

					this.Close();

					break;
			}
		}

		/// <summary>
		/// Clears each id field together with its name box so that a later search cannot send an id
		/// whose name is no longer shown, and restores every combo, date and check box to its
		/// load-time default.
		/// </summary>
		private void ClearText()
		{
			txtStockId.Text											= "";
			txtProviderName.Text									= "";
			providerIdFromChoose									= "";
			txtPayModeName.Text										= "";
			payModeIdFromChoose										= "";
			txtStoreHouseName.Text									= "";
			storeHouseIdFromChoose									= "";
			dtpStartDate1.Value										= System.DateTime.Now;
			dtpStartDate2.Value										= System.DateTime.Now;
			chkDateIgnore.Checked									= true;
			cboIsPayment.SelectedItem								= "全部";
			cboIsStoreHouse.SelectedItem							= "全部";
            cboChooseType.SelectedItem                              = "按商品";
		}

		/// <summary>
		/// Disables the main menu first so it stays disabled even if loading fails; exit re-enables
		/// it.
		/// </summary>
		private void frmStockItemQuery_Load(object sender, System.EventArgs e)
		{
            ClientAssist.UnableMenu(this.MdiParent);

			// Items are added in the order the search code never relies on; it compares the
			// selected text, so these strings must match those in the search handler and ClearText
			// exactly.
			cboIsPayment.Items.Add("未付款");
			cboIsPayment.Items.Add("已付款");
			cboIsPayment.Items.Add("全部");
			cboIsPayment.SelectedItem								= "全部";

			cboIsStoreHouse.Items.Add("未入库");
			cboIsStoreHouse.Items.Add("已入库");
			cboIsStoreHouse.Items.Add("全部");
			cboIsStoreHouse.SelectedItem							= "全部";
            
			cboChooseType.Items.Add("按商品");
			cboChooseType.Items.Add("按供货商");
			cboChooseType.Items.Add("按订单");
			cboChooseType.SelectedItem                  = "按商品";
                

			try
			{
                this.Cursor                             = Cursors.WaitCursor;
				// Fetches the three lookup lists that back the chooser dialogs; if one call
				// throws, the later ones are skipped and their fields stay null.
				providers								= provider.GetShortProviders(assist.CompanyId);
				payModes								= payMode.GetShortPayModes(assist.CompanyId);
				storeHouses								= storeHouse.GetShortStoreHouses(assist.CompanyId);
                this.Cursor                             = Cursors.Default;
			}
			catch(Exception ex)
			{
                this.Cursor                             = Cursors.Default; 
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

				UnableButton();
				
				tbStockItemQuery.Buttons[0].Enabled					= false;

				return;
			}

			// Any null list disables search and re-search; a chooser whose list is null then shows
			// the no-data warning instead of opening.
			if(providers == null || payModes == null || storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				UnableButton();

				tbStockItemQuery.Buttons[0].Enabled						= false;
			}
		}
		
		/// <summary>
		/// Disables only the re-search button at index 1; callers disable search separately.
		/// </summary>
		private void UnableButton()
		{
			tbStockItemQuery.Buttons[1].Enabled							= false;
		}
	
		/// <summary>
		/// Re-enables the re-search button at index 1.
		/// </summary>
		private void EnableButton()
		{
			tbStockItemQuery.Buttons[1].Enabled							= true;
		}

		/// <summary>
		/// Opens the storehouse chooser over the loaded table and reads the result back through
		/// static Assist fields after the modal dialog closes.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses != null)
				{
					frmStoreHouseChoose frmStoreHouseChoose				= new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);

					frmStoreHouseChoose.ShowDialog();

					// An empty id means the dialog set nothing, so the current choice is kept;
					// "-1" clears the choice; any other value is taken with its name.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
							storeHouseIdFromChoose						= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;

							txtStoreHouseName.Text						= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
							storeHouseIdFromChoose						= "";

							txtStoreHouseName.Text						= "";
						}

						// Resets the static handoff fields so a later chooser does not see this
						// value as a fresh selection.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId				= "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName				= "";
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same handoff as the storehouse chooser, using the payment-mode table and the payModeId
		/// and payModeName fields on Assist.
		/// </summary>
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(payModes != null)
				{
					frmPayModeChoose frmPayModeChoose				= new frmPayModeChoose(payModes.Tables["StockSellStorage_PayModes"]);

					frmPayModeChoose.ShowDialog();

					// Empty keeps the current payment mode, "-1" clears it, any other id replaces
					// it along with the displayed name.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId != "-1")
						{
							payModeIdFromChoose						= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId;

							txtPayModeName.Text						= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose						= "";

							txtPayModeName.Text						= "";
						}

						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId					= "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName				= "";
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same handoff as the other choosers, using the supplier table and the providerId and
		/// providerName fields on Assist.
		/// </summary>
		private void btnProviderSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(providers != null)
				{
					frmProviderChoose frmProviderChoose				= new frmProviderChoose(providers.Tables["StockSellStorage_Providers"]);

					frmProviderChoose.ShowDialog();

					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerId != "")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerId != "-1")
						{
							providerIdFromChoose					= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerId;

							txtProviderName.Text					= Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerName;
						}
						else
						{
							providerIdFromChoose					= "";

							txtProviderName.Text					= "";
						}

						// Cleared after reading so the next supplier pick starts from an empty
						// handoff value.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerId					= "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.providerName				= "";
					}
				}
				else
					MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
