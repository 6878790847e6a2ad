/*
 * Shows a ranking of stocked products: it gathers payment, warehousing and date filters, asks
 * Stocks.GetStocksByProductTop10 for a DataSet, and binds a DataView of it to the grid, sorted by
 * StockItemSum from largest to smallest. The toolbar's Enabled flags act as the form's state.
 * Before a query, UnableButton leaves only Search (index 0) and Exit (index 7) usable. After a
 * successful query, Search is disabled and buttons 1–6 are enabled; Re-search returns the form to
 * the first state. The zero-size btnHidden is the AcceptButton, so pressing Enter runs the same
 * query whenever Search is enabled. The stocks DataSet and recordCount are shared by navigation,
 * paging and printing.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.Data; 
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OleDb;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
    /// <summary>
    /// frmStockProductTop10 的摘要说明。
    /// </summary>
    public class frmStockProductTop10 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList ilStockProductTop10;
        private System.Windows.Forms.ToolBar tbStockProductTop10;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Search;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10ReSearch;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10First;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Previous;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Next;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Last;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Print;
        private System.Windows.Forms.ToolBarButton tbStockProductTop10Exit;
        private System.Windows.Forms.Button btnHidden;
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
        private System.Windows.Forms.TextBox txtNavigation;
        private System.Windows.Forms.Label lblNavigation;
        private System.Windows.Forms.DataGrid dgStockProductTop10;
        private System.ComponentModel.IContainer components;
        private Assist assist = null;
        /// <summary>
        /// Sorted view over the result table that the grid is bound to; it is rebuilt on each query
        /// that returns rows.
        /// </summary>
        private DataView dv = null;
        private Stocks stock = new Stocks();
        /// <summary>
        /// Last query result; printing and Re-search use it directly, and it is null until the
        /// first query returns.
        /// </summary>
        private DataSet stocks = null;
        /// <summary>
        /// Row count of the last query, shown as the total in the navigator text.
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Number of rows moved by the Previous and Next buttons.
        /// </summary>
        private int pageCount = 17;

        /// <summary>
        /// The assist object supplies CompanyId for queries and CompanyReportHeader for the printed
        /// title.
        /// </summary>
        public frmStockProductTop10(frmMain parent,Assist iAssist)
        {
            InitializeComponent();
            this.MdiParent = parent;
            this.assist = iAssist;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockProductTop10));
            this.ilStockProductTop10 = new System.Windows.Forms.ImageList(this.components);
            this.tbStockProductTop10 = new System.Windows.Forms.ToolBar();
            this.tbStockProductTop10Search = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10ReSearch = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10First = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10Previous = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10Next = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10Last = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10Print = new System.Windows.Forms.ToolBarButton();
            this.tbStockProductTop10Exit = new System.Windows.Forms.ToolBarButton();
            this.gbStockInfo = new System.Windows.Forms.GroupBox();
            this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboIsPayment = new System.Windows.Forms.ComboBox();
            this.lblIsPayment = new System.Windows.Forms.Label();
            this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
            this.chkDateIgnore = new System.Windows.Forms.CheckBox();
            this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.dgStockProductTop10 = new System.Windows.Forms.DataGrid();
            this.btnHidden = new System.Windows.Forms.Button();
            this.gbStockInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStockProductTop10)).BeginInit();
            this.SuspendLayout();
            // 
            // ilStockProductTop10
            // 
            this.ilStockProductTop10.ImageSize = new System.Drawing.Size(16, 16);
            this.ilStockProductTop10.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockProductTop10.ImageStream")));
            this.ilStockProductTop10.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbStockProductTop10
            // 
            this.tbStockProductTop10.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbStockProductTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbStockProductTop10.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbStockProductTop10Search,
            this.tbStockProductTop10ReSearch,
            this.tbStockProductTop10First,
            this.tbStockProductTop10Previous,
            this.tbStockProductTop10Next,
            this.tbStockProductTop10Last,
            this.tbStockProductTop10Print,
            this.tbStockProductTop10Exit});
            this.tbStockProductTop10.DropDownArrows = true;
            this.tbStockProductTop10.ImageList = this.ilStockProductTop10;
            this.tbStockProductTop10.Location = new System.Drawing.Point(0, 0);
            this.tbStockProductTop10.Name = "tbStockProductTop10";
            this.tbStockProductTop10.ShowToolTips = true;
            this.tbStockProductTop10.Size = new System.Drawing.Size(788, 42);
            this.tbStockProductTop10.TabIndex = 29;
            this.tbStockProductTop10.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockProductTop10_ButtonClick);
            // 
            // tbStockProductTop10Search
            // 
            this.tbStockProductTop10Search.ImageIndex = 10;
            this.tbStockProductTop10Search.Tag = "tbStockProductTop10Search";
            this.tbStockProductTop10Search.Text = "查询";
            this.tbStockProductTop10Search.ToolTipText = "查询";
            // 
            // tbStockProductTop10ReSearch
            // 
            this.tbStockProductTop10ReSearch.ImageIndex = 11;
            this.tbStockProductTop10ReSearch.Tag = "tbStockProductTop10ReSearch";
            this.tbStockProductTop10ReSearch.Text = "重查";
            this.tbStockProductTop10ReSearch.ToolTipText = "重新查询";
            // 
            // tbStockProductTop10First
            // 
            this.tbStockProductTop10First.ImageIndex = 0;
            this.tbStockProductTop10First.Tag = "tbStockProductTop10First";
            this.tbStockProductTop10First.Text = "首页";
            this.tbStockProductTop10First.ToolTipText = "第一页";
            // 
            // tbStockProductTop10Previous
            // 
            this.tbStockProductTop10Previous.ImageIndex = 1;
            this.tbStockProductTop10Previous.Tag = "tbStockProductTop10Previous";
            this.tbStockProductTop10Previous.Text = "上页";
            this.tbStockProductTop10Previous.ToolTipText = "上一页";
            // 
            // tbStockProductTop10Next
            // 
            this.tbStockProductTop10Next.ImageIndex = 2;
            this.tbStockProductTop10Next.Tag = "tbStockProductTop10Next";
            this.tbStockProductTop10Next.Text = "下页";
            this.tbStockProductTop10Next.ToolTipText = "下一页";
            // 
            // tbStockProductTop10Last
            // 
            this.tbStockProductTop10Last.ImageIndex = 3;
            this.tbStockProductTop10Last.Tag = "tbStockProductTop10Last";
            this.tbStockProductTop10Last.Text = "末页";
            this.tbStockProductTop10Last.ToolTipText = "最后一页";
            // 
            // tbStockProductTop10Print
            // 
            this.tbStockProductTop10Print.ImageIndex = 8;
            this.tbStockProductTop10Print.Tag = "tbStockProductTop10Print";
            this.tbStockProductTop10Print.Text = "打印";
            this.tbStockProductTop10Print.ToolTipText = "打印";
            // 
            // tbStockProductTop10Exit
            // 
            this.tbStockProductTop10Exit.ImageIndex = 9;
            this.tbStockProductTop10Exit.Tag = "tbStockProductTop10Exit";
            this.tbStockProductTop10Exit.Text = "退出";
            this.tbStockProductTop10Exit.ToolTipText = "退出";
            // 
            // gbStockInfo
            // 
            this.gbStockInfo.Controls.Add(this.cboIsStoreHouse);
            this.gbStockInfo.Controls.Add(this.label1);
            this.gbStockInfo.Controls.Add(this.cboIsPayment);
            this.gbStockInfo.Controls.Add(this.lblIsPayment);
            this.gbStockInfo.Controls.Add(this.dtpStartDate2);
            this.gbStockInfo.Controls.Add(this.chkDateIgnore);
            this.gbStockInfo.Controls.Add(this.dtpStartDate1);
            this.gbStockInfo.Controls.Add(this.lblStartDate);
            this.gbStockInfo.Controls.Add(this.lblTo);
            this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
            this.gbStockInfo.Name = "gbStockInfo";
            this.gbStockInfo.Size = new System.Drawing.Size(776, 48);
            this.gbStockInfo.TabIndex = 36;
            this.gbStockInfo.TabStop = false;
            this.gbStockInfo.Text = "进货订单查询";
            // 
            // cboIsStoreHouse
            // 
            this.cboIsStoreHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsStoreHouse.Location = new System.Drawing.Point(648, 16);
            this.cboIsStoreHouse.Name = "cboIsStoreHouse";
            this.cboIsStoreHouse.Size = new System.Drawing.Size(120, 20);
            this.cboIsStoreHouse.TabIndex = 94;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 93;
            this.label1.Text = "是否入库";
            // 
            // cboIsPayment
            // 
            this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsPayment.Location = new System.Drawing.Point(464, 16);
            this.cboIsPayment.Name = "cboIsPayment";
            this.cboIsPayment.Size = new System.Drawing.Size(120, 20);
            this.cboIsPayment.TabIndex = 92;
            // 
            // lblIsPayment
            // 
            this.lblIsPayment.Location = new System.Drawing.Point(408, 19);
            this.lblIsPayment.Name = "lblIsPayment";
            this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
            this.lblIsPayment.TabIndex = 91;
            this.lblIsPayment.Text = "是否付款";
            // 
            // dtpStartDate2
            // 
            this.dtpStartDate2.Location = new System.Drawing.Point(192, 16);
            this.dtpStartDate2.Name = "dtpStartDate2";
            this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
            this.dtpStartDate2.TabIndex = 89;
            // 
            // chkDateIgnore
            // 
            this.chkDateIgnore.Checked = true;
            this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDateIgnore.Location = new System.Drawing.Point(312, 16);
            this.chkDateIgnore.Name = "chkDateIgnore";
            this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
            this.chkDateIgnore.TabIndex = 88;
            this.chkDateIgnore.Text = "日期忽略";
            // 
            // dtpStartDate1
            // 
            this.dtpStartDate1.Location = new System.Drawing.Point(64, 16);
            this.dtpStartDate1.Name = "dtpStartDate1";
            this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
            this.dtpStartDate1.TabIndex = 87;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(8, 19);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.TabIndex = 86;
            this.lblStartDate.Text = "进货日期";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(176, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 23);
            this.lblTo.TabIndex = 90;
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
            this.txtNavigation.TabIndex = 45;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 483);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(72, 13);
            this.lblNavigation.TabIndex = 44;
            this.lblNavigation.Text = "纪录导航";
            // 
            // dgStockProductTop10
            // 
            this.dgStockProductTop10.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgStockProductTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgStockProductTop10.CaptionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.dgStockProductTop10.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgStockProductTop10.CaptionForeColor = System.Drawing.Color.Black;
            this.dgStockProductTop10.CaptionText = "                                                     进货商品排行榜";
            this.dgStockProductTop10.DataMember = "";
            this.dgStockProductTop10.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStockProductTop10.Location = new System.Drawing.Point(8, 104);
            this.dgStockProductTop10.Name = "dgStockProductTop10";
            this.dgStockProductTop10.Size = new System.Drawing.Size(776, 368);
            this.dgStockProductTop10.TabIndex = 43;
            this.dgStockProductTop10.CurrentCellChanged += new System.EventHandler(this.dgStockProductTop10_CurrentCellChanged);
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(168, 480);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 46;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // frmStockProductTop10
            // 
            this.AcceptButton = this.btnHidden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgStockProductTop10);
            this.Controls.Add(this.gbStockInfo);
            this.Controls.Add(this.tbStockProductTop10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStockProductTop10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进货商品排行榜";
            this.Load += new System.EventHandler(this.frmStockProductTop10_Load);
            this.gbStockInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStockProductTop10)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each combo's "全部" entry maps to "-1" in the query handlers, so the filter strings added
        /// here must match the literals compared there. ClientAssist.UnableMenu is called with the
        /// MDI parent on load, and the Exit button calls ClientAssist.EnableMenu before closing.
        /// </summary>
        private void frmStockProductTop10_Load(object sender, System.EventArgs e)
        {
            ClientAssist.UnableMenu(this.MdiParent);
            this.cboIsPayment.Items.Add("未付款");
            this.cboIsPayment.Items.Add("已付款");
            this.cboIsPayment.Items.Add("全部");
            this.cboIsPayment.SelectedItem = "全部";
            this.cboIsStoreHouse.Items.Add("未入库");
            this.cboIsStoreHouse.Items.Add("已入库");
            this.cboIsStoreHouse.Items.Add("全部");
            this.cboIsStoreHouse.SelectedItem = "全部";
            UnableButton();
            CreateStyles(this.dgStockProductTop10);
        }

        /// <summary>
        /// Writes a 1-based position and a total. For example, position 3 of 25 shows as 第3/25个商品.
        /// </summary>
        private void UpdateNavigator(int iPosition, int iRecordCount)
        {
            txtNavigation.Text = "第" + iPosition.ToString() + "/" + iRecordCount.ToString() + "个商品";
        }

        /// <summary>
        /// The table style's MappingName must equal the result table's name, or the DataGrid
        /// ignores this style and shows the raw columns. When the style applies, only these four
        /// columns are shown, in this order.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dgTS = new DataGridTableStyle(); 
            dgTS.MappingName="view_StockItems_Stocks_Products_Providers";
            dgTS.HeaderBackColor =Color.Ivory;
            DataGridTextBoxColumn dgProductId = new DataGridTextBoxColumn();
            dgProductId.HeaderText = "商品编号";
            dgProductId.MappingName = "ProductId";
            dgProductId.Width = 105;
            dgProductId.NullText = "";
            dgProductId.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn dgProductName = new DataGridTextBoxColumn();
            dgProductName.HeaderText = "商品名称";
            dgProductName.MappingName = "ProductName";
            dgProductName.Width = 300;
            dgProductName.NullText = "";
            dgProductName.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn dgStockItemQuantity  = new DataGridTextBoxColumn();
            dgStockItemQuantity.HeaderText = "进货数量";
            dgStockItemQuantity.MappingName = "StockItemQuantity";
            dgStockItemQuantity.Width = 110;
            dgStockItemQuantity.NullText = "";
            dgStockItemQuantity.Alignment = HorizontalAlignment.Right;
            DataGridTextBoxColumn dgStockItemTotalPrice = new DataGridTextBoxColumn();
            dgStockItemTotalPrice.HeaderText = "进货金额";
            dgStockItemTotalPrice.MappingName = "StockItemSum";
            dgStockItemTotalPrice.Width = 140;
            dgStockItemTotalPrice.NullText = "";
            dgStockItemTotalPrice.Alignment = HorizontalAlignment.Right;
            // N2 shows two decimals with group separators, so 12345.6 is displayed as 12,345.60 in
            // cultures that group by thousands.
            dgStockItemTotalPrice.Format = "N2";
            dgTS.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgProductId,dgProductName,dgStockItemQuantity,dgStockItemTotalPrice});
            dg.TableStyles.Add(dgTS);
        }

        /// <summary>
        /// Disables indices 1–6 (Re-search through Print) and leaves Search (0) and Exit (7) as
        /// they are, so callers set Search themselves.
        /// </summary>
        private void UnableButton()
        {
            this.tbStockProductTop10.Buttons[1].Enabled = false;
            this.tbStockProductTop10.Buttons[2].Enabled = false;
            this.tbStockProductTop10.Buttons[3].Enabled = false;
            this.tbStockProductTop10.Buttons[4].Enabled = false;
            this.tbStockProductTop10.Buttons[5].Enabled = false;
            this.tbStockProductTop10.Buttons[6].Enabled = false;
        }

        private void EnableButton()
        {
            this.tbStockProductTop10.Buttons[1].Enabled = true;
            this.tbStockProductTop10.Buttons[2].Enabled = true;
            this.tbStockProductTop10.Buttons[3].Enabled = true;
            this.tbStockProductTop10.Buttons[4].Enabled = true;
            this.tbStockProductTop10.Buttons[5].Enabled = true;
            this.tbStockProductTop10.Buttons[6].Enabled = true;
        }
        
        /// <summary>
        /// The condition holds only after a successful query, when Search is off and Re-search is
        /// on. This keeps the navigator from changing while no result is bound.
        /// </summary>
        private void dgStockProductTop10_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // RowNumber is 0-based within the sorted view, so 1 is added for display.
                if(!this.tbStockProductTop10.Buttons[0].Enabled && this.tbStockProductTop10.Buttons[1].Enabled)
                    UpdateNavigator(this.dgStockProductTop10.CurrentCell.RowNumber+1, recordCount);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Restores the filter controls to the values set on load, with both dates reset to now and
        /// the date filter set to be ignored.
        /// </summary>
        private void ClearText()
        {
            this.dtpStartDate1.Value = DateTime.Now;
            this.dtpStartDate2.Value = DateTime.Now;
            this.chkDateIgnore.Checked = true;
            this.cboIsPayment.SelectedItem = "全部";
            this.cboIsStoreHouse.SelectedItem = "全部";
        }
        /// <summary>
        /// The case numbers are positions in the toolbar's Buttons collection. They depend on the
        /// order of the AddRange call in InitializeComponent, not on the buttons' Tag or Text.
        /// </summary>
        private void tbStockProductTop10_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // "-1" is sent when a combo is set to 全部; the other choices become "false" or "true".
            string isPayment = "-1";
            string isStoreHouse = "-1";
            DateTime startDate1 = System.DateTime.Now;
            DateTime startDate2 = System.DateTime.Now;
            switch (this.tbStockProductTop10.Buttons.IndexOf(e.Button))
            {
                case 0:
                    if (this.cboIsPayment.SelectedItem.ToString() == "未付款")
                        isPayment = "false";
                    else if (this.cboIsPayment.SelectedItem.ToString() == "已付款")
                        isPayment = "true";
                    if (this.cboIsStoreHouse.SelectedItem.ToString() == "未入库")
                        isStoreHouse = "false";
                    else if (this.cboIsStoreHouse.SelectedItem.ToString() == "已入库")
                        isStoreHouse = "true";
                    startDate1 = this.dtpStartDate1.Value;
                    // The upper bound passed on is one day past the picked end date, including the
                    // picker's time of day.
                    startDate2 = this.dtpStartDate2.Value.AddDays(1);
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The date-ignore check state is passed along with the dates. The dates
                        // are sent even when the check box is ticked.
                        stocks = stock.GetStocksByProductTop10(isPayment, isStoreHouse, startDate1, startDate2, this.chkDateIgnore.Checked, assist.CompanyId);
                        this.Cursor = Cursors.Default;
                    }
                    catch(System.Exception exp)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // After a failed call, both UnableButton and the next line switch
                        // everything off except Exit. btnHidden also checks Search, so Enter does
                        // nothing from then on.
                        UnableButton();
                        this.tbStockProductTop10.Buttons[0].Enabled = false;
                        break;
                    }

                    if(stocks == null)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        UnableButton();
                        this.tbStockProductTop10.Buttons[0].Enabled = false;
                        return;
                    }
                    else
                    {
                        try
                        {
                            recordCount = stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count;
                            // With no rows, the previous grid binding and button states are left
                            // unchanged. Only the filters are reset.
                            if(recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                            }
                            else
                            {
                                dv = new DataView(stocks.Tables["view_StockItems_Stocks_Products_Providers"]);
                                // Descending order on StockItemSum puts the highest purchase
                                // amount in row 0, which turns the result into a ranking.
                                dv.Sort = "StockItemSum DESC";
                                this.dgStockProductTop10.DataSource = dv;
                                this.dgStockProductTop10.ReadOnly = true;
                                UpdateNavigator(1, recordCount);
                                EnableButton();
                                // EnableButton turns on Re-search through Print. Search is then
                                // turned off so the CurrentCellChanged condition holds and Enter
                                // stops re-querying.
                                this.tbStockProductTop10.Buttons[0].Enabled = false;   
                            }
                        }
                        catch (System.Exception exp)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton();
                            this.tbStockProductTop10.Buttons[0].Enabled = false;
                            break;
                        }
                    }
                    break;
                    
                // This button is enabled only after a successful query, so stocks is not null
                // here. Clear empties every table in the DataSet, and the bound view then shows no
                // rows.
                case 1:
                    
                    try
                    {
                        ClearText();
                        this.txtNavigation.Text = "";
                        stocks.Clear();
                        this.dgStockProductTop10.Refresh();
                        UnableButton();
                        // Returns the form to its before-query state: Search and Exit are enabled
                        // and the rest are disabled.
                        this.tbStockProductTop10.Buttons[0].Enabled = true;
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                    
                case 2:
                    
                    try
                    {
                        // Jumps to the first row and keeps the current column.
                        this.dgStockProductTop10.CurrentCell = new DataGridCell(0, this.dgStockProductTop10.CurrentCell.ColumnNumber);
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                    
                case 3:
                    
                    try
                    {
                        // Moves back one page and stops at row 0. For example, row 20 goes to row
                        // 3, and row 10 goes to row 0.
                        if(this.dgStockProductTop10.CurrentCell.RowNumber < pageCount) 
                            this.dgStockProductTop10.CurrentCell = new DataGridCell(0, dgStockProductTop10.CurrentCell.ColumnNumber);
                        else 
                            this.dgStockProductTop10.CurrentCell = new DataGridCell(this.dgStockProductTop10.CurrentCell.RowNumber - pageCount, dgStockProductTop10.CurrentCell.ColumnNumber);
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                    
                case 4:
                    
                    try
                    {
                        // The row counts here come from the DataSet table, which has as many rows
                        // as the unfiltered view.
                        if(dgStockProductTop10.CurrentCell.RowNumber < pageCount && stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count >= pageCount) 
                            this.dgStockProductTop10.CurrentCell = new DataGridCell(pageCount - 1, this.dgStockProductTop10.CurrentCell.ColumnNumber);
                        // This is measured from the row the previous statement may have just set.
                        // With 40 rows, a click from row 5 first moves to row 16; since 39 − 16 =
                        // 23 > 17, it then lands on 33. From row 25, 39 − 25 = 14 ≤ 17, so it
                        // lands on the last row, 39.
                        if(stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count - 1 - this.dgStockProductTop10.CurrentCell.RowNumber <= pageCount)
                            this.dgStockProductTop10.CurrentCell = new DataGridCell(stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count - 1, this.dgStockProductTop10.CurrentCell.ColumnNumber);
                        else
                            this.dgStockProductTop10.CurrentCell = new DataGridCell(this.dgStockProductTop10.CurrentCell.RowNumber + pageCount, this.dgStockProductTop10.CurrentCell.ColumnNumber);
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                    
                case 5:
                    
                    try
                    {
                        // Jumps to the last row, Rows.Count − 1, in the current column.
                        this.dgStockProductTop10.CurrentCell = new DataGridCell(stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count - 1, dgStockProductTop10.CurrentCell.ColumnNumber);
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case 6:

                    // The report paths below are relative, so the working directory is saved here
                    // and restored in finally. That keeps the path lookup working on the next
                    // print, whatever changes it in between.
                    string currentDirectory = Directory.GetCurrentDirectory();
                    try
                    {
                        string reportFile="";
                        // The report is looked for first under the working directory and then two
                        // levels up. Without either file, the finally block still runs when break
                        // exits the try.
                        if (File.Exists("CrystalReport/crtStockProductTop10.rpt"))
                            reportFile = "CrystalReport/crtStockProductTop10.rpt";
                        else if (File.Exists("../../CrystalReport/crtStockProductTop10.rpt"))
                            reportFile = "../../CrystalReport/crtStockProductTop10.rpt";
                        else
                        {
                            reportFile = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }  
                        if (stocks == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The whole DataSet is handed to the report. The title is the company
                        // report header followed by the ranking name, and the dialog blocks until
                        // it is closed.
                        frmCrystalReport cry = new frmCrystalReport(stocks, reportFile, this.assist.CompanyReportHeader + "进货商品排行榜");
                        cry.ShowDialog();
                        
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Directory.SetCurrentDirectory(currentDirectory);
                    }
                    break;
                    
                case 7:
                    // Pairs with the UnableMenu call in the Load handler before the form closes.
                    ClientAssist.EnableMenu(this.MdiParent);
                    this.Close(); 
                    break;
            }
        }
        /// <summary>
        /// Runs when Enter triggers the zero-size AcceptButton and repeats the Search button's
        /// query path. It does nothing unless Search is enabled, so Enter has no effect between a
        /// successful query and Re-search.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            if(this.tbStockProductTop10.Buttons[0].Enabled)
            {
                string isPayment = "-1";
                string isStoreHouse = "-1";
                DateTime startDate1 = System.DateTime.Now;
                DateTime startDate2 = System.DateTime.Now;
                if (this.cboIsPayment.SelectedItem.ToString() == "未付款")
                    isPayment = "false";
                else if (this.cboIsPayment.SelectedItem.ToString() == "已付款")
                    isPayment = "true";
                if (this.cboIsStoreHouse.SelectedItem.ToString() == "未入库")
                    isStoreHouse = "false";
                else if (this.cboIsStoreHouse.SelectedItem.ToString() == "已入库")
                    isStoreHouse = "true";
                startDate1 = this.dtpStartDate1.Value;
                // As with the Search button, the end date is moved one day forward before being
                // sent as the upper bound.
                startDate2 = this.dtpStartDate2.Value.AddDays(1);
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    stocks = stock.GetStocksByProductTop10(isPayment, isStoreHouse, startDate1, startDate2, this.chkDateIgnore.Checked, assist.CompanyId);
                    this.Cursor = Cursors.Default;
                }
                catch (System.Exception exp)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    this.tbStockProductTop10.Buttons[0].Enabled = false;
                    // After this failure only Exit stays enabled, the same as the toolbar path.
                    return;
                }

                if (stocks == null)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    this.tbStockProductTop10.Buttons[0].Enabled = false;
                }
                else
                {
                    try
                    {
                        recordCount = stocks.Tables["view_StockItems_Stocks_Products_Providers"].Rows.Count;
                        if (recordCount == 0)
                        {
                            MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearText();
                        }
                        else
                        {
                            dv = new DataView(stocks.Tables["view_StockItems_Stocks_Products_Providers"]);
                            // Sorted by StockItemSum with the largest first, so the grid reads as
                            // a ranking from row 0.
                            dv.Sort = "StockItemSum DESC";
                            this.dgStockProductTop10.DataSource = dv;
                            this.dgStockProductTop10.ReadOnly = true;
                            UpdateNavigator(1, recordCount);
                            EnableButton();
                            // Disabling Search here also blocks further Enter presses until
                            // Re-search turns it back on.
                            this.tbStockProductTop10.Buttons[0].Enabled = false;
                        }
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton();
                        this.tbStockProductTop10.Buttons[0].Enabled = false;
                    }
                }
            }
        }

    }
}
