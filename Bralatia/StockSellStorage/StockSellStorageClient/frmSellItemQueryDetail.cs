/*
 * A Windows Forms MDI child that looks up sold item detail rows for the current company. The rows
 * can be filtered by a product picked in a chooser dialog and by a sale date range. Results appear
 * in a read-only grid with quantity and amount totals, and the user can jump the current row in
 * fixed steps or print the rows through a report form. The enabled state of the toolbar buttons
 * doubles as the form's mode: Search off with Re-search on means a result is bound. Fields
 * sellItems and recordCount carry the last result between handlers, and Exit is the route that
 * gives the parent back its menus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
//添加引用命名空间
using Bralatia.StockSellStorage.StockSellStorageBusiness;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellItemQueryDetail 的摘要说明。
	/// </summary>
	public class frmSellItemQueryDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.ToolBar tbSellItemQueryDetail;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailSearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailReSearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailFirst;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailPrevious;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailNext;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailLast;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailPrint;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailExit;
		private System.Windows.Forms.ImageList ilSellItemQueryDetail;
		private System.Windows.Forms.Button btnProductCategoryNameSex;
		private System.Windows.Forms.DataGrid dgSellItemQueryDetail;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;		
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.ComponentModel.IContainer components;		

		#region 窗体级自定义变量声明
		//声明Assist类对象
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		//声明一个Products类对象
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Products product = new Products();
		//声明一个DataSet对象为查询而用
		private DataSet products = null;
		//声明一个SellItems类对象
		private Bralatia.StockSellStorage.StockSellStorageBusiness.SellItems sellItem = new SellItems();
		//声明一个DataSet对象为查询而用
		private DataSet sellItems = null;
		//声明一个DataView声明为查询结果排序而用
		private System.Data.DataView dv = null;
		//声明一个变量用
		private int recordCount = 0;
		//导航按钮时翻动的记录数
		private int pageCount = 17;
		//商品编号（来自选择商品界面）
		private string productIdFromChoose = "";
		#endregion
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.TextBox txtSellSum;
		private System.Windows.Forms.Label lblSellSum;
		private System.Windows.Forms.TextBox txtSellQuantity;
		private System.Windows.Forms.Label lblSellQuantity;
		private System.Windows.Forms.ToolTip ttSellItemQueryDetail;

		#region 窗体构造及析构函数
		/// <summary>
		/// The parent becomes the MDI owner. iAssist is kept because every query and the print
		/// title read its CompanyId and CompanyReportHeader.
		/// </summary>
		public frmSellItemQueryDetail(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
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
			// Only a managed dispose releases the container that owns the image list and tooltip;
			// base disposal runs in both cases.
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellItemQueryDetail));
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellItemQueryDetail = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnProductCategoryNameSex = new System.Windows.Forms.Button();
			this.ilSellItemQueryDetail = new System.Windows.Forms.ImageList(this.components);
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.tbSellItemQueryDetail = new System.Windows.Forms.ToolBar();
			this.tbSellItemQueryDetailSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailExit = new System.Windows.Forms.ToolBarButton();
			this.btnHidden = new System.Windows.Forms.Button();
			this.txtSellSum = new System.Windows.Forms.TextBox();
			this.lblSellSum = new System.Windows.Forms.Label();
			this.txtSellQuantity = new System.Windows.Forms.TextBox();
			this.lblSellQuantity = new System.Windows.Forms.Label();
			this.ttSellItemQueryDetail = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemQueryDetail)).BeginInit();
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
			this.txtNavigation.TabIndex = 36;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 35;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgSellItemQueryDetail
			// 
			this.dgSellItemQueryDetail.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellItemQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellItemQueryDetail.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellItemQueryDetail.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellItemQueryDetail.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellItemQueryDetail.CaptionText = "                                                       销售商品明细列表";
			this.dgSellItemQueryDetail.DataMember = "";
			this.dgSellItemQueryDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellItemQueryDetail.Location = new System.Drawing.Point(8, 104);
			this.dgSellItemQueryDetail.Name = "dgSellItemQueryDetail";
			this.dgSellItemQueryDetail.Size = new System.Drawing.Size(776, 368);
			this.dgSellItemQueryDetail.TabIndex = 34;
			this.dgSellItemQueryDetail.CurrentCellChanged += new System.EventHandler(this.dgSellItemQueryDetail_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.btnProductCategoryNameSex);
			this.gbQuery.Controls.Add(this.txtProductName);
			this.gbQuery.Controls.Add(this.lblProductId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 33;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(504, 16);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 93;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(384, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(256, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 92;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(200, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 91;
			this.lblStartDate.Text = "销售日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(368, 19);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// btnProductCategoryNameSex
			// 
			this.btnProductCategoryNameSex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProductCategoryNameSex.ImageIndex = 13;
			this.btnProductCategoryNameSex.ImageList = this.ilSellItemQueryDetail;
			this.btnProductCategoryNameSex.Location = new System.Drawing.Point(168, 16);
			this.btnProductCategoryNameSex.Name = "btnProductCategoryNameSex";
			this.btnProductCategoryNameSex.Size = new System.Drawing.Size(24, 21);
			this.btnProductCategoryNameSex.TabIndex = 65;
			this.ttSellItemQueryDetail.SetToolTip(this.btnProductCategoryNameSex, "选择商品");
			this.btnProductCategoryNameSex.Click += new System.EventHandler(this.btnProductCategoryNameSex_Click);
			// 
			// ilSellItemQueryDetail
			// 
			this.ilSellItemQueryDetail.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellItemQueryDetail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellItemQueryDetail.ImageStream")));
			this.ilSellItemQueryDetail.TransparentColor = System.Drawing.Color.Transparent;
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
			this.txtProductName.TabIndex = 64;
			this.txtProductName.Text = "";
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(8, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 2;
			this.lblProductId.Text = "商品名称";
			// 
			// tbSellItemQueryDetail
			// 
			this.tbSellItemQueryDetail.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellItemQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellItemQueryDetail.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									 this.tbSellItemQueryDetailSearch,
																									 this.tbSellItemQueryDetailReSearch,
																									 this.tbSellItemQueryDetailFirst,
																									 this.tbSellItemQueryDetailPrevious,
																									 this.tbSellItemQueryDetailNext,
																									 this.tbSellItemQueryDetailLast,
																									 this.tbSellItemQueryDetailPrint,
																									 this.tbSellItemQueryDetailExit});
			this.tbSellItemQueryDetail.DropDownArrows = true;
			this.tbSellItemQueryDetail.ImageList = this.ilSellItemQueryDetail;
			this.tbSellItemQueryDetail.Location = new System.Drawing.Point(0, 0);
			this.tbSellItemQueryDetail.Name = "tbSellItemQueryDetail";
			this.tbSellItemQueryDetail.ShowToolTips = true;
			this.tbSellItemQueryDetail.Size = new System.Drawing.Size(788, 42);
			this.tbSellItemQueryDetail.TabIndex = 32;
			this.tbSellItemQueryDetail.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellItemQueryDetail_ButtonClick);
			// 
			// tbSellItemQueryDetailSearch
			// 
			this.tbSellItemQueryDetailSearch.ImageIndex = 10;
			this.tbSellItemQueryDetailSearch.Tag = "tbSellItemQueryDetailSearch";
			this.tbSellItemQueryDetailSearch.Text = "查询";
			this.tbSellItemQueryDetailSearch.ToolTipText = "查询";
			// 
			// tbSellItemQueryDetailReSearch
			// 
			this.tbSellItemQueryDetailReSearch.ImageIndex = 11;
			this.tbSellItemQueryDetailReSearch.Tag = "tbSellItemQueryDetailReSearch";
			this.tbSellItemQueryDetailReSearch.Text = "重查";
			this.tbSellItemQueryDetailReSearch.ToolTipText = "重新查询";
			// 
			// tbSellItemQueryDetailFirst
			// 
			this.tbSellItemQueryDetailFirst.ImageIndex = 0;
			this.tbSellItemQueryDetailFirst.Tag = "tbSellItemQueryDetailFirst";
			this.tbSellItemQueryDetailFirst.Text = "首页";
			this.tbSellItemQueryDetailFirst.ToolTipText = "第一页";
			// 
			// tbSellItemQueryDetailPrevious
			// 
			this.tbSellItemQueryDetailPrevious.ImageIndex = 1;
			this.tbSellItemQueryDetailPrevious.Tag = "tbSellItemQueryDetailPrevious";
			this.tbSellItemQueryDetailPrevious.Text = "上页";
			this.tbSellItemQueryDetailPrevious.ToolTipText = "上一页";
			// 
			// tbSellItemQueryDetailNext
			// 
			this.tbSellItemQueryDetailNext.ImageIndex = 2;
			this.tbSellItemQueryDetailNext.Tag = "tbSellItemQueryDetailNext";
			this.tbSellItemQueryDetailNext.Text = "下页";
			this.tbSellItemQueryDetailNext.ToolTipText = "下一页";
			// 
			// tbSellItemQueryDetailLast
			// 
			this.tbSellItemQueryDetailLast.ImageIndex = 3;
			this.tbSellItemQueryDetailLast.Tag = "tbSellItemQueryDetailLast";
			this.tbSellItemQueryDetailLast.Text = "末页";
			this.tbSellItemQueryDetailLast.ToolTipText = "最后一页";
			// 
			// tbSellItemQueryDetailPrint
			// 
			this.tbSellItemQueryDetailPrint.ImageIndex = 8;
			this.tbSellItemQueryDetailPrint.Tag = "tbSellItemQueryDetailPrint";
			this.tbSellItemQueryDetailPrint.Text = "打印";
			this.tbSellItemQueryDetailPrint.ToolTipText = "打印";
			// 
			// tbSellItemQueryDetailExit
			// 
			this.tbSellItemQueryDetailExit.ImageIndex = 9;
			this.tbSellItemQueryDetailExit.Tag = "tbSellItemQueryDetailExit";
			this.tbSellItemQueryDetailExit.Text = "退出";
			this.tbSellItemQueryDetailExit.ToolTipText = "退出";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(304, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 37;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// txtSellSum
			// 
			this.txtSellSum.BackColor = System.Drawing.Color.Ivory;
			this.txtSellSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellSum.Location = new System.Drawing.Point(264, 480);
			this.txtSellSum.MaxLength = 50;
			this.txtSellSum.Name = "txtSellSum";
			this.txtSellSum.ReadOnly = true;
			this.txtSellSum.Size = new System.Drawing.Size(120, 21);
			this.txtSellSum.TabIndex = 81;
			this.txtSellSum.Text = "";
			this.txtSellSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSellSum
			// 
			this.lblSellSum.Location = new System.Drawing.Point(208, 483);
			this.lblSellSum.Name = "lblSellSum";
			this.lblSellSum.Size = new System.Drawing.Size(72, 16);
			this.lblSellSum.TabIndex = 80;
			this.lblSellSum.Text = "销售金额";
			// 
			// txtSellQuantity
			// 
			this.txtSellQuantity.BackColor = System.Drawing.Color.Ivory;
			this.txtSellQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellQuantity.Location = new System.Drawing.Point(72, 480);
			this.txtSellQuantity.MaxLength = 50;
			this.txtSellQuantity.Name = "txtSellQuantity";
			this.txtSellQuantity.ReadOnly = true;
			this.txtSellQuantity.Size = new System.Drawing.Size(120, 21);
			this.txtSellQuantity.TabIndex = 79;
			this.txtSellQuantity.Text = "";
			this.txtSellQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSellQuantity
			// 
			this.lblSellQuantity.Location = new System.Drawing.Point(16, 483);
			this.lblSellQuantity.Name = "lblSellQuantity";
			this.lblSellQuantity.Size = new System.Drawing.Size(72, 16);
			this.lblSellQuantity.TabIndex = 78;
			this.lblSellQuantity.Text = "销售数量";
			// 
			// frmSellItemQueryDetail
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.txtSellSum);
			this.Controls.Add(this.lblSellSum);
			this.Controls.Add(this.txtSellQuantity);
			this.Controls.Add(this.lblSellQuantity);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgSellItemQueryDetail);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellItemQueryDetail);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellItemQueryDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "销售明细查询";
			this.Load += new System.EventHandler(this.frmSellItemQueryDetail_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemQueryDetail)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region frmSellItemQueryDetail_Load 事件
		/// <summary>
		/// Disables the parent's menus, then loads the product list that the chooser dialog needs.
		/// If that load throws or returns null, Search is switched off as well, so only Exit stays
		/// usable.
		/// </summary>
		private void frmSellItemQueryDetail_Load(object sender, System.EventArgs e)
		{
			// The form's ControlBox is off, so toolbar Exit (case 7) is the path that calls
			// EnableMenu to undo this.
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				products = product.GetShortProducts(assist.CompanyId);
				this.Cursor = Cursors.Default;		
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellItemQueryDetail.Buttons[0].Enabled = false;
				return;
			}
			if(products == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				tbSellItemQueryDetail.Buttons[0].Enabled = false;
				return;
			}
			// On success only buttons 1 to 6 are off, leaving Search and Exit; the grid style is
			// added once here, before any data is bound.
			UnableButton();
			CreateStyles(dgSellItemQueryDetail);
		}
		#endregion

		#region 刷新纪录导航栏
		//刷新纪录导航栏
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			// Builds text like 第3/40个商品 from a one-based row position and the row count of the
			// last query.
			this.txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个商品";
		}
		#endregion
		
		#region CreateStyle 用于搜索内容的显示
		//数据搜索内容的显示
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			// The MappingName must equal the result table name used when binding the DataView, or
			// the grid ignores these column settings and shows raw columns instead.
			System.Windows.Forms.DataGridTableStyle selltableStyle = new System.Windows.Forms.DataGridTableStyle();
			selltableStyle.MappingName = "view_SellItems_Products";
			selltableStyle.HeaderBackColor = System.Drawing.Color.Ivory;

			System.Windows.Forms.DataGridTextBoxColumn colBillID = new System.Windows.Forms.DataGridTextBoxColumn();				
			colBillID.HeaderText = "销售单编号";
			colBillID.MappingName = "SellId";
			colBillID.Width = 140;
			colBillID.NullText = "";
			colBillID.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn colProductId = new System.Windows.Forms.DataGridTextBoxColumn();				
			colProductId.HeaderText = "商品编号";
			colProductId.MappingName = "ProductId";
			colProductId.Width = 105;
			colProductId.NullText = "";
			colProductId.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn colProductName = new System.Windows.Forms.DataGridTextBoxColumn();				
			colProductName.HeaderText = "商品名称";
			colProductName.MappingName = "ProductName";
			colProductName.Width = 120;
			colProductName.NullText = "";
			colProductName.Alignment = HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn colItemQuantity = new System.Windows.Forms.DataGridTextBoxColumn();				
			colItemQuantity.HeaderText = "销售数量";
			colItemQuantity.MappingName = "SellItemQuantity";
			colItemQuantity.Width = 80;
			colItemQuantity.NullText = "";
			colItemQuantity.Alignment = HorizontalAlignment.Right;

			System.Windows.Forms.DataGridTextBoxColumn colPrice = new System.Windows.Forms.DataGridTextBoxColumn();				
			colPrice.HeaderText = "销售价格";
			colPrice.MappingName = "ProductPrice";
			colPrice.Width = 80;
			colPrice.NullText = "";
			colPrice.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, so a price of 1234.5 displays as
			// 1,234.50.
			colPrice.Format ="N2";

			System.Windows.Forms.DataGridTextBoxColumn colSum = new System.Windows.Forms.DataGridTextBoxColumn();				
			colSum.HeaderText = "销售金额";
			colSum.MappingName = "SellItemSum";
			colSum.Width = 100;
			colSum.NullText = "";
			colSum.Alignment = HorizontalAlignment.Right;
			colSum.Format ="N2";
			
			System.Windows.Forms.DataGridTextBoxColumn colDate = new System.Windows.Forms.DataGridTextBoxColumn();				
			colDate.HeaderText = "销售日期";
			colDate.MappingName = "OperationTime";
			colDate.Width = 80;
			colDate.NullText = "";
			colDate.Alignment = HorizontalAlignment.Center;
			// Only the date part of OperationTime is shown, even if the stored value carries a
			// time.
			colDate.Format = "yyyy-MM-dd";

			selltableStyle.GridColumnStyles.AddRange(
				new System.Windows.Forms.DataGridColumnStyle[] { colBillID,
																   colProductId,
																   colProductName,
																   colItemQuantity,
																   colPrice,
																   colSum,
																   colDate});
			dg.TableStyles.Add(selltableStyle);		
		}
		#endregion

		#region 禁用/使用工具条按钮
		//禁用工具条按钮
		private void UnableButton()
		{
			// Indexes follow the AddRange order: 1 Re-search, 2 First, 3 Previous, 4 Next, 5 Last,
			// 6 Print. Search (0) and Exit (7) are left as they were, and callers set Search
			// themselves.
			this.tbSellItemQueryDetail.Buttons[1].Enabled = false;
			this.tbSellItemQueryDetail.Buttons[2].Enabled = false;
			this.tbSellItemQueryDetail.Buttons[3].Enabled = false;
			this.tbSellItemQueryDetail.Buttons[4].Enabled = false;
			this.tbSellItemQueryDetail.Buttons[5].Enabled = false;
			this.tbSellItemQueryDetail.Buttons[6].Enabled = false;
		}
		//使用工具条按钮
		private void EnableButton()
		{
			this.tbSellItemQueryDetail.Buttons[1].Enabled = true;
			this.tbSellItemQueryDetail.Buttons[2].Enabled = true;
			this.tbSellItemQueryDetail.Buttons[3].Enabled = true;
			this.tbSellItemQueryDetail.Buttons[4].Enabled = true;
			this.tbSellItemQueryDetail.Buttons[5].Enabled = true;
			this.tbSellItemQueryDetail.Buttons[6].Enabled = true;
		}
		#endregion

		#region CurrentCellChanged 事件
		/// <summary>
		/// The navigator is refreshed only while a result is bound, i.e. Search disabled and
		/// Re-search enabled; recordCount comes from the last successful query.
		/// </summary>
		private void dgSellItemQueryDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(tbSellItemQueryDetail.Buttons[0].Enabled==false && tbSellItemQueryDetail.Buttons[1].Enabled==true)
					UpdateNavigator(dgSellItemQueryDetail.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 清空文本框
		private void ClearText()
		{
			// Resets every criterion: the product name and picked id are cleared, both pickers go
			// to now, and the date filter is set back to ignored.
			this.txtProductName.Text = "";
			productIdFromChoose = "";
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			this.chkDateIgnore.Checked = true;
		}
		#endregion

		#region 商品名称按钮 Click 事件
		/// <summary>
		/// Opens the product chooser on the table loaded at Load time. The chooser hands back its
		/// pick through the static Assist.productId and Assist.productName.
		/// </summary>
		private void btnProductCategoryNameSex_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(products != null)
				{
					frmProductChoose frmProductChoose = new frmProductChoose(products.Tables["StockSellStorage_Products"]);
					frmProductChoose.ShowDialog();
					// An empty id is taken as no pick. Both static values are cleared after
					// copying, so a later cancelled dialog is not read as the previous choice.
					if(Assist.productId!="")
					{
						productIdFromChoose = Assist.productId;
						this.txtProductName.Text = Assist.productName;
						Assist.productId = "";
						Assist.productName = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 计算销售数量及销售总价 方法
		/// <summary>
		/// Totals every row of the last result: quantities as int and amounts as double. For
		/// example, rows with quantity 3 and 2 and sums 10.5 and 4 show 5 and 14.50. A DBNull cell
		/// makes Convert throw, which the search handlers' catch reports.
		/// </summary>
		private void CaluSum()
		{
			if(sellItems !=null)
			{
				int sumQTY = 0;
				double sumAmt = 0.00;
				DataRow dr;
				for(int i=0 ;i<sellItems.Tables["view_SellItems_Products"].Rows.Count ;i++ )
				{
					dr = sellItems.Tables["view_SellItems_Products"].Rows[i];
					sumQTY += Convert.ToInt32(dr["SellItemQuantity"]);
					sumAmt += Convert.ToDouble(dr["SellItemSum"]);
				}
				this.txtSellQuantity.Text = string.Format("{0:N0}",sumQTY);
				this.txtSellSum.Text = string.Format("{0:N2}",sumAmt);
			}
		}
		#endregion

		#region tbSellItemQueryDetail
		private void tbSellItemQueryDetail_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers are the button positions within the toolbar's Buttons collection,
			// so reordering the AddRange list changes which action each button runs.
			switch(this.tbSellItemQueryDetail.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					string productId = "";
					DateTime startDate = System.DateTime.Now;
					DateTime endDate = System.DateTime.Now;
					// The picked id is used only while the name box is non-empty. ClearText
					// empties both, so they stay paired.
					if(this.txtProductName.Text!="")
						productId = this.productIdFromChoose;
					startDate = this.dtpStartDate1.Value;
					// The upper bound passed on is the second picker's value plus one day; the
					// chkDateIgnore flag is passed alongside so the query can disregard both
					// bounds.
					endDate = this.dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// Runs the same steps as btnHidden_Click, so a change to the query,
						// binding or button states must be made in both.
						sellItems = sellItem.GetSellItemsByProduct(productId,"",startDate,endDate,this.chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbSellItemQueryDetail.Buttons[0].Enabled = false;
						return;
					}
					if(sellItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbSellItemQueryDetail.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							this.recordCount = this.sellItems.Tables["view_SellItems_Products"].Rows.Count;
							// With no rows the criteria are reset and nothing is rebound, so the
							// grid keeps whatever it showed before.
							if(recordCount ==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								this.txtProductName.Focus();
							}
							else
							{
								// A new DataView over the result table is bound each time.
								// Disabling Search afterwards forces Re-search before another
								// query.
								this.dv = new DataView(this.sellItems.Tables["view_SellItems_Products"]);
								this.dgSellItemQueryDetail.DataSource=this.dv;                          
								this.dgSellItemQueryDetail.ReadOnly=true;
								UpdateNavigator(1,this.recordCount);
								this.EnableButton();
								this.tbSellItemQueryDetail.Buttons[0].Enabled = false;
								CaluSum();
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							this.UnableButton();
							this.tbSellItemQueryDetail.Buttons[0].Enabled = false;
						}
					}
					break;
				case 1://重查
					try
					{
						ClearText();			
						this.txtNavigation.Text = "";
						// Clear empties the bound table in place, so the grid shows no rows.
						// Re-search is only enabled after a successful query, so sellItems is set
						// here.
						this.sellItems.Clear();
						this.dgSellItemQueryDetail.Refresh();
						//设备控制按键可用性
						this.UnableButton();
						//查询按钮
						this.tbSellItemQueryDetail.Buttons[0].Enabled = true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://首页
					try
					{
						// Keeps the current column and moves to row 0.
						this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(0,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://上页
					try
					{
						// Steps back pageCount (17) rows, clamped at 0. For example, row 10 goes
						// to 0 and row 30 goes to 13.
						if(this.dgSellItemQueryDetail.CurrentCell.RowNumber<pageCount)
							this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(0,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
						else
							this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(dgSellItemQueryDetail.CurrentCell.RowNumber-pageCount,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://下页
					try
					{
						// Two steps run in turn. First, a row below 17 in a result of at least 17
						// rows is moved to row 16. Then, if 17 or fewer rows remain after the
						// current one, the last row is chosen; otherwise the current row moves 17
						// further. With 50 rows, row 40 goes to 49 (49-40=9) and row 20 goes to
						// 37.
						if(this.dgSellItemQueryDetail.CurrentCell.RowNumber<pageCount && this.sellItems.Tables["view_SellItems_Products"].Rows.Count>=pageCount)
							this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(pageCount-1,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
						if((this.sellItems.Tables["view_SellItems_Products"].Rows.Count-1)-this.dgSellItemQueryDetail.CurrentCell.RowNumber <= pageCount)
							this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(this.sellItems.Tables["view_SellItems_Products"].Rows.Count-1,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
						else
							this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(dgSellItemQueryDetail.CurrentCell.RowNumber+pageCount,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://末页
					try
					{
						// The last row index is the row count minus one, keeping the current
						// column.
						this.dgSellItemQueryDetail.CurrentCell = new DataGridCell(this.sellItems.Tables["view_SellItems_Products"].Rows.Count-1,dgSellItemQueryDetail.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://打印
					#region 打印
					// The current directory is saved so the finally block can restore it after the
					// report form returns, keeping the relative report paths below resolvable on
					// the next print.
					string path1 = Directory.GetCurrentDirectory();
					try
					{
						string rptPath = "";
						// Looks for the report file relative to the current directory first, then
						// two levels up. If neither exists, printing stops with a warning.
						if(File.Exists("CrystalReport/crtSellItemQueryDetail.rpt"))
							rptPath = "CrystalReport/crtSellItemQueryDetail.rpt";
						else
						{
							if(File.Exists("../../CrystalReport/crtSellItemQueryDetail.rpt"))
								rptPath = "../../CrystalReport/crtSellItemQueryDetail.rpt";
							else
							{
								rptPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								// This break leaves the switch from inside the try; the finally
								// still restores the directory.
								break;
							}
						}
					
						// Checked after the report lookup, so a missing file is reported even
						// before any query.
						if(this.sellItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole result DataSet is handed to the report form, with a title made
						// from the company header followed by 商品列表.
						frmCrystalReport frmCrystalReport = new frmCrystalReport(this.sellItems,rptPath,assist.CompanyReportHeader+"商品列表");
						frmCrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(path1);
					}
					#endregion
					break;
				case 7://退出
					// Menus disabled at Load are re-enabled before the form closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion

		#region btnHidden
		/// <summary>
		/// This zero-sized button is the form's AcceptButton, so pressing Enter runs the search. It
		/// acts only while Search (button 0) is enabled, which keeps Enter from re-querying over a
		/// bound result.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tbSellItemQueryDetail.Buttons[0].Enabled == true)
			{
				string productId = "";
				DateTime startDate = System.DateTime.Now;
				DateTime endDate = System.DateTime.Now;
				if(this.txtProductName.Text!="")
					productId = this.productIdFromChoose;
				startDate = this.dtpStartDate1.Value;
				// As in toolbar case 0, the end bound is the second picker plus one day, and the
				// ignore flag goes with it.
				endDate = this.dtpStartDate2.Value.AddDays(1);
				try
				{
					this.Cursor = Cursors.WaitCursor;
					sellItems = sellItem.GetSellItemsByProduct(productId,"",startDate,endDate,this.chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbSellItemQueryDetail.Buttons[0].Enabled = false;
					return;
				}
				if(sellItems == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbSellItemQueryDetail.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						// Sets recordCount for the navigator. A zero count resets the criteria and
						// returns focus to the product box without rebinding.
						this.recordCount = this.sellItems.Tables["view_SellItems_Products"].Rows.Count;
						if(recordCount ==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							this.txtProductName.Focus();
						}
						else
						{
							// Binds a fresh view, makes the grid read-only, shows position 1,
							// enables navigation and print, disables Search, and fills the totals.
							this.dv = new DataView(this.sellItems.Tables["view_SellItems_Products"]);
							this.dgSellItemQueryDetail.DataSource=this.dv;                          
							this.dgSellItemQueryDetail.ReadOnly=true;
							UpdateNavigator(1,this.recordCount);
							this.EnableButton();
							this.tbSellItemQueryDetail.Buttons[0].Enabled = false;
							CaluSum();
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.UnableButton();
						this.tbSellItemQueryDetail.Buttons[0].Enabled = false;
					}
				}
			}
		}
		#endregion
	}
}
