/*
 * Searches store-house move records by move id and an optional date range, then pages through the
 * matching moves one at a time inside an MDI parent. A search, started from toolbar button 0 or by
 * pressing Enter, loads a DataSet from StoreHouseMoveItems holding the
 * "StockSellStorage_StoreHouseMoveItems" table and the
 * "view_StoreHouseMoveItems_StoreHouses_Products" table. The first table drives a CurrencyManager
 * whose position picks the current move. A DataView over the second table, filtered on that move's
 * id, feeds the grid. After every position change, ShowInfo and UpdateNavigator must run so the
 * grid filter, quantity totals and position text stay in step. Printing hands the whole DataSet to
 * a report viewer form, and Exit re-enables the parent menu that Load disabled.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStoreHouseMoveItemQueryByCheck : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStoreHouseMoveItemQueryByCheck;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtStoreHouseMoveIdSearch;
		private System.Windows.Forms.Label lblStoreHouseMoveIdSearch;
		private System.Windows.Forms.ToolBar tbStoreHouseMoveItemQueryByCheck;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckReSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckFirst;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckPrevious;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckNext;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckLast;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckPrint;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByCheckExit;
		private System.Windows.Forms.GroupBox gbInput;
		private System.Windows.Forms.TextBox txtStoreHouseMoveId;
		private System.Windows.Forms.Label lblStoreHouseMoveId;
		private System.Windows.Forms.DataGrid dgStoreHouseMoveItemQueryByCheck;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtInputQuantity;
		private System.Windows.Forms.TextBox txtOutputQuantity;
		private System.Windows.Forms.Label lblInputQuantity;
		private System.Windows.Forms.Label lblOutputQuantity;
		private System.Windows.Forms.Button btnHidden;

		/// <summary>
		/// Supplies CompanyId for the search and CompanyReportHeader for the printed title.
		/// </summary>
		Assist assist = null;
		/// <summary>
		/// Re-created on each successful search; stays null until then, and its RowFilter is reset
		/// by ShowInfo on every move.
		/// </summary>
		DataView dv = null;
		StoreHouseMoveItems storeHouseMoveItem = new StoreHouseMoveItems();
		/// <summary>
		/// Null until a search returns; each search replaces it. It is also the BindingContext key
		/// for navigation, so it must be the same instance that BindData bound.
		/// </summary>
		DataSet storeHouseMoveItems = null;
		/// <summary>
		/// Row count of the move table from the latest search; zero means nothing matched.
		/// </summary>
		int recordCount = 0;

		/// <summary>
		/// Setting MdiParent opens the form as a child window of the main form passed in.
		/// </summary>
		public frmStoreHouseMoveItemQueryByCheck(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			this.assist = iAssist;
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseMoveItemQueryByCheck));
			this.ilStoreHouseMoveItemQueryByCheck = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.txtStoreHouseMoveIdSearch = new System.Windows.Forms.TextBox();
			this.lblStoreHouseMoveIdSearch = new System.Windows.Forms.Label();
			this.tbStoreHouseMoveItemQueryByCheck = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseMoveItemQueryByCheckSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckNext = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckLast = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByCheckExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgStoreHouseMoveItemQueryByCheck = new System.Windows.Forms.DataGrid();
			this.gbInput = new System.Windows.Forms.GroupBox();
			this.txtInputQuantity = new System.Windows.Forms.TextBox();
			this.txtOutputQuantity = new System.Windows.Forms.TextBox();
			this.txtStoreHouseMoveId = new System.Windows.Forms.TextBox();
			this.lblStoreHouseMoveId = new System.Windows.Forms.Label();
			this.lblInputQuantity = new System.Windows.Forms.Label();
			this.lblOutputQuantity = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseMoveItemQueryByCheck)).BeginInit();
			this.gbInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStoreHouseMoveItemQueryByCheck
			// 
			this.ilStoreHouseMoveItemQueryByCheck.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStoreHouseMoveItemQueryByCheck.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStoreHouseMoveItemQueryByCheck.ImageStream")));
			this.ilStoreHouseMoveItemQueryByCheck.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.Controls.Add(this.txtStoreHouseMoveIdSearch);
			this.gbQuery.Controls.Add(this.lblStoreHouseMoveIdSearch);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 49);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(608, 51);
			this.gbQuery.TabIndex = 78;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(384, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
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
			this.lblStartDate.Text = "起始日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(368, 19);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// txtStoreHouseMoveIdSearch
			// 
			this.txtStoreHouseMoveIdSearch.BackColor = System.Drawing.Color.White;
			this.txtStoreHouseMoveIdSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseMoveIdSearch.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseMoveIdSearch.MaxLength = 20;
			this.txtStoreHouseMoveIdSearch.Name = "txtStoreHouseMoveIdSearch";
			this.txtStoreHouseMoveIdSearch.Size = new System.Drawing.Size(128, 21);
			this.txtStoreHouseMoveIdSearch.TabIndex = 3;
			this.txtStoreHouseMoveIdSearch.Text = "";
			// 
			// lblStoreHouseMoveIdSearch
			// 
			this.lblStoreHouseMoveIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseMoveIdSearch.Name = "lblStoreHouseMoveIdSearch";
			this.lblStoreHouseMoveIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseMoveIdSearch.TabIndex = 2;
			this.lblStoreHouseMoveIdSearch.Text = "调库单号";
			// 
			// tbStoreHouseMoveItemQueryByCheck
			// 
			this.tbStoreHouseMoveItemQueryByCheck.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStoreHouseMoveItemQueryByCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStoreHouseMoveItemQueryByCheck.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																												tbStoreHouseMoveItemQueryByCheckSearch,
																												tbStoreHouseMoveItemQueryByCheckReSearch,
																												tbStoreHouseMoveItemQueryByCheckFirst,
																												tbStoreHouseMoveItemQueryByCheckPrevious,
																												tbStoreHouseMoveItemQueryByCheckNext,
																												tbStoreHouseMoveItemQueryByCheckLast,
																												tbStoreHouseMoveItemQueryByCheckPrint,
																												tbStoreHouseMoveItemQueryByCheckExit});
			this.tbStoreHouseMoveItemQueryByCheck.DropDownArrows = true;
			this.tbStoreHouseMoveItemQueryByCheck.ImageList = this.ilStoreHouseMoveItemQueryByCheck;
			this.tbStoreHouseMoveItemQueryByCheck.Location = new System.Drawing.Point(0, 0);
			this.tbStoreHouseMoveItemQueryByCheck.Name = "tbStoreHouseMoveItemQueryByCheck";
			this.tbStoreHouseMoveItemQueryByCheck.ShowToolTips = true;
			this.tbStoreHouseMoveItemQueryByCheck.Size = new System.Drawing.Size(624, 42);
			this.tbStoreHouseMoveItemQueryByCheck.TabIndex = 77;
			this.tbStoreHouseMoveItemQueryByCheck.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStoreHouseMoveItemQueryByCheck_ButtonClick);
			// 
			// tbStoreHouseMoveItemQueryByCheckSearch
			// 
			this.tbStoreHouseMoveItemQueryByCheckSearch.ImageIndex = 10;
			this.tbStoreHouseMoveItemQueryByCheckSearch.Tag = "tbStoreHouseMoveItemQueryByCheckSearch";
			this.tbStoreHouseMoveItemQueryByCheckSearch.Text = "查询";
			this.tbStoreHouseMoveItemQueryByCheckSearch.ToolTipText = "查询";
			// 
			// tbStoreHouseMoveItemQueryByCheckReSearch
			// 
			this.tbStoreHouseMoveItemQueryByCheckReSearch.ImageIndex = 11;
			this.tbStoreHouseMoveItemQueryByCheckReSearch.Tag = "tbStoreHouseMoveItemQueryByCheckReSearch";
			this.tbStoreHouseMoveItemQueryByCheckReSearch.Text = "重查";
			this.tbStoreHouseMoveItemQueryByCheckReSearch.ToolTipText = "重新查询";
			// 
			// tbStoreHouseMoveItemQueryByCheckFirst
			// 
			this.tbStoreHouseMoveItemQueryByCheckFirst.ImageIndex = 0;
			this.tbStoreHouseMoveItemQueryByCheckFirst.Tag = "tbStoreHouseMoveItemQueryByCheckFirst";
			this.tbStoreHouseMoveItemQueryByCheckFirst.Text = "首张";
			this.tbStoreHouseMoveItemQueryByCheckFirst.ToolTipText = "第一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckPrevious
			// 
			this.tbStoreHouseMoveItemQueryByCheckPrevious.ImageIndex = 1;
			this.tbStoreHouseMoveItemQueryByCheckPrevious.Tag = "tbStoreHouseMoveItemQueryByCheckPrevious";
			this.tbStoreHouseMoveItemQueryByCheckPrevious.Text = "上张";
			this.tbStoreHouseMoveItemQueryByCheckPrevious.ToolTipText = "上一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckNext
			// 
			this.tbStoreHouseMoveItemQueryByCheckNext.ImageIndex = 2;
			this.tbStoreHouseMoveItemQueryByCheckNext.Tag = "tbStoreHouseMoveItemQueryByCheckNext";
			this.tbStoreHouseMoveItemQueryByCheckNext.Text = "下张";
			this.tbStoreHouseMoveItemQueryByCheckNext.ToolTipText = "下一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckLast
			// 
			this.tbStoreHouseMoveItemQueryByCheckLast.ImageIndex = 3;
			this.tbStoreHouseMoveItemQueryByCheckLast.Tag = "tbStoreHouseMoveItemQueryByCheckLast";
			this.tbStoreHouseMoveItemQueryByCheckLast.Text = "末张";
			this.tbStoreHouseMoveItemQueryByCheckLast.ToolTipText = "最后一张";
			// 
			// tbStoreHouseMoveItemQueryByCheckPrint
			// 
			this.tbStoreHouseMoveItemQueryByCheckPrint.ImageIndex = 8;
			this.tbStoreHouseMoveItemQueryByCheckPrint.Tag = "tbStoreHouseMoveItemQueryByCheckPrint";
			this.tbStoreHouseMoveItemQueryByCheckPrint.Text = "打印";
			this.tbStoreHouseMoveItemQueryByCheckPrint.ToolTipText = "打印";
			// 
			// tbStoreHouseMoveItemQueryByCheckExit
			// 
			this.tbStoreHouseMoveItemQueryByCheckExit.ImageIndex = 9;
			this.tbStoreHouseMoveItemQueryByCheckExit.Tag = "tbStoreHouseMoveItemQueryByCheckExit";
			this.tbStoreHouseMoveItemQueryByCheckExit.Text = "退出";
			this.tbStoreHouseMoveItemQueryByCheckExit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(488, 312);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(128, 21);
			this.txtNavigation.TabIndex = 72;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(432, 315);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 71;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgStoreHouseMoveItemQueryByCheck
			// 
			this.dgStoreHouseMoveItemQueryByCheck.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStoreHouseMoveItemQueryByCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStoreHouseMoveItemQueryByCheck.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStoreHouseMoveItemQueryByCheck.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgStoreHouseMoveItemQueryByCheck.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStoreHouseMoveItemQueryByCheck.CaptionText = "                                                调库单";
			this.dgStoreHouseMoveItemQueryByCheck.DataMember = "";
			this.dgStoreHouseMoveItemQueryByCheck.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouseMoveItemQueryByCheck.Location = new System.Drawing.Point(8, 104);
			this.dgStoreHouseMoveItemQueryByCheck.Name = "dgStoreHouseMoveItemQueryByCheck";
			this.dgStoreHouseMoveItemQueryByCheck.Size = new System.Drawing.Size(608, 200);
			this.dgStoreHouseMoveItemQueryByCheck.TabIndex = 79;
			// 
			// gbInput
			// 
			this.gbInput.Controls.Add(this.txtInputQuantity);
			this.gbInput.Controls.Add(this.txtOutputQuantity);
			this.gbInput.Controls.Add(this.txtStoreHouseMoveId);
			this.gbInput.Controls.Add(this.lblStoreHouseMoveId);
			this.gbInput.Controls.Add(this.lblInputQuantity);
			this.gbInput.Controls.Add(this.lblOutputQuantity);
			this.gbInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInput.Location = new System.Drawing.Point(8, 48);
			this.gbInput.Name = "gbInput";
			this.gbInput.Size = new System.Drawing.Size(608, 51);
			this.gbInput.TabIndex = 80;
			this.gbInput.TabStop = false;
			this.gbInput.Text = "调库单资料";
			this.gbInput.Visible = false;
			// 
			// txtInputQuantity
			// 
			this.txtInputQuantity.BackColor = System.Drawing.Color.Ivory;
			this.txtInputQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInputQuantity.Location = new System.Drawing.Point(256, 16);
			this.txtInputQuantity.Name = "txtInputQuantity";
			this.txtInputQuantity.ReadOnly = true;
			this.txtInputQuantity.Size = new System.Drawing.Size(112, 21);
			this.txtInputQuantity.TabIndex = 47;
			this.txtInputQuantity.Text = "";
			this.txtInputQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtOutputQuantity
			// 
			this.txtOutputQuantity.BackColor = System.Drawing.Color.Ivory;
			this.txtOutputQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOutputQuantity.Location = new System.Drawing.Point(432, 16);
			this.txtOutputQuantity.Name = "txtOutputQuantity";
			this.txtOutputQuantity.ReadOnly = true;
			this.txtOutputQuantity.Size = new System.Drawing.Size(112, 21);
			this.txtOutputQuantity.TabIndex = 49;
			this.txtOutputQuantity.Text = "";
			this.txtOutputQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtStoreHouseMoveId
			// 
			this.txtStoreHouseMoveId.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseMoveId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseMoveId.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseMoveId.MaxLength = 20;
			this.txtStoreHouseMoveId.Name = "txtStoreHouseMoveId";
			this.txtStoreHouseMoveId.ReadOnly = true;
			this.txtStoreHouseMoveId.Size = new System.Drawing.Size(128, 21);
			this.txtStoreHouseMoveId.TabIndex = 3;
			this.txtStoreHouseMoveId.Text = "";
			// 
			// lblStoreHouseMoveId
			// 
			this.lblStoreHouseMoveId.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseMoveId.Name = "lblStoreHouseMoveId";
			this.lblStoreHouseMoveId.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseMoveId.TabIndex = 2;
			this.lblStoreHouseMoveId.Text = "调库单号";
			// 
			// lblInputQuantity
			// 
			this.lblInputQuantity.Location = new System.Drawing.Point(200, 19);
			this.lblInputQuantity.Name = "lblInputQuantity";
			this.lblInputQuantity.Size = new System.Drawing.Size(88, 23);
			this.lblInputQuantity.TabIndex = 46;
			this.lblInputQuantity.Text = "调入数量";
			// 
			// lblOutputQuantity
			// 
			this.lblOutputQuantity.Location = new System.Drawing.Point(376, 19);
			this.lblOutputQuantity.Name = "lblOutputQuantity";
			this.lblOutputQuantity.TabIndex = 48;
			this.lblOutputQuantity.Text = "调出数量";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(112, 312);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 81;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmStoreHouseMoveItemQueryByCheck
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(624, 341);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.gbInput);
			this.Controls.Add(this.dgStoreHouseMoveItemQueryByCheck);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbStoreHouseMoveItemQueryByCheck);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseMoveItemQueryByCheck";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "调库单单据查询";
			this.Load += new System.EventHandler(this.frmStoreHouseMoveItemQueryByCheck_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseMoveItemQueryByCheck)).EndInit();
			this.gbInput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables the parent menu until Exit closes the form. It also disables buttons 1–6, so
		/// only Search (0) and Exit (7) work before a search, and it registers the grid's column
		/// layout.
		/// </summary>
		private void frmStoreHouseMoveItemQueryByCheck_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);
			UnableButton();
			CreateStyles(dgStoreHouseMoveItemQueryByCheck);
		}

		/// <summary>
		/// Shows the 1-based position over the total count; for example, position 2 of 5 rows reads
		/// "第3/5张调库单". Errors, such as when no DataSet is loaded, are shown in a message box
		/// instead of being thrown.
		/// </summary>
		private void UpdateNavigator()
		{
			try
			{
				txtNavigation.Text = "第"+(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"].Position+1)+
					"/"+this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"].Count+"张调库单";
			}
			catch(Exception ex)
			{		
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The table style takes effect only because its MappingName equals the name of the table
		/// behind the DataView the grid is bound to; renaming either side falls back to the default
		/// columns.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgtsStoreHouseMoveItems = new DataGridTableStyle();
			dgtsStoreHouseMoveItems.MappingName = "view_StoreHouseMoveItems_StoreHouses_Products";
			dgtsStoreHouseMoveItems.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn StoreHouseMoveItemId = new DataGridTextBoxColumn();
			StoreHouseMoveItemId.HeaderText = "调库单明细编号";
			StoreHouseMoveItemId.MappingName = "StoreHouseMoveItemId";
			// Width 0 keeps the id column in the style but hides it from view.
			StoreHouseMoveItemId.Width = 0;
			StoreHouseMoveItemId.NullText = "";
			StoreHouseMoveItemId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn ProductId = new DataGridTextBoxColumn();
			ProductId.HeaderText = "商品编号";
			ProductId.MappingName = "ProductId";
			ProductId.Width = 105;
			ProductId.NullText = "";
			ProductId.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn ProductName = new DataGridTextBoxColumn();
			ProductName.HeaderText = "商品名称";
			ProductName.MappingName = "ProductName";
			ProductName.Width = 120;
			ProductName.NullText = "";
			ProductName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseName = new DataGridTextBoxColumn();
			StoreHouseName.HeaderText = "仓库名称";
			StoreHouseName.MappingName = "StoreHouseName";
			StoreHouseName.Width = 120;
			StoreHouseName.NullText = "";
			StoreHouseName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseMoveItemQuantityInput = new DataGridTextBoxColumn();
			StoreHouseMoveItemQuantityInput.HeaderText = "调入数量";
			StoreHouseMoveItemQuantityInput.MappingName = "StoreHouseMoveItemQuantityInput";
			StoreHouseMoveItemQuantityInput.Width = 60;
			StoreHouseMoveItemQuantityInput.NullText = "";
			StoreHouseMoveItemQuantityInput.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn StoreHouseMoveItemQuantityOutput = new DataGridTextBoxColumn();
			StoreHouseMoveItemQuantityOutput.HeaderText = "调出数量";
			StoreHouseMoveItemQuantityOutput.MappingName = "StoreHouseMoveItemQuantityOutput";
			StoreHouseMoveItemQuantityOutput.Width = 60;
			StoreHouseMoveItemQuantityOutput.NullText = "";
			StoreHouseMoveItemQuantityOutput.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn OperationTime = new DataGridTextBoxColumn();
			OperationTime.HeaderText = "出入日期";
			OperationTime.MappingName = "OperationTime";
			OperationTime.Width = 80;
			OperationTime.NullText = "";
			OperationTime.Alignment = HorizontalAlignment.Left;
			// Shows only the date part of the operation time.
			OperationTime.Format="yyyy-MM-dd";

			dgtsStoreHouseMoveItems.GridColumnStyles.AddRange(new DataGridColumnStyle[] {StoreHouseMoveItemId,ProductId,
																		 ProductName,
																		 StoreHouseName,
																		 StoreHouseMoveItemQuantityInput,
																		 StoreHouseMoveItemQuantityOutput,
                                                                         OperationTime});
			dg.TableStyles.Add(dgtsStoreHouseMoveItems);
		}

		/// <summary>
		/// Indices follow the order of the AddRange call in InitializeComponent (1 re-search
		/// through 6 print). Search (0) and Exit (7) are left alone, and reordering the buttons
		/// breaks this mapping.
		/// </summary>
		private void UnableButton()
		{
			tbStoreHouseMoveItemQueryByCheck.Buttons[1].Enabled=false;
			tbStoreHouseMoveItemQueryByCheck.Buttons[2].Enabled=false;
			tbStoreHouseMoveItemQueryByCheck.Buttons[3].Enabled=false;
			tbStoreHouseMoveItemQueryByCheck.Buttons[4].Enabled=false;
			tbStoreHouseMoveItemQueryByCheck.Buttons[5].Enabled=false;
			tbStoreHouseMoveItemQueryByCheck.Buttons[6].Enabled=false;
		}

		/// <summary>
		/// Mirrors UnableButton for the same indices 1–6; callers disable Search separately
		/// afterwards.
		/// </summary>
		private void EnableButton()
		{
			tbStoreHouseMoveItemQueryByCheck.Buttons[1].Enabled=true;
			tbStoreHouseMoveItemQueryByCheck.Buttons[2].Enabled=true;
			tbStoreHouseMoveItemQueryByCheck.Buttons[3].Enabled=true;
			tbStoreHouseMoveItemQueryByCheck.Buttons[4].Enabled=true;
			tbStoreHouseMoveItemQueryByCheck.Buttons[5].Enabled=true;
			tbStoreHouseMoveItemQueryByCheck.Buttons[6].Enabled=true;
		}

		private void BindData()
		{
			// Binds through the same data source and member used as the navigation key, so the
			// text box follows the current position. Search is disabled after success and
			// re-search opens a new form, so this binding is added once per form instance.
			txtStoreHouseMoveId.DataBindings.Add("Text",storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems.StoreHouseMoveId");
		}

		private void ShowInfo()
		{
			// Takes the current position from the shared CurrencyManager and uses it directly as a
			// row index into the move table's Rows.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"];
			int pos = cm.Position;
			DataRow dr = storeHouseMoveItems.Tables["StockSellStorage_StoreHouseMoveItems"].Rows[pos];
			
			string StoreHouseMoveId = dr["StoreHouseMoveId"].ToString();

			// Restricts the grid to detail rows of the current move; an id M001 gives the filter
			// StoreHouseMoveId ='M001'.
			dv.RowFilter="StoreHouseMoveId ='"+StoreHouseMoveId+"'";

			// Totals are recomputed for each move because the grid filter alone does not sum
			// anything.
			CaluSum(StoreHouseMoveId);
		}

		private void CaluSum(string iStoreHouseMoveId)
		{
			double InputQuantity = 0;
			double OutputQuantity = 0;
			for (int i=0;i<storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count;i++)
			{
				DataRow dr = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[i];
				if (dr["StoreHouseMoveId"].ToString()==iStoreHouseMoveId)
				{
					InputQuantity+=System.Convert.ToDouble(dr["StoreHouseMoveItemQuantityInput"]);
					OutputQuantity+=System.Convert.ToDouble(dr["StoreHouseMoveItemQuantityOutput"]);
				}
				// The boxes are written inside the loop, so they hold the final sums only after
				// the last row. An empty detail table leaves them unchanged. N0 rounds and groups
				// digits; for example, 1234.6 shows as "1,235".
				txtInputQuantity.Text = String.Format("{0:N0}",InputQuantity);
				txtOutputQuantity.Text = String.Format("{0:N0}",OutputQuantity);
			}
		}

		/// <summary>
		/// Returns the search inputs to their start state after a search that finds nothing,
		/// including re-checking the ignore-date box.
		/// </summary>
		private void ClearText()
		{
			txtStoreHouseMoveIdSearch.Text="";
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;			
			chkDateIgnore.Checked=true;
		}

		private void RefreshForm()
		{
			try
			{
				// Re-search opens a fresh instance with the same parent and assist and closes this
				// one, so bindings, the DataView and the button states start over. The new form's
				// Load disables the menu again.
				frmStoreHouseMoveItemQueryByCheck frmStoreHouseMoveItemQueryByCheckTemp = new frmStoreHouseMoveItemQueryByCheck((frmMain)this.MdiParent,assist);
				frmStoreHouseMoveItemQueryByCheckTemp.Show();
				this.Close();
			}
			catch(Exception ex)
			{		
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tbStoreHouseMoveItemQueryByCheck_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases are button indices, so they depend on the AddRange order just like
			// UnableButton and EnableButton.
			switch (tbStoreHouseMoveItemQueryByCheck.Buttons.IndexOf(e.Button))
			{
				case 0:
				{
					string StoreHouseMoveId = "";
					System.DateTime StartDate1;
					System.DateTime StartDate2;
					// A blank box passes an empty id to the business call.
					if (txtStoreHouseMoveIdSearch.Text!="")
						StoreHouseMoveId = txtStoreHouseMoveIdSearch.Text;

					StartDate1 = dtpStartDate1.Value;
					// Moves the upper bound one day past the chosen end date so that a comparison
					// against it can take in the end day. The picker's time of day carries over
					// into both bounds.
					StartDate2 = (dtpStartDate2.Value).AddDays(1);
					
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The ignore-date flag goes to the business layer along with both bounds;
						// the dates are always sent even when they are ignored.
						storeHouseMoveItems = storeHouseMoveItem.GetStoreHouseMoveItemsByCheck(StoreHouseMoveId,StartDate1,StartDate2,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						// After a failure, every button but Exit is disabled, so the user can only
						// close the form.
						tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;
						break;
					}
					if (storeHouseMoveItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;							
					}
					else
					{
						try
						{
							// Only the move table's row count decides whether anything was found.
							recordCount = storeHouseMoveItems.Tables["StockSellStorage_StoreHouseMoveItems"].Rows.Count;
							if ( recordCount == 0 )
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtStoreHouseMoveIdSearch.Focus();
							}
							else
							{
								
								dv = new DataView(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]);
								dgStoreHouseMoveItemQueryByCheck.DataSource=dv;
								dgStoreHouseMoveItemQueryByCheck.ReadOnly=true;
								EnableButton();
								// Search stays disabled after success; a new query must go through
								// re-search (button 1), which opens a new form.
								tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;
								BindData();
								// BindData runs before ShowInfo and UpdateNavigator so that the
								// CurrencyManager they read is the one the text box is bound to,
								// at position 0.
								ShowInfo();
								UpdateNavigator();
								// Both group boxes sit at nearly the same spot, so the query panel
								// is swapped out for the read-only move panel.
								gbQuery.Visible = false;
								gbInput.Visible = true;
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" +ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;							
						}
					}
					break;
				}
				case 1:
				{
					RefreshForm();
					break;
				}
				// Jumps to the first move, then refreshes the position text, the grid filter and
				// the totals.
				case 2:
				{
					((CurrencyManager)(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"])).Position = 0;
					UpdateNavigator();
					ShowInfo();
					break;
				}
				// CurrencyManager clamps Position at 0, so pressing Previous on the first move
				// stays there.
				case 3:
				{
					((CurrencyManager)(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"])).Position -= 1;
					UpdateNavigator();
					ShowInfo();
					break;
				}
				// Position is clamped at Count-1, so pressing Next on the last move stays there.
				case 4:
				{
					((CurrencyManager)(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"])).Position += 1;
					UpdateNavigator();
					ShowInfo();
					break;
				}
				// The last move sits at Count-1 of the same CurrencyManager.
				case 5:
				{
					((CurrencyManager)(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"])).Position = ((CurrencyManager)(this.BindingContext[storeHouseMoveItems,"StockSellStorage_StoreHouseMoveItems"])).Count-1;
					UpdateNavigator();
					ShowInfo();
					break;
				}
				case 6:
				{
					// The current directory is saved here and restored in finally, because the
					// report paths below are relative to it.
					string originalDirectory = Directory.GetCurrentDirectory();
					try
					{
						string reportPath = "";
						// Looks next to the working directory first, then two levels up.
						if (File.Exists("CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt"))
							reportPath = "CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt";
						else if (File.Exists("../../CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt"))
							reportPath = "../../CrystalReport/crtStoreHouseMoveItemQueryByCheck.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// Leaving the switch from inside try still runs the finally block that
							// restores the directory.
							break;
						}
					
						if (storeHouseMoveItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// Passes the whole DataSet, not just the current move, together with a
						// title built from the company header and the id shown in the bound text
						// box.
						frmCrystalReport frmCrystalReportTemp = new frmCrystalReport(storeHouseMoveItems,reportPath,assist.CompanyReportHeader+"调库单",txtStoreHouseMoveId.Text);

						frmCrystalReportTemp.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(originalDirectory);
					}
					break;
				}
				case 7:
				{
					// Re-enables the parent menu that Load disabled, then closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
				}
			}
		}

		/// <summary>
		/// The zero-sized button is the form's AcceptButton, so Enter runs the search. The guard on
		/// button 0 makes Enter do nothing once a search has succeeded or failed. This repeats the
		/// search branch of the toolbar switch, so changes to one must be made to the other.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if (tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled)
			{
				string StoreHouseMoveId = "";
				System.DateTime StartDate1 = System.DateTime.Now;
				System.DateTime StartDate2 = System.DateTime.Now;
				if (txtStoreHouseMoveIdSearch.Text!="")
					StoreHouseMoveId = txtStoreHouseMoveIdSearch.Text;

				StartDate1 = dtpStartDate1.Value;
				StartDate2 = (dtpStartDate2.Value).AddDays(1);
					
				try
				{
					this.Cursor = Cursors.WaitCursor;
					storeHouseMoveItems = storeHouseMoveItem.GetStoreHouseMoveItemsByCheck(StoreHouseMoveId,StartDate1,StartDate2,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;
					// Returns rather than breaks because this runs outside the switch.
					return;
				}
				if (storeHouseMoveItems == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;							
				}
				else
				{
					try
					{
						recordCount = storeHouseMoveItems.Tables["StockSellStorage_StoreHouseMoveItems"].Rows.Count;
						if ( recordCount == 0 )
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtStoreHouseMoveIdSearch.Focus();
						}
						else
						{
								
							dv = new DataView(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]);
							dgStoreHouseMoveItemQueryByCheck.DataSource=dv;
							dgStoreHouseMoveItemQueryByCheck.ReadOnly=true;
							EnableButton();
							tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;
							BindData();
							ShowInfo();
							UpdateNavigator();
							gbQuery.Visible = false;
							gbInput.Visible = true;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" +ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStoreHouseMoveItemQueryByCheck.Buttons[0].Enabled=false;							
					}
				}

			}
		}
	}
}
