/*
 * A product query window that lives inside the main MDI window. It loads the company's product
 * categories when it opens. The user filters by product number, name and a category picked in a
 * chooser dialog. A search, run from the Search toolbar button or by pressing Enter through an
 * invisible accept button, fetches matching products and binds them read-only to the grid. The
 * toolbar's Enabled flags act as the form's mode: Search enabled means no result is loaded, while
 * Search disabled with Re-search enabled means a result is being browsed. The navigation, print
 * and detail handlers check these flags and act on the shared `products` data set.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	using Bralatia.StockSellStorage.StockSellStorageBusiness;

	/// <summary>
	/// 商品资料查询
	/// </summary>
	public class frmProductQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilProductQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ToolBar tbProductQuery;
		private System.Windows.Forms.ToolBarButton tbProductQuerySearch;
		private System.Windows.Forms.ToolBarButton tbProductQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbProductQueryFirst;
		private System.Windows.Forms.ToolBarButton tbProductQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbProductQueryNext;
		private System.Windows.Forms.ToolBarButton tbProductQueryPrint;
		private System.Windows.Forms.ToolBarButton tbProductQueryExit;
		private System.Windows.Forms.Button btnProductCategoryNameSex;
		private System.Windows.Forms.TextBox txtProductCategoryName;
		private System.Windows.Forms.Label lblProductCategoryName;
		private System.Windows.Forms.TextBox txtProductId;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.DataGrid dgProductQuery;
		/// <summary>
		/// 设计器变量
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Source of `CompanyId`, which scopes every category and product query, and of
		/// `CompanyReportHeader`, which prefixes the printed title; set from the constructor
		/// argument.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolBarButton tbProductQueryLast;

		/// <summary>
		/// View over the result table that the grid is bound to; a new one is created on each
		/// search that returns rows.
		/// </summary>
		private System.Data.DataView dv = null;

		private Products product = new Products();

		private ProductCategorys productCategory = new ProductCategorys();

		/// <summary>
		/// Result of the last product search; stays null until a search returns a data set.
		/// Re-search empties it with `Clear` but keeps the object, so Print's null check only
		/// catches a form that has never searched.
		/// </summary>
		private System.Data.DataSet products = null;
		/// <summary>
		/// Categories loaded once in Load; if it is still null, the category chooser shows a
		/// warning instead of opening.
		/// </summary>
		private System.Data.DataSet productCategorys = null;
		private System.Windows.Forms.ToolTip ttProductQuery;

		/// <summary>
		/// Row count of the last search, shown as the total in the navigation box and reset by
		/// every search.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows that Previous and Next move the grid's current row, e.g. from row 30,
		/// Previous goes to row 13.
		/// </summary>
		private int pageCount = 17;

		/// <summary>
		/// Category id returned by the chooser; searches use it only while the category name box is
		/// non-empty, and ClearText resets both together.
		/// </summary>
		private string productCategoryIdFromChoose = "";
		/// <summary>
		/// `MdiParent` must be set here because Load passes it to `ClientAssist.UnableMenu` and
		/// Exit passes it to `EnableMenu`.
		/// </summary>
		public frmProductQuery(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			//设置下级菜单
			this.MdiParent = parent;
			assist = iAssist;
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases `components`, which owns the image list and the
			// tooltip; a finalizer call goes straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 窗体组件初始化

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductQuery));
			this.ilProductQuery = new System.Windows.Forms.ImageList(this.components);
			this.ttProductQuery = new System.Windows.Forms.ToolTip(this.components);
			this.dgProductQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblProductName = new System.Windows.Forms.Label();
			this.btnProductCategoryNameSex = new System.Windows.Forms.Button();
			this.txtProductCategoryName = new System.Windows.Forms.TextBox();
			this.lblProductCategoryName = new System.Windows.Forms.Label();
			this.txtProductId = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.tbProductQuery = new System.Windows.Forms.ToolBar();
			this.tbProductQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProductQueryExit = new System.Windows.Forms.ToolBarButton();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilProductQuery
			// 
			this.ilProductQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProductQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductQuery.ImageStream")));
			this.ilProductQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dgProductQuery
			// 
			this.dgProductQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProductQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProductQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProductQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgProductQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProductQuery.CaptionText = "                                                             商品列表";
			this.dgProductQuery.DataMember = "";
			this.dgProductQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProductQuery.Location = new System.Drawing.Point(8, 104);
			this.dgProductQuery.Name = "dgProductQuery";
			this.dgProductQuery.Size = new System.Drawing.Size(776, 368);
			this.dgProductQuery.TabIndex = 29;
			this.ttProductQuery.SetToolTip(this.dgProductQuery, "双击查看商品详细资料");
			this.dgProductQuery.DoubleClick += new System.EventHandler(this.dgProductQuery_DoubleClick);
			this.dgProductQuery.CurrentCellChanged += new System.EventHandler(this.dgProductQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 31;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 30;
			this.lblNavigation.Text = "纪录导航";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtProductName);
			this.gbQuery.Controls.Add(this.lblProductName);
			this.gbQuery.Controls.Add(this.btnProductCategoryNameSex);
			this.gbQuery.Controls.Add(this.txtProductCategoryName);
			this.gbQuery.Controls.Add(this.lblProductCategoryName);
			this.gbQuery.Controls.Add(this.txtProductId);
			this.gbQuery.Controls.Add(this.lblProductId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 28;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// txtProductName
			// 
			this.txtProductName.BackColor = System.Drawing.Color.White;
			this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductName.Location = new System.Drawing.Point(256, 16);
			this.txtProductName.MaxLength = 50;
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.Size = new System.Drawing.Size(120, 21);
			this.txtProductName.TabIndex = 65;
			this.txtProductName.Text = "";
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(200, 19);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(72, 16);
			this.lblProductName.TabIndex = 64;
			this.lblProductName.Text = "商品名称";
			// 
			// btnProductCategoryNameSex
			// 
			this.btnProductCategoryNameSex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProductCategoryNameSex.ImageIndex = 13;
			this.btnProductCategoryNameSex.ImageList = this.ilProductQuery;
			this.btnProductCategoryNameSex.Location = new System.Drawing.Point(560, 16);
			this.btnProductCategoryNameSex.Name = "btnProductCategoryNameSex";
			this.btnProductCategoryNameSex.Size = new System.Drawing.Size(24, 21);
			this.btnProductCategoryNameSex.TabIndex = 63;
			this.ttProductQuery.SetToolTip(this.btnProductCategoryNameSex, "选择商品类别");
			this.btnProductCategoryNameSex.Click += new System.EventHandler(this.btnProductCategoryNameSex_Click);
			// 
			// txtProductCategoryName
			// 
			this.txtProductCategoryName.BackColor = System.Drawing.Color.Ivory;
			this.txtProductCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductCategoryName.Location = new System.Drawing.Point(456, 16);
			this.txtProductCategoryName.MaxLength = 50;
			this.txtProductCategoryName.Name = "txtProductCategoryName";
			this.txtProductCategoryName.ReadOnly = true;
			this.txtProductCategoryName.Size = new System.Drawing.Size(104, 21);
			this.txtProductCategoryName.TabIndex = 62;
			this.txtProductCategoryName.Text = "";
			// 
			// lblProductCategoryName
			// 
			this.lblProductCategoryName.Location = new System.Drawing.Point(400, 19);
			this.lblProductCategoryName.Name = "lblProductCategoryName";
			this.lblProductCategoryName.Size = new System.Drawing.Size(72, 16);
			this.lblProductCategoryName.TabIndex = 61;
			this.lblProductCategoryName.Text = "商品类别";
			// 
			// txtProductId
			// 
			this.txtProductId.BackColor = System.Drawing.Color.White;
			this.txtProductId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductId.Location = new System.Drawing.Point(64, 16);
			this.txtProductId.MaxLength = 16;
			this.txtProductId.Name = "txtProductId";
			this.txtProductId.Size = new System.Drawing.Size(120, 21);
			this.txtProductId.TabIndex = 3;
			this.txtProductId.Text = "";
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(8, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 2;
			this.lblProductId.Text = "商品编号";
			// 
			// tbProductQuery
			// 
			this.tbProductQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProductQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProductQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbProductQuerySearch,
																							   this.tbProductQueryReSearch,
																							   this.tbProductQueryFirst,
																							   this.tbProductQueryPrevious,
																							   this.tbProductQueryNext,
																							   this.tbProductQueryLast,
																							   this.tbProductQueryPrint,
																							   this.tbProductQueryExit});
			this.tbProductQuery.DropDownArrows = true;
			this.tbProductQuery.ImageList = this.ilProductQuery;
			this.tbProductQuery.Location = new System.Drawing.Point(0, 0);
			this.tbProductQuery.Name = "tbProductQuery";
			this.tbProductQuery.ShowToolTips = true;
			this.tbProductQuery.Size = new System.Drawing.Size(788, 42);
			this.tbProductQuery.TabIndex = 27;
			this.tbProductQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductQuery_ButtonClick);
			// 
			// tbProductQuerySearch
			// 
			this.tbProductQuerySearch.ImageIndex = 10;
			this.tbProductQuerySearch.Tag = "tbProductQuerySearch";
			this.tbProductQuerySearch.Text = "查询";
			this.tbProductQuerySearch.ToolTipText = "查询";
			// 
			// tbProductQueryReSearch
			// 
			this.tbProductQueryReSearch.ImageIndex = 11;
			this.tbProductQueryReSearch.Tag = "tbProductQueryReSearch";
			this.tbProductQueryReSearch.Text = "重查";
			this.tbProductQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbProductQueryFirst
			// 
			this.tbProductQueryFirst.ImageIndex = 0;
			this.tbProductQueryFirst.Tag = "tbProductQueryFirst";
			this.tbProductQueryFirst.Text = "首页";
			this.tbProductQueryFirst.ToolTipText = "第一页";
			// 
			// tbProductQueryPrevious
			// 
			this.tbProductQueryPrevious.ImageIndex = 1;
			this.tbProductQueryPrevious.Tag = "tbProductQueryPrevious";
			this.tbProductQueryPrevious.Text = "上页";
			this.tbProductQueryPrevious.ToolTipText = "上一页";
			// 
			// tbProductQueryNext
			// 
			this.tbProductQueryNext.ImageIndex = 2;
			this.tbProductQueryNext.Tag = "tbProductQueryNext";
			this.tbProductQueryNext.Text = "下页";
			this.tbProductQueryNext.ToolTipText = "下一页";
			// 
			// tbProductQueryLast
			// 
			this.tbProductQueryLast.ImageIndex = 3;
			this.tbProductQueryLast.Tag = "tbProductQueryLast";
			this.tbProductQueryLast.Text = "末页";
			this.tbProductQueryLast.ToolTipText = "最后一页";
			// 
			// tbProductQueryPrint
			// 
			this.tbProductQueryPrint.ImageIndex = 8;
			this.tbProductQueryPrint.Tag = "tbProductQueryPrint";
			this.tbProductQueryPrint.Text = "打印";
			this.tbProductQueryPrint.ToolTipText = "打印";
			// 
			// tbProductQueryExit
			// 
			this.tbProductQueryExit.ImageIndex = 9;
			this.tbProductQueryExit.Tag = "tbProductQueryExit";
			this.tbProductQueryExit.Text = "退出";
			this.tbProductQueryExit.ToolTipText = "退出";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(128, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 32;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmProductQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgProductQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbProductQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProductQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商品资料查询";
			this.Load += new System.EventHandler(this.frmProductQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region 窗体装载
		/// <summary>
		///窗体装载时清空控件文本，创建数据表表格样式
		/// </summary>
		private void frmProductQuery_Load(object sender, System.EventArgs e)
		{
			//屏蔽菜单，防止用户同时打开两个窗口找不到互相切换菜单
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				// The wait cursor is reset on both the success path and the failure path so it
				// never stays stuck.
				this.Cursor=Cursors.WaitCursor;
				productCategorys = productCategory.GetShortProductCategorys(this.assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception exp)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a load failure, buttons 1–6 and Search are all disabled, leaving Exit as
				// the only working button.
				UnableButton();
				this.tbProductQuery.Buttons[0].Enabled=false;
				return;
			}
			// A null result without an exception is treated as a database error, with the same
			// lock-down as a failure.
			if(productCategorys==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbProductQuery.Buttons[0].Enabled=false;
			}
			else
			{
				// On success only Search and Exit stay enabled until a search returns rows; the
				// grid styles are installed once here, before any data is bound.
				UnableButton();
				CreateStyles(dgProductQuery);
			}
		}
		#endregion
		
		#region 修改记录导航
		/// <summary>
		/// 修改记录导航
		/// </summary>
		/// <param name="iPosition">当前纪录</param>
		/// <param name="iRecordCount">记录总数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Example: the third row of 40 gives "第3/40个商品"; callers pass a 1-based position.
			this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个商品";
		}
		#endregion

		#region 创建数据表表格样式
		/// <summary>
		/// 创建数据表表格样式
		/// </summary>
		/// <param name="dg">数据表网格</param>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle productsTableStyle = new DataGridTableStyle();
			// This must equal the name of the table that `GetProducts` returns, or the grid
			// ignores the style and shows raw columns.
			productsTableStyle.MappingName = "view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes";
			productsTableStyle.HeaderBackColor = Color.Ivory;
			
			//创建样式的实例，并指定每个列样式实例的列名、表头覆盖文本、宽度、列显示值三种属性
			DataGridTextBoxColumn dctlsProductId = new DataGridTextBoxColumn();
			// ProductId is the first column; the double-click handler reads grid column 0 as the
			// product number.
			dctlsProductId.HeaderText = "商品编号";
			dctlsProductId.MappingName = "ProductId";
			dctlsProductId.Width = 105;
			dctlsProductId.NullText = "";
			dctlsProductId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsProductName = new DataGridTextBoxColumn();
			dctlsProductName.HeaderText = "商品名称";
			dctlsProductName.MappingName = "ProductName";
			dctlsProductName.Width = 100;
			dctlsProductName.NullText = "";
			dctlsProductName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsProductCategoryName= new DataGridTextBoxColumn();
			dctlsProductCategoryName.HeaderText = "商品类别";
			dctlsProductCategoryName.MappingName = "ProductCategoryName";
			dctlsProductCategoryName.Width = 80;
			dctlsProductCategoryName.NullText = "";
			dctlsProductCategoryName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsProductBatchPrice = new DataGridTextBoxColumn();
			dctlsProductBatchPrice.HeaderText = "批发价格";
			dctlsProductBatchPrice.MappingName = "ProductBatchPrice";
			dctlsProductBatchPrice.Width = 80;
			dctlsProductBatchPrice.NullText = "";
			dctlsProductBatchPrice.Alignment = HorizontalAlignment.Right;
			// "N2" gives two decimals with group separators, e.g. 1234.5 shows as 1,234.50 (the
			// separators depend on the culture).
			dctlsProductBatchPrice.Format = "N2";

			DataGridTextBoxColumn dctlsProductGroceryPrice= new DataGridTextBoxColumn();
			dctlsProductGroceryPrice.HeaderText = "零售价格";
			dctlsProductGroceryPrice.MappingName = "ProductGroceryPrice";
			dctlsProductGroceryPrice.Width = 80;
			dctlsProductGroceryPrice.NullText = "";
			dctlsProductGroceryPrice.Alignment = HorizontalAlignment.Right;
			dctlsProductGroceryPrice.Format = "N2";

			DataGridTextBoxColumn dctlsProductQuantity= new DataGridTextBoxColumn();
			dctlsProductQuantity.HeaderText = "库存数量";
			dctlsProductQuantity.MappingName = "ProductQuantity";
			dctlsProductQuantity.Width = 80;
			dctlsProductQuantity.NullText = "";
			dctlsProductQuantity.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn dctlsProductPrice= new DataGridTextBoxColumn();
			dctlsProductPrice.HeaderText = "进货价格";
			dctlsProductPrice.MappingName = "ProductPrice";
			dctlsProductPrice.Width = 80;
			dctlsProductPrice.NullText = "";
			dctlsProductPrice.Alignment = HorizontalAlignment.Right;
			dctlsProductPrice.Format = "N2";

			DataGridTextBoxColumn dctlsProductSum= new DataGridTextBoxColumn();
			dctlsProductSum.HeaderText = "库存金额";
			dctlsProductSum.MappingName = "ProductSum";
			dctlsProductSum.Width = 80;
			dctlsProductSum.NullText = "";
			dctlsProductSum.Alignment = HorizontalAlignment.Right;
			dctlsProductSum.Format = "N2";

			DataGridTextBoxColumn dctlsProductAlarmQuantity= new DataGridTextBoxColumn();
			dctlsProductAlarmQuantity.HeaderText = "预警库存";
			dctlsProductAlarmQuantity.MappingName = "ProductAlarmQuantity";
			dctlsProductAlarmQuantity.Width = 80;
			dctlsProductAlarmQuantity.NullText = "";
			dctlsProductAlarmQuantity.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn dctlsUnitTypeName= new DataGridTextBoxColumn();
			dctlsUnitTypeName.HeaderText = "计量单位";
			dctlsUnitTypeName.MappingName = "UnitTypeName";
			dctlsUnitTypeName.Width = 80;
			dctlsUnitTypeName.NullText = "";
			dctlsUnitTypeName.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dctlsProductPhone= new DataGridTextBoxColumn();
			dctlsProductPhone.HeaderText = "联系电话";
			dctlsProductPhone.MappingName = "ProductPhone";
			dctlsProductPhone.Width = 80;
			dctlsProductPhone.NullText = "";
			dctlsProductPhone.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dctlsProductLinkman= new DataGridTextBoxColumn();
			dctlsProductLinkman.HeaderText = "联系人";
			dctlsProductLinkman.MappingName = "ProductLinkman";
			dctlsProductLinkman.Width = 45;
			dctlsProductLinkman.NullText = "";
			dctlsProductLinkman.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn dctlsProductWeight= new DataGridTextBoxColumn();
			dctlsProductWeight.HeaderText = "商品重量";
			dctlsProductWeight.MappingName = "ProductWeight";
			dctlsProductWeight.Width = 80;
			dctlsProductWeight.NullText = "";
			dctlsProductWeight.Alignment = HorizontalAlignment.Right;
			dctlsProductWeight.Format = "N2";

			DataGridTextBoxColumn dctlsWeightTypeName= new DataGridTextBoxColumn();
			dctlsWeightTypeName.HeaderText = "重量单位";
			dctlsWeightTypeName.MappingName = "WeightTypeName";
			dctlsWeightTypeName.Width = 80;
			dctlsWeightTypeName.NullText = "";
			dctlsWeightTypeName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsProductQualityDate= new DataGridTextBoxColumn();
			dctlsProductQualityDate.HeaderText = "保质天数";
			dctlsProductQualityDate.MappingName = "ProductQualityDate";
			dctlsProductQualityDate.Width = 80;
			dctlsProductQualityDate.NullText = "";
			dctlsProductQualityDate.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsAreaName = new DataGridTextBoxColumn();
			dctlsAreaName.HeaderText = "所属区域";
			dctlsAreaName.MappingName = "AreaName";
			dctlsAreaName.Width = 100;
			dctlsAreaName.NullText = "";
			dctlsAreaName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dctlsRemark = new DataGridTextBoxColumn();
			dctlsRemark.HeaderText = "备注信息";
			dctlsRemark.MappingName = "Remark";
			dctlsRemark.Width = 200;
			dctlsRemark.NullText = "";
			dctlsRemark.Alignment = HorizontalAlignment.Left;
			
			//压入表格集合中（此句一定要，将样式压入表格中）
			productsTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dctlsProductId,dctlsProductName,
																	dctlsProductCategoryName,
																	dctlsProductBatchPrice,dctlsProductGroceryPrice,dctlsProductQuantity,
																	dctlsProductPrice,dctlsProductSum,dctlsProductAlarmQuantity,
																	dctlsUnitTypeName,dctlsProductPhone,dctlsProductLinkman,
																	dctlsProductWeight,dctlsWeightTypeName,
																	dctlsProductQualityDate,
																	dctlsAreaName,
																	dctlsRemark});
			
			dg.TableStyles.Add(productsTableStyle);
		}
		#endregion

		#region 不能使用按钮
		/// <summary>
		/// 不能使用按钮
		/// </summary>
		private void UnableButton()
		{
			// Indexes follow the toolbar's AddRange order: 1 Re-search, 2 First, 3 Previous, 4
			// Next, 5 Last, 6 Print; Search (0) and Exit (7) are handled separately.
			this.tbProductQuery.Buttons[1].Enabled=false;
			this.tbProductQuery.Buttons[2].Enabled=false;
			this.tbProductQuery.Buttons[3].Enabled=false;
			this.tbProductQuery.Buttons[4].Enabled=false;
			this.tbProductQuery.Buttons[5].Enabled=false;
			this.tbProductQuery.Buttons[6].Enabled=false;
		}
		#endregion

		#region 能使用按钮
		/// <summary>
		/// 能使用按钮
		/// </summary>
		private void EnableButton()
		{
			this.tbProductQuery.Buttons[1].Enabled=true;
			this.tbProductQuery.Buttons[2].Enabled=true;
			this.tbProductQuery.Buttons[3].Enabled=true;
			this.tbProductQuery.Buttons[4].Enabled=true;
			this.tbProductQuery.Buttons[5].Enabled=true;
			this.tbProductQuery.Buttons[6].Enabled=true;
		}
		#endregion
		
		#region 修改记录导航
		/// <summary>
		/// 根据光棒的改变修改记录导航
		/// </summary>
		private void dgProductQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				
				// Updates only in browse mode (Search off, Re-search on); RowNumber is zero-based,
				// hence +1.
				if(!this.tbProductQuery.Buttons[0].Enabled && this.tbProductQuery.Buttons[1].Enabled)
					this.UpdateNavigator(this.dgProductQuery.CurrentCell.RowNumber+1,this.recordCount);
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Clearing the hidden category id together with its display text stops a stale id from
		/// being used in the next search.
		/// </summary>
		private void ClearText()
		{
			this.txtProductId.Text="";
			this.txtProductName.Text="";
			this.txtProductCategoryName.Text="";
			this.productCategoryIdFromChoose="";
		}

		//选择商品类别
		private void btnProductCategoryNameSex_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(productCategorys!=null)
				{
					// The chooser returns its choice through the static fields
					// `Assist.productCategoryId` and `productCategoryName`, not through a return
					// value.
					frmProductCategoryChoose frmProductCategoryChoose=new frmProductCategoryChoose(productCategorys.Tables["StockSellStorage_ProductCategorys"]);
					frmProductCategoryChoose.ShowDialog();
					// An empty id means nothing was chosen, and the previous selection is kept.
					if(Assist.productCategoryId!="")
					{
						productCategoryIdFromChoose=Assist.productCategoryId;
						this.txtProductCategoryName.Text=Assist.productCategoryName;
						// The static fields are reset so the next opening of the chooser does not
						// pick up this selection again.
						Assist.productCategoryId="";
						Assist.productCategoryName="";
					}
				}
				else
				{
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region 各按钮方法
		private void tbProductQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's position in the toolbar selects the case, so the case numbers depend on
			// the AddRange order in InitializeComponent.
			switch(this.tbProductQuery.Buttons.IndexOf(e.Button))
			{
					//查询
				case 0:
				{
					string productId="";
					string productName="";
					string productCategoryId="";

					// Empty boxes pass "" to `GetProducts`; the category id is used only when a
					// category name is displayed.
					if(this.txtProductId.Text!="")
						productId=this.txtProductId.Text;
					if(this.txtProductName.Text!="")
						productName=this.txtProductName.Text;
					if(this.txtProductCategoryName.Text!="")
						productCategoryId=productCategoryIdFromChoose;
					try
					{
						this.Cursor=Cursors.WaitCursor;
						products= product.GetProducts(productId,productName,productCategoryId,assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception exp)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						// After a failed query even Search is disabled, so only Exit can be used.
						tbProductQuery.Buttons[0].Enabled=false;
						break;
					}
					if(products==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbProductQuery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							recordCount=products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count;
							// With zero rows the form stays in search mode and the criteria are
							// cleared for a new attempt.
							if(this.recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								this.txtProductId.Focus();
							}
							else
							{
								dv=new DataView(products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"]);
								dgProductQuery.DataSource=dv;
								dgProductQuery.ReadOnly=true;
								// The navigation box starts at 1 to match the grid's initial
								// current row 0.
								this.UpdateNavigator(1,recordCount);
								this.EnableButton();
								// Disabling Search switches to browse mode, which the grid
								// handlers and the Enter-key handler check.
								this.tbProductQuery.Buttons[0].Enabled=false;
							}
						}
						catch(Exception exp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbProductQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
				}

					//重查
				case 1:
				{
					try
					{
						this.ClearText();
						this.txtNavigation.Text="";
						// `Clear` empties the rows that the grid's view still points at; Refresh
						// then repaints the grid empty.
						products.Clear();
						this.dgProductQuery.Refresh();
						this.UnableButton();
						this.tbProductQuery.Buttons[0].Enabled=true;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}

					//第一页
				case 2:
				{
					try
					{
						// Jumps to row 0 and keeps the current column.
						dgProductQuery.CurrentCell=new DataGridCell(0,dgProductQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
					//上一页
				case 3:
				{
					try
					{
						// With pageCount 17: from row 10 the row goes to 0 (clamped), and from row
						// 30 it goes to 13.
						if(dgProductQuery.CurrentCell.RowNumber< pageCount)
							dgProductQuery.CurrentCell=new DataGridCell(0,dgProductQuery.CurrentCell.ColumnNumber);
						else
							dgProductQuery.CurrentCell=new DataGridCell(dgProductQuery.CurrentCell.RowNumber-pageCount,dgProductQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
					//下一页
				case 4:
				{
					try
					{
						// A two-step move. Example with 50 rows from row 0: the first step goes to
						// row 16, then 49−16=33>17, so the second step goes to 33. From 33:
						// 49−33=16≤17, so it goes to the last row, 49. With 10 rows from row 2:
						// the first step is skipped, and 9−2=7≤17 gives row 9.
						if(dgProductQuery.CurrentCell.RowNumber<pageCount && products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count>=pageCount)
							dgProductQuery.CurrentCell=new DataGridCell(pageCount-1,dgProductQuery.CurrentCell.ColumnNumber);
						// This reads the RowNumber that the first step may just have changed, so
						// the two steps add up.
						if(products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count-1-dgProductQuery.CurrentCell.RowNumber<=pageCount)
							dgProductQuery.CurrentCell=new DataGridCell(products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count-1,dgProductQuery.CurrentCell.ColumnNumber);
						else
							dgProductQuery.CurrentCell=new DataGridCell(dgProductQuery.CurrentCell.RowNumber+pageCount,dgProductQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
					//末页
				case 5:
				{
					try
					{
						// The last row index is Count−1.
						dgProductQuery.CurrentCell=new DataGridCell(products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count-1,dgProductQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
					//打印
				case 6:
				{
					string strCrystalReportPath="";
					// The current directory is saved and restored in `finally`, whatever the
					// report dialog or an error leaves it as, because the relative report paths
					// below depend on it.
					string savedDirectory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						// Looks for the report relative to the current directory first, then two
						// levels up.
						if(System.IO.File.Exists("CrystalReport/crtProductQuery.rpt"))
							strCrystalReportPath="CrystalReport/crtProductQuery.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtProductQuery.rpt"))
							strCrystalReportPath="../../CrystalReport/crtProductQuery.rpt";
						else
						{
							strCrystalReportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This `break` leaves the switch from inside the `try`, so the
							// `finally` below still restores the directory.
							break;
						}

						if(products==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);  
							break;
						}

						// Passes the whole result data set, the report path and a title of the
						// company report header plus "商品列表".
						frmCrystalReport frmCrystalReport=new frmCrystalReport(products,strCrystalReportPath,assist.CompanyReportHeader+"商品列表");
						frmCrystalReport.ShowDialog();
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);  
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(savedDirectory);
					}
					break;
				}
					//退出
				case 7:
				{
					//启用菜单
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
				}
				
			}
		}
		#endregion

		//查看商品资料
		private void dgProductQuery_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Acts only in browse mode with a result present.
				if(products!=null && !this.tbProductQuery.Buttons[0].Enabled && this.tbProductQuery.Buttons[1].Enabled)
				{
					// Looks up the row by product number instead of using the grid row as a table
					// index, since the grid's order can differ from the table's when the view is
					// sorted; the first matching row opens the detail dialog.
					string productId=this.dgProductQuery[this.dgProductQuery.CurrentCell.RowNumber,0].ToString();
					for(int i=0;i<products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count;i++)
					{
						DataRow row=products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows[i];
						if(row["ProductId"].ToString()==productId)
						{
							frmProductDetail frmProductDetail=new frmProductDetail(row,this.assist );
							frmProductDetail.ShowDialog();
							return;
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}//end方法

		/// <summary>
		/// The zero-size accept button gives Enter the same search as toolbar case 0; on a failed
		/// query it returns instead of using `break`.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// In browse mode, Enter does nothing until Re-search re-enables Search.
			if(this.tbProductQuery.Buttons[0].Enabled)
			{
				string productId="";
				string productName="";
				string productCategoryId="";

				if(this.txtProductId.Text!="")
					productId=this.txtProductId.Text;
				if(this.txtProductName.Text!="")
					productName=this.txtProductName.Text;
				if(this.txtProductCategoryName.Text!="")
					productCategoryId=productCategoryIdFromChoose;
				try
				{
					this.Cursor=Cursors.WaitCursor;
					products= product.GetProducts(productId,productName,productCategoryId,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception exp)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					this.tbProductQuery.Buttons[0].Enabled=false;
					return;
				}
				if(products==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbProductQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"].Rows.Count;
						if(this.recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							this.txtProductId.Focus();
						}
						else
						{
							dv=new DataView(products.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"]);
							dgProductQuery.DataSource=dv;
							dgProductQuery.ReadOnly=true;
							this.UpdateNavigator(1,recordCount);
							this.EnableButton();
							this.tbProductQuery.Buttons[0].Enabled=false;
						}
					}
					catch(Exception exp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbProductQuery.Buttons[0].Enabled=false;
					}
				}
			}
		}
	}
}
