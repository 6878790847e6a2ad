/*
 * Shows a ranking of sold products in a grid sorted by sales amount, filtered by sale date range,
 * payment state and stock-out state, with row stepping and printing. On load the parent's menus
 * are turned off and the toolbar is cut down to Search and Exit. A query from the Search button or
 * the hidden button fills the DataSet sells, binds a view of it sorted by SellItemSum descending,
 * and swaps Search for the other buttons. Re-search empties the rows and restores the search-only
 * state, and Exit turns the parent's menus back on before closing. Toolbar buttons are addressed
 * by their position 0 to 7 in the order they were added, so reordering them changes what every
 * handler does.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellProductTop10 类。
	/// </summary>
	public class frmSellProductTop10 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilSellProductTop10;
		/// <summary>
		/// Positions used throughout are 0 Search, 1 Re-search, 2 First, 3 Previous, 4 Next, 5
		/// Last, 6 Print, 7 Exit; the Enabled flags of 0 and 1 also record whether a result is
		/// being shown.
		/// </summary>
		private System.Windows.Forms.ToolBar tbSellProductTop10;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Search;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10ReSearch;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10First;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Previous;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Next;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Last;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Print;
		private System.Windows.Forms.ToolBarButton tbSellProductTop10Exit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellProductTop10;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies CompanyId for the query and CompanyReportHeader for the printed title.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// Zero-size button whose click repeats the Search query, but only while Search is enabled.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ComboBox cboIsStoreHouse;
		private System.Windows.Forms.ComboBox cboIsPayment;

		/// <summary>
		/// View over the result table sorted by SellItemSum descending; rebuilt on each query that
		/// returns rows and bound to the grid.
		/// </summary>
		private System.Data.DataView dv = null;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Sells sell = new Bralatia.StockSellStorage.StockSellStorageBusiness.Sells();
		/// <summary>
		/// Last query result: null until a query returns, emptied but kept by Re-search, and passed
		/// whole to the report on Print.
		/// </summary>
		private System.Data.DataSet sells = null;
		/// <summary>
		/// Row count of the last result, shown as the total in the navigator text.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows moved by one Previous or Next step, not a count of pages.
		/// </summary>
		private int pageCount = 17;

		public frmSellProductTop10(Bralatia.StockSellStorage.StockSellStorageClient.frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			// Load and Exit pass this parent to ClientAssist to turn its menus off and back on.
			base.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellProductTop10));
			this.ilSellProductTop10 = new System.Windows.Forms.ImageList(this.components);
			this.tbSellProductTop10 = new System.Windows.Forms.ToolBar();
			this.tbSellProductTop10Search = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10ReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10First = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10Previous = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10Next = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10Last = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10Print = new System.Windows.Forms.ToolBarButton();
			this.tbSellProductTop10Exit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellProductTop10 = new System.Windows.Forms.DataGrid();
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.cboIsStoreHouse = new System.Windows.Forms.ComboBox();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgSellProductTop10)).BeginInit();
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSellProductTop10
			// 
			this.ilSellProductTop10.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellProductTop10.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellProductTop10.ImageStream")));
			this.ilSellProductTop10.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSellProductTop10
			// 
			this.tbSellProductTop10.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellProductTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSellProductTop10.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbSellProductTop10Search,
            this.tbSellProductTop10ReSearch,
            this.tbSellProductTop10First,
            this.tbSellProductTop10Previous,
            this.tbSellProductTop10Next,
            this.tbSellProductTop10Last,
            this.tbSellProductTop10Print,
            this.tbSellProductTop10Exit});
			this.tbSellProductTop10.DropDownArrows = true;
			this.tbSellProductTop10.ImageList = this.ilSellProductTop10;
			this.tbSellProductTop10.Location = new System.Drawing.Point(0, 0);
			this.tbSellProductTop10.Name = "tbSellProductTop10";
			this.tbSellProductTop10.ShowToolTips = true;
			this.tbSellProductTop10.Size = new System.Drawing.Size(788, 42);
			this.tbSellProductTop10.TabIndex = 30;
			this.tbSellProductTop10.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellProductTop10_ButtonClick);
			// 
			// tbSellProductTop10Search
			// 
			this.tbSellProductTop10Search.ImageIndex = 10;
			this.tbSellProductTop10Search.Tag = "tbSellProductTop10Search";
			this.tbSellProductTop10Search.Text = "查询";
			this.tbSellProductTop10Search.ToolTipText = "查询";
			// 
			// tbSellProductTop10ReSearch
			// 
			this.tbSellProductTop10ReSearch.ImageIndex = 11;
			this.tbSellProductTop10ReSearch.Tag = "tbSellProductTop10ReSearch";
			this.tbSellProductTop10ReSearch.Text = "重查";
			this.tbSellProductTop10ReSearch.ToolTipText = "重新查询";
			// 
			// tbSellProductTop10First
			// 
			this.tbSellProductTop10First.ImageIndex = 0;
			this.tbSellProductTop10First.Tag = "tbSellProductTop10First";
			this.tbSellProductTop10First.Text = "首页";
			this.tbSellProductTop10First.ToolTipText = "第一页";
			// 
			// tbSellProductTop10Previous
			// 
			this.tbSellProductTop10Previous.ImageIndex = 1;
			this.tbSellProductTop10Previous.Tag = "tbSellProductTop10Previous";
			this.tbSellProductTop10Previous.Text = "上页";
			this.tbSellProductTop10Previous.ToolTipText = "上一页";
			// 
			// tbSellProductTop10Next
			// 
			this.tbSellProductTop10Next.ImageIndex = 2;
			this.tbSellProductTop10Next.Tag = "tbSellProductTop10Next";
			this.tbSellProductTop10Next.Text = "下页";
			this.tbSellProductTop10Next.ToolTipText = "下一页";
			// 
			// tbSellProductTop10Last
			// 
			this.tbSellProductTop10Last.ImageIndex = 3;
			this.tbSellProductTop10Last.Tag = "tbSellProductTop10Last";
			this.tbSellProductTop10Last.Text = "末页";
			this.tbSellProductTop10Last.ToolTipText = "最后一页";
			// 
			// tbSellProductTop10Print
			// 
			this.tbSellProductTop10Print.ImageIndex = 8;
			this.tbSellProductTop10Print.Tag = "tbSellProductTop10Print";
			this.tbSellProductTop10Print.Text = "打印";
			this.tbSellProductTop10Print.ToolTipText = "打印";
			// 
			// tbSellProductTop10Exit
			// 
			this.tbSellProductTop10Exit.ImageIndex = 9;
			this.tbSellProductTop10Exit.Tag = "tbSellProductTop10Exit";
			this.tbSellProductTop10Exit.Text = "退出";
			this.tbSellProductTop10Exit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(662, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 49;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 48;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgSellProductTop10
			// 
			this.dgSellProductTop10.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellProductTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellProductTop10.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellProductTop10.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgSellProductTop10.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellProductTop10.CaptionText = "                                                     销售商品排行榜";
			this.dgSellProductTop10.DataMember = "";
			this.dgSellProductTop10.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellProductTop10.Location = new System.Drawing.Point(6, 104);
			this.dgSellProductTop10.Name = "dgSellProductTop10";
			this.dgSellProductTop10.Size = new System.Drawing.Size(776, 368);
			this.dgSellProductTop10.TabIndex = 47;
			this.dgSellProductTop10.CurrentCellChanged += new System.EventHandler(this.dgSellProductTop10_CurrentCellChanged);
			// 
			// gbStockInfo
			// 
            this.gbStockInfo.Controls.Add(this.cboIsPayment);
            this.gbStockInfo.Controls.Add(this.cboIsStoreHouse);
            this.gbStockInfo.Controls.Add(this.label1);
            this.gbStockInfo.Controls.Add(this.lblIsPayment);
            this.gbStockInfo.Controls.Add(this.dtpStartDate2);
            this.gbStockInfo.Controls.Add(this.chkDateIgnore);
            this.gbStockInfo.Controls.Add(this.dtpStartDate1);
            this.gbStockInfo.Controls.Add(this.lblStartDate);
            this.gbStockInfo.Controls.Add(this.lblTo);
            this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbStockInfo.Location = new System.Drawing.Point(6, 48);
            this.gbStockInfo.Name = "gbStockInfo";
            this.gbStockInfo.Size = new System.Drawing.Size(776, 48);
            this.gbStockInfo.TabIndex = 46;
            this.gbStockInfo.TabStop = false;
            this.gbStockInfo.Text = "销售订单查询";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 93;
            this.label1.Text = "是否出库";
            // 
            // lblIsPayment
            // 
            this.lblIsPayment.Location = new System.Drawing.Point(408, 19);
            this.lblIsPayment.Name = "lblIsPayment";
            this.lblIsPayment.Size = new System.Drawing.Size(72, 16);
            this.lblIsPayment.TabIndex = 91;
            this.lblIsPayment.Text = "是否收款";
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
            this.lblStartDate.Text = "销售日期";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(176, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 23);
            this.lblTo.TabIndex = 90;
            this.lblTo.Text = "至";
            // 
            // btnHidden
            // 
            this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHidden.Location = new System.Drawing.Point(168, 480);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(0, 0);
            this.btnHidden.TabIndex = 50;
            this.btnHidden.Text = "查询";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // cboIsStoreHouse
            // 
            this.cboIsStoreHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsStoreHouse.Location = new System.Drawing.Point(648, 16);
            this.cboIsStoreHouse.Name = "cboIsStoreHouse";
            this.cboIsStoreHouse.Size = new System.Drawing.Size(120, 20);
            this.cboIsStoreHouse.TabIndex = 95;
            // 
            // cboIsPayment
            // 
            this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsPayment.Location = new System.Drawing.Point(464, 16);
            this.cboIsPayment.Name = "cboIsPayment";
            this.cboIsPayment.Size = new System.Drawing.Size(120, 20);
            this.cboIsPayment.TabIndex = 96;
            // 
            // frmSellProductTop10
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.dgSellProductTop10);
            this.Controls.Add(this.gbStockInfo);
            this.Controls.Add(this.tbSellProductTop10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSellProductTop10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售商品排行榜";
            this.Load += new System.EventHandler(this.frmSellProductTop10_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSellProductTop10)).EndInit();
            this.gbStockInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void frmSellProductTop10_Load(object sender, System.EventArgs e)
		{
			// Paired with EnableMenu in the Exit case.
			ClientAssist.UnableMenu(base.MdiParent);

            //设置查询条件
            cboIsPayment.Items.Add("未收款");
            cboIsPayment.Items.Add("已收款");
            cboIsPayment.Items.Add("全部");
            // These item texts are compared literally in the query code and in ClearText, so
            // renaming one means changing those comparisons too; 全部 is the default and leaves the
            // filter at "-1".
            cboIsPayment.SelectedItem = "全部";
            cboIsStoreHouse.Items.Add("未出库");
            cboIsStoreHouse.Items.Add("已出库");
            cboIsStoreHouse.Items.Add("全部");
            cboIsStoreHouse.SelectedItem = "全部";
            
			// Leaves only Search (0) and Exit (7) enabled until a query returns rows.
			UnableButton();
			CreateStyles(this.dgSellProductTop10);
		}

		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Example: position 3 of 25 rows gives "第3/25个商品".
			this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";
		}

		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle mydgSellProductTop10TableStyle = new System.Windows.Forms.DataGridTableStyle();
			// Must equal the bound table's name so the grid applies these columns to dv instead of
			// default ones.
			mydgSellProductTop10TableStyle.MappingName="view_SellItems_Sells_Products_Customers";
			mydgSellProductTop10TableStyle.HeaderBackColor = System.Drawing.Color.Ivory;

			System.Windows.Forms.DataGridTextBoxColumn col1 = new System.Windows.Forms.DataGridTextBoxColumn();
			col1.HeaderText = "商品编号";
			col1.MappingName = "ProductId";
			col1.Width = 105;
			// DBNull values are shown as blank cells rather than the default null text.
			col1.NullText ="";
			col1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn col2 = new System.Windows.Forms.DataGridTextBoxColumn();
			col2.HeaderText = "商品名称";
			col2.MappingName = "ProductName";
			col2.Width = 300;
			col2.NullText ="";
			col2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn col3 = new System.Windows.Forms.DataGridTextBoxColumn();
			col3.HeaderText = "销售数量";
			col3.MappingName = "SellItemQuantity";
			col3.Width = 110;
			col3.NullText ="";
			col3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;

			System.Windows.Forms.DataGridTextBoxColumn col4 = new System.Windows.Forms.DataGridTextBoxColumn();
			col4.HeaderText = "销售金额";
			col4.MappingName = "SellItemSum";
			col4.Width = 140;
			col4.NullText ="";
			col4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			// Two decimals with group separators, e.g. 12345.6 shows as 12,345.60 under a culture
			// that groups with commas.
			col4.Format = "N2";

			// The order in this array is the column display order.
			mydgSellProductTop10TableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{col1,col2,col3,col4});
			dg.TableStyles.Add(mydgSellProductTop10TableStyle);
		}

		private void UnableButton()
		{
			// Disables Re-search through Print (1 to 6); Search and Exit are left for the caller
			// to set.
			tbSellProductTop10.Buttons[1].Enabled = false;
			tbSellProductTop10.Buttons[2].Enabled = false;
			tbSellProductTop10.Buttons[3].Enabled = false;
			tbSellProductTop10.Buttons[4].Enabled = false;
			tbSellProductTop10.Buttons[5].Enabled = false;
			tbSellProductTop10.Buttons[6].Enabled = false;
		}

		private void EnableButton()
		{
			// Inverse of UnableButton; callers disable Search separately right after.
			tbSellProductTop10.Buttons[1].Enabled = true;
			tbSellProductTop10.Buttons[2].Enabled = true;
			tbSellProductTop10.Buttons[3].Enabled = true;
			tbSellProductTop10.Buttons[4].Enabled = true;
			tbSellProductTop10.Buttons[5].Enabled = true;
			tbSellProductTop10.Buttons[6].Enabled = true;
		}

		//列表行改变触发事件
		//更改纪录显示位置
		private void dgSellProductTop10_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// True only in the state set after a successful query (Search off, Re-search on);
				// RowNumber is zero-based, so 1 is added for the display.
				if (!this.tbSellProductTop10.Buttons[0].Enabled && this.tbSellProductTop10.Buttons[1].Enabled)
					UpdateNavigator(dgSellProductTop10.CurrentCell.RowNumber+1,recordCount);
			}	
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清空查询条件控件
		private void ClearText()
		{
			// Restores the same defaults Load sets; used after an empty result and by Re-search.
			dtpStartDate1.Value = DateTime.Now;
			dtpStartDate2.Value = DateTime.Now;
			chkDateIgnore.Checked = true;
			cboIsPayment.SelectedItem = "全部";
			cboIsStoreHouse.SelectedItem = "全部";
		}

		private void tbSellProductTop10_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The clicked button's position in the collection picks the case.
			switch (tbSellProductTop10.Buttons.IndexOf(e.Button))
			{
				//查询
				case 0://查询
		            // "-1" stands for 全部 (no filter); the other two combo choices become the
		            // strings "false" and "true".
		            string iIsPayment = "-1";
		            string iIsStoreHouse = "-1";
		            DateTime startDate = DateTime.Now;
		            DateTime endDate = DateTime.Now;
		            if (cboIsPayment.SelectedItem.ToString() == "未收款") 
		            {
		                iIsPayment = "false";
		            }
		            else if (cboIsPayment.SelectedItem.ToString() == "已收款")
		            {
		                iIsPayment = "true";
		            }

		            if (cboIsStoreHouse.SelectedItem.ToString() == "未出库")
		            {
		                iIsStoreHouse = "false";
		            }
		            else if (cboIsStoreHouse.SelectedItem.ToString() == "已出库")
		            {
		                iIsStoreHouse = "true";
		            }
		            startDate = dtpStartDate1.Value;
		            // One day is added to the end value before it is passed; the ignore-date
		            // checkbox is passed alongside as a separate flag.
		            endDate = dtpStartDate2.Value.AddDays(1);

					try
					{
						// The cursor is reset on both the success path and the catch path.
						this.Cursor = Cursors.WaitCursor;
                        sells = sell.GetSellsByProductTop10(iIsPayment, iIsStoreHouse, startDate, endDate, chkDateIgnore.Checked, this.assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
						// After a failure Search and buttons 1 to 6 are all off, leaving only
						// Exit, so no further query can start from this form instance; the hidden
						// button also checks Search.
						UnableButton();
						this.tbSellProductTop10.Buttons[0].Enabled = false;
						break;
					}
			
					// A null result is handled the same way as a thrown exception.
					if(sells == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						this.tbSellProductTop10.Buttons[0].Enabled = false;
						break;
					}
					try
					{
						recordCount = sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count;

						// With no rows, the filters are reset and Search stays enabled so the user
						// can try again; the grid is not rebound.
						if (recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
                            this.dv = new DataView(sells.Tables["view_SellItems_Sells_Products_Customers"]);
                            // Sorting applies to the view only; the table order inside sells,
                            // which Print receives, is unchanged.
                            this.dv.Sort = "SellItemSum DESC";
							this.dgSellProductTop10.DataSource = this.dv;
							this.dgSellProductTop10.ReadOnly = true;
							UpdateNavigator(1,recordCount);
							EnableButton();
							// A second query now needs Re-search first; this button state is what
							// CurrentCellChanged tests.
							this.tbSellProductTop10.Buttons[0].Enabled = false;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						this.tbSellProductTop10.Buttons[0].Enabled = false;
						break;
					}
					break;
				case 1://重查
					try
					{
						ClearText();
						this.txtNavigation.Text = "";
						// Removes the rows of every table in sells; the grid reads them through
						// dv, so it becomes empty, while sells itself stays non-null.
						sells.Clear();
						this.dgSellProductTop10.Refresh();
						UnableButton();
						this.tbSellProductTop10.Buttons[0].Enabled = true;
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
						this.dgSellProductTop10.CurrentCell = new DataGridCell(0,dgSellProductTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://上页
					try
					{
						// Example: row 20 moves to 3; row 10 is below the step, so it stops at row
						// 0.
						if (dgSellProductTop10.CurrentCell.RowNumber < this.pageCount)
							this.dgSellProductTop10.CurrentCell = new DataGridCell(0,dgSellProductTop10.CurrentCell.ColumnNumber);
						else
							this.dgSellProductTop10.CurrentCell = new DataGridCell(dgSellProductTop10.CurrentCell.RowNumber-this.pageCount,dgSellProductTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://下页
					try
					{
						// Example with 50 rows from row 0: the first test moves to 16, then 49 -
						// 16 = 33 > 17, so it lands on 33; with 20 rows it moves to 16, then 19 -
						// 16 = 3 ≤ 17, so it lands on the last row, 19. Grid rows follow dv order
						// while the count comes from the table; they match because dv has no
						// filter.
						if (dgSellProductTop10.CurrentCell.RowNumber < this.pageCount && sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count >= this.pageCount)
							this.dgSellProductTop10.CurrentCell =new DataGridCell(this.pageCount-1,dgSellProductTop10.CurrentCell.ColumnNumber);
						if (sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count-1 - dgSellProductTop10.CurrentCell.RowNumber <= this.pageCount)
							this.dgSellProductTop10.CurrentCell = new DataGridCell(sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count-1,dgSellProductTop10.CurrentCell.ColumnNumber);
						else
							this.dgSellProductTop10.CurrentCell = new DataGridCell(dgSellProductTop10.CurrentCell.RowNumber+this.pageCount,dgSellProductTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://末页
					try
					{
						// Moves to the last row, index count - 1, keeping the column.
						dgSellProductTop10.CurrentCell = new DataGridCell(sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count-1,dgSellProductTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://打印
					// Captured before the try and restored in finally, which also runs on the
					// break statements inside it, so the relative report paths resolve from the
					// same directory on later prints.
					string currentDirectory1 = Directory.GetCurrentDirectory();
					try
					{
						string strCrystalReport="";
						// Looks for the report under the working directory first, then two levels
						// up; if neither exists it warns and stops.
						if(File.Exists("CrystalReport/crtSellProductTop10.rpt"))
							strCrystalReport="CrystalReport/crtSellProductTop10.rpt";
						else if (File.Exists("../../CrystalReport/crtSellProductTop10.rpt"))
							strCrystalReport="../../CrystalReport/crtSellProductTop10.rpt";
						else
						{
							strCrystalReport="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// Null only before any query has returned; after Re-search the emptied
						// DataSet is still printed.
						if(sells == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						
						// The whole DataSet is passed, not dv, so the descending sort is not
						// applied here; the title is the company header followed by the ranking
						// text.
						frmCrystalReport myCrystalReport = new frmCrystalReport(sells,strCrystalReport,this.assist.CompanyReportHeader + "销售商品排行榜");
						myCrystalReport.ShowDialog();										
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDirectory1);
					}
					break;
				case 7://退出
					// Pairs with UnableMenu in Load; with ControlBox off in the designer, this
					// button is the form's own way to close.
					ClientAssist.EnableMenu(base.MdiParent);
					this.Close();
					break;
			}
		}

		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Repeats the Search case step for step, using return where that case uses break, so
			// any change to the query must be made in both places; it does nothing once Search is
			// disabled.
			if (tbSellProductTop10.Buttons[0].Enabled)
			{
				//查询
                #region 查询

                string iIsPayment = "-1";
                string iIsStoreHouse = "-1";
                DateTime startDate = DateTime.Now;
                DateTime endDate = DateTime.Now;
                if (cboIsPayment.SelectedItem.ToString() == "未收款")
                {
                    iIsPayment = "false";
                }
                else if (cboIsPayment.SelectedItem.ToString() == "已收款")
                {
                    iIsPayment = "true";
                }

                if (cboIsStoreHouse.SelectedItem.ToString() == "未出库")
                {
                    iIsStoreHouse = "false";
                }
                else if (cboIsStoreHouse.SelectedItem.ToString() == "已出库")
                {
                    iIsStoreHouse = "true";
                }
                startDate = dtpStartDate1.Value;
                endDate = dtpStartDate2.Value.AddDays(1);

				try
				{
					this.Cursor = Cursors.WaitCursor;
                    sells = sell.GetSellsByProductTop10(iIsPayment, iIsStoreHouse, startDate, endDate, chkDateIgnore.Checked, this.assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
					UnableButton();
					this.tbSellProductTop10.Buttons[0].Enabled = false;
					return;
				}
			
				if(sells == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					this.tbSellProductTop10.Buttons[0].Enabled = false;
					return;
				}
				try
				{
                    recordCount = sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count;

					if (recordCount == 0)
					{
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						ClearText();
					}
					else
					{
                        this.dv = new DataView(sells.Tables["view_SellItems_Sells_Products_Customers"]);
                        this.dv.Sort = "SellItemSum DESC";
						this.dgSellProductTop10.DataSource = this.dv;
						this.dgSellProductTop10.ReadOnly = true;
						UpdateNavigator(1,recordCount);
						EnableButton();
						this.tbSellProductTop10.Buttons[0].Enabled = false;
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					this.tbSellProductTop10.Buttons[0].Enabled = false;
				}
                #endregion
            }
		}
	}
}
