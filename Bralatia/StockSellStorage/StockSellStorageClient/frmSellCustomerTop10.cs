/*
 * Windows Forms MDI child form that asks the business-layer Sells object for per-customer sales
 * totals and shows them in a DataGrid, sorted by sales amount from highest to lowest. The query
 * can be filtered by payment state and by an optional sale-date range. Toolbar clicks are routed
 * by button index to query, reset, first/previous/next/last row jumps, print through
 * frmCrystalReport, and exit. The Enabled flags of the toolbar buttons hold the form's state:
 * button 0 enabled means no result is loaded, and buttons 1–6 enabled means one is. The zero-size
 * AcceptButton repeats the query so that Enter also searches.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 客户销售排行榜
	/// </summary>
	public class frmSellCustomerTop10 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilSellCustomerTop10;
		private System.Windows.Forms.ToolBar tbSellCustomerTop10;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Search;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10ReSearch;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10First;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Previous;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Next;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Last;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Print;
		private System.Windows.Forms.ToolBarButton tbSellCustomerTop10Exit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgSellCustomerTop10;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboIsPayment;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnHidden;
		/// <summary>
		/// Supplies CompanyId for every query and CompanyReportHeader for the print title, so it
		/// must be non-null before either runs.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// Sorted view bound to the grid, rebuilt on each query that returns rows.
		/// </summary>
		private DataView dv = null;
		private Sells sell = new Sells();
		/// <summary>
		/// Result of the last query; stays null until the first query runs, and print checks for
		/// that.
		/// </summary>
		private DataSet sells = null;
		/// <summary>
		/// Row count of the last query, shown as the total in the navigator text.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows that the previous-page and next-page buttons move.
		/// </summary>
		private int pageCount = 17;
		
		public frmSellCustomerTop10(Bralatia.StockSellStorage.StockSellStorageClient.frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			// Setting MdiParent makes the form open inside the main window rather than as a
			// separate top-level window.
			MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellCustomerTop10));
			this.ilSellCustomerTop10 = new System.Windows.Forms.ImageList(this.components);
			this.tbSellCustomerTop10 = new System.Windows.Forms.ToolBar();
			this.tbSellCustomerTop10Search = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10ReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10First = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10Previous = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10Next = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10Last = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10Print = new System.Windows.Forms.ToolBarButton();
			this.tbSellCustomerTop10Exit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgSellCustomerTop10 = new System.Windows.Forms.DataGrid();
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.cboIsPayment = new System.Windows.Forms.ComboBox();
			this.lblIsPayment = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgSellCustomerTop10)).BeginInit();
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSellCustomerTop10
			// 
			this.ilSellCustomerTop10.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellCustomerTop10.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellCustomerTop10.ImageStream")));
			this.ilSellCustomerTop10.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSellCustomerTop10
			// 
			this.tbSellCustomerTop10.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellCustomerTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellCustomerTop10.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.tbSellCustomerTop10Search,
			this.tbSellCustomerTop10ReSearch,
			this.tbSellCustomerTop10First,
			this.tbSellCustomerTop10Previous,
			this.tbSellCustomerTop10Next,
			this.tbSellCustomerTop10Last,
			this.tbSellCustomerTop10Print,
			this.tbSellCustomerTop10Exit});
			this.tbSellCustomerTop10.DropDownArrows = true;
			this.tbSellCustomerTop10.ImageList = this.ilSellCustomerTop10;
			this.tbSellCustomerTop10.Location = new System.Drawing.Point(0, 0);
			this.tbSellCustomerTop10.Name = "tbSellCustomerTop10";
			this.tbSellCustomerTop10.ShowToolTips = true;
			this.tbSellCustomerTop10.Size = new System.Drawing.Size(788, 42);
			this.tbSellCustomerTop10.TabIndex = 30;
			this.tbSellCustomerTop10.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellCustomerTop10_ButtonClick);
			// 
			// tbSellCustomerTop10Search
			// 
			this.tbSellCustomerTop10Search.ImageIndex = 10;
			this.tbSellCustomerTop10Search.Tag = "tbSellCustomerTop10Search";
			this.tbSellCustomerTop10Search.Text = "查询";
			this.tbSellCustomerTop10Search.ToolTipText = "查询";
			// 
			// tbSellCustomerTop10ReSearch
			// 
			this.tbSellCustomerTop10ReSearch.ImageIndex = 11;
			this.tbSellCustomerTop10ReSearch.Tag = "tbSellCustomerTop10ReSearch";
			this.tbSellCustomerTop10ReSearch.Text = "重查";
			this.tbSellCustomerTop10ReSearch.ToolTipText = "重新查询";
			// 
			// tbSellCustomerTop10First
			// 
			this.tbSellCustomerTop10First.ImageIndex = 0;
			this.tbSellCustomerTop10First.Tag = "tbSellCustomerTop10First";
			this.tbSellCustomerTop10First.Text = "首页";
			this.tbSellCustomerTop10First.ToolTipText = "第一页";
			// 
			// tbSellCustomerTop10Previous
			// 
			this.tbSellCustomerTop10Previous.ImageIndex = 1;
			this.tbSellCustomerTop10Previous.Tag = "tbSellCustomerTop10Previous";
			this.tbSellCustomerTop10Previous.Text = "上页";
			this.tbSellCustomerTop10Previous.ToolTipText = "上一页";
			// 
			// tbSellCustomerTop10Next
			// 
			this.tbSellCustomerTop10Next.ImageIndex = 2;
			this.tbSellCustomerTop10Next.Tag = "tbSellCustomerTop10Next";
			this.tbSellCustomerTop10Next.Text = "下页";
			this.tbSellCustomerTop10Next.ToolTipText = "下一页";
			// 
			// tbSellCustomerTop10Last
			// 
			this.tbSellCustomerTop10Last.ImageIndex = 3;
			this.tbSellCustomerTop10Last.Tag = "tbSellCustomerTop10Last";
			this.tbSellCustomerTop10Last.Text = "末页";
			this.tbSellCustomerTop10Last.ToolTipText = "最后一页";
			// 
			// tbSellCustomerTop10Print
			// 
			this.tbSellCustomerTop10Print.ImageIndex = 8;
			this.tbSellCustomerTop10Print.Tag = "tbSellCustomerTop10Print";
			this.tbSellCustomerTop10Print.Text = "打印";
			this.tbSellCustomerTop10Print.ToolTipText = "打印";
			// 
			// tbSellCustomerTop10Exit
			// 
			this.tbSellCustomerTop10Exit.ImageIndex = 9;
			this.tbSellCustomerTop10Exit.Tag = "tbSellCustomerTop10Exit";
			this.tbSellCustomerTop10Exit.Text = "退出";
			this.tbSellCustomerTop10Exit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 46;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 45;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgSellCustomerTop10
			// 
			this.dgSellCustomerTop10.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgSellCustomerTop10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgSellCustomerTop10.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgSellCustomerTop10.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgSellCustomerTop10.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSellCustomerTop10.CaptionText = "                                                       客户销售排行榜";
			this.dgSellCustomerTop10.DataMember = "";
			this.dgSellCustomerTop10.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSellCustomerTop10.Location = new System.Drawing.Point(8, 104);
			this.dgSellCustomerTop10.Name = "dgSellCustomerTop10";
			this.dgSellCustomerTop10.Size = new System.Drawing.Size(776, 368);
			this.dgSellCustomerTop10.TabIndex = 44;
			this.dgSellCustomerTop10.CurrentCellChanged += new System.EventHandler(this.dgSellCustomerTop10_CurrentCellChanged);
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
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(776, 48);
			this.gbStockInfo.TabIndex = 43;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "销售订单查询";
			// 
			// cboIsPayment
			// 
			this.cboIsPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIsPayment.Location = new System.Drawing.Point(440, 16);
			this.cboIsPayment.Name = "cboIsPayment";
			this.cboIsPayment.Size = new System.Drawing.Size(121, 20);
			this.cboIsPayment.TabIndex = 92;
			// 
			// lblIsPayment
			// 
			this.lblIsPayment.Location = new System.Drawing.Point(384, 19);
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
			this.btnHidden.Location = new System.Drawing.Point(200, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 47;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmSellCustomerTop10
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgSellCustomerTop10);
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbSellCustomerTop10);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellCustomerTop10";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户销售排行榜";
			this.Load += new System.EventHandler(this.frmSellCustomerTop10_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSellCustomerTop10)).EndInit();
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSellCustomerTop10_Load(object sender, System.EventArgs e)
		{
			// The matching ClientAssist.EnableMenu call is made only by the exit button (case 7).
			ClientAssist.UnableMenu(MdiParent);

			//初始化收款状态
			cboIsPayment.Items.Add("未收款");
			cboIsPayment.Items.Add("已收款");
			cboIsPayment.Items.Add("全部");
			// The SelectedItem text is compared as a string in the query code, so these item texts
			// must match the comparisons there.
			cboIsPayment.SelectedItem = "全部";
			//禁用按钮
			UnableButton();
			
			//设置查询结果的样式
			this.CreateStyles(this.dgSellCustomerTop10);
		}

		/// <summary>
		/// Builds the navigator text, for example position 3 of 25 becomes "第3/25个客户".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个客户"; 
		}

		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle TableStyle = new DataGridTableStyle();
			// A DataGrid applies a table style only when its MappingName equals the bound table's
			// name, so this must match the table name used in the query code; otherwise the
			// default columns are shown.
			TableStyle.MappingName = "view_Sells_Customers_PayModes_StoreHouses";
			TableStyle.HeaderBackColor = Color.Ivory;
	
			DataGridTextBoxColumn CustomerId = new DataGridTextBoxColumn();
			CustomerId.HeaderText = "客户编号";
			CustomerId.MappingName = "CustomerId";
			CustomerId.Width = 105;
			CustomerId.NullText = "";
			CustomerId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn CustomerName = new DataGridTextBoxColumn();
			CustomerName.HeaderText = "客户名称";
			CustomerName.MappingName = "CustomerName";
			CustomerName.Width = 300;
			CustomerName.NullText = "";
			CustomerName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn SellQuantity = new DataGridTextBoxColumn();
			SellQuantity.HeaderText = "销售数量";
			SellQuantity.MappingName = "SellQuantity";
			SellQuantity.Width = 110;
			SellQuantity.NullText = "";
			SellQuantity.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn SellSum = new DataGridTextBoxColumn();
			SellSum.HeaderText = "销售金额";
			SellSum.MappingName = "SellSum";
			SellSum.Width = 140;
			SellSum.NullText = "";
			SellSum.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with the current culture's group separators, for example
			// 1234.5 as 1,234.50.
			SellSum.Format="N2";

			// Only these four columns are shown, in this order, even if the result table holds
			// more.
			TableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
			 CustomerId,CustomerName,SellQuantity,SellSum});

			dg.TableStyles.Add (TableStyle);
		}

		/// <summary>
		/// Disables reset, the four navigation buttons and print. Query (0) and exit (7) are left
		/// as they are, so each caller sets button 0 itself.
		/// </summary>
		private void UnableButton()
		{
			tbSellCustomerTop10.Buttons[1].Enabled = false;
			tbSellCustomerTop10.Buttons[2].Enabled = false;
			tbSellCustomerTop10.Buttons[3].Enabled = false;
			tbSellCustomerTop10.Buttons[4].Enabled = false;
			tbSellCustomerTop10.Buttons[5].Enabled = false;
			tbSellCustomerTop10.Buttons[6].Enabled = false;
		}

		private void EnableButton()
		{
			tbSellCustomerTop10.Buttons[1].Enabled = true;
			tbSellCustomerTop10.Buttons[2].Enabled = true;
			tbSellCustomerTop10.Buttons[3].Enabled = true;
			tbSellCustomerTop10.Buttons[4].Enabled = true;
			tbSellCustomerTop10.Buttons[5].Enabled = true;
			tbSellCustomerTop10.Buttons[6].Enabled = true;
		}

		private void dgSellCustomerTop10_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The navigator updates only in the result state (query disabled, reset enabled).
				// RowNumber is zero-based, hence the +1.
				if ((tbSellCustomerTop10.Buttons[0].Enabled == false)&&(tbSellCustomerTop10.Buttons[1].Enabled == true))
					UpdateNavigator(dgSellCustomerTop10.CurrentCell.RowNumber + 1, recordCount);
			}
			catch(Exception exp)
			{
				MessageBox.Show (exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
		
		/// <summary>
		/// Resets only the filter controls; the grid and sells are left unchanged.
		/// </summary>
		private void ClearText()
		{
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
			chkDateIgnore.Checked = true;
		
			cboIsPayment.SelectedItem="全部";

		}

		private void tbSellCustomerTop10_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow positions in the Buttons array given in InitializeComponent, so
			// reordering that array changes which action each button runs.
			switch(tbSellCustomerTop10.Buttons.IndexOf(e.Button))
			{
				case 0 ://查询
					// "-1" is passed when "全部" is selected; only the other two items map to
					// "false" or "true".
					string IsPayment = "-1";
					System.DateTime SellDate = System.DateTime.Now;
					System.DateTime SellDate2 = System.DateTime.Now;
					if (cboIsPayment.SelectedItem.ToString() == "未收款") 
						IsPayment = "false";
					else if (cboIsPayment.SelectedItem.ToString() == "已收款") 
						IsPayment = "true";
					SellDate =dtpStartDate1.Value;
					// One day is added to the end picker's value, time of day included. For
					// example, an end value of 5 March 10:00 is passed as 6 March 10:00.
					SellDate2 = dtpStartDate2.Value.AddDays(1);
					
					try
					{
						this.Cursor = Cursors.WaitCursor;
						sells = sell.GetSellsByCustomerTop10(IsPayment,SellDate,SellDate2,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(System.Exception ep)
					{
						// After a failed call, buttons 0–6 are all disabled and only exit stays
						// usable, so the form must be reopened to query again.
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ep.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
						this.UnableButton();
						tbSellCustomerTop10.Buttons[0].Enabled = false;
						return;
					}

					//获取记录数
					if (sells == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
						UnableButton();
						tbSellCustomerTop10.Buttons[0].Enabled = false;
						return;
					}
					else
					{
						try
						{
							// The DataTableCollection indexer returns null for an unknown table
							// name, so a missing table raises NullReferenceException here, which
							// the catch below reports.
							recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
								// An empty result leaves query enabled and resets the filters so
								// the user can search again; the grid's binding is not touched.
								ClearText();
							
							}
							else
							{
								dv = new DataView(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"]);
								//按销售金额降序排列
								dv.Sort = "SellSum DESC";

								dgSellCustomerTop10.DataSource = dv;
								dgSellCustomerTop10.ReadOnly = true;
								UpdateNavigator(1, recordCount);
								//启用按钮
								EnableButton();
								// Disabling query after enabling the rest enters the result state
								// that the CurrentCellChanged handler checks for.
								tbSellCustomerTop10.Buttons[0].Enabled = false;
								
							}
						}
						catch (System.Exception Exp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + Exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
							UnableButton();
							tbSellCustomerTop10.Buttons[0].Enabled = false;
							return;
						}
					}
					break;
				case 1 :
					//重查
					try
					{
						ClearText();

						txtNavigation.Text="";

						// Clearing the DataSet empties the table that dv wraps, so the bound grid
						// empties too. Query is then enabled again for a new search.
						sells.Clear();
						dgSellCustomerTop10.Refresh();
						UnableButton();
						tbSellCustomerTop10.Buttons[0].Enabled = true;				
					}
					catch (System.Exception exp)
				
					{
						MessageBox.Show (exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					break;
				case 2 ://第一页
					try
					{
						// Moves to row 0 while keeping the current column.
						dgSellCustomerTop10.CurrentCell = new DataGridCell(0,dgSellCustomerTop10.CurrentCell.ColumnNumber);													
					}
					catch(System.Exception exp)
					{
						MessageBox.Show (exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					break;
				case 3 ://上一页
					try
					{
						// Moves back pageCount rows, or stops at row 0. With pageCount 17, row 20
						// goes to row 3 and row 10 goes to row 0.
						if ( dgSellCustomerTop10.CurrentCell.RowNumber < pageCount)
							dgSellCustomerTop10.CurrentCell = new DataGridCell(0,dgSellCustomerTop10.CurrentCell.ColumnNumber);
						else 												
							dgSellCustomerTop10.CurrentCell = new DataGridCell(dgSellCustomerTop10.CurrentCell.RowNumber - pageCount,dgSellCustomerTop10.CurrentCell.ColumnNumber);
					}
					catch(System.Exception exp)
					{
						MessageBox.Show (exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					break;
				case 4 ://下一页
					try
					{
						// From the first page, with at least pageCount rows, this first moves to
						// row 16; the next statement then measures from that row. With 40 rows
						// starting at row 0: 39-16=23 > 17, so the grid ends on row 33.
						if ( dgSellCustomerTop10.CurrentCell.RowNumber < pageCount &&  sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count >= pageCount)
							dgSellCustomerTop10.CurrentCell = new DataGridCell(pageCount - 1,dgSellCustomerTop10.CurrentCell.ColumnNumber);

						// Near the end it clamps to the last row. With 40 rows, row 25 gives
						// 39-25=14 ≤ 17, so the grid goes to row 39; row 20 gives 19 > 17, so it
						// goes to row 37.
						if (sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count - 1 - dgSellCustomerTop10.CurrentCell.RowNumber <= pageCount)
							dgSellCustomerTop10.CurrentCell = new DataGridCell(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count - 1,dgSellCustomerTop10.CurrentCell.ColumnNumber);
						else 
							dgSellCustomerTop10.CurrentCell = new DataGridCell(dgSellCustomerTop10.CurrentCell.RowNumber + pageCount,dgSellCustomerTop10.CurrentCell.ColumnNumber);
					}
					catch(System.Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					break;
				case 5 ://最后一页
					try
					{
						// Count - 1 is the zero-based index of the last row.
						dgSellCustomerTop10.CurrentCell = new DataGridCell(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count - 1,dgSellCustomerTop10.CurrentCell.ColumnNumber);
					}
					catch(System.Exception exp)
					{
						MessageBox.Show (exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					break;
				case 6 : //打印
					// The report paths below are relative to the working directory, which is saved
					// here and restored in finally whatever the report form does to it.
					string curPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						String RealReportPathAndName = "";
						//查找报表文件
						if (System.IO.File.Exists (@"CrystalReport/crtSellCustomerTop10.rpt"))
							RealReportPathAndName =(@"CrystalReport/crtSellCustomerTop10.rpt") ;
						else if (System.IO.File.Exists (@"../../CrystalReport/crtSellCustomerTop10.rpt"))
							RealReportPathAndName =(@"../../CrystalReport/crtSellCustomerTop10.rpt") ;
						else 
						{
							RealReportPathAndName = "";

							System.Windows.Forms.MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch case from inside the try; finally still
							// restores the directory.
							break;
						}

						// sells is null only before the first query. After reset it is an empty
						// DataSet, which passes this check.
						if (sells ==null)
						{
							System.Windows.Forms.MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						else
						{
							// The report receives the whole DataSet, and its title is the company
							// report header followed by the fixed ranking title.
							Bralatia.StockSellStorage.StockSellStorageClient.frmCrystalReport frmCrystalReport =  new Bralatia.StockSellStorage.StockSellStorageClient.frmCrystalReport(sells,RealReportPathAndName,assist.CompanyReportHeader + "客户销售排行榜");
							frmCrystalReport.ShowDialog();
						}
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(curPath);
					}
					break;
				case 7 ://退出
					ClientAssist.EnableMenu(MdiParent);
					Close();
					break;
			}
		}

		/// <summary>
		/// Runs when Enter is pressed, because this zero-size button is the AcceptButton. It
		/// queries only while query is enabled and repeats the case 0 logic, so a change to one
		/// must also be made in the other.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if (tbSellCustomerTop10.Buttons[0].Enabled)
			{
				string IsPayment = "-1";
				System.DateTime SellDate = System.DateTime.Now;
				System.DateTime SellDate2 = System.DateTime.Now;
				if (cboIsPayment.SelectedItem.ToString() == "未收款") 
					IsPayment = "false";
				else if (cboIsPayment.SelectedItem.ToString() == "已收款") 
					IsPayment = "true";
				SellDate =dtpStartDate1.Value;
				SellDate2 = dtpStartDate2.Value.AddDays(1);
				try
				{
					this.Cursor = Cursors.WaitCursor;
					sells = sell.GetSellsByCustomerTop10(IsPayment,SellDate,SellDate2,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(System.Exception ep)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ep.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					this.UnableButton();
					tbSellCustomerTop10.Buttons[0].Enabled = false;
					return;
				}

				//获取记录数
				if (sells == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
					UnableButton();
					tbSellCustomerTop10.Buttons[0].Enabled = false;
					return;
				}
				else
				{
					try
					{
						recordCount = sells.Tables["view_Sells_Customers_PayModes_StoreHouses"].Rows.Count;
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();							
						}
						else
						{
							dv = new DataView(sells.Tables["view_Sells_Customers_PayModes_StoreHouses"]);
							//按销售金额降序排列
							dv.Sort = "SellSum DESC";

							dgSellCustomerTop10.DataSource = dv;
							dgSellCustomerTop10.ReadOnly = true;
							UpdateNavigator(1, recordCount);
							//启用按钮
							EnableButton();
							tbSellCustomerTop10.Buttons[0].Enabled = false;							
						}
					}
					catch (System.Exception Exp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + Exp.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
						UnableButton();
						tbSellCustomerTop10.Buttons[0].Enabled = false;
						return;
					}
				}
			}
		}
	}
}
