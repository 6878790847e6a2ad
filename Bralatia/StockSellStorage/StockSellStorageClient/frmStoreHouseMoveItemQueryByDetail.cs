/*
 * This form lets the user search stock-move detail rows, filtered by product, storehouse and date
 * range, and browse the results in a read-only grid. On load it fetches short product and
 * storehouse lists, which feed the two pick dialogs. The picked IDs are kept in fields and shown
 * in read-only text boxes. The Search toolbar button, or Enter through the hidden accept button,
 * sends the filters to the business layer, binds the returned table to the grid and switches the
 * toolbar into browsing mode. Re-search clears everything and returns to search mode. The
 * navigation buttons move the grid's current cell in steps of pageCount rows, and the print button
 * passes the result set to a report viewer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.IO;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmStoreHouseMoveItemQueryByDetail.
	/// </summary>
	public class frmStoreHouseMoveItemQueryByDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStoreHouseMoveItemQueryByDetail;
		private System.Windows.Forms.ToolBar tbStoreHouseMoveItemQueryByDetail;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailReSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailFirst;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailPrevious;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailNext;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailLast;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailPrint;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByDetailExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgStoreHouseMoveItemQueryByDetail;
		/// <summary>
		/// Zero-sized button set as the form's AcceptButton, so pressing Enter runs the same search
		/// as toolbar button 0 without a visible control.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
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
		/// <summary>
		/// Designer container that owns the image list and tooltip; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttStoreHouseMoveItemQueryByDetail;

		//设定用来接收客户端程序域的属性
		private Assist assist = null;

		//设置DataView变量用于排序
		private DataView dv = null;

		//设定客户端程序域中的服务
		private StoreHouseMoveItems storeHouseMoveItem = new StoreHouseMoveItems();
		/// <summary>
		/// Business-layer service that supplies the storehouse list for the storehouse pick dialog.
		/// </summary>
		private StoreHouses storeHouse=new StoreHouses();
		private Products product=new Products();

		//设定数据集
		private DataSet storeHouseMoveItems = null;
		/// <summary>
		/// Storehouse and product lists loaded once in Load; a null value makes the matching pick
		/// button show a warning instead of opening its dialog.
		/// </summary>
		private DataSet storeHouses = null;
		private DataSet products = null;

		//定位滚动条位置
		private int recordCount = 0;
		/// <summary>
		/// Number of rows moved by the previous-page and next-page buttons.
		/// </summary>
		private int pageCount = 17;
		/// <summary>
		/// IDs chosen in the pick dialogs; a search uses them only while the matching name box is
		/// non-empty, and ClearText resets both to empty.
		/// </summary>
		private string productIdFromChoose="";
		private string storeHouseIdFromChoose="";



		/// <summary>
		/// Keeps the caller's Assist, whose CompanyId scopes every query this form makes, and
		/// attaches the form to the main MDI window.
		/// </summary>
		public frmStoreHouseMoveItemQueryByDetail(frmMain parent,Assist iAssist)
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
			// Only a managed dispose releases the designer components.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// Designer-generated layout. The order of the toolbar's AddRange sets the button indexes 0
		/// to 7 (search, re-search, first, previous, next, last, print, exit) that the click switch
		/// and the enable helpers rely on, so reordering the buttons changes their behaviour.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseMoveItemQueryByDetail));
			this.ilStoreHouseMoveItemQueryByDetail = new System.Windows.Forms.ImageList(this.components);
			this.tbStoreHouseMoveItemQueryByDetail = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseMoveItemQueryByDetailSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailNext = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailLast = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByDetailExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.btnProductSearch = new System.Windows.Forms.Button();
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
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgStoreHouseMoveItemQueryByDetail = new System.Windows.Forms.DataGrid();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttStoreHouseMoveItemQueryByDetail = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseMoveItemQueryByDetail)).BeginInit();
			this.SuspendLayout();
			//
			// ilStoreHouseMoveItemQueryByDetail
			//
			this.ilStoreHouseMoveItemQueryByDetail.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStoreHouseMoveItemQueryByDetail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStoreHouseMoveItemQueryByDetail.ImageStream")));
			this.ilStoreHouseMoveItemQueryByDetail.TransparentColor = System.Drawing.Color.Transparent;
			//
			// tbStoreHouseMoveItemQueryByDetail
			//
			this.tbStoreHouseMoveItemQueryByDetail.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStoreHouseMoveItemQueryByDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStoreHouseMoveItemQueryByDetail.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																												 this.tbStoreHouseMoveItemQueryByDetailSearch,
																												 this.tbStoreHouseMoveItemQueryByDetailReSearch,
																												 this.tbStoreHouseMoveItemQueryByDetailFirst,
																												 this.tbStoreHouseMoveItemQueryByDetailPrevious,
																												 this.tbStoreHouseMoveItemQueryByDetailNext,
																												 this.tbStoreHouseMoveItemQueryByDetailLast,
																												 this.tbStoreHouseMoveItemQueryByDetailPrint,
																												 this.tbStoreHouseMoveItemQueryByDetailExit});
			this.tbStoreHouseMoveItemQueryByDetail.DropDownArrows = true;
			this.tbStoreHouseMoveItemQueryByDetail.ImageList = this.ilStoreHouseMoveItemQueryByDetail;
			this.tbStoreHouseMoveItemQueryByDetail.Location = new System.Drawing.Point(0, 0);
			this.tbStoreHouseMoveItemQueryByDetail.Name = "tbStoreHouseMoveItemQueryByDetail";
			this.tbStoreHouseMoveItemQueryByDetail.ShowToolTips = true;
			this.tbStoreHouseMoveItemQueryByDetail.Size = new System.Drawing.Size(788, 42);
			this.tbStoreHouseMoveItemQueryByDetail.TabIndex = 78;
			this.tbStoreHouseMoveItemQueryByDetail.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStoreHouseMoveItemQueryByDetail_ButtonClick);
			//
			// tbStoreHouseMoveItemQueryByDetailSearch
			//
			this.tbStoreHouseMoveItemQueryByDetailSearch.ImageIndex = 10;
			this.tbStoreHouseMoveItemQueryByDetailSearch.Tag = "tbStoreHouseMoveItemQueryByDetailSearch";
			this.tbStoreHouseMoveItemQueryByDetailSearch.Text = "查询";
			this.tbStoreHouseMoveItemQueryByDetailSearch.ToolTipText = "查询";
			//
			// tbStoreHouseMoveItemQueryByDetailReSearch
			//
			this.tbStoreHouseMoveItemQueryByDetailReSearch.ImageIndex = 11;
			this.tbStoreHouseMoveItemQueryByDetailReSearch.Tag = "tbStoreHouseMoveItemQueryByDetailReSearch";
			this.tbStoreHouseMoveItemQueryByDetailReSearch.Text = "重查";
			this.tbStoreHouseMoveItemQueryByDetailReSearch.ToolTipText = "重新查询";
			//
			// tbStoreHouseMoveItemQueryByDetailFirst
			//
			this.tbStoreHouseMoveItemQueryByDetailFirst.ImageIndex = 0;
			this.tbStoreHouseMoveItemQueryByDetailFirst.Tag = "tbStoreHouseMoveItemQueryByDetailFirst";
			this.tbStoreHouseMoveItemQueryByDetailFirst.Text = "首页";
			this.tbStoreHouseMoveItemQueryByDetailFirst.ToolTipText = "第一页";
			//
			// tbStoreHouseMoveItemQueryByDetailPrevious
			//
			this.tbStoreHouseMoveItemQueryByDetailPrevious.ImageIndex = 1;
			this.tbStoreHouseMoveItemQueryByDetailPrevious.Tag = "tbStoreHouseMoveItemQueryByDetailPrevious";
			this.tbStoreHouseMoveItemQueryByDetailPrevious.Text = "上页";
			this.tbStoreHouseMoveItemQueryByDetailPrevious.ToolTipText = "上一页";
			//
			// tbStoreHouseMoveItemQueryByDetailNext
			//
			this.tbStoreHouseMoveItemQueryByDetailNext.ImageIndex = 2;
			this.tbStoreHouseMoveItemQueryByDetailNext.Tag = "tbStoreHouseMoveItemQueryByDetailNext";
			this.tbStoreHouseMoveItemQueryByDetailNext.Text = "下页";
			this.tbStoreHouseMoveItemQueryByDetailNext.ToolTipText = "下一页";
			//
			// tbStoreHouseMoveItemQueryByDetailLast
			//
			this.tbStoreHouseMoveItemQueryByDetailLast.ImageIndex = 3;
			this.tbStoreHouseMoveItemQueryByDetailLast.Tag = "tbStoreHouseMoveItemQueryByDetailLast";
			this.tbStoreHouseMoveItemQueryByDetailLast.Text = "末页";
			this.tbStoreHouseMoveItemQueryByDetailLast.ToolTipText = "最后一页";
			//
			// tbStoreHouseMoveItemQueryByDetailPrint
			//
			this.tbStoreHouseMoveItemQueryByDetailPrint.ImageIndex = 8;
			this.tbStoreHouseMoveItemQueryByDetailPrint.Tag = "tbStoreHouseMoveItemQueryByDetailPrint";
			this.tbStoreHouseMoveItemQueryByDetailPrint.Text = "打印";
			this.tbStoreHouseMoveItemQueryByDetailPrint.ToolTipText = "打印";
			//
			// tbStoreHouseMoveItemQueryByDetailExit
			//
			this.tbStoreHouseMoveItemQueryByDetailExit.ImageIndex = 9;
			this.tbStoreHouseMoveItemQueryByDetailExit.Tag = "tbStoreHouseMoveItemQueryByDetailExit";
			this.tbStoreHouseMoveItemQueryByDetailExit.Text = "退出";
			this.tbStoreHouseMoveItemQueryByDetailExit.ToolTipText = "退出";
			//
			// gbQuery
			//
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnProductSearch,
																				  this.txtProductName,
																				  this.lblProductName,
																				  this.btnStoreHouseSearch,
																				  this.txtStoreHouseName,
																				  this.lblStoreHouseName,
																				  this.dtpStartDate2,
																				  this.chkDateIgnore,
																				  this.dtpStartDate1,
																				  this.lblStartDate,
																				  this.lblTo});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 51);
			this.gbQuery.TabIndex = 79;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			//
			// btnProductSearch
			//
			this.btnProductSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProductSearch.ImageIndex = 12;
			this.btnProductSearch.ImageList = this.ilStoreHouseMoveItemQueryByDetail;
			this.btnProductSearch.Location = new System.Drawing.Point(168, 16);
			this.btnProductSearch.Name = "btnProductSearch";
			this.btnProductSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProductSearch.TabIndex = 101;
			this.ttStoreHouseMoveItemQueryByDetail.SetToolTip(this.btnProductSearch, "选择商品");
			this.btnProductSearch.Click += new System.EventHandler(this.btnProductSearch_Click);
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
			this.btnStoreHouseSearch.ImageList = this.ilStoreHouseMoveItemQueryByDetail;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(360, 16);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 98;
			this.ttStoreHouseMoveItemQueryByDetail.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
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
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 19);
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
			// txtNavigation
			//
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 82;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblNavigation
			//
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 81;
			this.lblNavigation.Text = "纪录导航";
			//
			// dgStoreHouseMoveItemQueryByDetail
			//
			this.dgStoreHouseMoveItemQueryByDetail.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStoreHouseMoveItemQueryByDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStoreHouseMoveItemQueryByDetail.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStoreHouseMoveItemQueryByDetail.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgStoreHouseMoveItemQueryByDetail.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStoreHouseMoveItemQueryByDetail.CaptionText = "                                                             调库单";
			this.dgStoreHouseMoveItemQueryByDetail.DataMember = "";
			this.dgStoreHouseMoveItemQueryByDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouseMoveItemQueryByDetail.Location = new System.Drawing.Point(8, 104);
			this.dgStoreHouseMoveItemQueryByDetail.Name = "dgStoreHouseMoveItemQueryByDetail";
			this.dgStoreHouseMoveItemQueryByDetail.Size = new System.Drawing.Size(776, 368);
			this.dgStoreHouseMoveItemQueryByDetail.TabIndex = 80;
			this.dgStoreHouseMoveItemQueryByDetail.CurrentCellChanged += new System.EventHandler(this.dgStoreHouseMoveItemQueryByDetail_CurrentCellChanged);
			//
			// btnHidden
			//
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(280, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 83;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			//
			// frmStoreHouseMoveItemQueryByDetail
			//
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgStoreHouseMoveItemQueryByDetail);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbStoreHouseMoveItemQueryByDetail);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseMoveItemQueryByDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "调库单明细查询";
			this.Load += new System.EventHandler(this.frmStoreHouseMoveItemQueryByDetail_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseMoveItemQueryByDetail)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void frmStoreHouseMoveItemQueryByDetail_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menu while this form is open; the exit button turns it back
			// on.
			ClientAssist.UnableMenu(this.MdiParent);

			#region 启动时显示库存商品信息
			try
			{
				this.Cursor= Cursors.WaitCursor;
				// Both lookups must succeed before any search is allowed, because the pick dialogs
				// read from these datasets.
				products=product.GetShortProducts(assist.CompanyId);
				storeHouses=storeHouse.GetShortStoreHouses(assist.CompanyId);
				
				this.Cursor = Cursors.Default;
			}
			catch(System.Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
				UnableButton();
				// On failure the search button is disabled as well, leaving only exit usable.
				tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
				return;
			}
			
			if(products==null||storeHouses==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
				UnableButton();
				tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
			}
			else
			{
				#region 数据集创建成功
				// Success leaves only search (index 0) and exit (index 7) enabled, which is the
				// search-mode state.
				UnableButton();
				// The table style must be registered before any data is bound so the grid shows
				// the mapped columns on the first search.
				CreateStyles(dgStoreHouseMoveItemQueryByDetail);
				#endregion
			}
			#endregion
		}

		#region UpdateNavigator
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			// Writes position over total, e.g. UpdateNavigator(3,40) shows 3/40 inside the fixed
			// wording.
			this.txtNavigation.Text="第"+iPosition.ToString()+"/"+iRecordCount.ToString()+"个商品";
		}
		#endregion

		#region DataGrid样式
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle dgtsStoreHouseMoveItemQueryByDetail= new DataGridTableStyle();
			// The mapping name must equal the result table's name, or the grid ignores this style
			// and shows raw columns.
			dgtsStoreHouseMoveItemQueryByDetail.MappingName="view_StoreHouseMoveItems_StoreHouses_Products";
			dgtsStoreHouseMoveItemQueryByDetail.HeaderBackColor =Color.Ivory;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcStoreHouseMoveItemId = new DataGridTextBoxColumn();
			dgtbcStoreHouseMoveItemId.HeaderText="调库单明细编号";
			dgtbcStoreHouseMoveItemId.MappingName="StoreHouseMoveItemId";
			// Width 0 keeps the detail ID bound but hidden.
			dgtbcStoreHouseMoveItemId.Width = 0;
			dgtbcStoreHouseMoveItemId.NullText="";
			dgtbcStoreHouseMoveItemId.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcProductId = new DataGridTextBoxColumn();
			dgtbcProductId.HeaderText="商品编号";
			dgtbcProductId.MappingName="ProductId";
			dgtbcProductId.Width = 105;
			dgtbcProductId.NullText="";
			dgtbcProductId.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcProductName = new DataGridTextBoxColumn();
			dgtbcProductName.HeaderText="商品名称";
			dgtbcProductName.MappingName="ProductName";
			dgtbcProductName.Width = 120;
			dgtbcProductName.NullText="";
			dgtbcProductName.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcStoreHouseName = new DataGridTextBoxColumn();
			dgtbcStoreHouseName.HeaderText="仓库名称";
			dgtbcStoreHouseName.MappingName="StoreHouseName";
			dgtbcStoreHouseName.Width = 120;
			dgtbcStoreHouseName.NullText="";
			dgtbcStoreHouseName.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcStoreHouseMoveItemQuantityInput = new DataGridTextBoxColumn();
			dgtbcStoreHouseMoveItemQuantityInput.HeaderText="调入数量";
			dgtbcStoreHouseMoveItemQuantityInput.MappingName="StoreHouseMoveItemQuantityInput";
			dgtbcStoreHouseMoveItemQuantityInput.Width = 100;
			dgtbcStoreHouseMoveItemQuantityInput.NullText="";
			dgtbcStoreHouseMoveItemQuantityInput.Alignment = System.Windows.Forms.HorizontalAlignment.Right;

			System.Windows.Forms.DataGridTextBoxColumn dgtbcStoreHouseMoveItemQuantityOutput = new DataGridTextBoxColumn();
			dgtbcStoreHouseMoveItemQuantityOutput.HeaderText="调出数量";
			dgtbcStoreHouseMoveItemQuantityOutput.MappingName="StoreHouseMoveItemQuantityOutput";
			dgtbcStoreHouseMoveItemQuantityOutput.Width = 100;
			dgtbcStoreHouseMoveItemQuantityOutput.NullText="";
			dgtbcStoreHouseMoveItemQuantityOutput.Alignment = System.Windows.Forms.HorizontalAlignment.Right;

			dgtsStoreHouseMoveItemQueryByDetail.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{dgtbcStoreHouseMoveItemId,
																												  dgtbcProductId,
																												  dgtbcProductName,
																												  dgtbcStoreHouseName,
																												  dgtbcStoreHouseMoveItemQuantityInput,
																												  dgtbcStoreHouseMoveItemQuantityOutput});
			dg.TableStyles.Add(dgtsStoreHouseMoveItemQueryByDetail);
		}
		#endregion

		#region buttons操作
		private void UnableButton()
		{
			// Disables indexes 1 to 6; search (0) and exit (7) are managed separately by the
			// callers.
			tbStoreHouseMoveItemQueryByDetail.Buttons[1].Enabled=false;
			tbStoreHouseMoveItemQueryByDetail.Buttons[2].Enabled=false;
			tbStoreHouseMoveItemQueryByDetail.Buttons[3].Enabled=false;
			tbStoreHouseMoveItemQueryByDetail.Buttons[4].Enabled=false;
			tbStoreHouseMoveItemQueryByDetail.Buttons[5].Enabled=false;
			tbStoreHouseMoveItemQueryByDetail.Buttons[6].Enabled=false;
		}
		private void EnableButton()
		{
			tbStoreHouseMoveItemQueryByDetail.Buttons[1].Enabled=true;
			tbStoreHouseMoveItemQueryByDetail.Buttons[2].Enabled=true;
			tbStoreHouseMoveItemQueryByDetail.Buttons[3].Enabled=true;
			tbStoreHouseMoveItemQueryByDetail.Buttons[4].Enabled=true;
			tbStoreHouseMoveItemQueryByDetail.Buttons[5].Enabled=true;
			tbStoreHouseMoveItemQueryByDetail.Buttons[6].Enabled=true;
		}
        #endregion

		#region DataGrid DataGridCurrentCellChanged
		private void dgStoreHouseMoveItemQueryByDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			//若已检索出内容，则滚动到相应的地方
			try
			{
				// Search disabled while re-search is enabled marks the browsing state after a
				// successful search; only then is the navigator text updated, using the 1-based
				// row number.
				if(!tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled&&tbStoreHouseMoveItemQueryByDetail.Buttons[1].Enabled)
					UpdateNavigator(dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber+1,recordCount);	
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		#endregion

		#region ClearText 清除文本框
		private void ClearText()
		{
			this.txtProductName.Text="";
			productIdFromChoose="";
			this.txtStoreHouseName.Text="";
			storeHouseIdFromChoose="";
			// Resets both date pickers to now and turns the date-ignore option back on, matching
			// the form's starting filter state.
			dtpStartDate1.Value=System.DateTime.Now;
			dtpStartDate2.Value=System.DateTime.Now;
			chkDateIgnore.Checked=true;
		}
		#endregion

		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(storeHouses!=null)
				{
					// The dialog returns its choice through static fields on Assist rather than
					// through a return value, so those fields are read right after ShowDialog.
					frmStoreHouseChoose frmStoreHouseChoose=new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
					frmStoreHouseChoose.ShowDialog();
					// An empty ID means nothing was picked, so the current selection stays as it
					// is; "-1" clears it.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId!="")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId!="-1")
						{
							this.storeHouseIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							this.txtStoreHouseName.Text=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
							this.storeHouseIdFromChoose="";
							this.txtStoreHouseName.Text="";
						}
						// Resets the shared static fields so the next dialog, on this form or
						// another, does not read a stale choice.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnProductSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(products!=null)
				{
					frmProductChoose frmProductChoose=new frmProductChoose(products.Tables["StockSellStorage_Products"]);
					frmProductChoose.ShowDialog();
					// Unlike the storehouse picker there is no "-1" clearing branch here; an empty
					// ID leaves the previous product selection in place.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId!="")
					{
						this.productIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId;
						this.txtProductName.Text=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tbStoreHouseMoveItemQueryByDetail_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's position in the toolbar chooses the action; see the index order set in
			// InitializeComponent.
			switch(tbStoreHouseMoveItemQueryByDetail.Buttons.IndexOf(e.Button))
			{
			case 0:
				#region 查询按钮
				string productId="",storeHouseId="";
				DateTime startDate1=System.DateTime.Now,startDate2=System.DateTime.Now;
			
				// The name box is read-only, so it is non-empty only after a pick; an empty box
				// means that filter is not applied and an empty ID is sent.
				if(txtProductName.Text!="")
					productId=this.productIdFromChoose;
				if(txtStoreHouseName.Text!="")
					storeHouseId=this.storeHouseIdFromChoose;
				
				startDate1=dtpStartDate1.Value;
				// The upper bound passed is one day past the picked value, e.g. picking the 5th
				// sends the 6th; chkDateIgnore.Checked is passed alongside so the business layer
				// can skip the date filter altogether.
				startDate2=dtpStartDate2.Value.AddDays(1);
				try
				{
					this.Cursor= Cursors.WaitCursor;	
					storeHouseMoveItems=storeHouseMoveItem.GetStoreHouseMoveItemsByDetail(productId,storeHouseId,startDate1,startDate2,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(System.Exception ex)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
					UnableButton();
					tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
					break;
				}
			
				if(storeHouseMoveItems==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
					UnableButton();
					tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
				}
				else
				{
					#region 数据集创建成功
					try
					{
						recordCount=storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count;
						// An empty result shows a notice and resets the filters but stays in
						// search mode, so the grid keeps whatever it showed before.
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							// Binding goes through a DataView held in dv instead of the table
							// directly.
							dv=new DataView(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]);
							dgStoreHouseMoveItemQueryByDetail.DataSource =dv;
							dgStoreHouseMoveItemQueryByDetail.ReadOnly=true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							// Enters browsing mode: buttons 1 to 6 are on and search is off until
							// re-search is pressed.
							tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
						}
					}
					catch(System.Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
						UnableButton();
						tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
						break;
					}
					#endregion 
				}

				break;
				#endregion
			case 1:
				#region 重查按钮
				try
				{
					ClearText();
					this.txtNavigation.Text="";
					// Clearing the dataset empties the bound table, so the grid goes blank without
					// being rebound; if no search has run yet the dataset is null and the catch
					// shows the error.
					storeHouseMoveItems.Clear();
					dgStoreHouseMoveItemQueryByDetail.Refresh();
					UnableButton();
					tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=true;
				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
				#endregion
			case 2:
				#region 首页
				try
				{
					// Keeps the current column and moves to row 0.
					dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(0,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
				#endregion
			case 3:
				#region 上页
				try
				{
					// Rows above pageCount go to the top; otherwise the cell moves back pageCount
					// rows, e.g. row 40 goes to row 23.
					if(dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber<pageCount)
						dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(0,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
					else
						dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber-pageCount,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
				#endregion	
			case 4:
				#region 下页
				try
				{
					// First, when the cursor is within the first page and there are at least
					// pageCount rows, it jumps to row pageCount-1, e.g. row 16 for 17.
					if(dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber<pageCount&&storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count>=pageCount)
						dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(pageCount-1,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
					// Then, if pageCount or fewer rows remain below the current row, it goes to
					// the last row; otherwise it moves down pageCount rows. Trace with 50 rows
					// from row 0: the first step sets row 16, 49-16=33 is more than 17, so it ends
					// on row 33.
					if(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count-1-dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber<=pageCount)
						dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count-1,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
					else
						dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(dgStoreHouseMoveItemQueryByDetail.CurrentCell.RowNumber+pageCount,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
				#endregion	
			case 5:
				#region 末页
				try
				{
					// Uses the table's row count, so the last row is Rows.Count-1 in the current
					// column.
					dgStoreHouseMoveItemQueryByDetail.CurrentCell=new DataGridCell(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count-1,dgStoreHouseMoveItemQueryByDetail.CurrentCell.ColumnNumber);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
				#endregion
			case 6:
				#region 打印
				// The working directory is saved here and restored in finally, which also runs on
				// the breaks inside the try.
				string curDir = Directory.GetCurrentDirectory();
				try
				{
					string filename="";
					// The report file is looked up relative to the working directory, first
					// directly and then two levels up.
					if(File.Exists("CrystalReport/crtStoreHouseMoveItemQueryByDetail.rpt"))
						filename="CrystalReport/crtStoreHouseMoveItemQueryByDetail.rpt";
					else if(File.Exists("../../CrystalReport/crtStoreHouseMoveItemQueryByDetail.rpt"))
						filename="../../CrystalReport/crtStoreHouseMoveItemQueryByDetail.rpt";
					else
					{
						filename="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						break;
					}
					// This check comes after the file lookup, so a missing report is reported
					// before a missing search.
					if(storeHouseMoveItems==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						break;
					}

					// The whole result dataset goes to the viewer, with the company's report
					// header prefixed to the title.
					frmCrystalReport frmCrystalReport=new frmCrystalReport(storeHouseMoveItems,filename,assist.CompanyReportHeader+"调库单明细列表");
					frmCrystalReport.ShowDialog();
					

				}
				catch(System.Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
				finally
				{
					Directory.SetCurrentDirectory(curDir);
				}
				break;
				#endregion
			case 7:
				#region 退出
				// Turns the parent menu back on, undoing the UnableMenu call made in Load, before
				// closing.
				ClientAssist.EnableMenu(this.MdiParent);
				this.Close();
				break;
				#endregion
			}
		}

		#region btnHidden_Click
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Enter runs a search only in search mode; in browsing mode it does nothing. The body
			// repeats the toolbar's case 0, so a change to the search logic has to be made in both
			// places.
			if(tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled==true)
			{
				#region 查询操作

				//定义传入参数
				string productId="",storeHouseId="";
				System.DateTime startDate1=System.DateTime.Now,startDate2=System.DateTime.Now;
				//得到传入参数
			
				if(txtProductName.Text!="")
					productId=this.productIdFromChoose;
				if(txtStoreHouseName.Text!="")
					storeHouseId=this.storeHouseIdFromChoose;
				
				startDate1=dtpStartDate1.Value;
				// Same end-date shift as the toolbar search: one day is added to the picked value.
				startDate2=dtpStartDate2.Value.AddDays(1);
				//调用Business函数
				try
				{
					this.Cursor= Cursors.WaitCursor;	
					storeHouseMoveItems=storeHouseMoveItem.GetStoreHouseMoveItemsByDetail(productId,storeHouseId,startDate1,startDate2,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(System.Exception ex)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
					UnableButton();
					tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
					// Return instead of break here, since this is a method and not a switch case.
					return;
				}
			
				if(storeHouseMoveItems==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error );;
					UnableButton();
					tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
				}
				else
				{
					#region 数据集创建成功
					try
					{
						recordCount=storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count;
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							dv=new DataView(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]);
							dgStoreHouseMoveItemQueryByDetail.DataSource =dv;
							dgStoreHouseMoveItemQueryByDetail.ReadOnly=true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							// Same switch into browsing mode as the toolbar search, which also
							// makes the next Enter press a no-op.
							tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
						}
					}
					catch(System.Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error );
						UnableButton();
						tbStoreHouseMoveItemQueryByDetail.Buttons[0].Enabled=false;
					}
					#endregion
				}
				#endregion
			}
		}

		#endregion
	}
}
