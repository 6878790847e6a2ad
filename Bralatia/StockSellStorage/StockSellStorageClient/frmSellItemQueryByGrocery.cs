/*
 * Builds a query form for retail sales totals, filtered by sale number, payment mode, store house
 * and an optional date range, with results grouped either by product or by order. On load it
 * fetches the company's payment modes and store houses; the two picker buttons open chooser
 * dialogs over those tables and hand back the pick through static fields on Assist. The Search
 * toolbar button sends the criteria to Sells.GetSellsByChoose and opens one of two report files in
 * frmCrystalReport. The MDI parent's update menu is disabled on load and re-enabled only by the
 * Exit button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellItemQueryByGrocery 的摘要说明。
	/// </summary>
	public class frmSellItemQueryByGrocery : System.Windows.Forms.Form
	{
		/// <summary>
		/// The toolbar handler and the enable/disable code find these buttons by position: 0 is
		/// Search, 1 is ReSearch, 2 is Exit, in the order they are added to the toolbar. Reordering
		/// them changes which action each click runs.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tbSellItemQueryByGrocerySearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryByGroceryReSearch;
		private System.Windows.Forms.ToolBarButton tbSellItemQueryByGroceryExit;
		private System.Windows.Forms.ImageList ilSellItemQueryByGrocery;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.ComboBox cboChooseType;
		private System.Windows.Forms.Label lblChooseType;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnStoreHouseSearch;
		private System.Windows.Forms.Button btnPayModeNameSearch;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtSellId;
		private System.Windows.Forms.Label lblSellId;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBar tbSellItemQueryByGrocery;
		private System.Windows.Forms.ToolTip ttSellItemQueryByGrocery;

		#region 自写变量定义部分
		/// <summary>
		/// Supplies CompanyId and CompanyReportHeader. It is set in the constructor and read on
		/// load and on every search, so it must not be null.
		/// </summary>
		Assist assist = null;
		Sells sell = new Sells();
		PayModes payMode = new PayModes();
		StoreHouses storeHouse = new StoreHouses();
		/// <summary>
		/// Result of the last search; the report dialog is given this whole DataSet.
		/// </summary>
		DataSet sells = null;
		/// <summary>
		/// Lookup tables loaded once on load; if either is still null, the matching chooser button
		/// only shows a warning.
		/// </summary>
		DataSet payModes = null;
		DataSet storeHouses = null;
		int recordCount = 0;
		/// <summary>
		/// Ids picked in the chooser dialogs; an empty string means no filter. ClearText and a "-1"
		/// pick reset them together with their text boxes.
		/// </summary>
		string payModeIdFromChoose = "";
		string storeHouseIdFromChoose = "";
		#endregion

		public frmSellItemQueryByGrocery(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Makes the form an MDI child, so MdiParent is the main form that UnableMenu and
			// EnableMenu act on.
			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellItemQueryByGrocery));
            this.tbSellItemQueryByGrocery = new System.Windows.Forms.ToolBar();
			this.tbSellItemQueryByGrocerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryByGroceryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbSellItemQueryByGroceryExit = new System.Windows.Forms.ToolBarButton();
			this.ilSellItemQueryByGrocery = new System.Windows.Forms.ImageList(this.components);
			this.gbStockInfo = new System.Windows.Forms.GroupBox();
			this.cboChooseType = new System.Windows.Forms.ComboBox();
			this.lblChooseType = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnStoreHouseSearch = new System.Windows.Forms.Button();
			this.btnPayModeNameSearch = new System.Windows.Forms.Button();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.txtSellId = new System.Windows.Forms.TextBox();
			this.lblSellId = new System.Windows.Forms.Label();
			this.ttSellItemQueryByGrocery = new System.Windows.Forms.ToolTip(this.components);
			this.gbStockInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbSellItemQueryByGrocery
			// 
			this.tbSellItemQueryByGrocery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSellItemQueryByGrocery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSellItemQueryByGrocery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										this.tbSellItemQueryByGrocerySearch,
																										this.tbSellItemQueryByGroceryReSearch,
																										this.tbSellItemQueryByGroceryExit});
			this.tbSellItemQueryByGrocery.DropDownArrows = true;
			this.tbSellItemQueryByGrocery.ImageList = this.ilSellItemQueryByGrocery;
			this.tbSellItemQueryByGrocery.Location = new System.Drawing.Point(0, 0);
			this.tbSellItemQueryByGrocery.Name = "tbSellItemQueryByGrocery";
			this.tbSellItemQueryByGrocery.ShowToolTips = true;
			this.tbSellItemQueryByGrocery.Size = new System.Drawing.Size(408, 42);
			this.tbSellItemQueryByGrocery.TabIndex = 31;
			this.tbSellItemQueryByGrocery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSellItemQueryByGrocery_ButtonClick);
			// 
			// tbSellItemQueryByGrocerySearch
			// 
			this.tbSellItemQueryByGrocerySearch.ImageIndex = 10;
			this.tbSellItemQueryByGrocerySearch.Tag = "tbSellItemQueryByGrocerySearch";
			this.tbSellItemQueryByGrocerySearch.Text = "查询";
			this.tbSellItemQueryByGrocerySearch.ToolTipText = "查询";
			// 
			// tbSellItemQueryByGroceryReSearch
			// 
			this.tbSellItemQueryByGroceryReSearch.ImageIndex = 11;
			this.tbSellItemQueryByGroceryReSearch.Tag = "tbSellItemQueryByGroceryReSearch";
			this.tbSellItemQueryByGroceryReSearch.Text = "重查";
			this.tbSellItemQueryByGroceryReSearch.ToolTipText = "重新查询";
			// 
			// tbSellItemQueryByGroceryExit
			// 
			this.tbSellItemQueryByGroceryExit.ImageIndex = 9;
			this.tbSellItemQueryByGroceryExit.Tag = "tbSellItemQueryByGroceryExit";
			this.tbSellItemQueryByGroceryExit.Text = "退出";
			this.tbSellItemQueryByGroceryExit.ToolTipText = "退出";
			// 
			// ilSellItemQueryByGrocery
			// 
			this.ilSellItemQueryByGrocery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSellItemQueryByGrocery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSellItemQueryByGrocery.ImageStream")));
			this.ilSellItemQueryByGrocery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbStockInfo
			// 
			this.gbStockInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.cboChooseType,
																					  this.lblChooseType,
																					  this.chkDateIgnore,
																					  this.dtpStartDate2,
																					  this.dtpStartDate1,
																					  this.lblStartDate,
																					  this.lblTo,
																					  this.btnStoreHouseSearch,
																					  this.btnPayModeNameSearch,
																					  this.txtStoreHouseName,
																					  this.lblStoreHouseName,
																					  this.txtPayModeName,
																					  this.lblPayModeName,
																					  this.txtSellId,
																					  this.lblSellId});
			this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStockInfo.Location = new System.Drawing.Point(8, 48);
			this.gbStockInfo.Name = "gbStockInfo";
			this.gbStockInfo.Size = new System.Drawing.Size(392, 112);
			this.gbStockInfo.TabIndex = 38;
			this.gbStockInfo.TabStop = false;
			this.gbStockInfo.Text = "查询条件";
			// 
			// cboChooseType
			// 
			this.cboChooseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChooseType.Location = new System.Drawing.Point(64, 48);
			this.cboChooseType.Name = "cboChooseType";
			this.cboChooseType.Size = new System.Drawing.Size(121, 20);
			this.cboChooseType.TabIndex = 96;
			// 
			// lblChooseType
			// 
			this.lblChooseType.Location = new System.Drawing.Point(8, 51);
			this.lblChooseType.Name = "lblChooseType";
			this.lblChooseType.Size = new System.Drawing.Size(72, 16);
			this.lblChooseType.TabIndex = 95;
			this.lblChooseType.Text = "查询类型";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(312, 80);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 88;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 80);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 89;
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 80);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 87;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 83);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 86;
			this.lblStartDate.Text = "销售日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 83);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 90;
			this.lblTo.Text = "至";
			// 
			// btnStoreHouseSearch
			// 
			this.btnStoreHouseSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseSearch.ImageIndex = 12;
			this.btnStoreHouseSearch.ImageList = this.ilSellItemQueryByGrocery;
			this.btnStoreHouseSearch.Location = new System.Drawing.Point(352, 48);
			this.btnStoreHouseSearch.Name = "btnStoreHouseSearch";
			this.btnStoreHouseSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseSearch.TabIndex = 85;
			this.ttSellItemQueryByGrocery.SetToolTip(this.btnStoreHouseSearch, "选择仓库");
			this.btnStoreHouseSearch.Click += new System.EventHandler(this.btnStoreHouseSearch_Click);
			// 
			// btnPayModeNameSearch
			// 
			this.btnPayModeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeNameSearch.ImageIndex = 12;
			this.btnPayModeNameSearch.ImageList = this.ilSellItemQueryByGrocery;
			this.btnPayModeNameSearch.Location = new System.Drawing.Point(352, 16);
			this.btnPayModeNameSearch.Name = "btnPayModeNameSearch";
			this.btnPayModeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeNameSearch.TabIndex = 80;
			this.ttSellItemQueryByGrocery.SetToolTip(this.btnPayModeNameSearch, "选择收款方式");
			this.btnPayModeNameSearch.Click += new System.EventHandler(this.btnPayModeNameSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(256, 48);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(96, 21);
			this.txtStoreHouseName.TabIndex = 72;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(200, 51);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 71;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(256, 16);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(96, 21);
			this.txtPayModeName.TabIndex = 68;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(200, 19);
			this.lblPayModeName.Name = "lblPayModeName";
			this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeName.TabIndex = 67;
			this.lblPayModeName.Text = "收款方式";
			// 
			// txtSellId
			// 
			this.txtSellId.BackColor = System.Drawing.Color.White;
			this.txtSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSellId.Location = new System.Drawing.Point(64, 16);
			this.txtSellId.MaxLength = 20;
			this.txtSellId.Name = "txtSellId";
			this.txtSellId.Size = new System.Drawing.Size(128, 21);
			this.txtSellId.TabIndex = 3;
			this.txtSellId.Text = "";
			// 
			// lblSellId
			// 
			this.lblSellId.Location = new System.Drawing.Point(8, 19);
			this.lblSellId.Name = "lblSellId";
			this.lblSellId.Size = new System.Drawing.Size(72, 16);
			this.lblSellId.TabIndex = 2;
			this.lblSellId.Text = "销售单号";
			// 
			// frmSellItemQueryByGrocery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(408, 165);
			this.ControlBox = false;
			this.Controls.Add(this.gbStockInfo);
			this.Controls.Add(this.tbSellItemQueryByGrocery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSellItemQueryByGrocery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "零售业务汇总查询";
			this.Load += new System.EventHandler(this.frmSellItemQueryByGrocery_Load);
			this.gbStockInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 自写代码
		#region 自写函数
		#region 画面载入时执行
		/// <summary>
		/// Disables the menu first, so it stays disabled even if loading fails below. It then fills
		/// the query-type list and selects "按商品", which the search code and ClearText both rely on
		/// being present.
		/// </summary>
		private void frmSellItemQueryByGrocery_Load(object sender, System.EventArgs e)
		{
			//设置body为画面的MDI菜单-数据更新部分-不可用模式
			ClientAssist.UnableMenu(this.MdiParent);
			
			this.cboChooseType.Items.Add("按商品");
			this.cboChooseType.Items.Add("按订单");

			this.cboChooseType.SelectedItem = "按商品";

			//取出数据集合
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Both lookups run inside one try. If the first one throws, storeHouses keeps its
				// earlier value and both error paths below are taken the same way.
				payModes = payMode.GetShortPayModes(assist.CompanyId);
				storeHouses = storeHouse.GetShortStoreHouses(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				//出现错误。停止画面的所用操作，给予提示。
				this.Cursor = Cursors.Default;	
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On failure, ReSearch (by UnableButton) and Search are both disabled, which
				// leaves Exit as the only working button.
				UnableButton();	
				tbSellItemQueryByGrocery.Buttons[0].Enabled = false;
				return;
			}			
			
			if(payModes == null || storeHouses == null)
			{
				//数据集合出现错误。则显示错误信息给予提示。
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				tbSellItemQueryByGrocery.Buttons[0].Enabled = false;
				return;
			}		
		}
		#endregion

		#region 画面不可用函数UnableButton
		//Disable 重新查询按钮
		private void UnableButton()
		{
			//tbSellItemQueryByGroceryReSearch-第1个按钮-重新查询
			tbSellItemQueryByGrocery.Buttons[1].Enabled=false;
		}
		#endregion

		#region 画面可用函数EnableButton
		//Enable 重新查询按钮
		private void EnableButton()
		{
			//tbSellItemQueryByGroceryReSearch-第1个按钮-重新查询
			tbSellItemQueryByGrocery.Buttons[1].Enabled=true;
		}
		#endregion

		#region 仓库文件框按钮事件btnStoreHouseSearch_Click
		private void btnStoreHouseSearch_Click(object sender, System.EventArgs e)
		{
			try
            {
                if (this.storeHouses != null)
                {
                    // The dialog receives the table by name. If the DataSet has no table with that
                    // name, null is passed to the chooser.
                    frmStoreHouseChoose choose = new frmStoreHouseChoose(this.storeHouses.Tables["StockSellStorage_StoreHouses"]);
                    choose.ShowDialog();
                    // The chooser reports back through static fields. An empty string means
                    // nothing was picked and the current filter is kept; "-1" means the filter is
                    // cleared; any other value becomes the new store house filter.
                    if (Assist.storeHouseId != "")
                    {
                        if (Assist.storeHouseId != "-1")
                        {
                            this.storeHouseIdFromChoose = Assist.storeHouseId;
                            this.txtStoreHouseName.Text = Assist.storeHouseName;
                        }
                        else
                        {
                            this.storeHouseIdFromChoose = "";
                            this.txtStoreHouseName.Text = "";
                        }

                        // Resets the static hand-off fields, so the next time a chooser opens it
                        // does not read this pick again.
                        Assist.storeHouseId = "";
                        Assist.storeHouseName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 收款方式文件框按钮事件btnPayModeNameSearch_Click
		private void btnPayModeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
            {
                if (this.payModes != null)
                {
                    frmPayModeChoose choose = new frmPayModeChoose(this.payModes.Tables["StockSellStorage_PayModes"]);
                    choose.ShowDialog();
                    // Uses the same protocol as the store house picker: "" keeps the filter, "-1"
                    // clears it, any other value is stored together with its display name.
                    if (Assist.payModeId != "")
                    {
                        if (Assist.payModeId != "-1")
                        {
                            this.payModeIdFromChoose = Assist.payModeId;
                            this.txtPayModeName.Text = Assist.payModeName;
                        }
                        else
                        {
                            this.payModeIdFromChoose = "";
                            this.txtPayModeName.Text = "";
                        }

                        Assist.payModeId = "";
                        Assist.payModeName = "";
                    }
                }
                else
                    MessageBox.Show("暂无数据可以查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 文字框清除函数ClearText
		/// <summary>
		/// Resets every criterion to its starting state: empty ids and names, both dates set to
		/// now, date filter ignored, query type back to "按商品".
		/// </summary>
		private void ClearText()
		{
			this.txtSellId.Text = "";
			this.txtPayModeName.Text = "";
			this.payModeIdFromChoose = "";
			this.txtStoreHouseName.Text = "";
			this.storeHouseIdFromChoose = "";
			this.dtpStartDate1.Value = DateTime.Now;
			this.dtpStartDate2.Value = DateTime.Now;
			this.chkDateIgnore.Checked = true;
            this.cboChooseType.SelectedItem = "按商品";
		}
		#endregion
		#endregion

		#region 画面控件部分
		#region 工具栏按钮事件
		private void tbSellItemQueryByGrocery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Chooses the action by the button's index in the toolbar, not by its Tag, so the
			// order of the buttons decides which action runs.
			switch(this.tbSellItemQueryByGrocery.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					#region 查询按钮
					//Begin--检查输入的条件----------检查输入的条件参数的正确性
					string sellId = "";
					string payModeId = "";
					string storeHouseId = "";
					DateTime startDate1 = DateTime.Now;
					DateTime startDate2 = DateTime.Now;

					if(this.txtSellId.Text != "")
						sellId = this.txtSellId.Text;

					// The stored id is used only while its read-only text box shows a name, so a
					// cleared box always means no filter.
					if(this.txtPayModeName.Text != "")
						payModeId = this.payModeIdFromChoose;

					if(this.txtStoreHouseName.Text != "")
						storeHouseId = this.storeHouseIdFromChoose;

					startDate1 = this.dtpStartDate1.Value;
					// The upper date bound is moved one day later, keeping the picker's time of
					// day. For example, 10:00 on the 5th becomes 10:00 on the 6th.
					startDate2 = this.dtpStartDate2.Value.AddDays(1);
					//End--检查输入的条件----------检查输入的条件参数的正确性

					//取出数据集合
					try
					{
						this.Cursor = Cursors.WaitCursor;
                        // The "0001", "-1" and "-1" arguments are always passed unchanged. The
                        // selected query-type text is passed as the grouping choice, so the list
                        // items must keep the exact text the business layer expects.
                        sells = sell.GetSellsByChoose(sellId,"0001",payModeId,storeHouseId,"-1","-1",
							startDate1,startDate2,chkDateIgnore.Checked,assist.CompanyId, cboChooseType.SelectedItem.ToString());
						this.Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						//出现错误。停止画面的所用操作，给予提示。
						this.Cursor = Cursors.Default;	
						// A failed query disables Search and ReSearch the same way a failed load
						// does, which leaves Exit as the only way out.
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();	
						tbSellItemQueryByGrocery.Buttons[0].Enabled = false;
						break;
					}						
					
					if(sells == null)
					{
						//数据集合出现错误。则显示错误信息给予提示。
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbSellItemQueryByGrocery.Buttons[0].Enabled = false;
						break;
					}
					else
					{
						//数据集合没有出现错误。
						try
						{
							//求出记录数
							recordCount=sells.Tables["view_SellItems_Sells_Products_Customers"].Rows.Count;
							
							//假如记录数为0，则显示信息给予提示,并清空查询条件
							if(recordCount == 0)
							{
								// An empty result also wipes the criteria the user entered and
								// puts focus back on the sale number box.
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
								this.txtSellId.Focus();
								break;
							}
							else
							{
								#region 显示报表
								//得到当前目录
								string currentDirectory = System.IO.Directory.GetCurrentDirectory();

								try
								{
									string reportFileName = "";

									// Each query type has its own report file. The file is looked
									// for first under the current directory, then two levels up;
									// if neither exists, the break leaves the switch after a
									// warning, and the finally block still runs.
									if(this.cboChooseType.SelectedItem.ToString() == "按商品")
									{
										if (File.Exists("CrystalReport/crtSellItemQueryByProductByGrocery.rpt"))
											reportFileName = "CrystalReport/crtSellItemQueryByProductByGrocery.rpt";
										else if (File.Exists("../../CrystalReport/crtSellItemQueryByProductByGrocery.rpt"))
											reportFileName = "../../CrystalReport/crtSellItemQueryByProductByGrocery.rpt";
										else 
										{
											reportFileName = "";
											MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
											break;
										}
									}
									else if(this.cboChooseType.SelectedItem.ToString() == "按订单")
									{
										if (File.Exists("CrystalReport/crtSellItemQueryBySellByGrocery.rpt"))
											reportFileName = "CrystalReport/crtSellItemQueryBySellByGrocery.rpt";
										else if (File.Exists("../../CrystalReport/crtSellItemQueryBySellByGrocery.rpt"))
											reportFileName = "../../CrystalReport/crtSellItemQueryBySellByGrocery.rpt";
										else 
										{
											reportFileName = "";
											MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
											break;
										}
									}
									
									// Checks that there is search data before the report is built.
									if(this.sells == null) 
									{
										MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										break;
									}
									
									//将数据在报表中显示
									frmCrystalReport report = new frmCrystalReport(this.sells, reportFileName,assist.CompanyReportHeader + "零售销售订单" + cboChooseType.SelectedItem.ToString() + "汇总列表");
									
									//设置为模式对话框
									report.ShowDialog();
								}
								catch(Exception ex) 
								{
									// Errors raised while building or showing the report are shown
									// here and do not disable any buttons.
									MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								finally
								{
									//系统当前目录设置原来的目录
									System.IO.Directory.SetCurrentDirectory(currentDirectory);
								}
								#endregion
							}//if-else
						}
						catch(Exception ex)
						{
							// Also catches the case where the result has no table with the
							// expected name: the name lookup gives null, and reading Rows then
							// throws.
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton();
							tbSellItemQueryByGrocery.Buttons[0].Enabled = false;
							break;
						}
					}//if-else
					break;
					#endregion
				case 1://重新查询
					#region 重新查询按钮
					try
					{
						// ReSearch resets the criteria and turns Search back on after an error
						// disabled it.
						ClearText();
						this.tbSellItemQueryByGrocery.Buttons[0].Enabled=true;
					}
					catch(Exception ex) 
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 2://退出
					#region 退出按钮
					// Re-enables the parent menu before closing; closing the form any other way
					// leaves the menu disabled.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
					#endregion
			}//switch
		}
		#endregion
		#endregion
		#endregion
	}
}
