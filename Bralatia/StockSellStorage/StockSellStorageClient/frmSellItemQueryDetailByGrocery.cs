/*
 * Runs a retail sales-detail query for the company in the startup parameters and shows the
 * matching sale lines in a read-only grid, with totals and page-style row navigation. On load it
 * fetches a short product list, which feeds the product chooser; the search button and the hidden
 * button then call the sales business object with the chosen product, the date range and the
 * ignore-date flag. The enabled state of the toolbar buttons acts as the form's mode: when search
 * is enabled, no result is shown; when search is disabled and the others are enabled, a result is
 * loaded. Re-search clears the criteria and returns to search mode, and exit re-enables the parent
 * window's menu before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellItemQueryDetailByGrocery 的摘要说明。
	/// </summary>
	public class frmSellItemQueryDetailByGrocery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtSellSum;
		private System.Windows.Forms.TextBox txtSellQuantity;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblSellSum;
		private System.Windows.Forms.Label lblSellQuantity;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellItemQueryDetailByGrocery;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnProductCategoryNameSex;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.ToolBar tbSellItemQueryDetailByGrocery;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGrocerySearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryReSearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryFirst;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryPrevious;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryNext;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryLast;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryPrint;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryDetailByGroceryExit;
		private System.Windows.Forms.ImageList ilSellItemQueryDetailByGrocery;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Zero-sized button, so it takes no space on screen; its click runs the same query as the
		/// search toolbar button, but only while that button is enabled.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolTip ttSellItemQueryDetailByGrocery;
		/// <summary>
		/// 启动参数
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// 数据视图
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Business objects used for the product list at load and for the sale-line query on each
		/// search.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Products product = new Bralatia.StockSellStorage.StockSellStorageBusiness.Products();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.SellItems sellItem = new Bralatia.StockSellStorage.StockSellStorageBusiness.SellItems();
		/// <summary>
		/// 商品
		/// </summary>
		DataSet products = null;
		/// <summary>
		/// 销售商品明细
		/// </summary>
		DataSet sellItems = null;
		/// <summary>
		/// Row count of the last successful query; the navigator text shows it as the total.
		/// </summary>
		int recordCount = 0;
		/// <summary>
		/// Number of rows the previous and next page buttons move the current cell by.
		/// </summary>
		int pageCount = 17;
		/// <summary>
		/// Product id from the chooser dialog; the query sends it only while the read-only product
		/// name box is non-empty.
		/// </summary>
		private string productIdFromChoose="";
		/// <summary>
		/// The company id on the parameters object scopes both the product list and the sale query,
		/// and its report header prefixes the print title.
		/// </summary>
		public frmSellItemQueryDetailByGrocery(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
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
			// Components such as the image list and tooltip are owned by the container, so
			// disposing the container releases them.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellItemQueryDetailByGrocery));
			this.txtSellSum = new System.Windows.Forms.TextBox();
			this.txtSellQuantity = new System.Windows.Forms.TextBox();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblSellSum = new System.Windows.Forms.Label();
			this.lblSellQuantity = new System.Windows.Forms.Label();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellItemQueryDetailByGrocery = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnProductCategoryNameSex = new System.Windows.Forms.Button();
			this.ilSellItemQueryDetailByGrocery = new System.Windows.Forms.ImageList(this.components);
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.tbSellItemQueryDetailByGrocery = new System.Windows.Forms.ToolBar();
			this.tbSellItemQueryDetailByGrocerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryNext = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryLast = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryDetailByGroceryExit = new System.Windows.Forms.ToolBarButton();
			this.btnHidden = new System.Windows.Forms.Button();
			this.ttSellItemQueryDetailByGrocery = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemQueryDetailByGrocery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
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
			this.txtSellSum.TabIndex = 90;
			this.txtSellSum.Text = "";
			this.txtSellSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			this.txtSellQuantity.TabIndex = 88;
			this.txtSellQuantity.Text = "";
			this.txtSellQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 86;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSellSum
			// 
			this.lblSellSum.Location = new System.Drawing.Point(208, 483);
			this.lblSellSum.Name = "lblSellSum";
			this.lblSellSum.Size = new System.Drawing.Size(72, 16);
			this.lblSellSum.TabIndex = 89;
			this.lblSellSum.Text = "销售金额";
			// 
			// lblSellQuantity
			// 
			this.lblSellQuantity.Location = new System.Drawing.Point(16, 483);
			this.lblSellQuantity.Name = "lblSellQuantity";
			this.lblSellQuantity.Size = new System.Drawing.Size(72, 16);
			this.lblSellQuantity.TabIndex = 87;
			this.lblSellQuantity.Text = "销售数量";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 85;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgSellItemQueryDetailByGrocery
			// 
			this.dgSellItemQueryDetailByGrocery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellItemQueryDetailByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellItemQueryDetailByGrocery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellItemQueryDetailByGrocery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellItemQueryDetailByGrocery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellItemQueryDetailByGrocery.CaptionText = "                                                   销售商品明细列表(零售业务)";
			this.dgSellItemQueryDetailByGrocery.DataMember = "";
			this.dgSellItemQueryDetailByGrocery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellItemQueryDetailByGrocery.Location = new System.Drawing.Point(8, 104);
			this.dgSellItemQueryDetailByGrocery.Name = "dgSellItemQueryDetailByGrocery";
			this.dgSellItemQueryDetailByGrocery.Size = new System.Drawing.Size(776, 368);
			this.dgSellItemQueryDetailByGrocery.TabIndex = 84;
			this.dgSellItemQueryDetailByGrocery.CurrentCellChanged += new System.EventHandler(this.dgSellItemQueryDetailByGrocery_CurrentCellChanged);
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
			this.gbQuery.TabIndex = 83;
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
			this.btnProductCategoryNameSex.ImageList = this.ilSellItemQueryDetailByGrocery;
			this.btnProductCategoryNameSex.Location = new System.Drawing.Point(168, 16);
			this.btnProductCategoryNameSex.Name = "btnProductCategoryNameSex";
			this.btnProductCategoryNameSex.Size = new System.Drawing.Size(24, 21);
			this.btnProductCategoryNameSex.TabIndex = 65;
			this.ttSellItemQueryDetailByGrocery.SetToolTip(this.btnProductCategoryNameSex, "选择商品");
			this.btnProductCategoryNameSex.Click += new System.EventHandler(this.btnProductCategoryNameSex_Click);
			// 
			// ilSellItemQueryDetailByGrocery
			// 
			this.ilSellItemQueryDetailByGrocery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellItemQueryDetailByGrocery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellItemQueryDetailByGrocery.ImageStream")));
			this.ilSellItemQueryDetailByGrocery.TransparentColor = System.Drawing.Color.Transparent;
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
			// tbSellItemQueryDetailByGrocery
			// 
			this.tbSellItemQueryDetailByGrocery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellItemQueryDetailByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellItemQueryDetailByGrocery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											  this.tbSellItemQueryDetailByGrocerySearch,
																											  this.tbSellItemQueryDetailByGroceryReSearch,
																											  this.tbSellItemQueryDetailByGroceryFirst,
																											  this.tbSellItemQueryDetailByGroceryPrevious,
																											  this.tbSellItemQueryDetailByGroceryNext,
																											  this.tbSellItemQueryDetailByGroceryLast,
																											  this.tbSellItemQueryDetailByGroceryPrint,
																											  this.tbSellItemQueryDetailByGroceryExit});
			this.tbSellItemQueryDetailByGrocery.DropDownArrows = true;
			this.tbSellItemQueryDetailByGrocery.ImageList = this.ilSellItemQueryDetailByGrocery;
			this.tbSellItemQueryDetailByGrocery.Location = new System.Drawing.Point(0, 0);
			this.tbSellItemQueryDetailByGrocery.Name = "tbSellItemQueryDetailByGrocery";
			this.tbSellItemQueryDetailByGrocery.ShowToolTips = true;
			this.tbSellItemQueryDetailByGrocery.Size = new System.Drawing.Size(788, 42);
			this.tbSellItemQueryDetailByGrocery.TabIndex = 82;
			this.tbSellItemQueryDetailByGrocery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellItemQueryDetailByGrocery_ButtonClick);
			// 
			// tbSellItemQueryDetailByGrocerySearch
			// 
			this.tbSellItemQueryDetailByGrocerySearch.ImageIndex = 10;
			this.tbSellItemQueryDetailByGrocerySearch.Tag = "tbSellItemQueryDetailByGrocerySearch";
			this.tbSellItemQueryDetailByGrocerySearch.Text = "查询";
			this.tbSellItemQueryDetailByGrocerySearch.ToolTipText = "查询";
			// 
			// tbSellItemQueryDetailByGroceryReSearch
			// 
			this.tbSellItemQueryDetailByGroceryReSearch.ImageIndex = 11;
			this.tbSellItemQueryDetailByGroceryReSearch.Tag = "tbSellItemQueryDetailByGroceryReSearch";
			this.tbSellItemQueryDetailByGroceryReSearch.Text = "重查";
			this.tbSellItemQueryDetailByGroceryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellItemQueryDetailByGroceryFirst
			// 
			this.tbSellItemQueryDetailByGroceryFirst.ImageIndex = 0;
			this.tbSellItemQueryDetailByGroceryFirst.Tag = "tbSellItemQueryDetailByGroceryFirst";
			this.tbSellItemQueryDetailByGroceryFirst.Text = "首页";
			this.tbSellItemQueryDetailByGroceryFirst.ToolTipText = "第一页";
			// 
			// tbSellItemQueryDetailByGroceryPrevious
			// 
			this.tbSellItemQueryDetailByGroceryPrevious.ImageIndex = 1;
			this.tbSellItemQueryDetailByGroceryPrevious.Tag = "tbSellItemQueryDetailByGroceryPrevious";
			this.tbSellItemQueryDetailByGroceryPrevious.Text = "上页";
			this.tbSellItemQueryDetailByGroceryPrevious.ToolTipText = "上一页";
			// 
			// tbSellItemQueryDetailByGroceryNext
			// 
			this.tbSellItemQueryDetailByGroceryNext.ImageIndex = 2;
			this.tbSellItemQueryDetailByGroceryNext.Tag = "tbSellItemQueryDetailByGroceryNext";
			this.tbSellItemQueryDetailByGroceryNext.Text = "下页";
			this.tbSellItemQueryDetailByGroceryNext.ToolTipText = "下一页";
			// 
			// tbSellItemQueryDetailByGroceryLast
			// 
			this.tbSellItemQueryDetailByGroceryLast.ImageIndex = 3;
			this.tbSellItemQueryDetailByGroceryLast.Tag = "tbSellItemQueryDetailByGroceryLast";
			this.tbSellItemQueryDetailByGroceryLast.Text = "末页";
			this.tbSellItemQueryDetailByGroceryLast.ToolTipText = "最后一页";
			// 
			// tbSellItemQueryDetailByGroceryPrint
			// 
			this.tbSellItemQueryDetailByGroceryPrint.ImageIndex = 8;
			this.tbSellItemQueryDetailByGroceryPrint.Tag = "tbSellItemQueryDetailByGroceryPrint";
			this.tbSellItemQueryDetailByGroceryPrint.Text = "打印";
			this.tbSellItemQueryDetailByGroceryPrint.ToolTipText = "打印";
			// 
			// tbSellItemQueryDetailByGroceryExit
			// 
			this.tbSellItemQueryDetailByGroceryExit.ImageIndex = 9;
			this.tbSellItemQueryDetailByGroceryExit.Tag = "tbSellItemQueryDetailByGroceryExit";
			this.tbSellItemQueryDetailByGroceryExit.Text = "退出";
			this.tbSellItemQueryDetailByGroceryExit.ToolTipText = "退出";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(432, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 91;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmSellItemQueryDetailByGrocery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtSellSum);
			this.Controls.Add(this.txtSellQuantity);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblSellSum);
			this.Controls.Add(this.lblSellQuantity);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgSellItemQueryDetailByGrocery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSellItemQueryDetailByGrocery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellItemQueryDetailByGrocery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "零售业务明细查询";
			this.Load += new System.EventHandler(this.frmSellItemQueryDetailByGrocery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSellItemQueryDetailByGrocery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables the parent's menu, then loads products. If the load fails or returns null,
		/// buttons 1 to 6 and search are all disabled, leaving only exit. On success, only search
		/// and exit remain enabled, and the grid style is built.
		/// </summary>
		private void frmSellItemQueryDetailByGrocery_Load(object sender, System.EventArgs e)
		{
			//禁用父窗口的按钮
			ClientAssist.UnableMenu(this.MdiParent);
			
			//获取商品
			try
			{
				this.Cursor = Cursors.WaitCursor;
				products = product.GetShortProducts(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,
					"错误",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				UnableButton();
				this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = false;
				return;
			}
			if(products == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled=false;
				return;
			}
			else
			{
				UnableButton();
				CreateStyles(dgSellItemQueryDetailByGrocery);
			}
		}

		/// <summary>
		/// 记录导航
		/// </summary>
		/// <param name="iPosition">光标所在位置</param>
		/// <param name="iRecordCount">总记录数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Example: position 3 of 40 rows gives the text 第3/40个商品.
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个商品";
		}

		/// <summary>
		/// 初始化表格样式
		/// </summary>
		/// <param name="dg">数据表格</param>
		/// <returns>空</returns>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle GridTableStyle = new DataGridTableStyle();
			// Must equal the table name inside the returned DataSet; the grid applies this style
			// only when the bound view's table has this name, and otherwise it shows default
			// columns.
			GridTableStyle.MappingName = "view_SellItems_Products";
			GridTableStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn cSellId = new DataGridTextBoxColumn();
			cSellId.HeaderText="销售单编号";
			cSellId.MappingName="SellId";
			cSellId.Width=140;
			cSellId.NullText="";
			cSellId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn cProductId = new DataGridTextBoxColumn();
			cProductId.HeaderText="商品编号";
			cProductId.MappingName = "ProductId";
			cProductId.Width=105;
			cProductId.NullText="";
			cProductId.Alignment=HorizontalAlignment.Left;
		
			DataGridTextBoxColumn cProductName = new DataGridTextBoxColumn();
			cProductName.HeaderText="商品名称";
			cProductName.MappingName = "ProductName";
			cProductName.Width=120;
			cProductName.NullText="";
			cProductName.Alignment=HorizontalAlignment.Left;
			
			DataGridTextBoxColumn cSellItemQuantity = new DataGridTextBoxColumn();
			cSellItemQuantity.HeaderText="销售数量";
			cSellItemQuantity.MappingName = "SellItemQuantity";
			cSellItemQuantity.Width=80;
			cSellItemQuantity.NullText="";
			cSellItemQuantity.Alignment=HorizontalAlignment.Right;

			DataGridTextBoxColumn cProductPrice = new DataGridTextBoxColumn();
			cProductPrice.HeaderText="销售价格";
			cProductPrice.MappingName = "ProductPrice";
			cProductPrice.Width=80;
			cProductPrice.NullText="";
			cProductPrice.Alignment=HorizontalAlignment.Right;
			cProductPrice.Format="N2";

			DataGridTextBoxColumn cSellItemSum = new DataGridTextBoxColumn();
			cSellItemSum.HeaderText="销售金额";
			cSellItemSum.MappingName = "SellItemSum";
			cSellItemSum.Width=100;
			cSellItemSum.NullText="";
			cSellItemSum.Alignment=HorizontalAlignment.Right;
			cSellItemSum.Format="N2";

			DataGridTextBoxColumn cOperationTime= new DataGridTextBoxColumn();
			cOperationTime.HeaderText="销售日期";
			cOperationTime.MappingName = "OperationTime";
			cOperationTime.Width=80;
			cOperationTime.NullText="";
			cOperationTime.Alignment=HorizontalAlignment.Center;
			cOperationTime.Format="yyyy-MM-dd";

			// Column order here is the display order in the grid, independent of the column order
			// in the table.
			GridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {cSellId,cProductId,cProductName,cSellItemQuantity,cProductPrice,cSellItemSum,cOperationTime});

			dg.TableStyles.Add(GridTableStyle);
		}

		/// <summary>
		/// 无效化部分按钮
		/// </summary>
		private void UnableButton()
		{
			// Indexes follow the toolbar order: 1 re-search, 2 first, 3 previous, 4 next, 5 last,
			// 6 print. Index 0 (search) and 7 (exit) are left as they were, so callers set search
			// separately.
			tbSellItemQueryDetailByGrocery.Buttons[1].Enabled = false;
			tbSellItemQueryDetailByGrocery.Buttons[2].Enabled = false;
			tbSellItemQueryDetailByGrocery.Buttons[3].Enabled = false;
			tbSellItemQueryDetailByGrocery.Buttons[4].Enabled = false;
			tbSellItemQueryDetailByGrocery.Buttons[5].Enabled = false;
			tbSellItemQueryDetailByGrocery.Buttons[6].Enabled = false;
		}

		/// <summary>
		/// 起始化部分按钮
		/// </summary>
		private void EnableButton()
		{
			// Enables the same six buttons, 1 through 6, after a query returns rows.
			tbSellItemQueryDetailByGrocery.Buttons[1].Enabled = true;
			tbSellItemQueryDetailByGrocery.Buttons[2].Enabled = true;
			tbSellItemQueryDetailByGrocery.Buttons[3].Enabled = true;
			tbSellItemQueryDetailByGrocery.Buttons[4].Enabled = true;
			tbSellItemQueryDetailByGrocery.Buttons[5].Enabled = true;
			tbSellItemQueryDetailByGrocery.Buttons[6].Enabled = true;
		}

		/// <summary>
		/// 跟随单击转移导航光标
		/// </summary>
		private void dgSellItemQueryDetailByGrocery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Updates only in result mode (search disabled, re-search enabled). RowNumber is
				// zero-based, so row 0 is shown as position 1.
				if(!tbSellItemQueryDetailByGrocery.Buttons[0].Enabled && tbSellItemQueryDetailByGrocery.Buttons[1].Enabled)
					UpdateNavigator(dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception Exp)
			{
				MessageBox.Show(Exp.Message,	"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Resets the query criteria to their initial state: no product, both dates today, and
		/// dates ignored.
		/// </summary>
		private void ClearText()
		{
			txtProductName.Text = "";
			productIdFromChoose = "";
			dtpStartDate1.Value = DateTime.Now;
			dtpStartDate2.Value = DateTime.Now;
			chkDateIgnore.Checked = true;
		}

		private void btnProductCategoryNameSex_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(products != null)
				{
					// The chooser gets the products table loaded at form load. Its selection comes
					// back through static fields on the Assist class, not through a return value.
					frmProductChoose frmProductChoose = new frmProductChoose(products.Tables["StockSellStorage_Products"]);
					frmProductChoose.ShowDialog();
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId!="")
					{
						productIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId;
						txtProductName.Text = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName;
						// Resetting the static fields after reading them stops a later chooser
						// that closes without a pick from being read as the earlier choice.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName="";
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 计算合计数
		/// </summary>
		private void CaluSum()
		{
			// Sums all rows of the result table, not just the visible ones. Example: quantities 3
			// and 2 with sums 10.5 and 4 show "5" and "14.50".
			if(sellItems!=null)
			{
				int numSellQuantity = 0;
				double numSellSum = 0.0;
				for(int i=0;i<sellItems.Tables["view_SellItems_Products"].Rows.Count;i++)
				{
					DataRow row = sellItems.Tables["view_SellItems_Products"].Rows[i];
					numSellQuantity+=Convert.ToInt32(row["SellItemQuantity"]);
					numSellSum+=Convert.ToDouble(row["SellItemSum"]);
				}
				txtSellQuantity.Text = string.Format("{0:N0}",numSellQuantity);
				txtSellSum.Text = string.Format("{0:N2}",numSellSum);
			}
		}

		/// <summary>
		/// 按钮组
		/// </summary>
		private void tbSellItemQueryDetailByGrocery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The toolbar button's position picks the action, so reordering the Buttons.AddRange
			// call changes which case runs.
			switch(this.tbSellItemQueryDetailByGrocery.Buttons.IndexOf(e.Button))
			{
				case 0:// 查询
				{
					string productId = "";
					DateTime date1 = DateTime.Now;
					DateTime date2 = DateTime.Now;
					// The name box is read-only and is filled only by the chooser, so a non-empty
					// name means productIdFromChoose holds a matching id. Otherwise an empty id is
					// sent.
					if(txtProductName.Text!="")
						productId = productIdFromChoose;
					date1 = dtpStartDate1.Value;
					// The upper bound sent is one day after the picked end date, keeping the
					// picker's time of day. A pick of the 5th sends the 6th.
					date2 = dtpStartDate2.Value.AddDays(1);
					//检索商品明细
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The fixed "0001" argument and chkDateIgnore are passed straight through;
						// the business method decides how they filter.
						sellItems = sellItem.GetSellItemsByProduct(productId,"0001",date1,date2,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception Exp)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+Exp.Message,
							"错误",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						UnableButton();
						this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = false;
						break;
					}
					if(sellItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled=false;
						break;
					}
					else		//检查是否有数据
					{
						try
						{
							recordCount = sellItems.Tables["view_SellItems_Products"].Rows.Count;
							// With no rows, the buttons stay as they were, so search remains
							// enabled and the user can change the criteria and try again.
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtProductName.Focus();
							}
							else
							{
								// Binding a view of the named table lets the style from
								// CreateStyles apply. Disabling search afterwards switches the
								// form into result mode, which the cell-change handler checks.
								dv = new DataView(sellItems.Tables["view_SellItems_Products"]);
								dgSellItemQueryDetailByGrocery.DataSource = dv;
								dgSellItemQueryDetailByGrocery.ReadOnly = true;
								UpdateNavigator(1,recordCount);
								this.EnableButton();
								tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = false;
								CaluSum();
							}
						}
						catch(Exception e2)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled=false;
						}
					}
					break;
				}
				case 1:// 重查
				{
					try
					{
						// Empties the DataSet's rows instead of discarding it, so the grid, which
						// is still bound to the view of that table, shows no rows after the
						// refresh.
						this.ClearText();
						txtNavigation.Text = "";
						sellItems.Clear();
						dgSellItemQueryDetailByGrocery.Refresh();
						this.UnableButton();
						// Back to search mode: search enabled, navigation and print disabled.
						this.tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = true;
					}
					catch(Exception Exp)
					{
						MessageBox.Show(Exp.Message,	"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
				case 2:// 首页
				{
					try
					{
						// Keeps the current column and moves to row 0, which fires the cell-change
						// handler to update the navigator.
						dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(0,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
					}
					catch(Exception Exp)
					{
						MessageBox.Show(Exp.Message,"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
				case 3:// 上一页
				{
					try
					{
						// Moves back pageCount rows, or stops at row 0 if fewer rows remain above.
						// From row 20 it goes to row 3; from row 10 it goes to row 0.
						if(dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber<pageCount)
							dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(0,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
						else
							dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber - pageCount,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
					}
					catch(Exception Exp)
					{
						MessageBox.Show(Exp.Message,"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
				case 4:// 下一页
				{
					try
					{
						// Two steps run in sequence. Example with 50 rows from row 0: the first
						// step jumps to row 16. Then 49 − 16 = 33 is more than 17, so the cell
						// moves on to row 33. The next click gives 49 − 33 = 16 ≤ 17, so it lands
						// on the last row, 49.
						if(dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber < pageCount && sellItems.Tables["view_SellItems_Products"].Rows.Count >= pageCount)
							dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(pageCount-1,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
						if(sellItems.Tables["view_SellItems_Products"].Rows.Count-1 - dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber <= pageCount)
							dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(sellItems.Tables["view_SellItems_Products"].Rows.Count-1,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
						else
							dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(dgSellItemQueryDetailByGrocery.CurrentCell.RowNumber+pageCount,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
					}
					catch(Exception Exp)
					{
						MessageBox.Show(Exp.Message,"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
				case 5:// 末页
				{
					try
					{
						// The last row index is Rows.Count − 1, which is taken from the full table
						// behind the grid.
						dgSellItemQueryDetailByGrocery.CurrentCell = new DataGridCell(sellItems.Tables["view_SellItems_Products"].Rows.Count-1,dgSellItemQueryDetailByGrocery.CurrentCell.ColumnNumber);
					}
					catch(Exception Exp)
					{
						MessageBox.Show(Exp.Message,"错误",	MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				}
				case 6:// 打印
				{
					// The working directory is saved before the report opens and is restored in
					// finally. The break statements inside the try still pass through finally, so
					// the relative report paths below keep resolving from the same place on later
					// prints.
					string currentPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string filePath="";
						// Looks for the report file relative to the working directory, first in a
						// direct subfolder and then two levels up. If neither exists, it stops
						// with a warning before the data check.
						if(System.IO.File.Exists(@"CrystalReport/crtSellItemQueryDetailByGrocery.rpt"))
						{
							filePath = @"CrystalReport/crtSellItemQueryDetailByGrocery.rpt";
						}
						else if(System.IO.File.Exists(@"../../CrystalReport/crtSellItemQueryDetailByGrocery.rpt"))
						{
							filePath = @"../../CrystalReport/crtSellItemQueryDetailByGrocery.rpt";
						}
						else
						{
							filePath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(sellItems == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole result DataSet goes to the report form, titled with the
						// company header followed by a fixed suffix.
						frmCrystalReport frmCrystalReport = new frmCrystalReport(sellItems,filePath,assist.CompanyReportHeader+"零售业务商品列表");
						frmCrystalReport.ShowDialog();
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentPath);
					}
					break;
				}
				case 7:// 退出
				{
					//解除禁用父窗口的按钮
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
				}
			}
		}

		private void btnHidden_Click(object sender, System.EventArgs e)
		{
				// Repeats the search-button logic, but returns instead of breaking, and does
				// nothing while a result is loaded.
				if(tbSellItemQueryDetailByGrocery.Buttons[0].Enabled)
				{
					string productId = "";
					System.DateTime date1 = System.DateTime.Now;
					System.DateTime date2 = System.DateTime.Now;
					if(txtProductName.Text!="")
						productId = productIdFromChoose;
					date1 = dtpStartDate1.Value;
					// Same bound as the toolbar search: the end date plus one day.
					date2 = dtpStartDate2.Value.AddDays(1);
					//检索商品明细
					try
					{
						this.Cursor = Cursors.WaitCursor;
						sellItems = sellItem.GetSellItemsByProduct(productId,"0001",date1,date2,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception Exp)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+Exp.Message,
							"错误",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						UnableButton();
						tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = false;
						return;
					}
					if(sellItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbSellItemQueryDetailByGrocery.Buttons[0].Enabled=false;
						return;
					}
					else		//检查是否有数据
					{
						try
						{
							recordCount = sellItems.Tables["view_SellItems_Products"].Rows.Count;
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtProductName.Focus();
							}
							else
							{
								// On success this enters result mode exactly as the toolbar search
								// does: the view is bound, the navigator is set to 1, buttons 1 to
								// 6 are enabled, search is disabled and the totals are computed.
								dv = new DataView(sellItems.Tables["view_SellItems_Products"]);
								dgSellItemQueryDetailByGrocery.DataSource = dv;
								dgSellItemQueryDetailByGrocery.ReadOnly = true;
								UpdateNavigator(1,recordCount);
								EnableButton();
								tbSellItemQueryDetailByGrocery.Buttons[0].Enabled = false;
								CaluSum();
							}
						}
						catch(Exception e2)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbSellItemQueryDetailByGrocery.Buttons[0].Enabled=false;
						}
					}
				}
		}
	}
}
