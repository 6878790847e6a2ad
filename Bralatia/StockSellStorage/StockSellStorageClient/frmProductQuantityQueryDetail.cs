/*
 * Shows stock in/out detail records in an MDI child form, filtered by product, storehouse and an
 * optional date range. Load fetches the product and storehouse lists that the two chooser dialogs
 * display. Each chooser hands its pick back through static fields on Assist, which the handlers
 * read and then reset. The enabled state of the toolbar buttons acts as the form's mode: search
 * enabled means no results are shown, and a successful query switches to navigation, re-search and
 * print instead. Exit re-enables the parent menus that Load disabled.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// frmProductQuantityQueryDetail 的摘要说明。
	/// </summary>
	public class frmProductQuantityQueryDetail : System.Windows.Forms.Form
	{
		//custom object
		Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;

		/// <summary>
		/// View over the result table; a new one is built after each non-empty query and bound to
		/// the grid.
		/// </summary>
		System.Data.DataView dv = null;

		/// <summary>
		/// Business objects that fetch the lookup lists and the detail query results.
		/// </summary>
		Bralatia.StockSellStorage.StockSellStorageBusiness.Products product = new Bralatia.StockSellStorage.StockSellStorageBusiness.Products();
		Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses storeHouse =
			new Bralatia.StockSellStorage.StockSellStorageBusiness.StoreHouses();
		Bralatia.StockSellStorage.StockSellStorageBusiness.ProductQuantitys productQuantity =
			new Bralatia.StockSellStorage.StockSellStorageBusiness.ProductQuantitys();

		/// <summary>
		/// Products and storehouses stay null until Load succeeds; the chooser buttons check for
		/// null before opening a dialog.
		/// </summary>
		System.Data.DataSet products = null;
		System.Data.DataSet storeHouses = null;
		/// <summary>
		/// Latest query result; it stays null until the first query, and re-search empties its rows
		/// but keeps the object.
		/// </summary>
		System.Data.DataSet productQuantitys = null;

		/// <summary>
		/// Row count of the latest query, used as the total in the navigator text.
		/// </summary>
		int recordCount = 0;
		/// <summary>
		/// Number of rows the previous and next page buttons move by.
		/// </summary>
		int pageCount = 17;

		/// <summary>
		/// Selected ids; an empty string means no filter, and each id is only used while its name
		/// textbox is non-empty.
		/// </summary>
		string productIdFromChoose = "";
		string storeHouseIdFromChoose = "";

		//control
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Button btnProductSearch;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.ToolBar tbProductQuantityQueryDetail;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailSearch;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailReSearch;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailFirst;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailPrevious;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailNext;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailLast;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailPrint;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryDetailExit;
		private System.Windows.Forms.DataGrid dgProductQuantityQueryDetail;
		private System.Windows.Forms.ImageList ilProductQuantityQueryDetail;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.TextBox txtInput;
		private System.Windows.Forms.Label lblInput;
		private System.Windows.Forms.Button btnHidden;

		//other
		private System.Windows.Forms.ToolTip ttProductQuantityQueryDetail;

		/// <summary>
		/// The assist object supplies CompanyId and the report header and must be set before Load
		/// runs.
		/// </summary>
		public frmProductQuantityQueryDetail(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container, which owns the image list and
			// tooltip.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductQuantityQueryDetail));
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgProductQuantityQueryDetail = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.btnProductSearch = new System.Windows.Forms.Button();
			this.ilProductQuantityQueryDetail = new System.Windows.Forms.ImageList(this.components);
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblProductName = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.tbProductQuantityQueryDetail = new System.Windows.Forms.ToolBar();
			this.tbProductQuantityQueryDetailSearch = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailFirst = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailNext = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailLast = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryDetailExit = new System.Windows.Forms.ToolBarButton();
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.lblOutput = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.lblInput = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttProductQuantityQueryDetail = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryDetail)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 87;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 86;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgProductQuantityQueryDetail
			// 
			this.dgProductQuantityQueryDetail.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProductQuantityQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProductQuantityQueryDetail.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProductQuantityQueryDetail.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgProductQuantityQueryDetail.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProductQuantityQueryDetail.CaptionText = "                                                       商品出入库明细列表";
			this.dgProductQuantityQueryDetail.DataMember = "";
			this.dgProductQuantityQueryDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProductQuantityQueryDetail.Location = new System.Drawing.Point(8, 104);
			this.dgProductQuantityQueryDetail.Name = "dgProductQuantityQueryDetail";
			this.dgProductQuantityQueryDetail.Size = new System.Drawing.Size(776, 368);
			this.dgProductQuantityQueryDetail.TabIndex = 85;
			this.dgProductQuantityQueryDetail.CurrentCellChanged += new System.EventHandler(this.dgProductQuantityQueryDetail_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnProductSearch);
			this.gbQuery.Controls.Add(this.txtProductName);
			this.gbQuery.Controls.Add(this.lblProductName);
			this.gbQuery.Controls.Add(this.btnStoreHouseSearch);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 51);
			this.gbQuery.TabIndex = 84;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// btnProductSearch
			// 
			this.btnProductSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProductSearch.ImageIndex = 12;
			this.btnProductSearch.ImageList = this.ilProductQuantityQueryDetail;
			this.btnProductSearch.Location = new System.Drawing.Point(168, 16);
			this.btnProductSearch.Name = "btnProductSearch";
			this.btnProductSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProductSearch.TabIndex = 101;
			this.ttProductQuantityQueryDetail.SetToolTip(this.btnProductSearch, "选择商品");
			this.btnProductSearch.Click += new System.EventHandler(this.btnProductSearch_Click);
			// 
			// ilProductQuantityQueryDetail
			// 
			this.ilProductQuantityQueryDetail.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProductQuantityQueryDetail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductQuantityQueryDetail.ImageStream")));
			this.ilProductQuantityQueryDetail.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// txtProductName
			// 
			this.txtProductName.BackColor = System.Drawing.Color.Ivory;
			this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductName.Location = new System.Drawing.Point(64, 16);
			this.txtProductName.MaxLength = 50;
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.ReadOnly = true;
			this.txtProductName.Size = new System.Drawing.Size(104, 21);
			this.txtProductName.TabIndex = 100;
			this.txtProductName.Text = "";
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(8, 19);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(72, 16);
			this.lblProductName.TabIndex = 99;
			this.lblProductName.Text = "商品名称";
			// 
			// btnStoreHouseSearch
			// 
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilProductQuantityQueryDetail;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(360, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 98;
			this.ttProductQuantityQueryDetail.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(256, 16);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(104, 21);
			this.txtStoreHouseName.TabIndex = 97;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(200, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 96;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(576, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(696, 16);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 93;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(448, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 92;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(392, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 91;
			this.lblStartDate.Text = "起始日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(560, 19);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// tbProductQuantityQueryDetail
			// 
			this.tbProductQuantityQueryDetail.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProductQuantityQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProductQuantityQueryDetail.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											this.tbProductQuantityQueryDetailSearch,
																											this.tbProductQuantityQueryDetailReSearch,
																											this.tbProductQuantityQueryDetailFirst,
																											this.tbProductQuantityQueryDetailPrevious,
																											this.tbProductQuantityQueryDetailNext,
																											this.tbProductQuantityQueryDetailLast,
																											this.tbProductQuantityQueryDetailPrint,
																											this.tbProductQuantityQueryDetailExit});
			this.tbProductQuantityQueryDetail.DropDownArrows = true;
			this.tbProductQuantityQueryDetail.ImageList = this.ilProductQuantityQueryDetail;
			this.tbProductQuantityQueryDetail.Location = new System.Drawing.Point(0, 0);
			this.tbProductQuantityQueryDetail.Name = "tbProductQuantityQueryDetail";
			this.tbProductQuantityQueryDetail.ShowToolTips = true;
			this.tbProductQuantityQueryDetail.Size = new System.Drawing.Size(788, 42);
			this.tbProductQuantityQueryDetail.TabIndex = 83;
			this.tbProductQuantityQueryDetail.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductQuantityQueryDetail_ButtonClick);
			// 
			// tbProductQuantityQueryDetailSearch
			// 
			this.tbProductQuantityQueryDetailSearch.ImageIndex = 10;
			this.tbProductQuantityQueryDetailSearch.Tag = "tbProductQuantityQueryDetailSearch";
			this.tbProductQuantityQueryDetailSearch.Text = "查询";
			this.tbProductQuantityQueryDetailSearch.ToolTipText = "查询";
			// 
			// tbProductQuantityQueryDetailReSearch
			// 
			this.tbProductQuantityQueryDetailReSearch.ImageIndex = 11;
			this.tbProductQuantityQueryDetailReSearch.Tag = "tbProductQuantityQueryDetailReSearch";
			this.tbProductQuantityQueryDetailReSearch.Text = "重查";
			this.tbProductQuantityQueryDetailReSearch.ToolTipText = "重新查询";
			// 
			// tbProductQuantityQueryDetailFirst
			// 
			this.tbProductQuantityQueryDetailFirst.ImageIndex = 0;
			this.tbProductQuantityQueryDetailFirst.Tag = "tbProductQuantityQueryDetailFirst";
			this.tbProductQuantityQueryDetailFirst.Text = "首页";
			this.tbProductQuantityQueryDetailFirst.ToolTipText = "第一页";
			// 
			// tbProductQuantityQueryDetailPrevious
			// 
			this.tbProductQuantityQueryDetailPrevious.ImageIndex = 1;
			this.tbProductQuantityQueryDetailPrevious.Tag = "tbProductQuantityQueryDetailPrevious";
			this.tbProductQuantityQueryDetailPrevious.Text = "上页";
			this.tbProductQuantityQueryDetailPrevious.ToolTipText = "上一页";
			// 
			// tbProductQuantityQueryDetailNext
			// 
			this.tbProductQuantityQueryDetailNext.ImageIndex = 2;
			this.tbProductQuantityQueryDetailNext.Tag = "tbProductQuantityQueryDetailNext";
			this.tbProductQuantityQueryDetailNext.Text = "下页";
			this.tbProductQuantityQueryDetailNext.ToolTipText = "下一页";
			// 
			// tbProductQuantityQueryDetailLast
			// 
			this.tbProductQuantityQueryDetailLast.ImageIndex = 3;
			this.tbProductQuantityQueryDetailLast.Tag = "tbProductQuantityQueryDetailLast";
			this.tbProductQuantityQueryDetailLast.Text = "末页";
			this.tbProductQuantityQueryDetailLast.ToolTipText = "最后一页";
			// 
			// tbProductQuantityQueryDetailPrint
			// 
			this.tbProductQuantityQueryDetailPrint.ImageIndex = 8;
			this.tbProductQuantityQueryDetailPrint.Tag = "tbProductQuantityQueryDetailPrint";
			this.tbProductQuantityQueryDetailPrint.Text = "打印";
			this.tbProductQuantityQueryDetailPrint.ToolTipText = "打印";
			// 
			// tbProductQuantityQueryDetailExit
			// 
			this.tbProductQuantityQueryDetailExit.ImageIndex = 9;
			this.tbProductQuantityQueryDetailExit.Tag = "tbProductQuantityQueryDetailExit";
			this.tbProductQuantityQueryDetailExit.Text = "退出";
			this.tbProductQuantityQueryDetailExit.ToolTipText = "退出";
			// 
			// txtOutput
			// 
			this.txtOutput.BackColor = System.Drawing.Color.Ivory;
			this.txtOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOutput.Location = new System.Drawing.Point(264, 480);
			this.txtOutput.MaxLength = 50;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.Size = new System.Drawing.Size(120, 21);
			this.txtOutput.TabIndex = 91;
			this.txtOutput.Text = "";
			this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblOutput
			// 
			this.lblOutput.Location = new System.Drawing.Point(208, 483);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(72, 16);
			this.lblOutput.TabIndex = 90;
			this.lblOutput.Text = "出库数量";
			// 
			// txtInput
			// 
			this.txtInput.BackColor = System.Drawing.Color.Ivory;
			this.txtInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInput.Location = new System.Drawing.Point(72, 480);
			this.txtInput.MaxLength = 50;
			this.txtInput.Name = "txtInput";
			this.txtInput.ReadOnly = true;
			this.txtInput.Size = new System.Drawing.Size(120, 21);
			this.txtInput.TabIndex = 89;
			this.txtInput.Text = "";
			this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblInput
			// 
			this.lblInput.Location = new System.Drawing.Point(16, 483);
			this.lblInput.Name = "lblInput";
			this.lblInput.Size = new System.Drawing.Size(72, 16);
			this.lblInput.TabIndex = 88;
			this.lblInput.Text = "入库数量";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(456, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 92;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmProductQuantityQueryDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtOutput);
			this.Controls.Add(this.lblOutput);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.lblInput);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgProductQuantityQueryDetail);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbProductQuantityQueryDetail);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProductQuantityQueryDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商品出入库明细查询";
			this.Load += new System.EventHandler(this.frmProductQuantityQueryDetail_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryDetail)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Menus are disabled here and only re-enabled by the exit button, so the parent stays
		/// locked while this form is open.
		/// </summary>
		private void frmProductQuantityQueryDetail_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			try
			{
				// The wait cursor is reset on both the success and the failure path.
				this.Cursor = Cursors.WaitCursor;
				products = product.GetShortProducts(assist.CompanyId);
				storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);

				this.Cursor = Cursors.Default;
			}
			catch(Exception serverEx)
			{
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+serverEx.Message,
					"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Disabling buttons 1–6 and then button 0 leaves only Exit usable after a failed
				// load.
				UnableButton();
				tbProductQuantityQueryDetail.Buttons[0].Enabled = false;

				return;
			}

			// A null dataset without an exception is treated as a database error, which leads to
			// the same Exit-only state.
			if(products==null || storeHouses==null)
			{
				System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！",
					"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
			}
			else
			{
				// On success, only search and exit stay enabled until a query returns rows.
				UnableButton();
				CreateStyles(dgProductQuantityQueryDetail);
			}
		}

		/// <summary>
		/// Shows a 1-based position over the total; for example, row index 4 of 20 records shows
		/// position 5 of 20.
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个记录";			
		}

		/// <summary>
		/// Builds the grid's column layout once per form load.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dts = new DataGridTableStyle();
			// The mapping name must equal the result table's name, or the grid falls back to its
			// default columns.
			dts.MappingName = "view_ProductQuantitys_Products_StoreHouses";
			dts.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn col16 = new DataGridTextBoxColumn();
			col16.HeaderText = "进出商品明细编号";
			col16.MappingName = "ProductQuantityId";
			// Zero width hides the id column while keeping it mapped.
			col16.Width = 0;
			col16.NullText = "";
			col16.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
			col1.HeaderText = "商品编号";
			col1.MappingName = "ProductId";
			col1.Width = 105;
			col1.NullText = "";
			col1.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn col2 = new DataGridTextBoxColumn();
			col2.HeaderText = "商品名称";
			col2.MappingName = "ProductName";
			col2.Width = 120;
			col2.NullText = "";
			col2.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn col3 = new DataGridTextBoxColumn();
			col3.HeaderText = "仓库名称";
			col3.MappingName = "StoreHouseName";
			col3.Width = 105;
			col3.NullText = "";
			col3.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn col11 = new DataGridTextBoxColumn();
			col11.HeaderText = "调入数量";
			col11.MappingName = "ProductQuantityInput";
			col11.Width = 60;
			col11.NullText = "";
			col11.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn col12 = new DataGridTextBoxColumn();
			col12.HeaderText = "调出数量";
			col12.MappingName = "ProductQuantityOutput";
			col12.Width = 60;
			col12.NullText = "";
			col12.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn col13 = new DataGridTextBoxColumn();
			col13.HeaderText = "出入时间";
			col13.MappingName = "OperationTime";
			col13.Width = 140;
			col13.NullText = "";
			col13.Alignment = HorizontalAlignment.Center;
			// The time part uses hyphens as separators, not colons.
			col13.Format = "yyyy-MM-dd HH-mm-ss";

			DataGridTextBoxColumn col15 = new DataGridTextBoxColumn();
			col15.HeaderText = "备注信息";
			col15.MappingName = "Remark";
			col15.Width = 120;
			col15.NullText = "";
			col15.Alignment = HorizontalAlignment.Left;

			// The order in this array is the order in which the columns are displayed.
			dts.GridColumnStyles.AddRange(
				new System.Windows.Forms.DataGridColumnStyle[] {col16,col1,col2,col3,col11,col12,col13,col15});
			dg.TableStyles.Add(dts);
		}

		//不可点击尚未允许的按钮
		private void UnableButton()
		{
			// Indices follow the order of the toolbar AddRange call: 1 re-search, 2 first, 3
			// previous, 4 next, 5 last, 6 print. Index 0 (search) and index 7 (exit) are left
			// untouched.
			tbProductQuantityQueryDetail.Buttons[1].Enabled = false;
			tbProductQuantityQueryDetail.Buttons[2].Enabled = false;
			tbProductQuantityQueryDetail.Buttons[3].Enabled = false;
			tbProductQuantityQueryDetail.Buttons[4].Enabled = false;
			tbProductQuantityQueryDetail.Buttons[5].Enabled = false;
			tbProductQuantityQueryDetail.Buttons[6].Enabled = false;
		}

		//允许已允许的功能按钮
		private void EnableButton()
		{
			// Callers pair this with disabling button 0 to enter results mode.
			tbProductQuantityQueryDetail.Buttons[1].Enabled = true;
			tbProductQuantityQueryDetail.Buttons[2].Enabled = true;
			tbProductQuantityQueryDetail.Buttons[3].Enabled = true;
			tbProductQuantityQueryDetail.Buttons[4].Enabled = true;
			tbProductQuantityQueryDetail.Buttons[5].Enabled = true;
			tbProductQuantityQueryDetail.Buttons[6].Enabled = true;
		}
		
		private void dgProductQuantityQueryDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The navigator updates only in results mode (search disabled, re-search enabled);
				// the error states disable both buttons. RowNumber is zero-based, hence the +1.
				if( !tbProductQuantityQueryDetail.Buttons[0].Enabled
					&& tbProductQuantityQueryDetail.Buttons[1].Enabled)
					UpdateNavigator(dgProductQuantityQueryDetail.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message,
					"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Resets the filters and the totals; the grid and the navigator text are cleared
		/// separately by re-search.
		/// </summary>
		private void ClearText()
		{
			txtProductName.Text = "";
			productIdFromChoose = "";
			txtStoreHouseName.Text = "";
			storeHouseIdFromChoose = "";
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			chkDateIgnore.Checked = true;
			txtInput.Text = "";
			txtOutput.Text = "";
		}

		/// <summary>
		/// Opens the storehouse chooser and reads its pick from Assist's static fields.
		/// </summary>
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses!=null)
				{
					Bralatia.StockSellStorage.StockSellStorageClient.frmStoreHouseChoose frmChoose = 
						new Bralatia.StockSellStorage.StockSellStorageClient.frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					frmChoose.ShowDialog();

					// An empty id means nothing was picked, so the current selection is kept.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId!="")
					{
						// The value "-1" from the chooser clears the storehouse filter.
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
							storeHouseIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							txtStoreHouseName.Text=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
							storeHouseIdFromChoose="";
							txtStoreHouseName.Text="";
						}

						// The statics are reset after reading so a later dialog cannot reuse a
						// stale pick.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName="";
					}
				}
				else
					System.Windows.Forms.MessageBox.Show("暂无数据可以选择！",
						"提示", MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
			}
			catch(Exception chooseEx)
			{
				System.Windows.Forms.MessageBox.Show(chooseEx.Message,
					"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same flow as the storehouse chooser, but without a clear option; when the list is null,
		/// nothing happens.
		/// </summary>
		private void btnProductSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(products!=null)
				{
					Bralatia.StockSellStorage.StockSellStorageClient.frmProductChoose frmChoose = 
						new Bralatia.StockSellStorage.StockSellStorageClient.frmProductChoose(products.Tables["StockSellStorage_Products"]);
					frmChoose.ShowDialog();

					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId!="")
					{
						productIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId;
						txtProductName.Text=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName;

						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName="";
					}
				}
			}
			catch(Exception chooseEx)
			{
				System.Windows.Forms.MessageBox.Show(chooseEx.Message,
					"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Totals the in and out quantities over every row of the result table, not the view. For
		/// example, rows (5,0) and (7,3) give 12 in and 3 out. N0 adds group separators without
		/// decimals, so 12345 shows as 12,345 under a comma-grouping culture.
		/// </summary>
		private void CaluSum()
		{
			if(productQuantitys!=null)
			{
				int dataInput =0;
				int dataOutput = 0;

				// Only called after a non-empty query, so the table exists here.
				for(int index=0;index<productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count;index++)
				{
					System.Data.DataRow row = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows[index];
					dataInput+=System.Convert.ToInt32(row["ProductQuantityInput"]);
					dataOutput+=System.Convert.ToInt32(row["ProductQuantityOutput"]);
				}

				txtInput.Text = String.Format("{0:N0}", dataInput);
				txtOutput.Text = String.Format("{0:N0}", dataOutput);
			}
		}

		private void tbProductQuantityQueryDetail_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatch uses the button's position in the toolbar, so reordering the AddRange array
			// changes which case runs.
			switch (tbProductQuantityQueryDetail.Buttons.IndexOf(e.Button)) 
			{
				// 查询
				case 0:
					string productId = "";
					string storeHouseId = "";
					System.DateTime dateFrom = System.DateTime.Now;
					System.DateTime dateTo = System.DateTime.Now;

					// A filter id is sent only while its name box shows a selection; otherwise an
					// empty string is sent.
					if(txtProductName.Text!="")
						productId = productIdFromChoose;
					if(txtStoreHouseName.Text!="")
						storeHouseId = storeHouseIdFromChoose;
					
					dateFrom = dtpStartDate1.Value;
					// The upper bound is one day after the second picker's value; the ignore-date
					// flag is passed along with both bounds.
					dateTo = dtpStartDate2.Value.AddDays(1);

					try
					{
						this.Cursor = Cursors.WaitCursor;
						productQuantitys = productQuantity.GetProductQuantitys(productId,
							storeHouseId,dateFrom,dateTo,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception serverEx)
					{
						this.Cursor = Cursors.Default;
						System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+serverEx.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
						// This break leaves the switch; failure leaves only Exit enabled.
						break;
					}

					if(productQuantitys==null) 
					{
						System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！",
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
					}
					else 
					{
						try 
						{
							recordCount = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count;
							// An empty result shows a notice and clears the filters but stays in
							// search mode.
							if(recordCount==0) 
							{
								System.Windows.Forms.MessageBox.Show("查无资料!", "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
							}
							else 
							{
								// Binding goes through a DataView, whose table name matches the
								// style set up in CreateStyles.
								dv = new System.Data.DataView(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"]);
								dgProductQuantityQueryDetail.DataSource = dv;
								dgProductQuantityQueryDetail.ReadOnly = true;
								UpdateNavigator(1,recordCount);
								EnableButton();
								// EnableButton runs first and button 0 is disabled after it, which
								// produces results mode.
								tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
								CaluSum();
							}
						} 
						catch(Exception dbEx) 
						{
							System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+dbEx.Message,
								"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
							break;
						}
					}
					break;

					//重查
				case 1:
					// Reachable only in results mode, so the result dataset is non-null here.
					try 
					{
						ClearText();
						txtNavigation.Text = "";
						// Clearing the dataset empties the bound table, which blanks the grid;
						// Refresh redraws it.
						productQuantitys.Clear();
						dgProductQuantityQueryDetail.Refresh();
						UnableButton();
						// Returns to search mode, with navigation and print disabled again.
						tbProductQuantityQueryDetail.Buttons[0].Enabled = true;
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//首页
				case 2:
					try
					{
						// Moves to row 0 while keeping the current column.
						dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(0,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//上页
				case 3:
					try
					{
						// Moves back one page, clamped at row 0; with pageCount 17, row 20 goes to
						// 3 and row 10 goes to 0.
						if(dgProductQuantityQueryDetail.CurrentCell.RowNumber<pageCount)
							dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(0,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
						else
							dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(dgProductQuantityQueryDetail.CurrentCell.RowNumber-pageCount,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
						
					//下页
				case 4:
					try
					{
						// The first press from inside the first page lands on that page's last row
						// (index 16), but only if at least 17 rows exist.
						if(dgProductQuantityQueryDetail.CurrentCell.RowNumber<pageCount &&
							productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count>=pageCount)
							dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(pageCount-1,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);

						// If at most pageCount rows lie after the current one, it jumps to the
						// last row; otherwise it advances pageCount. With 50 rows starting at 0:
						// step one gives 16; 49−16=33 > 17 gives 33; the next press gives 49−33=16
						// ≤ 17 and lands on 49. With 10 rows starting at 0, it lands on 9.
						if(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count-1-dgProductQuantityQueryDetail.CurrentCell.RowNumber<=pageCount)
							dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count-1,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
						else
							dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(dgProductQuantityQueryDetail.CurrentCell.RowNumber+pageCount,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//末页
				case 5:
					try
					{
						// Goes to the last row while keeping the current column.
						dgProductQuantityQueryDetail.CurrentCell = new DataGridCell(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count-1,dgProductQuantityQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//打印
				case 6:
					// The working directory is saved so the finally block can restore it after the
					// report form runs.
					string currentPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportFile="";

						// The report file is looked up relative to the working directory, first
						// beside it, then two levels up.
						if (System.IO.File.Exists("CrystalReport/crtProductQuantityQueryDetail.rpt"))
							reportFile="CrystalReport/crtProductQuantityQueryDetail.rpt";
						else if (System.IO.File.Exists("../../CrystalReport/crtProductQuantityQueryDetail.rpt"))
							reportFile="../../CrystalReport/crtProductQuantityQueryDetail.rpt";
						else
						{
							reportFile="";
							System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",
								MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// A break inside try still runs the finally block before leaving the
							// switch.
							break;
						}

						// The file check runs before the data check, so a missing file is reported
						// even when no query has run.
						if(productQuantitys==null) 
						{
							System.Windows.Forms.MessageBox.Show("请先查询数据！","提示",
								MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// The report gets the whole result dataset and a title made from the
						// company report header plus a fixed caption.
						Bralatia.StockSellStorage.StockSellStorageClient.frmCrystalReport frmReport = 
							new frmCrystalReport(productQuantitys,reportFile,assist.CompanyReportHeader+"商品进出库明细列表");
						frmReport.ShowDialog();
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentPath);
					}
					break;

					//退出
				case 7:
					// Re-enables the menus disabled in Load before the form closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Repeats the search case, but only while in search mode; in results mode the click does
		/// nothing. It uses return rather than break on failure.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tbProductQuantityQueryDetail.Buttons[0].Enabled)
			{
				string productId = "";
				string storeHouseId = "";
				System.DateTime dateFrom = System.DateTime.Now;
				System.DateTime dateTo = System.DateTime.Now;

				if(txtProductName.Text!="")
					productId = productIdFromChoose;
				if(txtStoreHouseName.Text!="")
					storeHouseId = storeHouseIdFromChoose;
					
				dateFrom = dtpStartDate1.Value;
				dateTo = dtpStartDate2.Value.AddDays(1);

				try
				{
					this.Cursor = Cursors.WaitCursor;
					productQuantitys = productQuantity.GetProductQuantitys(productId,
						storeHouseId,dateFrom,dateTo,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception serverEx)
				{
					this.Cursor = Cursors.Default;
					System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+serverEx.Message,
						"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbProductQuantityQueryDetail.Buttons[0].Enabled = false;

					return;
				}

				// Same null-result handling as the toolbar search, leaving only Exit enabled.
				if(productQuantitys==null) 
				{
					System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！",
						"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
				}
				else 
				{
					try 
					{
						// Same result handling as the toolbar search: an empty result keeps search
						// mode, and rows switch to results mode with totals.
						recordCount = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count;
						if(recordCount==0) 
						{
							System.Windows.Forms.MessageBox.Show("查无资料!", "提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else 
						{
							dv = new System.Data.DataView(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"]);
							dgProductQuantityQueryDetail.DataSource = dv;
							dgProductQuantityQueryDetail.ReadOnly = true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
							CaluSum();
						}
					} 
					catch(Exception dbEx) 
					{
						System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+dbEx.Message,
							"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQueryDetail.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
