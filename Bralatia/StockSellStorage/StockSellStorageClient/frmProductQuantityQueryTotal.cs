/*
 * Runs a company-scoped summary query of inbound and outbound product quantities, shows the result
 * in a read-only grid, and lets the user step through rows, see totals and print a report. Load
 * fetches the product and storehouse lists that feed the two chooser dialogs. The dialogs hand
 * their picks back through static Assist fields, which this form reads and then resets. A search
 * can come from toolbar button 0 or from Enter through the zero-size accept button. Either way it
 * calls GetProductQuantitysByTotal, binds the table, fills the navigator and totals, and turns
 * Search off until ReSearch turns it back on. Which toolbar buttons are enabled is the only record
 * of whether a result is loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using CrystalDecisions.Shared;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmProductQuantityQueryTotal 的摘要说明。
	/// </summary>
	public class frmProductQuantityQueryTotal : System.Windows.Forms.Form {
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.DataGrid dgProductQuantityQueryTotal;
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
        private System.Windows.Forms.ToolBar tbProductQuantityQueryTotal;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalSearch;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalReSearch;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalFirst;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalPrevious;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalNext;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalLast;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalPrint;
        private System.Windows.Forms.ToolBarButton tbProductQuantityQueryTotalExit;
        private System.Windows.Forms.ImageList ilProductQuantityQueryTotal;
        private System.Windows.Forms.ToolTip ttProductQuantityQueryTotal;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnHidden;
        /// <summary>
        /// Supplies CompanyId for every query and CompanyReportHeader for printing; it is set only
        /// in the constructor, so it must be non-null before Load runs.
        /// </summary>
        private Assist assist = null;
        /// <summary>
        /// A new view is built over the result table on each search that returns rows, and it
        /// becomes the grid's DataSource.
        /// </summary>
        private DataView dv = null;
        private Products product = new Products();
        private StoreHouses storeHouse = new StoreHouses();
        private ProductQuantitys productQuantity = new ProductQuantitys();
        /// <summary>
        /// Filled once in Load; while it stays null, the product chooser button does nothing.
        /// </summary>
        private DataSet products = null;
        /// <summary>
        /// Filled once in Load; while it stays null, the storehouse chooser button shows a "no
        /// data" warning instead of opening.
        /// </summary>
        private DataSet storeHouses = null;
        /// <summary>
        /// Holds the last search result. ReSearch empties its tables but keeps the object, so Print
        /// only sees null before the first successful query.
        /// </summary>
        private DataSet productQuantitys = null;
        /// <summary>
        /// Row count of the last result table, used as the denominator in the navigator text.
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Number of rows the Previous and Next buttons jump, and also the threshold they test
        /// against.
        /// </summary>
        private int pageCount = 17;
        /// <summary>
        /// Product id picked in the chooser; it is only sent as a filter while txtProductName is
        /// non-empty, and an empty string means no product filter.
        /// </summary>
        private string productIdFromChoose = "";
        /// <summary>
        /// Storehouse id picked in the chooser, kept in step with txtStoreHouseName; an empty
        /// string means no storehouse filter.
        /// </summary>
        private string storeHouseIdFromChoose = "";

        /// <summary>
        /// InitializeComponent must run first so the controls exist before the form is attached to
        /// its MDI parent.
        /// </summary>
        public frmProductQuantityQueryTotal(frmMain parent, Assist iAssist)
		{
            InitializeComponent();
            MdiParent = parent;
            assist = iAssist;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductQuantityQueryTotal));
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.dgProductQuantityQueryTotal = new System.Windows.Forms.DataGrid();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.btnProductSearch = new System.Windows.Forms.Button();
            this.ilProductQuantityQueryTotal = new System.Windows.Forms.ImageList(this.components);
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
            this.tbProductQuantityQueryTotal = new System.Windows.Forms.ToolBar();
            this.tbProductQuantityQueryTotalSearch = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalFirst = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalNext = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalLast = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalPrint = new System.Windows.Forms.ToolBarButton();
            this.tbProductQuantityQueryTotalExit = new System.Windows.Forms.ToolBarButton();
            this.ttProductQuantityQueryTotal = new System.Windows.Forms.ToolTip(this.components);
            this.btnHidden = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryTotal)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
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
            this.txtOutput.TabIndex = 100;
            this.txtOutput.Text = "";
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOutput
            // 
            this.lblOutput.Location = new System.Drawing.Point(208, 483);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(72, 16);
            this.lblOutput.TabIndex = 99;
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
            this.txtInput.TabIndex = 98;
            this.txtInput.Text = "";
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblInput
            // 
            this.lblInput.Location = new System.Drawing.Point(16, 483);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(72, 16);
            this.lblInput.TabIndex = 97;
            this.lblInput.Text = "入库数量";
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 96;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 95;
            this.lblNavigation.Text = "纪录导航";
            // 
            // dgProductQuantityQueryTotal
            // 
            this.dgProductQuantityQueryTotal.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgProductQuantityQueryTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgProductQuantityQueryTotal.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgProductQuantityQueryTotal.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgProductQuantityQueryTotal.CaptionForeColor = System.Drawing.Color.Black;
            this.dgProductQuantityQueryTotal.CaptionText = "                                                       商品出入库汇总列表";
            this.dgProductQuantityQueryTotal.DataMember = "";
            this.dgProductQuantityQueryTotal.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProductQuantityQueryTotal.Location = new System.Drawing.Point(8, 104);
            this.dgProductQuantityQueryTotal.Name = "dgProductQuantityQueryTotal";
            this.dgProductQuantityQueryTotal.Size = new System.Drawing.Size(776, 368);
            this.dgProductQuantityQueryTotal.TabIndex = 94;
            this.dgProductQuantityQueryTotal.CurrentCellChanged += new System.EventHandler(this.dgProductQuantityQueryTotal_CurrentCellChanged);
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
            this.gbQuery.TabIndex = 93;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // btnProductSearch
            // 
            this.btnProductSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProductSearch.ImageIndex = 12;
            this.btnProductSearch.ImageList = this.ilProductQuantityQueryTotal;
            this.btnProductSearch.Location = new System.Drawing.Point(168, 16);
            this.btnProductSearch.Name = "btnProductSearch";
            this.btnProductSearch.Size = new System.Drawing.Size(24, 21);
            this.btnProductSearch.TabIndex = 101;
            this.ttProductQuantityQueryTotal.SetToolTip(this.btnProductSearch, "选择商品");
            this.btnProductSearch.Click += new System.EventHandler(this.btnProductSearch_Click);
            // 
            // ilProductQuantityQueryTotal
            // 
            this.ilProductQuantityQueryTotal.ImageSize = new System.Drawing.Size(16, 16);
            this.ilProductQuantityQueryTotal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductQuantityQueryTotal.ImageStream")));
            this.ilProductQuantityQueryTotal.TransparentColor = System.Drawing.Color.Transparent;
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
            this.btnStoreHouseSearch.ImageList = this.ilProductQuantityQueryTotal;
            this.btnStoreHouseSearch.Location = new System.Drawing.Point(360, 16);
            this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
            this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
            this.btnStoreHouseSearch.TabIndex = 98;
            this.ttProductQuantityQueryTotal.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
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
            // tbProductQuantityQueryTotal
            // 
            this.tbProductQuantityQueryTotal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbProductQuantityQueryTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProductQuantityQueryTotal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                  this.tbProductQuantityQueryTotalSearch,
                                                                  this.tbProductQuantityQueryTotalReSearch,
                                                                  this.tbProductQuantityQueryTotalFirst,
                                                                  this.tbProductQuantityQueryTotalPrevious,
                                                                  this.tbProductQuantityQueryTotalNext,
                                                                  this.tbProductQuantityQueryTotalLast,
                                                                  this.tbProductQuantityQueryTotalPrint,
                                                                  this.tbProductQuantityQueryTotalExit});
            this.tbProductQuantityQueryTotal.DropDownArrows = true;
            this.tbProductQuantityQueryTotal.ImageList = this.ilProductQuantityQueryTotal;
            this.tbProductQuantityQueryTotal.Location = new System.Drawing.Point(0, 0);
            this.tbProductQuantityQueryTotal.Name = "tbProductQuantityQueryTotal";
            this.tbProductQuantityQueryTotal.ShowToolTips = true;
            this.tbProductQuantityQueryTotal.Size = new System.Drawing.Size(788, 42);
            this.tbProductQuantityQueryTotal.TabIndex = 92;
            this.tbProductQuantityQueryTotal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductQuantityQueryTotal_ButtonClick);
            // 
            // tbProductQuantityQueryTotalSearch
            // 
            this.tbProductQuantityQueryTotalSearch.ImageIndex = 10;
            this.tbProductQuantityQueryTotalSearch.Tag = "tbProductQuantityQueryTotalSearch";
            this.tbProductQuantityQueryTotalSearch.Text = "查询";
            this.tbProductQuantityQueryTotalSearch.ToolTipText = "查询";
            // 
            // tbProductQuantityQueryTotalReSearch
            // 
            this.tbProductQuantityQueryTotalReSearch.ImageIndex = 11;
            this.tbProductQuantityQueryTotalReSearch.Tag = "tbProductQuantityQueryTotalReSearch";
            this.tbProductQuantityQueryTotalReSearch.Text = "重查";
            this.tbProductQuantityQueryTotalReSearch.ToolTipText = "重新查询";
            // 
            // tbProductQuantityQueryTotalFirst
            // 
            this.tbProductQuantityQueryTotalFirst.ImageIndex = 0;
            this.tbProductQuantityQueryTotalFirst.Tag = "tbProductQuantityQueryTotalFirst";
            this.tbProductQuantityQueryTotalFirst.Text = "首页";
            this.tbProductQuantityQueryTotalFirst.ToolTipText = "第一页";
            // 
            // tbProductQuantityQueryTotalPrevious
            // 
            this.tbProductQuantityQueryTotalPrevious.ImageIndex = 1;
            this.tbProductQuantityQueryTotalPrevious.Tag = "tbProductQuantityQueryTotalPrevious";
            this.tbProductQuantityQueryTotalPrevious.Text = "上页";
            this.tbProductQuantityQueryTotalPrevious.ToolTipText = "上一页";
            // 
            // tbProductQuantityQueryTotalNext
            // 
            this.tbProductQuantityQueryTotalNext.ImageIndex = 2;
            this.tbProductQuantityQueryTotalNext.Tag = "tbProductQuantityTotalDetailNext";
            this.tbProductQuantityQueryTotalNext.Text = "下页";
            this.tbProductQuantityQueryTotalNext.ToolTipText = "下一页";
            // 
            // tbProductQuantityQueryTotalLast
            // 
            this.tbProductQuantityQueryTotalLast.ImageIndex = 3;
            this.tbProductQuantityQueryTotalLast.Tag = "tbProductQuantityQueryTotalLast";
            this.tbProductQuantityQueryTotalLast.Text = "末页";
            this.tbProductQuantityQueryTotalLast.ToolTipText = "最后一页";
            // 
            // tbProductQuantityQueryTotalPrint
            // 
            this.tbProductQuantityQueryTotalPrint.ImageIndex = 8;
            this.tbProductQuantityQueryTotalPrint.Tag = "tbProductQuantityQueryTotalPrint";
            this.tbProductQuantityQueryTotalPrint.Text = "打印";
            this.tbProductQuantityQueryTotalPrint.ToolTipText = "打印";
            // 
            // tbProductQuantityQueryTotalExit
            // 
            this.tbProductQuantityQueryTotalExit.ImageIndex = 9;
            this.tbProductQuantityQueryTotalExit.Tag = "tbProductQuantityQueryTotalExit";
            this.tbProductQuantityQueryTotalExit.Text = "退出";
            this.tbProductQuantityQueryTotalExit.ToolTipText = "退出";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(394, 254);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 101;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // frmProductQuantityQueryTotal
            // 
            this.AcceptButton = this.btnHidden;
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
            this.Controls.Add(this.dgProductQuantityQueryTotal);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbProductQuantityQueryTotal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProductQuantityQueryTotal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品出入库汇总查询";
            this.Load += new System.EventHandler(this.frmProductQuantityQueryTotal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryTotal)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region 效能函式

        /// <summary>
        /// Disables the parent's menus while this form is open. ControlBox is false, and the Exit
        /// button is the path shown here that turns them back on.
        /// </summary>
        private void frmProductQuantityQueryTotal_Load(object sender, System.EventArgs e) {
            ClientAssist.UnableMenu(MdiParent);
            try {
                Cursor = Cursors.WaitCursor;
                // Both lookups are scoped by assist.CompanyId; a network or server failure lands
                // in the catch below.
                products = product.GetShortProducts(assist.CompanyId);
                storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);
                Cursor = Cursors.Default;
            } catch(Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                // Buttons[0] is Search. With it and buttons 1 to 6 disabled, only Exit stays
                // usable, so a failed lookup locks the form into read-only mode.
                tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                return;
            }
            if(products == null || storeHouses == null) {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
            } else {
                // On success, Search keeps its designer default of enabled while the
                // result-dependent buttons start off. The grid style is added here once per form
                // instance.
                UnableButton();
                CreateStyles(dgProductQuantityQueryTotal);
            }
        }

        //更新Navigator
        private void UpdateNavigator(int iPosition, int iRecordCount) {
            // For example, row index 2 of a 40-row result is shown as "第3/40个记录".
            txtNavigation.Text = "第" + iPosition.ToString() + "/" + iRecordCount.ToString() + "个记录";
        }

        private void CreateStyles(DataGrid dg) {
            DataGridTableStyle dgts = new DataGridTableStyle();
            // This must equal the name of the table returned by the search. If it differs, the
            // grid ignores this style and shows every column with default headers.
            dgts.MappingName = "view_ProductQuantitys_Products_StoreHouses";
            dgts.HeaderBackColor = Color.Ivory;
            DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
            col1.HeaderText = "商品编号";
            col1.MappingName = "ProductId";
            col1.Width = 105;
            col1.NullText = "";
            col1.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn col2 = new DataGridTextBoxColumn();
            col2.HeaderText = "商品名称";
            col2.MappingName = "ProductName";
            col2.Width = 300;
            col2.NullText = "";
            col2.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn col3 = new DataGridTextBoxColumn();
            col3.HeaderText = "调入数量";
            col3.MappingName = "ProductQuantityInput";
            col3.Width = 80;
            col3.NullText = "";
            col3.Alignment = HorizontalAlignment.Right;
            DataGridTextBoxColumn col4 = new DataGridTextBoxColumn();
            col4.HeaderText = "调出数量";
            col4.MappingName = "ProductQuantityOutput";
            col4.Width = 80;
            col4.NullText = "";
            col4.Alignment = HorizontalAlignment.Right;
            // Only these four columns appear in the grid; any other columns in the result table
            // stay hidden.
            dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {col1, col2, col3, col4});
            dg.TableStyles.Add(dgts);
        }

        /// <summary>
        /// Indices 1 to 6 are ReSearch, First, Previous, Next, Last and Print, in the order of
        /// Buttons.AddRange. Search (0) and Exit (7) are left alone, and callers set Search
        /// separately.
        /// </summary>
        private void UnableButton() {
            tbProductQuantityQueryTotal.Buttons[1].Enabled = false;
            tbProductQuantityQueryTotal.Buttons[2].Enabled = false;
            tbProductQuantityQueryTotal.Buttons[3].Enabled = false;
            tbProductQuantityQueryTotal.Buttons[4].Enabled = false;
            tbProductQuantityQueryTotal.Buttons[5].Enabled = false;
            tbProductQuantityQueryTotal.Buttons[6].Enabled = false;
        }

        /// <summary>
        /// Turns on the same six buttons UnableButton turns off; callers then disable Search so the
        /// form is in the "result loaded" state.
        /// </summary>
        private void EnableButton() {
            tbProductQuantityQueryTotal.Buttons[1].Enabled = true;
            tbProductQuantityQueryTotal.Buttons[2].Enabled = true;
            tbProductQuantityQueryTotal.Buttons[3].Enabled = true;
            tbProductQuantityQueryTotal.Buttons[4].Enabled = true;
            tbProductQuantityQueryTotal.Buttons[5].Enabled = true;
            tbProductQuantityQueryTotal.Buttons[6].Enabled = true;
        }

        #endregion

        private void dgProductQuantityQueryTotal_CurrentCellChanged(object sender, System.EventArgs e) {

            try {
                // A result is loaded only when Search is off and ReSearch is on, so the navigator
                // is left alone before a search or after a failure. RowNumber is zero-based, hence
                // the +1.
                if (!tbProductQuantityQueryTotal.Buttons[0].Enabled && tbProductQuantityQueryTotal.Buttons[1].Enabled)
                    UpdateNavigator(dgProductQuantityQueryTotal.CurrentCell.RowNumber + 1, recordCount);
            } catch (Exception ex) {
                // CurrentCell changes fire often while navigating, so any error here becomes a
                // message box rather than escaping the event.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the filters, the date range, the ignore-date default and both totals. It does not
        /// touch the grid binding or the navigator text.
        /// </summary>
        private void ClearText() {
            txtProductName.Text = "";
            productIdFromChoose = "";
            txtStoreHouseName.Text = "";
            storeHouseIdFromChoose = "";
            dtpStartDate1.Value = DateTime.Now ;
            dtpStartDate2.Value = DateTime.Now ;
            chkDateIgnore.Checked = true;
            txtInput.Text = "";
            txtOutput.Text = "";
        }

        private void btnStoreHouseSearch_Click(object sender, System.EventArgs e) {
            try {
                if (storeHouses != null) {
                    // The chooser is given only the StockSellStorage_StoreHouses table of the
                    // lookup data set.
                    frmStoreHouseChoose chooseStoreHouse = new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
                    chooseStoreHouse.ShowDialog();
                    // An empty Assist.storeHouseId means the dialog closed without a choice, so
                    // the current filter stays as it was.
                    if (Assist.storeHouseId != "") {
                        // The value "-1" comes back from the dialog as an explicit request to
                        // clear the storehouse filter.
                        if (Assist.storeHouseId != "-1") {
                            storeHouseIdFromChoose = Assist.storeHouseId;
                            txtStoreHouseName.Text = Assist.storeHouseName;
                        } else {
                            storeHouseIdFromChoose = "";
                            txtStoreHouseName.Text = "";
                        }
                        // The static fields are shared with the chooser, so they are blanked here
                        // or the next dialog closed without a choice would reapply this pick.
                        Assist.storeHouseId = "";
                        Assist.storeHouseName = "";
                    }
                } else
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } catch(Exception ex) {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnProductSearch_Click(object sender, System.EventArgs e) {
            try {
                if (products != null) {
                    frmProductChoose chooseProduct = new frmProductChoose(products.Tables["StockSellStorage_Products"]);
                    chooseProduct.ShowDialog();
                    // Unlike the storehouse chooser, there is no "-1" branch here. A product
                    // filter, once set, is only cleared by ClearText, through ReSearch or an empty
                    // search.
                    if (Assist.productId != "") {
                        productIdFromChoose = Assist.productId;
                        txtProductName.Text = Assist.productName;
                        Assist.productId = "";
                        Assist.productName = "";
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds up both quantity columns across all result rows and shows the sums with group
        /// separators. For example, inputs 1200 and 3400 give 4600, shown as "4,600" in an English
        /// culture. Both are plain int sums. A DBNull cell makes Convert.ToInt32 throw, and the
        /// caller's catch turns that into an error message.
        /// </summary>
        private void CaluSum() {
            if (productQuantitys != null) {
                int intInput = 0;
                int intOutput = 0;
                for (int i = 0; i < productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count; i++) {
                    DataRow dr = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows[i];
                    intInput += Convert.ToInt32(dr["ProductQuantityInput"]);
                    intOutput += Convert.ToInt32(dr["ProductQuantityOutput"]);
                }
                txtInput.Text = string.Format("{0:N0}", intInput); 
                txtOutput.Text = string.Format("{0:N0}", intOutput);
            }
        }

        private void tbProductQuantityQueryTotal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
            // Behaviour is chosen by the button's position, not its Tag, so reordering
            // Buttons.AddRange in InitializeComponent changes what each case handles.
            int index = tbProductQuantityQueryTotal.Buttons.IndexOf(e.Button);
            switch (index) {
                case 0:

                    //Search
                    string strProductId = "";
                    string strStoreHouseId = "";
                    DateTime CompareDate1 = DateTime.Now;
                    DateTime CompareDate2 = DateTime.Now;
                    // The name text box decides whether the saved id is used, so the box and the
                    // id must be cleared together.
                    if (txtProductName.Text != "")
                        strProductId = productIdFromChoose;
                    if (txtStoreHouseName.Text != "")
                        strStoreHouseId = storeHouseIdFromChoose;
                    CompareDate1 = dtpStartDate1.Value;
                    // The upper bound is one day past the second picker. Both picker values carry
                    // a time of day, and the actual comparison happens inside
                    // GetProductQuantitysByTotal.
                    CompareDate2 = dtpStartDate2.Value.AddDays(1);

                    try {
                        Cursor = Cursors.WaitCursor;
                        // chkDateIgnore.Checked is passed through so the business layer can drop
                        // the date range; it starts checked, so by default dates are not filtered.
                        productQuantitys = productQuantity.GetProductQuantitysByTotal(strProductId, strStoreHouseId, CompareDate1, CompareDate2, chkDateIgnore.Checked, assist.CompanyId);
                        Cursor = Cursors.Default;
                    } catch(Exception ex) {
                        Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                        return;
                    }
                    if (productQuantitys == null) {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                    } else {
                        try {
                            recordCount = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count;
                            // On an empty result the grid's DataSource is not reassigned and the
                            // buttons keep their state, so Search stays available for another try.
                            if (recordCount == 0) {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                            } else {
                                dv = new DataView(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"]);
                                dgProductQuantityQueryTotal.DataSource = dv;
                                dgProductQuantityQueryTotal.ReadOnly = true;
                                // Binding resets the current cell to the first row, which matches
                                // the navigator showing 1.
                                UpdateNavigator(1, recordCount);
                                EnableButton();
                                // Search is turned off so neither this button nor the hidden Enter
                                // button can re-query until ReSearch.
                                tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                                CaluSum();
                            }
                        } catch (Exception ex) {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            // Any failure while binding or summing leaves only Exit enabled, the
                            // same lockout as a failed query.
                            tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                            return;
                        }
                    }
                    break;
                case 1:

                    //ReSearch
                    try {
                        ClearText();
                        txtNavigation.Text = "";
                        // Clearing the data set empties the table the view and grid are bound to,
                        // so the grid shows no rows. recordCount keeps its old value.
                        productQuantitys.Clear();
                        dgProductQuantityQueryTotal.Refresh();
                        UnableButton();
                        // This returns the form to its pre-search state: Search on, buttons 1 to 6
                        // off.
                        tbProductQuantityQueryTotal.Buttons[0].Enabled = true;
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:

                    //First
                    try {
                        // Moves to row 0 and keeps the current column.
                        dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(0, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:

                    //Previous
                    try {
                        // With pageCount 17, row 20 goes to 3, and row 10 goes to 0 rather than
                        // below it.
                        if (dgProductQuantityQueryTotal.CurrentCell.RowNumber < pageCount)
                            dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(0, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                        else
                            dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(dgProductQuantityQueryTotal.CurrentCell.RowNumber - pageCount, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4:

                    //Next
                    try {
                        // With 40 rows and the cursor at row 0, this first moves to row 16
                        // (pageCount - 1). The next test (39 - 16 = 23 > 17) then moves on to 33.
                        // From 33, since 39 - 33 = 6 <= 17, it goes to the last row, 39.
                        if (dgProductQuantityQueryTotal.CurrentCell.RowNumber < pageCount && productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count >= pageCount)
                            dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(pageCount - 1, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                        // If no more than pageCount rows remain below the cursor, it snaps to the
                        // last row. For example, with 10 rows from row 0, 9 <= 17, so it lands on
                        // row 9.
                        if (productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count - 1 - dgProductQuantityQueryTotal.CurrentCell.RowNumber <= pageCount)
                            dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count - 1, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                        else
                            dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(dgProductQuantityQueryTotal.CurrentCell.RowNumber + pageCount, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5:

                    //Last
                    try {
                        // Row count minus one is the last zero-based row; the current column is
                        // kept.
                        dgProductQuantityQueryTotal.CurrentCell = new DataGridCell(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count - 1, dgProductQuantityQueryTotal.CurrentCell.ColumnNumber);
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 6:

                    //Print
                    string strOldPath = Directory.GetCurrentDirectory();
                    try {
                        string strPath = "";
                        // Both paths are relative to the current directory: first a CrystalReport
                        // folder directly under it, then one two levels up.
                        if (File.Exists(@"CrystalReport/crtProductQuantityQueryTotal.rpt"))
                            strPath = @"CrystalReport/crtProductQuantityQueryTotal.rpt";
                        else if (File.Exists(@"../../CrystalReport/crtProductQuantityQueryTotal.rpt"))
                            strPath = @"../../CrystalReport/crtProductQuantityQueryTotal.rpt";
                        else {
                            strPath = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This break leaves the switch from inside the try, and the finally
                            // still restores the directory.
                            break;
                        }
                        if (productQuantitys == null) {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The report gets the whole result data set, the report file path, and a
                        // title built from the company header.
                        frmCrystalReport report = new frmCrystalReport(productQuantitys, strPath, assist.CompanyReportHeader + "商品进出库汇总列表");
                        report.ShowDialog();
                    } catch(Exception ex) {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } finally {
                        Directory.SetCurrentDirectory(strOldPath);
                    }
                    break;
                case 7:

                    //Exit
                    ClientAssist.EnableMenu(MdiParent);
                    Close();
                    break;
            }	
             
        }

        /// <summary>
        /// Runs when Enter is pressed, because this zero-size button is the form's AcceptButton.
        /// The guard means Enter re-queries only while Search is enabled. The body repeats case 0
        /// step for step, so a change to one search path needs the same change in the other.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e) {
            if (tbProductQuantityQueryTotal.Buttons[0].Enabled) {

                //Search
                string strProductId = "";
                string strStoreHouseId = "";
                DateTime CompareDate1 = DateTime.Now;
                DateTime CompareDate2 = DateTime.Now;
                if (txtProductName.Text != "")
                    strProductId = productIdFromChoose;
                if (txtStoreHouseName.Text != "")
                    strStoreHouseId = storeHouseIdFromChoose;
                CompareDate1 = dtpStartDate1.Value;
                CompareDate2 = dtpStartDate2.Value.AddDays(1);

                try {
                    Cursor = Cursors.WaitCursor;
                    // Uses the same filter rules and the same one-day extension of the upper date
                    // as the toolbar search above.
                    productQuantitys = productQuantity.GetProductQuantitysByTotal(strProductId, strStoreHouseId, CompareDate1, CompareDate2, chkDateIgnore.Checked, assist.CompanyId);
                    Cursor = Cursors.Default;
                } catch(Exception ex) {
                    Cursor = Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                    return;
                }
                if (productQuantitys == null) {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                } else {
                    try {
                        recordCount = productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"].Rows.Count;
                        if (recordCount == 0) {
                            MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearText();
                        } else {
                            dv = new DataView(productQuantitys.Tables["view_ProductQuantitys_Products_StoreHouses"]);
                            dgProductQuantityQueryTotal.DataSource = dv;
                            dgProductQuantityQueryTotal.ReadOnly = true;
                            UpdateNavigator(1, recordCount);
                            EnableButton();
                            tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                            // The totals are recomputed from the full result table after binding,
                            // the same as in the toolbar path.
                            CaluSum();
                        }
                    } catch (Exception ex) {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        tbProductQuantityQueryTotal.Buttons[0].Enabled = false;
                    }
                }
            }
        }
	}
}
