/*
 * An MDI child form that ranks providers by stock total. Search sends the payment filter, two
 * dates, the date-ignore flag and assist.CompanyId to Stocks.GetStocksByProviderTop10 and shows
 * the returned table in a read-only grid sorted by StockSum, largest first. Toolbar button state
 * works as the form's mode: Search (index 0) enabled means no result is shown, and a successful
 * query enables buttons 1–6 and disables Search. The Enter key reaches btnHidden through
 * AcceptButton and runs the same query only while Search is enabled. Load passes the MDI parent to
 * ClientAssist.UnableMenu, and Exit passes it to EnableMenu before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness; 

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStockProviderTop10 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStockProviderTop10;
		private System.Windows.Forms.ToolBar tbStockProviderTop10;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Search;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10ReSearch;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10First;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Previous;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Next;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Last;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Print;
		private System.Windows.Forms.ToolBarButton tbStockProviderTop10Exit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.DataGrid dgStockProviderTop10;
		private System.ComponentModel.IContainer components;
        private Button btnHidden;

        #region 用户自定义变量

        /// <summary>
        /// Supplies CompanyId for the query and CompanyReportHeader for the printed title; it is
        /// set only by the constructor.
        /// </summary>
        private Assist assist = null;

        /// <summary>
        /// Sorted view over the last non-empty result; the grid binds to this view, not to the
        /// table.
        /// </summary>
        private DataView dv = null;

        private Stocks stock = new Bralatia.StockSellStorage.StockSellStorageBusiness.Stocks();

        /// <summary>
        /// Last DataSet returned by the query; it stays null until a query succeeds, which the
        /// Print case checks.
        /// </summary>
        private DataSet stocks = null;

		/// <summary>
		/// Row count of the last result, shown as the denominator in the navigator text.
		/// </summary>
		private int recordCount = 0;

        /// <summary>
        /// Number of rows that Previous and Next move the current cell per click.
        /// </summary>
        private int pageCount = 17;
        #endregion

        public frmStockProviderTop10(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // The parent must be set here because Load and Exit pass MdiParent to ClientAssist.
            this.MdiParent = parent;
            assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only managed components are released when called from Dispose(); the finalizer path
            // skips them.
            if( disposing )
			{
                if(components != null)
                    components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockProviderTop10));
			this.ilStockProviderTop10 = new System.Windows.Forms.ImageList(this.components);
			this.tbStockProviderTop10 = new System.Windows.Forms.ToolBar();
			this.tbStockProviderTop10Search = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10ReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10First = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10Previous = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10Next = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10Last = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10Print = new System.Windows.Forms.ToolBarButton();
			this.tbStockProviderTop10Exit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgStockProviderTop10 = new System.Windows.Forms.DataGrid();
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgStockProviderTop10)).BeginInit();
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStockProviderTop10
			// 
			this.ilStockProviderTop10.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStockProviderTop10.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStockProviderTop10.ImageStream")));
			this.ilStockProviderTop10.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStockProviderTop10
			// 
			this.tbStockProviderTop10.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStockProviderTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStockProviderTop10.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									 this.tbStockProviderTop10Search,
																									 this.tbStockProviderTop10ReSearch,
																									 this.tbStockProviderTop10First,
																									 this.tbStockProviderTop10Previous,
																									 this.tbStockProviderTop10Next,
																									 this.tbStockProviderTop10Last,
																									 this.tbStockProviderTop10Print,
																									 this.tbStockProviderTop10Exit});
			this.tbStockProviderTop10.DropDownArrows = true;
			this.tbStockProviderTop10.ImageList = this.ilStockProviderTop10;
			this.tbStockProviderTop10.Location = new System.Drawing.Point(0, 0);
			this.tbStockProviderTop10.Name = "tbStockProviderTop10";
			this.tbStockProviderTop10.ShowToolTips = true;
			this.tbStockProviderTop10.Size = new System.Drawing.Size(788, 42);
			this.tbStockProviderTop10.TabIndex = 29;
			this.tbStockProviderTop10.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStockProviderTop10_ButtonClick);
			// 
			// tbStockProviderTop10Search
			// 
			this.tbStockProviderTop10Search.ImageIndex = 10;
			this.tbStockProviderTop10Search.Tag = "tbStockProviderTop10Search";
			this.tbStockProviderTop10Search.Text = "查询";
			this.tbStockProviderTop10Search.ToolTipText = "查询";
			// 
			// tbStockProviderTop10ReSearch
			// 
			this.tbStockProviderTop10ReSearch.ImageIndex = 11;
			this.tbStockProviderTop10ReSearch.Tag = "tbStockProviderTop10ReSearch";
			this.tbStockProviderTop10ReSearch.Text = "重查";
			this.tbStockProviderTop10ReSearch.ToolTipText = "重新查询";
			// 
			// tbStockProviderTop10First
			// 
			this.tbStockProviderTop10First.ImageIndex = 0;
			this.tbStockProviderTop10First.Tag = "tbStockProviderTop10First";
			this.tbStockProviderTop10First.Text = "首页";
			this.tbStockProviderTop10First.ToolTipText = "第一页";
			// 
			// tbStockProviderTop10Previous
			// 
			this.tbStockProviderTop10Previous.ImageIndex = 1;
			this.tbStockProviderTop10Previous.Tag = "tbStockProviderTop10Previous";
			this.tbStockProviderTop10Previous.Text = "上页";
			this.tbStockProviderTop10Previous.ToolTipText = "上一页";
			// 
			// tbStockProviderTop10Next
			// 
			this.tbStockProviderTop10Next.ImageIndex = 2;
			this.tbStockProviderTop10Next.Tag = "tbStockProviderTop10Next";
			this.tbStockProviderTop10Next.Text = "下页";
			this.tbStockProviderTop10Next.ToolTipText = "下一页";
			// 
			// tbStockProviderTop10Last
			// 
			this.tbStockProviderTop10Last.ImageIndex = 3;
			this.tbStockProviderTop10Last.Tag = "tbStockProviderTop10Last";
			this.tbStockProviderTop10Last.Text = "末页";
			this.tbStockProviderTop10Last.ToolTipText = "最后一页";
			// 
			// tbStockProviderTop10Print
			// 
			this.tbStockProviderTop10Print.ImageIndex = 8;
			this.tbStockProviderTop10Print.Tag = "tbStockProviderTop10Print";
			this.tbStockProviderTop10Print.Text = "打印";
			this.tbStockProviderTop10Print.ToolTipText = "打印";
			// 
			// tbStockProviderTop10Exit
			// 
			this.tbStockProviderTop10Exit.ImageIndex = 9;
			this.tbStockProviderTop10Exit.Tag = "tbStockProviderTop10Exit";
			this.tbStockProviderTop10Exit.Text = "退出";
			this.tbStockProviderTop10Exit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 42;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.ImageList = this.ilStockProviderTop10;
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 41;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgStockProviderTop10
			// 
			this.dgStockProviderTop10.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStockProviderTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStockProviderTop10.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStockProviderTop10.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgStockProviderTop10.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStockProviderTop10.CaptionText = "                                                   供货商进货排行榜";
			this.dgStockProviderTop10.DataMember = "";
			this.dgStockProviderTop10.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStockProviderTop10.Location = new System.Drawing.Point(8, 104);
			this.dgStockProviderTop10.Name = "dgStockProviderTop10";
			this.dgStockProviderTop10.Size = new System.Drawing.Size(776, 368);
			this.dgStockProviderTop10.TabIndex = 40;
			this.dgStockProviderTop10.CurrentCellChanged += new System.EventHandler(this.dgStockProviderTop10_CurrentCellChanged);
			// 
			// gbStockInfo
			// 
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
			this.gbStockInfo.TabIndex = 39;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "进货订单查询";
			// 
			// cboIsPayment
			// 
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(448, 16);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 92;
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.Location = new System.Drawing.Point(392, 19);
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
			this.chkDateIgnore.Location = new System.Drawing.Point(320, 16);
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
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(144, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 43;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmStockProviderTop10
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgStockProviderTop10);
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbStockProviderTop10);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStockProviderTop10";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "供货商进货排行榜";
			this.Load += new System.EventHandler(this.frmStockProviderTop10_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStockProviderTop10)).EndInit();
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 自定义过程

		#region 窗体初始化过程
		private void frmStockProviderTop10_Load(object sender, System.EventArgs e)
		{
			// The combo is filled here and set to "全部", so SelectedItem is never null when a query
			// reads it.
			ClientAssist.UnableMenu(this.MdiParent);
			this.cboIsPayment.Items.Add("未付款");
			this.cboIsPayment.Items.Add("已付款");
			this.cboIsPayment.Items.Add("全部");
			this.cboIsPayment.SelectedItem = "全部";
			// The form opens in no-result mode: only Search and Exit are usable.
			UnableButton();
			CreateStyles(this.dgStockProviderTop10);
		}
		#endregion

		#region 刷新导航
		/// <summary>
		/// Position is one-based; for example, row index 4 of 12 shows "第5/12个供货商".
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个供货商";
		}
		#endregion

		#region 设置Grid格式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myStockGridTableStyle  = new DataGridTableStyle();
			// This name must match the result table's name, or the grid falls back to default
			// columns and these widths and headers are lost.
			myStockGridTableStyle.MappingName="view_Stocks_Providers_PayModes_StoreHouses";
			myStockGridTableStyle.HeaderBackColor = System.Drawing.Color.Ivory;

			DataGridTextBoxColumn ProviderIdColumnStyle  = new DataGridTextBoxColumn();
			ProviderIdColumnStyle.HeaderText="供货商编号";
			ProviderIdColumnStyle.MappingName="ProviderId";
			ProviderIdColumnStyle.Width=105;
			ProviderIdColumnStyle.NullText="";
			ProviderIdColumnStyle.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn ProviderNameColumnStyle  = new DataGridTextBoxColumn();
			ProviderNameColumnStyle.HeaderText="供货商名称";
			ProviderNameColumnStyle.MappingName="ProviderName";
			ProviderNameColumnStyle.Width=300;
			ProviderNameColumnStyle.NullText="";
			ProviderNameColumnStyle.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn StockQuantityColumnStyle  = new DataGridTextBoxColumn();
			StockQuantityColumnStyle.HeaderText="进货数量";
			StockQuantityColumnStyle.MappingName="StockQuantity";
			StockQuantityColumnStyle.Width=110;
			StockQuantityColumnStyle.NullText="";
			StockQuantityColumnStyle.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn StockSumColumnStyle  = new DataGridTextBoxColumn();
			StockSumColumnStyle.HeaderText="进货金额";
			StockSumColumnStyle.MappingName="StockSum";
			StockSumColumnStyle.Width=140;
			StockSumColumnStyle.NullText="";
			StockSumColumnStyle.Alignment = HorizontalAlignment.Right;
			// Shows the amount with two decimals and group separators.
			StockSumColumnStyle.Format = "N2";
			
			//将以上DataGridColumnStyles添加到myStockGridTableStyle中
			myStockGridTableStyle.GridColumnStyles.AddRange(
				new DataGridColumnStyle[] {ProviderIdColumnStyle,ProviderNameColumnStyle,StockQuantityColumnStyle,StockSumColumnStyle});
			//将myStockGridTableStyle添加到dg.TableStyles中
			dg.TableStyles.Add(myStockGridTableStyle);
		}
		#endregion

		#region 禁止工具栏按钮函数
		/// <summary>
		/// Covers indices 1–6 only; Search (0) and Exit (7) are left alone, so each caller sets
		/// button 0 itself.
		/// </summary>
		private void UnableButton()
		{
			// Re-Search
			tbStockProviderTop10.Buttons[1].Enabled = false;
			// First
			tbStockProviderTop10.Buttons[2].Enabled = false;
			// Previous
			tbStockProviderTop10.Buttons[3].Enabled = false;
			// Next
			tbStockProviderTop10.Buttons[4].Enabled = false;
			// Last
			tbStockProviderTop10.Buttons[5].Enabled = false;
			// Print
			tbStockProviderTop10.Buttons[6].Enabled = false;
		}
		#endregion

		#region 激活工具栏按钮函数
		private void EnableButton()
		{
			// Re-Search
			tbStockProviderTop10.Buttons[1].Enabled = true;
			// First
			tbStockProviderTop10.Buttons[2].Enabled = true;
			// Previous
			tbStockProviderTop10.Buttons[3].Enabled = true;
			// Next
			tbStockProviderTop10.Buttons[4].Enabled = true;
			// Last
			tbStockProviderTop10.Buttons[5].Enabled = true;
			// Print
			tbStockProviderTop10.Buttons[6].Enabled = true;
		}
		#endregion

		#region 当前记录更改
		private void dgStockProviderTop10_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Updates only while a result is shown, meaning Search is disabled and ReSearch
				// enabled, so clicks in an empty grid leave the text alone.
				if(!tbStockProviderTop10.Buttons[0].Enabled && tbStockProviderTop10.Buttons[1].Enabled)
					UpdateNavigator(this.dgStockProviderTop10.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception eError)
			{
				MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 清除查询框
		/// <summary>
		/// Resets the filters to their Load state: both dates today, dates ignored, all payment
		/// states.
		/// </summary>
		private void ClearText()
		{
			this.dtpStartDate1.Value = System.DateTime.Now;
			this.dtpStartDate2.Value = System.DateTime.Now;
			this.chkDateIgnore.Checked = true;
			this.cboIsPayment.SelectedItem = "全部";
		}
		#endregion

		#endregion

		#region 事件处理

		#region 工具栏事件处理
		private void tbStockProviderTop10_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the order of the AddRange call in InitializeComponent, so reordering
			// the buttons there changes which action each one runs.
			switch(tbStockProviderTop10.Buttons.IndexOf(e.Button)) 
			{
				// The payment filter goes out as a string: "false" for unpaid, "true" for paid,
				// and "-1" for all.
				case 0:
				{
					//查询按钮
					string strIsPayment = "-1";
					System.DateTime dtStartDate1 = System.DateTime.Now;
					System.DateTime dtStartDate2 = System.DateTime.Now;

					if(this.cboIsPayment.SelectedItem.ToString() == "未付款")
					{
						strIsPayment = "false";
					}
					else if(this.cboIsPayment.SelectedItem.ToString() == "已付款")
					{
						strIsPayment = "true";
					}

					dtStartDate1 = this.dtpStartDate1.Value;
					// The upper date is moved one day later before it is sent, so for example a
					// range of the 1st to the 3rd sends the 1st and the 4th.
					dtStartDate2 = this.dtpStartDate2.Value.AddDays(1);

					try
					{
						this.Cursor = Cursors.WaitCursor;
						this.stocks = this.stock.GetStocksByProviderTop10(strIsPayment, dtStartDate1, dtStartDate2, this.chkDateIgnore.Checked, this.assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch (Exception eError)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockProviderTop10.Buttons[0].Enabled = false;
						// A failed call also disables Search, leaving only Exit enabled.
						return;
					}

					if(this.stocks == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockProviderTop10.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// Reading the table by name throws if the result lacks it, which the
							// catch below reports like a database error.
							this.recordCount = stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
							// An empty result keeps Search enabled and resets the filters so the
							// user can try again.
							if(this.recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								dv = new DataView(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"]);
								// Sorting happens client-side, so the first row is the provider
								// with the largest StockSum.
								dv.Sort = "StockSum DESC";
								this.dgStockProviderTop10.DataSource = dv;
								this.dgStockProviderTop10.ReadOnly = true;
								UpdateNavigator(1,this.recordCount);
								EnableButton();
								tbStockProviderTop10.Buttons[0].Enabled = false;
							}
						}
						catch(Exception eError)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbStockProviderTop10.Buttons[0].Enabled = false;
						}
					}
				}
					break;
				// Only reachable after a successful query, so stocks is non-null; clearing it
				// empties the bound view and returns the form to search mode.
				case 1:
				{
					//重查按钮
					try
					{
						ClearText();
						this.txtNavigation.Text = "";
						this.stocks.Clear();
						this.dgStockProviderTop10.Refresh();
						UnableButton();
						tbStockProviderTop10.Buttons[0].Enabled = true;
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
					break;
				// Keeps the current column and moves to row 0.
				case 2:
				{
					// First按钮
					try
					{
						dgStockProviderTop10.CurrentCell = new DataGridCell(0,dgStockProviderTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}				
				}
					break;
				// Moves back pageCount rows, or to row 0 when fewer remain; with pageCount 17, row
				// 20 goes to row 3 and row 10 goes to row 0.
				case 3:
				{
					// Previous按钮
					try
					{
						if(dgStockProviderTop10.CurrentCell.RowNumber < this.pageCount)
							dgStockProviderTop10.CurrentCell = new DataGridCell(0,dgStockProviderTop10.CurrentCell.ColumnNumber);
						else
							dgStockProviderTop10.CurrentCell = new DataGridCell(dgStockProviderTop10.CurrentCell.RowNumber-pageCount,dgStockProviderTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
				}
					break;
				case 4:
				{
					// Next按钮
					try
					{
						// When the current row is in the first 17 and there are at least 17 rows,
						// the cell first moves to row 16, and the check below then works from that
						// row.
						if(dgStockProviderTop10.CurrentCell.RowNumber < this.pageCount && this.stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count >= this.pageCount)
							dgStockProviderTop10.CurrentCell = new DataGridCell(this.pageCount-1,dgStockProviderTop10.CurrentCell.ColumnNumber);
						// If pageCount or fewer rows follow the current one, the cell jumps to the
						// last row; with 40 rows, row 20 goes to 37 and row 25 goes to 39.
						if(this.stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count - 1 - dgStockProviderTop10.CurrentCell.RowNumber <= this.pageCount)
							dgStockProviderTop10.CurrentCell = new DataGridCell(this.stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count-1,dgStockProviderTop10.CurrentCell.ColumnNumber);
						else
							dgStockProviderTop10.CurrentCell = new DataGridCell(dgStockProviderTop10.CurrentCell.RowNumber+pageCount,dgStockProviderTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
				}
					break;
				case 5:
				{
					//Last按钮
					try
					{
						// The table and the sorted view hold the same rows, so the table's count
						// also gives the last view row.
						dgStockProviderTop10.CurrentCell = new DataGridCell(this.stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count-1,dgStockProviderTop10.CurrentCell.ColumnNumber);
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

				}
					break;
				case 6:
				{
					//Print按钮
					string sCurrentPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportPath;
						if (System.IO.File.Exists(@"CrystalReport/crtStockProviderTop10.rpt"))
							reportPath = @"CrystalReport/crtStockProviderTop10.rpt";
						else if(System.IO.File.Exists(@"../../CrystalReport/crtStockProviderTop10.rpt"))
							reportPath = @"../../CrystalReport/crtStockProviderTop10.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside the try; the finally block
							// still restores the directory.
							break;
						}

						if(this.stocks == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
					
						// The whole DataSet, not the sorted view, goes to the viewer, with the
						// company header put in front of the title.
						frmCrystalReport reportViewer = new frmCrystalReport(this.stocks,reportPath,this.assist.CompanyReportHeader + "供货商进货排行榜");
						reportViewer.ShowDialog();
					}
					catch(Exception eError)
					{
						MessageBox.Show(eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(sCurrentPath);
					}
				}
					break;
				case 7:
				{
					//Exit按钮
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
				}
					break;
			}
		}

		/// <summary>
		/// Its size is zero and it is the form's AcceptButton, so Enter triggers it; the
		/// Search-enabled check keeps Enter from querying again while a result is shown, and its
		/// body repeats the Search case.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tbStockProviderTop10.Buttons[0].Enabled)
			{
				//查询按钮
				string strIsPayment = "-1";
				System.DateTime dtStartDate1 = System.DateTime.Now;
				System.DateTime dtStartDate2 = System.DateTime.Now;

				if(this.cboIsPayment.SelectedItem.ToString() == "未付款")
				{
					strIsPayment = "false";
				}
				else if(this.cboIsPayment.SelectedItem.ToString() == "已付款")
				{
					strIsPayment = "true";
				}

				dtStartDate1 = this.dtpStartDate1.Value;
				// Same one-day shift of the end date as in the toolbar Search case.
				dtStartDate2 = this.dtpStartDate2.Value.AddDays(1);

				try
				{

					this.Cursor = Cursors.WaitCursor;
					this.stocks = this.stock.GetStocksByProviderTop10(strIsPayment, dtStartDate1, dtStartDate2, this.chkDateIgnore.Checked, this.assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch (Exception eError)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockProviderTop10.Buttons[0].Enabled = false;
					// As with the toolbar, a failed call leaves only Exit enabled.
					return;
				}

				if(this.stocks == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStockProviderTop10.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						// A missing table throws here and falls into the catch below, which
						// disables Search.
						this.recordCount = stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"].Rows.Count;
						if(this.recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							dv = new DataView(stocks.Tables["view_Stocks_Providers_PayModes_StoreHouses"]);
							// Sorted by StockSum descending so row 0 is the top provider, matching
							// the toolbar path.
							dv.Sort = "StockSum DESC";
							this.dgStockProviderTop10.DataSource = dv;
							this.dgStockProviderTop10.ReadOnly = true;
							UpdateNavigator(1,this.recordCount);
							EnableButton();
							tbStockProviderTop10.Buttons[0].Enabled = false;
						}
					}
					catch(Exception eError)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+eError.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStockProviderTop10.Buttons[0].Enabled = false;
					}
				}
			}
		}
		#endregion

		#endregion
	}
}
