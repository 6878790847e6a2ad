/*
 * Looks up purchase line items for the current company, filtered by a chosen product and an
 * optional date range, and shows them in a read-only grid with quantity and amount totals. On load
 * it fetches a short product list for the product chooser. A search calls the business layer,
 * binds the returned table through a DataView, and switches the toolbar from search mode to result
 * mode. Toolbar buttons are dispatched by their position, and their enabled states double as the
 * form's mode. Opening the form disables the parent menu, and only the exit button turns it back
 * on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// This is an MDI child with ControlBox turned off, so the exit toolbar button is the only
	/// built-in way to close it and restore the parent menu.
	/// </summary>
	public class frmStockItemQueryDetail : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ImageList ilStockItemQueryDetail;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.CheckBox chkDateIgnore;
        private System.Windows.Forms.DateTimePicker dtpStartDate2;
        private System.Windows.Forms.DateTimePicker dtpStartDate1;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnProductCategoryNameSex;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductId;
        private System.Windows.Forms.ToolBar tbStockItemQueryDetail;
        private System.Windows.Forms.DataGrid dgStockItemQueryDetail;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailSearch;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailReSearch;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailFirst;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailPrevious;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailNext;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailLast;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailPrint;
        private System.Windows.Forms.ToolBarButton tbStockItemQueryDetailExit;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtStockSum;
        private System.Windows.Forms.TextBox txtStockQuantity;
        private System.Windows.Forms.Label lblStockSum;
        private System.Windows.Forms.Label lblStockQuantity;
        private System.Windows.Forms.Button btnHidden;
        private System.Windows.Forms.ToolTip ttStockItemQueryDetail;

        /// <summary>
        /// Supplies CompanyId to every business query and CompanyReportHeader to the printed title.
        /// </summary>
        Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
        
        System.Data.DataView dv = null;
        /// <summary>
        /// Business objects are created once per form and reused for every query.
        /// </summary>
        Products product = new Products();
        StockItems stockItem = new StockItems();
        /// <summary>
        /// Set in Load; while it stays null the product chooser button does nothing.
        /// </summary>
        System.Data.DataSet products = null;
        /// <summary>
        /// Holds the last search result; totals, navigation and printing all read its
        /// "view_StockItems_Products" table, and re-search empties its rows but keeps the object.
        /// </summary>
        System.Data.DataSet stockItems = null;

        /// <summary>
        /// Row count of the current result; it is the denominator shown in the navigator text.
        /// </summary>
        int recordCount = 0;
        /// <summary>
        /// Number of rows one previous/next press moves the current cell; it is not tied to how
        /// many rows the grid actually shows.
        /// </summary>
        int pageCount = 17;
        
        /// <summary>
        /// Product id picked in the chooser; a search uses it only while txtProductName is
        /// non-empty.
        /// </summary>
        string productIdFromChoose = "";

		/// <summary>
		/// Stores the caller's Assist so later queries can read CompanyId from it.
		/// </summary>
		public frmStockItemQueryDetail(frmMain parent ,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();

			this.MdiParent = parent;

            assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components such as the image list and tooltip are released only on an
			// explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockItemQueryDetail));
            this.ilStockItemQueryDetail = new System.Windows.Forms.ImageList(this.components);
            this.txtStockSum = new System.Windows.Forms.TextBox();
            this.txtStockQuantity = new System.Windows.Forms.TextBox();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblStockSum = new System.Windows.Forms.Label();
            this.lblStockQuantity = new System.Windows.Forms.Label();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.dgStockItemQueryDetail = new System.Windows.Forms.DataGrid();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.chkDateIgnore = new System.Windows.Forms.CheckBox();
            this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnProductCategoryNameSex = new System.Windows.Forms.Button();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.tbStockItemQueryDetail = new System.Windows.Forms.ToolBar();
            this.tbStockItemQueryDetailSearch = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailFirst = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailNext = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailLast = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailPrint = new System.Windows.Forms.ToolBarButton();
            this.tbStockItemQueryDetailExit = new System.Windows.Forms.ToolBarButton();
            this.btnHidden = new System.Windows.Forms.Button();
            this.ttStockItemQueryDetail = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgStockItemQueryDetail)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilStockItemQueryDetail
            // 
            this.ilStockItemQueryDetail.ImageSize = new System.Drawing.Size(16, 16);
            this.ilStockItemQueryDetail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockItemQueryDetail.ImageStream")));
            this.ilStockItemQueryDetail.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txtStockSum
            // 
            this.txtStockSum.BackColor = System.Drawing.Color.Ivory;
            this.txtStockSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockSum.Location = new System.Drawing.Point(264, 480);
            this.txtStockSum.MaxLength = 50;
            this.txtStockSum.Name = "txtStockSum";
            this.txtStockSum.ReadOnly = true;
            this.txtStockSum.Size = new System.Drawing.Size(120, 21);
            this.txtStockSum.TabIndex = 99;
            this.txtStockSum.Text = "";
            this.txtStockSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStockQuantity
            // 
            this.txtStockQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtStockQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockQuantity.Location = new System.Drawing.Point(72, 480);
            this.txtStockQuantity.MaxLength = 50;
            this.txtStockQuantity.Name = "txtStockQuantity";
            this.txtStockQuantity.ReadOnly = true;
            this.txtStockQuantity.Size = new System.Drawing.Size(120, 21);
            this.txtStockQuantity.TabIndex = 97;
            this.txtStockQuantity.Text = "";
            this.txtStockQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 95;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStockSum
            // 
            this.lblStockSum.Location = new System.Drawing.Point(208, 483);
            this.lblStockSum.Name = "lblStockSum";
            this.lblStockSum.Size = new System.Drawing.Size(72, 16);
            this.lblStockSum.TabIndex = 98;
            this.lblStockSum.Text = "进货金额";
            // 
            // lblStockQuantity
            // 
            this.lblStockQuantity.Location = new System.Drawing.Point(16, 483);
            this.lblStockQuantity.Name = "lblStockQuantity";
            this.lblStockQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblStockQuantity.TabIndex = 96;
            this.lblStockQuantity.Text = "进货数量";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 94;
            this.lblNavigation.Text = "纪录导航";
            // 
            // dgStockItemQueryDetail
            // 
            this.dgStockItemQueryDetail.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgStockItemQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgStockItemQueryDetail.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgStockItemQueryDetail.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgStockItemQueryDetail.CaptionForeColor = System.Drawing.Color.Black;
            this.dgStockItemQueryDetail.CaptionText = "                                                           进货商品明细列表";
            this.dgStockItemQueryDetail.DataMember = "";
            this.dgStockItemQueryDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStockItemQueryDetail.Location = new System.Drawing.Point(8, 104);
            this.dgStockItemQueryDetail.Name = "dgStockItemQueryDetail";
            this.dgStockItemQueryDetail.Size = new System.Drawing.Size(776, 368);
            this.dgStockItemQueryDetail.TabIndex = 93;
            this.dgStockItemQueryDetail.CurrentCellChanged += new System.EventHandler(this.dgStockItemQueryDetail_CurrentCellChanged);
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
            this.gbQuery.TabIndex = 92;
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
            this.lblStartDate.Text = "进货日期";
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
            this.btnProductCategoryNameSex.ImageList = this.ilStockItemQueryDetail;
            this.btnProductCategoryNameSex.Location = new System.Drawing.Point(168, 16);
            this.btnProductCategoryNameSex.Name = "btnProductCategoryNameSex";
            this.btnProductCategoryNameSex.Size = new System.Drawing.Size(24, 21);
            this.btnProductCategoryNameSex.TabIndex = 65;
            this.ttStockItemQueryDetail.SetToolTip(this.btnProductCategoryNameSex, "选择商品");
            this.btnProductCategoryNameSex.Click += new System.EventHandler(this.btnProductCategoryNameSex_Click);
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
            // tbStockItemQueryDetail
            // 
            this.tbStockItemQueryDetail.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbStockItemQueryDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbStockItemQueryDetail.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbStockItemQueryDetailSearch,
            this.tbStockItemQueryDetailReSearch,
            this.tbStockItemQueryDetailFirst,
            this.tbStockItemQueryDetailPrevious,
            this.tbStockItemQueryDetailNext,
            this.tbStockItemQueryDetailLast,
            this.tbStockItemQueryDetailPrint,
            this.tbStockItemQueryDetailExit});
            this.tbStockItemQueryDetail.DropDownArrows = true;
            this.tbStockItemQueryDetail.ImageList = this.ilStockItemQueryDetail;
            this.tbStockItemQueryDetail.Location = new System.Drawing.Point(0, 0);
            this.tbStockItemQueryDetail.Name = "tbStockItemQueryDetail";
            this.tbStockItemQueryDetail.ShowToolTips = true;
            this.tbStockItemQueryDetail.Size = new System.Drawing.Size(788, 42);
            this.tbStockItemQueryDetail.TabIndex = 91;
            this.tbStockItemQueryDetail.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockItemQueryDetail_ButtonClick);
            // 
            // tbStockItemQueryDetailSearch
            // 
            this.tbStockItemQueryDetailSearch.ImageIndex = 10;
            this.tbStockItemQueryDetailSearch.Tag = "tbStockItemQueryDetailSearch";
            this.tbStockItemQueryDetailSearch.Text = "查询";
            this.tbStockItemQueryDetailSearch.ToolTipText = "查询";
            // 
            // tbStockItemQueryDetailReSearch
            // 
            this.tbStockItemQueryDetailReSearch.ImageIndex = 11;
            this.tbStockItemQueryDetailReSearch.Tag = "tbStockItemQueryDetailReSearch";
            this.tbStockItemQueryDetailReSearch.Text = "重查";
            this.tbStockItemQueryDetailReSearch.ToolTipText = "重新查询";
            // 
            // tbStockItemQueryDetailFirst
            // 
            this.tbStockItemQueryDetailFirst.ImageIndex = 0;
            this.tbStockItemQueryDetailFirst.Tag = "tbStockItemQueryDetailFirst";
            this.tbStockItemQueryDetailFirst.Text = "首页";
            this.tbStockItemQueryDetailFirst.ToolTipText = "第一页";
            // 
            // tbStockItemQueryDetailPrevious
            // 
            this.tbStockItemQueryDetailPrevious.ImageIndex = 1;
            this.tbStockItemQueryDetailPrevious.Tag = "tbStockItemQueryDetailPrevious";
            this.tbStockItemQueryDetailPrevious.Text = "上页";
            this.tbStockItemQueryDetailPrevious.ToolTipText = "上一页";
            // 
            // tbStockItemQueryDetailNext
            // 
            this.tbStockItemQueryDetailNext.ImageIndex = 2;
            this.tbStockItemQueryDetailNext.Tag = "tbStockItemQueryDetailNext";
            this.tbStockItemQueryDetailNext.Text = "下页";
            this.tbStockItemQueryDetailNext.ToolTipText = "下一页";
            // 
            // tbStockItemQueryDetailLast
            // 
            this.tbStockItemQueryDetailLast.ImageIndex = 3;
            this.tbStockItemQueryDetailLast.Tag = "tbStockItemQueryDetailLast";
            this.tbStockItemQueryDetailLast.Text = "末页";
            this.tbStockItemQueryDetailLast.ToolTipText = "最后一页";
            // 
            // tbStockItemQueryDetailPrint
            // 
            this.tbStockItemQueryDetailPrint.ImageIndex = 8;
            this.tbStockItemQueryDetailPrint.Tag = "tbStockItemQueryDetailPrint";
            this.tbStockItemQueryDetailPrint.Text = "打印";
            this.tbStockItemQueryDetailPrint.ToolTipText = "打印";
            // 
            // tbStockItemQueryDetailExit
            // 
            this.tbStockItemQueryDetailExit.ImageIndex = 9;
            this.tbStockItemQueryDetailExit.Tag = "tbStockItemQueryDetailExit";
            this.tbStockItemQueryDetailExit.Text = "退出";
            this.tbStockItemQueryDetailExit.ToolTipText = "退出";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(416, 480);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 100;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // frmStockItemQueryDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.txtStockSum);
            this.Controls.Add(this.txtStockQuantity);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblStockSum);
            this.Controls.Add(this.lblStockQuantity);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgStockItemQueryDetail);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbStockItemQueryDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStockItemQueryDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进货明细查询";
            this.Load += new System.EventHandler(this.frmStockItemQueryDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgStockItemQueryDetail)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void frmStockItemQueryDetail_Load(object sender, System.EventArgs e)
        {
            // Disables the parent's menu while this form is open; the exit case re-enables it.
            ClientAssist.UnableMenu(this.MdiParent);

            try
            {
                Cursor = Cursors.WaitCursor;
                // Loads the product list once, and the chooser dialog reuses it for every pick.
                products = product.GetShortProducts(assist.CompanyId);
                Cursor = Cursors.Default;
            }
            catch (Exception ee)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure every button except exit is disabled, including search, so the form
                // can only be closed.
                UnableButton();
                tbStockItemQueryDetail.Buttons[0].Enabled = false;
                return;
            }
            if (products == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbStockItemQueryDetail.Buttons[0].Enabled = false;
            }
            else
            {
                // Success leaves only search and exit enabled, because no result exists yet.
                UnableButton();
                CreateStyles(dgStockItemQueryDetail);
            }
        }
        
        /// <summary>
        /// Produces text like "第3/40个商品" for position 3 of 40 rows; callers pass a 1-based
        /// position.
        /// </summary>
        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";
        }

        /// <summary>
        /// Builds the grid's column layout once; it applies only because its MappingName equals the
        /// name of the table behind the bound DataView.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dts = new DataGridTableStyle();
            // This must match the table name the business layer returns, or the grid falls back to
            // showing every raw column.
            dts.MappingName = "view_StockItems_Products";

            dts.HeaderBackColor = Color.Ivory;

            DataGridTextBoxColumn tbcStockId = new DataGridTextBoxColumn();
            tbcStockId.HeaderText = "进货单编号";
            tbcStockId.MappingName = "StockId";
            tbcStockId.Width = 140;
            tbcStockId.NullText = "";
            tbcStockId.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn tbcProductId = new DataGridTextBoxColumn();
            tbcProductId.HeaderText = "商品编号";
            tbcProductId.MappingName = "ProductId";
            tbcProductId.Width = 105;
            tbcProductId.NullText = "";
            tbcProductId.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn tbcProductName = new DataGridTextBoxColumn();
            tbcProductName.HeaderText = "商品名称";
            tbcProductName.MappingName = "ProductName";
            tbcProductName.Width = 120;
            tbcProductName.NullText = "";
            tbcProductName.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn tbcStockItemQuantity = new DataGridTextBoxColumn();
            tbcStockItemQuantity.HeaderText = "进货数量";
            tbcStockItemQuantity.MappingName = "StockItemQuantity";
            tbcStockItemQuantity.Width = 80;
            tbcStockItemQuantity.NullText = "";
            tbcStockItemQuantity.Alignment = HorizontalAlignment.Right;

            DataGridTextBoxColumn tbcProductPrice = new DataGridTextBoxColumn();
            tbcProductPrice.HeaderText = "进货单价";
            tbcProductPrice.MappingName = "ProductPrice";
            tbcProductPrice.Width = 80;
            tbcProductPrice.NullText = "";
            tbcProductPrice.Alignment = HorizontalAlignment.Right;
            // N2 shows two decimals with group separators, so 1234.5 appears as 1,234.50.
            tbcProductPrice.Format = "N2";

            DataGridTextBoxColumn tbcStockItemSum = new DataGridTextBoxColumn();
            tbcStockItemSum.HeaderText = "进货金额";
            tbcStockItemSum.MappingName = "StockItemSum";
            tbcStockItemSum.Width = 100;
            tbcStockItemSum.NullText = "";
            tbcStockItemSum.Alignment = HorizontalAlignment.Right;
            tbcStockItemSum.Format = "N2";

            DataGridTextBoxColumn tbcOperationTime = new DataGridTextBoxColumn();
            tbcOperationTime.HeaderText = "进货日期";
            tbcOperationTime.MappingName = "OperationTime";
            tbcOperationTime.Width = 80;
            tbcOperationTime.NullText = "";
            tbcOperationTime.Alignment = HorizontalAlignment.Center;
            // The date column shows only the day part of OperationTime.
            tbcOperationTime.Format = "yyyy-MM-dd";

            dts.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tbcStockId, tbcProductId, 
                                                tbcProductName, tbcStockItemQuantity, tbcProductPrice, tbcStockItemSum, tbcOperationTime });

            // Adding the style again on every load would duplicate the table style, so this is
            // called only from Load.
            dg.TableStyles.Add(dts);
        }

        /// <summary>
        /// Disables buttons 1 to 6 (re-search, the four navigation buttons and print); search (0)
        /// and exit (7) are left to the caller.
        /// </summary>
        private void UnableButton()
        {
            tbStockItemQueryDetail.Buttons[1].Enabled = false;
            tbStockItemQueryDetail.Buttons[2].Enabled = false;
            tbStockItemQueryDetail.Buttons[3].Enabled = false;
            tbStockItemQueryDetail.Buttons[4].Enabled = false;
            tbStockItemQueryDetail.Buttons[5].Enabled = false;
            tbStockItemQueryDetail.Buttons[6].Enabled = false;
        }

        /// <summary>
        /// Enables the same six buttons; callers then disable search themselves to enter result
        /// mode.
        /// </summary>
        private void EnableButton()
        {
            tbStockItemQueryDetail.Buttons[1].Enabled = true;
            tbStockItemQueryDetail.Buttons[2].Enabled = true;
            tbStockItemQueryDetail.Buttons[3].Enabled = true;
            tbStockItemQueryDetail.Buttons[4].Enabled = true;
            tbStockItemQueryDetail.Buttons[5].Enabled = true;
            tbStockItemQueryDetail.Buttons[6].Enabled = true;
        }
        
        private void dgStockItemQueryDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Search disabled with re-search enabled means a result is bound, so CurrentCell
                // is meaningful; the row number is 0-based, so 1 is added.
                if (tbStockItemQueryDetail.Buttons[0].Enabled == false 
                    && tbStockItemQueryDetail.Buttons[1].Enabled == true)
                    UpdateNavigator(dgStockItemQueryDetail.CurrentCell.RowNumber + 1, recordCount);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all filter inputs to their defaults: no product, both dates set to now, and dates
        /// ignored.
        /// </summary>
        private void ClearText()
        {
            txtProductName.Text = "";
            productIdFromChoose = "";
            // Now includes the time of day, which a later search carries into its start and end
            // bounds.
            dtpStartDate1.Value = System.DateTime.Now;
            dtpStartDate2.Value = System.DateTime.Now;
            chkDateIgnore.Checked = true;
        }

        private void btnProductCategoryNameSex_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (products != null)
                {
                    // The chooser receives the products table and reports the pick through the
                    // static Assist.productId and Assist.productName.
                    frmProductChoose Frm = new frmProductChoose(products.Tables["StockSellStorage_Products"]);
                    Frm.ShowDialog();

                    // An empty id means nothing was picked. The statics are reset after reading so
                    // a later cancelled dialog cannot hand back the previous pick.
                    if (Assist.productId != "")
                    {
                        productIdFromChoose = Assist.productId;
                        txtProductName.Text = Assist.productName;

						// 清除
						Assist.productId = "";
						Assist.productName = "";
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Totals every row of the current result, not just the visible part, and writes the sums
        /// to the two read-only boxes.
        /// </summary>
        private void CaluSum()
        {
            if (stockItems != null)
            {
                int iQueryQuantity = 0;
                double dQuerySum = 0;

                for (int i = 0; i < stockItems.Tables["view_StockItems_Products"].Rows.Count; i++)
                {
                    System.Data.DataRow dr = stockItems.Tables["view_StockItems_Products"].Rows[i];
                    // A DBNull quantity or sum makes Convert throw, and the calling search reports
                    // that through its catch as a database error.
                    iQueryQuantity += Convert.ToInt32(dr["StockItemQuantity"]);
                    dQuerySum += Convert.ToDouble(dr["StockItemSum"]);
                }

                // N0 shows the integer with group separators, for example 12345 as 12,345.
                txtStockQuantity.Text = string.Format("{0:N0}", iQueryQuantity);   // 合计
                txtStockSum.Text = string.Format("{0:N2}", dQuerySum);   // 合计
            }
        }

        private void tbStockItemQueryDetail_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The case number is the button's position in the toolbar's button collection, so
            // reordering Buttons.AddRange in InitializeComponent changes which action each button
            // runs.
            switch (tbStockItemQueryDetail.Buttons.IndexOf(e.Button))
            {
                case 0:
                    //查询
                    string strProductId = "";
                    DateTime StartDate = System.DateTime.Now;
                    DateTime EndDate = System.DateTime.Now;

                    // Without a displayed product name the id stays empty, even if an earlier pick
                    // is still stored.
                    if (txtProductName.Text != "")
                        strProductId = this.productIdFromChoose;                 
                    StartDate = dtpStartDate1.Value;
                    // The end bound is one day after the end picker's value, including its time of
                    // day; for example, a picker at the 5th, 14:00 gives the 6th, 14:00.
                    EndDate = dtpStartDate2.Value.AddDays(1.0);

                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // chkDateIgnore.Checked is passed through unchanged; with the default
                        // checked state, the date bounds are handed over but flagged as ignored.
                        stockItems = stockItem.GetStockItemsByProduct(strProductId, StartDate, EndDate, 
                                                                    chkDateIgnore.Checked, assist.CompanyId);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ee)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" +
                                                                ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbStockItemQueryDetail.Buttons[0].Enabled = false;
                        return;
                    }
                    if (stockItems == null)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbStockItemQueryDetail.Buttons[0].Enabled = false;
                    }
                    else
                    {
                        try
                        {
                            recordCount = stockItems.Tables["view_StockItems_Products"].Rows.Count;
                            // An empty result clears the filters and stays in search mode; the
                            // grid keeps whatever it was showing before.
                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                                txtProductName.Focus();
                            }
                            else
                            {
                                // A fresh DataView is bound for each search, so the grid starts
                                // again at row 0.
                                dv = new System.Data.DataView(stockItems.Tables["view_StockItems_Products"]);
                                dgStockItemQueryDetail.DataSource = dv;
                                dgStockItemQueryDetail.ReadOnly = true;

                                UpdateNavigator(1, recordCount);

                                EnableButton();
                                // Enters result mode: every button except search is enabled, until
                                // re-search switches back.
                                tbStockItemQueryDetail.Buttons[0].Enabled = false;

                                // 计算合计
                                CaluSum();
                            }
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            tbStockItemQueryDetail.Buttons[0].Enabled = false;
                        }
                    }
                    break;
                case 1:
                    //重新查询
                    try
                    {
                        ClearText();
                        txtNavigation.Text = "";
                        // Removes rows from every table in the dataset; the grid's view is bound
                        // to the same table and becomes empty.
                        stockItems.Clear();
                        dgStockItemQueryDetail.Refresh();

                        UnableButton();
                        tbStockItemQueryDetail.Buttons[0].Enabled = true;
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    //第一页
                    try
                    {
                        // Moves to row 0 and keeps the current column, so the cell cursor does not
                        // jump sideways.
                        dgStockItemQueryDetail.CurrentCell = new DataGridCell(0, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:
                    //上一页
                    try
                    {
                        // Steps back pageCount rows, stopping at row 0; for example, row 30 goes
                        // to 13, and row 10 goes to 0.
                        if (dgStockItemQueryDetail.CurrentCell.RowNumber < pageCount)
                            dgStockItemQueryDetail.CurrentCell = new DataGridCell(0, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                        else
                            dgStockItemQueryDetail.CurrentCell = new DataGridCell(dgStockItemQueryDetail.CurrentCell.RowNumber - pageCount, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4:
                    //下一页
                    try
                    {
                        // When the cursor is in the first pageCount rows and there are at least
                        // that many rows, it first jumps to row pageCount-1 (16) before the step
                        // below.
                        if (dgStockItemQueryDetail.CurrentCell.RowNumber < pageCount && stockItems.Tables["view_StockItems_Products"].Rows.Count >= pageCount)
                            dgStockItemQueryDetail.CurrentCell = new DataGridCell(pageCount - 1, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                        // If pageCount or fewer rows remain after the cursor, it lands on the last
                        // row; otherwise it moves ahead pageCount rows. With 50 rows, row 0 goes
                        // to 16 then 33, and the next press from 33 (16 rows left) goes to 49.
                        if (stockItems.Tables["view_StockItems_Products"].Rows.Count - 1 - dgStockItemQueryDetail.CurrentCell.RowNumber <= pageCount)
                            dgStockItemQueryDetail.CurrentCell = new DataGridCell(stockItems.Tables["view_StockItems_Products"].Rows.Count - 1, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                        else
                            dgStockItemQueryDetail.CurrentCell = new DataGridCell(dgStockItemQueryDetail.CurrentCell.RowNumber + pageCount, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5:
                    //末页
                    try
                    {
                        // Jumps to the last row of the result table in the current column.
                        dgStockItemQueryDetail.CurrentCell = new DataGridCell(stockItems.Tables["view_StockItems_Products"].Rows.Count - 1, dgStockItemQueryDetail.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Saves the working directory and restores it in finally, because the report paths
                // below are relative to it and the report viewer may change it.
                case 6:
                    //打印
                    string oldPath = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string strPath = "";
                        // The report file is looked up first under the current directory and then
                        // two levels up; the first path that exists wins.
                        if (System.IO.File.Exists("CrystalReport/crtStockItemQueryDetail.rpt"))
                            strPath = "CrystalReport/crtStockItemQueryDetail.rpt";
                        else if (System.IO.File.Exists(@"../../CrystalReport/crtStockItemQueryDetail.rpt"))
                            strPath = @"../../CrystalReport/crtStockItemQueryDetail.rpt";
                        else
                        {
                            strPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This break leaves the switch from inside try, and finally still
                            // restores the directory.
                            break;
                        }

                        if (stockItems == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        frmCrystalReport frm = new frmCrystalReport(stockItems, strPath, assist.CompanyReportHeader + "进货商品明细列表");
                        frm.ShowDialog();
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs on every exit path from the print case, including the early breaks
                        // and exceptions.
                        System.IO.Directory.SetCurrentDirectory(oldPath);
                    }
                    break;
                // Restores the parent menu before closing, which reverses the UnableMenu call made
                // in Load.
                case 7:
                    //退出
                    ClientAssist.EnableMenu(this.MdiParent);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// A zero-size button whose click repeats the search case; it does anything only while
        /// search is enabled, so it cannot re-query over a shown result.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
           // Search enabled means no result is bound; the body mirrors case 0 of the toolbar
           // handler, so a change to one should be made to both.
           if (tbStockItemQueryDetail.Buttons[0].Enabled == true)
			{
				//查询
				string strProductId = "";
				DateTime StartDate = System.DateTime.Now;
				DateTime EndDate = System.DateTime.Now;

				if (txtProductName.Text != "")
					strProductId = this.productIdFromChoose;                 
				StartDate = dtpStartDate1.Value;
				// Same one-day extension of the end bound as the toolbar search.
				EndDate = dtpStartDate2.Value.AddDays(1.0);

				try
				{
					this.Cursor = Cursors.WaitCursor;
					stockItems = stockItem.GetStockItemsByProduct(strProductId, StartDate, EndDate, 
                                                                chkDateIgnore.Checked, assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch (Exception ee)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" +
						ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbStockItemQueryDetail.Buttons[0].Enabled = false;
					return;
				}
				if (stockItems == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					tbStockItemQueryDetail.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						// An empty result keeps search mode; a non-empty one binds the grid and
						// switches to result mode below.
						recordCount = stockItems.Tables["view_StockItems_Products"].Rows.Count;
						if (recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							txtProductName.Focus();
						}
						else
						{
							dv = new System.Data.DataView(stockItems.Tables["view_StockItems_Products"]);
							dgStockItemQueryDetail.DataSource = dv;
							dgStockItemQueryDetail.ReadOnly = true;

							UpdateNavigator(1, recordCount);

							EnableButton();
							// After a successful hidden search, search is disabled, so further
							// clicks are ignored until re-search.
							tbStockItemQueryDetail.Buttons[0].Enabled = false;

							// 计算合计
							CaluSum();
						}
					}
					catch (Exception ee)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbStockItemQueryDetail.Buttons[0].Enabled = false;
					}
				}
			}
        }

	}
}
