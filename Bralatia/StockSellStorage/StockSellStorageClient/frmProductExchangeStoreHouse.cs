/*
 * Window for entering a stock transfer note that moves products from one warehouse to another
 * inside an MDI main window. On load it fetches a dataset holding a detail table plus warehouse
 * and product lists, binds the detail table to the grid through a DataView, and locks the parent
 * menu until the window exits. The user picks source and target warehouses and products through
 * modal chooser windows that hand their choice back through static fields on Assist, then types a
 * count per row while column events keep the total current. Saving validates the note, writes two
 * stock records and two transfer item records per new row, and marks the note saved through isNew.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmProductExchangeStoreHouse.
	/// </summary>
	/// 
	public class frmProductExchangeStoreHouse : System.Windows.Forms.Form
	{
		/// <summary>
		/// Toolbar whose button order (New, Save, Cancel, Print, Exit) is what the click handler
		/// switches on by index and what UnableButton and SetMark disable by position.
		/// </summary>
		private System.Windows.Forms.ToolBar tbProductExchangeStoreHouse;
		private System.Windows.Forms.ToolBarButton tbProductExchangeStoreHouseNew;
		private System.Windows.Forms.ToolBarButton tbProductExchangeStoreHouseSave;
		private System.Windows.Forms.ToolBarButton tbProductExchangeStoreHouseCancel;
		private System.Windows.Forms.ToolBarButton tbProductExchangeStoreHousePrint;
		private System.Windows.Forms.ToolBarButton tbProductExchangeStoreHouseExit;
		private System.Windows.Forms.ImageList ilProductExchangeStoreHouse;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtStoreHouseNameOutput;
		private System.Windows.Forms.Label lblStoreHouseNameOutput;
		private System.Windows.Forms.Button btnStoreHouseOutputSearch;
		private System.Windows.Forms.TextBox txtStoreHouseNameInput;
		private System.Windows.Forms.Label lblStoreHouseNameInput;
		private System.Windows.Forms.Button btnStoreHouseInputSearch;
		private System.Windows.Forms.Button btnDeleteProductDetail;
		private System.Windows.Forms.Button btnAddProductDetail;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgProductExchangeStoreHouse;
		private System.ComponentModel.IContainer components;

		//业务类
		Assist assist = null;
		/// <summary>
		/// View over the detail table that the grid binds to; MoveCurrencyCell looks up the grid's
		/// binding manager through this same object.
		/// </summary>
		DataView dv = null;
		//用于判断初始化时是否发生错误
		bool isError = false;
		//用于判断记录是否已经保存
		bool isNew = true;
		//数据集为对象类项组
		DataSet storeHouseMoveItems = null;
      private System.Windows.Forms.TextBox txtQuantity;
      private System.Windows.Forms.Label lblQuantity;
      private System.Windows.Forms.Label lblStoreHouseMoveId;
      private System.Windows.Forms.TextBox txtStoreHouseMoveId;
      private System.Windows.Forms.ToolTip ttProductExchangeStoreHouse;
		/// <summary>
		/// Business object used both to fetch the new-note dataset in Load and to insert the
		/// transfer item records at save time.
		/// </summary>
		StoreHouseMoveItems storeHouseMoveItem = new StoreHouseMoveItems();
		/// <summary>
		/// Business object that inserts the stock movement records, one per warehouse side, at save
		/// time.
		/// </summary>
		ProductQuantitys productQuantity = new ProductQuantitys();
      /// <summary>
      /// Warehouse ids kept from the chooser. The text boxes show only names, and these ids are
      /// what the stock and item records are written with; empty means none chosen.
      /// </summary>
      string storeHouseIdOutputFromChoose = "";
      string storeHouseIdInputFromChoose = "";
		//存储从选择界面返回的商品Id和商品名称
		string productIdFromChoose = "";
		string productNameFromChoose = "";
      /// <summary>
      /// Total of the quantity column, rebuilt from zero by SetQuantity on each call.
      /// </summary>
      int quantity = 0;

		/// <summary>
		/// Setting MdiParent makes the form a child of the main window; the Assist passed in
		/// supplies the company id, employee id and key generator used throughout, and Load needs
		/// it.
		/// </summary>
		public frmProductExchangeStoreHouse(frmMain parent , Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container (image list, tooltip) is disposed here, and
			// only when called from Dispose(); the base form then releases its controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductExchangeStoreHouse));
         this.tbProductExchangeStoreHouse = new System.Windows.Forms.ToolBar();
         this.tbProductExchangeStoreHouseNew = new System.Windows.Forms.ToolBarButton();
         this.tbProductExchangeStoreHouseSave = new System.Windows.Forms.ToolBarButton();
         this.tbProductExchangeStoreHouseCancel = new System.Windows.Forms.ToolBarButton();
         this.tbProductExchangeStoreHousePrint = new System.Windows.Forms.ToolBarButton();
         this.tbProductExchangeStoreHouseExit = new System.Windows.Forms.ToolBarButton();
         this.ilProductExchangeStoreHouse = new System.Windows.Forms.ImageList(this.components);
         this.gbQuery = new System.Windows.Forms.GroupBox();
         this.txtStoreHouseMoveId = new System.Windows.Forms.TextBox();
         this.lblStoreHouseMoveId = new System.Windows.Forms.Label();
         this.txtStoreHouseNameInput = new System.Windows.Forms.TextBox();
         this.lblStoreHouseNameInput = new System.Windows.Forms.Label();
         this.btnStoreHouseInputSearch = new System.Windows.Forms.Button();
         this.txtStoreHouseNameOutput = new System.Windows.Forms.TextBox();
         this.lblStoreHouseNameOutput = new System.Windows.Forms.Label();
         this.btnStoreHouseOutputSearch = new System.Windows.Forms.Button();
         this.txtQuantity = new System.Windows.Forms.TextBox();
         this.lblQuantity = new System.Windows.Forms.Label();
         this.btnDeleteProductDetail = new System.Windows.Forms.Button();
         this.btnAddProductDetail = new System.Windows.Forms.Button();
         this.txtNavigation = new System.Windows.Forms.TextBox();
         this.lblNavigation = new System.Windows.Forms.Label();
         this.dgProductExchangeStoreHouse = new System.Windows.Forms.DataGrid();
         this.ttProductExchangeStoreHouse = new System.Windows.Forms.ToolTip(this.components);
         this.gbQuery.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgProductExchangeStoreHouse)).BeginInit();
         this.SuspendLayout();
         // 
         // tbProductExchangeStoreHouse
         // 
         this.tbProductExchangeStoreHouse.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
         this.tbProductExchangeStoreHouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.tbProductExchangeStoreHouse.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                        this.tbProductExchangeStoreHouseNew,
                                                                                                        this.tbProductExchangeStoreHouseSave,
                                                                                                        this.tbProductExchangeStoreHouseCancel,
                                                                                                        this.tbProductExchangeStoreHousePrint,
                                                                                                        this.tbProductExchangeStoreHouseExit});
         this.tbProductExchangeStoreHouse.DropDownArrows = true;
         this.tbProductExchangeStoreHouse.ImageList = this.ilProductExchangeStoreHouse;
         this.tbProductExchangeStoreHouse.Location = new System.Drawing.Point(0, 0);
         this.tbProductExchangeStoreHouse.Name = "tbProductExchangeStoreHouse";
         this.tbProductExchangeStoreHouse.ShowToolTips = true;
         this.tbProductExchangeStoreHouse.Size = new System.Drawing.Size(584, 42);
         this.tbProductExchangeStoreHouse.TabIndex = 7;
         this.tbProductExchangeStoreHouse.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductExchangeStoreHouse_ButtonClick);
         // 
         // tbProductExchangeStoreHouseNew
         // 
         this.tbProductExchangeStoreHouseNew.ImageIndex = 4;
         this.tbProductExchangeStoreHouseNew.Tag = "tbProductExchangeStoreHouseNew";
         this.tbProductExchangeStoreHouseNew.Text = "新增";
         this.tbProductExchangeStoreHouseNew.ToolTipText = "新增调库单";
         // 
         // tbProductExchangeStoreHouseSave
         // 
         this.tbProductExchangeStoreHouseSave.ImageIndex = 6;
         this.tbProductExchangeStoreHouseSave.Tag = "tbProductExchangeStoreHouseSave";
         this.tbProductExchangeStoreHouseSave.Text = "保存";
         this.tbProductExchangeStoreHouseSave.ToolTipText = "保存";
         // 
         // tbProductExchangeStoreHouseCancel
         // 
         this.tbProductExchangeStoreHouseCancel.ImageIndex = 7;
         this.tbProductExchangeStoreHouseCancel.Tag = "tbProductExchangeStoreHouseCancel";
         this.tbProductExchangeStoreHouseCancel.Text = "取消";
         this.tbProductExchangeStoreHouseCancel.ToolTipText = "取消";
         // 
         // tbProductExchangeStoreHousePrint
         // 
         this.tbProductExchangeStoreHousePrint.ImageIndex = 8;
         this.tbProductExchangeStoreHousePrint.Tag = "tbProductExchangeStoreHousePrint";
         this.tbProductExchangeStoreHousePrint.Text = "打印";
         this.tbProductExchangeStoreHousePrint.ToolTipText = "打印";
         // 
         // tbProductExchangeStoreHouseExit
         // 
         this.tbProductExchangeStoreHouseExit.ImageIndex = 9;
         this.tbProductExchangeStoreHouseExit.Tag = "tbProductExchangeStoreHouseExit";
         this.tbProductExchangeStoreHouseExit.Text = "退出";
         this.tbProductExchangeStoreHouseExit.ToolTipText = "退出";
         // 
         // ilProductExchangeStoreHouse
         // 
         this.ilProductExchangeStoreHouse.ImageSize = new System.Drawing.Size(16, 16);
         this.ilProductExchangeStoreHouse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductExchangeStoreHouse.ImageStream")));
         this.ilProductExchangeStoreHouse.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // gbQuery
         // 
         this.gbQuery.Controls.Add(this.txtStoreHouseMoveId);
         this.gbQuery.Controls.Add(this.lblStoreHouseMoveId);
         this.gbQuery.Controls.Add(this.txtStoreHouseNameInput);
         this.gbQuery.Controls.Add(this.lblStoreHouseNameInput);
         this.gbQuery.Controls.Add(this.btnStoreHouseInputSearch);
         this.gbQuery.Controls.Add(this.txtStoreHouseNameOutput);
         this.gbQuery.Controls.Add(this.lblStoreHouseNameOutput);
         this.gbQuery.Controls.Add(this.btnStoreHouseOutputSearch);
         this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.gbQuery.Location = new System.Drawing.Point(8, 48);
         this.gbQuery.Name = "gbQuery";
         this.gbQuery.Size = new System.Drawing.Size(568, 48);
         this.gbQuery.TabIndex = 93;
         this.gbQuery.TabStop = false;
         this.gbQuery.Text = "调库单录入";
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
         this.txtStoreHouseMoveId.TabIndex = 77;
         this.txtStoreHouseMoveId.Text = "";
         // 
         // lblStoreHouseMoveId
         // 
         this.lblStoreHouseMoveId.Location = new System.Drawing.Point(8, 19);
         this.lblStoreHouseMoveId.Name = "lblStoreHouseMoveId";
         this.lblStoreHouseMoveId.Size = new System.Drawing.Size(72, 16);
         this.lblStoreHouseMoveId.TabIndex = 76;
         this.lblStoreHouseMoveId.Text = "移库单号";
         // 
         // txtStoreHouseNameInput
         // 
         this.txtStoreHouseNameInput.BackColor = System.Drawing.Color.Ivory;
         this.txtStoreHouseNameInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtStoreHouseNameInput.Location = new System.Drawing.Point(432, 16);
         this.txtStoreHouseNameInput.MaxLength = 50;
         this.txtStoreHouseNameInput.Name = "txtStoreHouseNameInput";
         this.txtStoreHouseNameInput.ReadOnly = true;
         this.txtStoreHouseNameInput.Size = new System.Drawing.Size(96, 21);
         this.txtStoreHouseNameInput.TabIndex = 75;
         this.txtStoreHouseNameInput.Text = "";
         // 
         // lblStoreHouseNameInput
         // 
         this.lblStoreHouseNameInput.Location = new System.Drawing.Point(376, 19);
         this.lblStoreHouseNameInput.Name = "lblStoreHouseNameInput";
         this.lblStoreHouseNameInput.Size = new System.Drawing.Size(72, 16);
         this.lblStoreHouseNameInput.TabIndex = 74;
         this.lblStoreHouseNameInput.Text = "调入仓库";
         // 
         // btnStoreHouseInputSearch
         // 
         this.btnStoreHouseInputSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnStoreHouseInputSearch.ImageIndex = 12;
         this.btnStoreHouseInputSearch.ImageList = this.ilProductExchangeStoreHouse;
         this.btnStoreHouseInputSearch.Location = new System.Drawing.Point(528, 16);
         this.btnStoreHouseInputSearch.Name = "btnStoreHouseInputSearch";
         this.btnStoreHouseInputSearch.Size = new System.Drawing.Size(24, 21);
         this.btnStoreHouseInputSearch.TabIndex = 73;
         this.ttProductExchangeStoreHouse.SetToolTip(this.btnStoreHouseInputSearch, "选择商品调入的仓库");
         this.btnStoreHouseInputSearch.Click += new System.EventHandler(this.btnStoreHouseInputSearch_Click);
         // 
         // txtStoreHouseNameOutput
         // 
         this.txtStoreHouseNameOutput.BackColor = System.Drawing.Color.Ivory;
         this.txtStoreHouseNameOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtStoreHouseNameOutput.Location = new System.Drawing.Point(256, 16);
         this.txtStoreHouseNameOutput.MaxLength = 50;
         this.txtStoreHouseNameOutput.Name = "txtStoreHouseNameOutput";
         this.txtStoreHouseNameOutput.ReadOnly = true;
         this.txtStoreHouseNameOutput.Size = new System.Drawing.Size(96, 21);
         this.txtStoreHouseNameOutput.TabIndex = 72;
         this.txtStoreHouseNameOutput.Text = "";
         // 
         // lblStoreHouseNameOutput
         // 
         this.lblStoreHouseNameOutput.Location = new System.Drawing.Point(200, 19);
         this.lblStoreHouseNameOutput.Name = "lblStoreHouseNameOutput";
         this.lblStoreHouseNameOutput.Size = new System.Drawing.Size(72, 16);
         this.lblStoreHouseNameOutput.TabIndex = 71;
         this.lblStoreHouseNameOutput.Text = "调出仓库";
         // 
         // btnStoreHouseOutputSearch
         // 
         this.btnStoreHouseOutputSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnStoreHouseOutputSearch.ImageIndex = 12;
         this.btnStoreHouseOutputSearch.ImageList = this.ilProductExchangeStoreHouse;
         this.btnStoreHouseOutputSearch.Location = new System.Drawing.Point(352, 16);
         this.btnStoreHouseOutputSearch.Name = "btnStoreHouseOutputSearch";
         this.btnStoreHouseOutputSearch.Size = new System.Drawing.Size(24, 21);
         this.btnStoreHouseOutputSearch.TabIndex = 70;
         this.ttProductExchangeStoreHouse.SetToolTip(this.btnStoreHouseOutputSearch, "选择商品调出的仓库");
         this.btnStoreHouseOutputSearch.Click += new System.EventHandler(this.btnStoreHouseOutputSearch_Click);
         // 
         // txtQuantity
         // 
         this.txtQuantity.BackColor = System.Drawing.Color.Ivory;
         this.txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtQuantity.Location = new System.Drawing.Point(272, 480);
         this.txtQuantity.MaxLength = 50;
         this.txtQuantity.Name = "txtQuantity";
         this.txtQuantity.ReadOnly = true;
         this.txtQuantity.Size = new System.Drawing.Size(120, 21);
         this.txtQuantity.TabIndex = 77;
         this.txtQuantity.Text = "";
         this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // lblQuantity
         // 
         this.lblQuantity.Location = new System.Drawing.Point(216, 483);
         this.lblQuantity.Name = "lblQuantity";
         this.lblQuantity.Size = new System.Drawing.Size(72, 16);
         this.lblQuantity.TabIndex = 76;
         this.lblQuantity.Text = "调库数量";
         // 
         // btnDeleteProductDetail
         // 
         this.btnDeleteProductDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnDeleteProductDetail.Location = new System.Drawing.Point(112, 480);
         this.btnDeleteProductDetail.Name = "btnDeleteProductDetail";
         this.btnDeleteProductDetail.Size = new System.Drawing.Size(88, 23);
         this.btnDeleteProductDetail.TabIndex = 103;
         this.btnDeleteProductDetail.Text = "删除商品";
         this.btnDeleteProductDetail.Click += new System.EventHandler(this.btnDeleteProductDetail_Click);
         // 
         // btnAddProductDetail
         // 
         this.btnAddProductDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnAddProductDetail.Location = new System.Drawing.Point(16, 480);
         this.btnAddProductDetail.Name = "btnAddProductDetail";
         this.btnAddProductDetail.Size = new System.Drawing.Size(88, 23);
         this.btnAddProductDetail.TabIndex = 102;
         this.btnAddProductDetail.Text = "新增商品";
         this.btnAddProductDetail.Click += new System.EventHandler(this.btnAddProductDetail_Click);
         // 
         // txtNavigation
         // 
         this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
         this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtNavigation.Location = new System.Drawing.Point(456, 480);
         this.txtNavigation.Name = "txtNavigation";
         this.txtNavigation.ReadOnly = true;
         this.txtNavigation.Size = new System.Drawing.Size(120, 21);
         this.txtNavigation.TabIndex = 101;
         this.txtNavigation.Text = "";
         this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // lblNavigation
         // 
         this.lblNavigation.Location = new System.Drawing.Point(400, 483);
         this.lblNavigation.Name = "lblNavigation";
         this.lblNavigation.Size = new System.Drawing.Size(72, 13);
         this.lblNavigation.TabIndex = 100;
         this.lblNavigation.Text = "纪录导航";
         // 
         // dgProductExchangeStoreHouse
         // 
         this.dgProductExchangeStoreHouse.BackgroundColor = System.Drawing.Color.Ivory;
         this.dgProductExchangeStoreHouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.dgProductExchangeStoreHouse.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
         this.dgProductExchangeStoreHouse.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
         this.dgProductExchangeStoreHouse.CaptionForeColor = System.Drawing.Color.Black;
         this.dgProductExchangeStoreHouse.CaptionText = "                                           调库单";
         this.dgProductExchangeStoreHouse.DataMember = "";
         this.dgProductExchangeStoreHouse.HeaderForeColor = System.Drawing.SystemColors.ControlText;
         this.dgProductExchangeStoreHouse.Location = new System.Drawing.Point(8, 104);
         this.dgProductExchangeStoreHouse.Name = "dgProductExchangeStoreHouse";
         this.dgProductExchangeStoreHouse.Size = new System.Drawing.Size(568, 368);
         this.dgProductExchangeStoreHouse.TabIndex = 99;
         this.dgProductExchangeStoreHouse.CurrentCellChanged += new System.EventHandler(this.dgProductExchangeStoreHouse_CurrentCellChanged);
         // 
         // frmProductExchangeStoreHouse
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
         this.BackColor = System.Drawing.Color.Ivory;
         this.ClientSize = new System.Drawing.Size(584, 508);
         this.ControlBox = false;
         this.Controls.Add(this.txtQuantity);
         this.Controls.Add(this.btnDeleteProductDetail);
         this.Controls.Add(this.btnAddProductDetail);
         this.Controls.Add(this.txtNavigation);
         this.Controls.Add(this.lblNavigation);
         this.Controls.Add(this.dgProductExchangeStoreHouse);
         this.Controls.Add(this.gbQuery);
         this.Controls.Add(this.tbProductExchangeStoreHouse);
         this.Controls.Add(this.lblQuantity);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "frmProductExchangeStoreHouse";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "调库单录入";
         this.Load += new System.EventHandler(this.frmProductExchangeStoreHouse_Load);
         this.gbQuery.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.dgProductExchangeStoreHouse)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

		#region "界面初始化"
		/// <summary>
		/// Runs once when the form is shown: locks the main menu, loads the new-note dataset, and
		/// either wires up the grid or falls into an error state. In the error state UnableButton
		/// leaves only Exit working, and isError makes Exit skip the save prompt.
		/// </summary>
		private void frmProductExchangeStoreHouse_Load(object sender, System.EventArgs e)
		{
			// The Exit paths call ClientAssist.EnableMenu before closing; RefreshForm closes
			// without it because the new window it opens locks the menu again in its own Load.
			ClientAssist.UnableMenu(this.MdiParent);//“锁”住界面
			
			try
			{	
				this.Cursor = Cursors.WaitCursor;
            // The returned dataset must hold the detail table plus StockSellStorage_StoreHouses
            // and StockSellStorage_Products, which the chooser buttons read.
            storeHouseMoveItems = storeHouseMoveItem.GetNewStoreHouseMoveItem(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				isError = true;
				return;
			}

			// A null result with no exception is treated the same as a failed call.
			if (storeHouseMoveItems == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton();
				isError = true;
			}
			else
			{
            DataTable dt = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"];
            // The handlers are attached to the table itself rather than to the grid.
            dt.ColumnChanging += new DataColumnChangeEventHandler(StoreHouseMoveItems_ColumnChanging);
            dt.ColumnChanged += new DataColumnChangeEventHandler(StoreHouseMoveItems_ColumnChanged);
				// The note number is the company id followed by a date-based key from Assist; new
				// detail rows copy it into StoreHouseMoveId.
				this.txtStoreHouseMoveId.Text = assist.CompanyId + assist.GetPrimaryKeyByDate();			
				try
				{
					// CreateStyles maps the grid columns by name onto this table.
					CreateStyles(this.dgProductExchangeStoreHouse);
					dv = new DataView(storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]);
					// With AllowNew off the grid shows no blank append row, so rows enter only
					// through btnAddProductDetail_Click, which fills every column.
					dv.AllowNew = false;
					this.dgProductExchangeStoreHouse.DataSource = dv;					
					UpdateNavigator(0, 0);	
				}
				catch (Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton();
					isError = true;
				}
			}
		}
        #endregion

		#region "更改值求和"
		//   在数值改变前检查值是否合法
      private void StoreHouseMoveItems_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// Only the quantity column is touched. A cleared cell gives an empty string or
				// DBNull, whose ToString is also empty, and is replaced by 0 before it is stored,
				// so Convert.ToInt32 in SetQuantity and CheckNew gets a number.
				if (e.Column.ColumnName == "StoreHouseMoveItemQuantityInput")
					//如果为空，就改为0
                if (e.ProposedValue == null || e.ProposedValue.ToString() == "")
                    e.ProposedValue = 0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
    
      //如果值改变，求所有明细的数量总和
      private void StoreHouseMoveItems_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// After a quantity is stored the total is recomputed over all rows; for example
				// counts 3 and 5 give 8 in txtQuantity.
				if (e.Column.ColumnName == "StoreHouseMoveItemQuantityInput")
				{
					//改变总数量的数值
               if (e.ProposedValue == null || e.ProposedValue.ToString() == "")
                   e.ProposedValue = 0;
					this.SetQuantity(storeHouseMoveItems);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
				e.ProposedValue = 0;
			}
		}

		//将光标定位到当前表格的当前单元格
		private void MoveCurrencyCell()
		{
			try
			{
				if (this.storeHouseMoveItems != null)
				{
					// Moving the current cell to (-1,-1) and back makes the grid commit text still
					// being typed into the row, and EndCurrentEdit then ends the row edit, so
					// validation, save and print read the value shown on screen.
					int row = this.dgProductExchangeStoreHouse.CurrentCell.RowNumber;//获得当前单元格的行列值
					int column = this.dgProductExchangeStoreHouse.CurrentCell.ColumnNumber;	
					//把表格的光标定位在-1行-1列
					this.dgProductExchangeStoreHouse.CurrentCell = new DataGridCell(-1,-1);	
					//再把表格的光标定位在原来值
					this.dgProductExchangeStoreHouse.CurrentCell = new DataGridCell(row,column);
					//对光标所在单元格的值更新，确保数据库里的值为所输入的最新值
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
		#endregion
      
      #region "检查记录是否已经保存"
		/// <summary>
		///  检查数据是否通过验证
		/// </summary>
		/// <returns></returns>
		private bool CheckNew()
		{
			// Returns true at once when the note is already saved. Otherwise it checks in order:
			// source warehouse chosen, target chosen, the two differ, at least one detail row, and
			// no row with quantity 0; the first failure shows a warning and returns false, as does
			// any exception.
			try
			{
				//先判断是否为新记录
				if (isNew)
				{
					if(this.txtStoreHouseNameOutput.Text == "")
					{
						MessageBox.Show("调出仓库不能为空！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
						this.txtStoreHouseNameOutput.Focus();
						return false;
					}
                
					if(this.txtStoreHouseNameInput.Text == "")
					{
						MessageBox.Show("调入仓库不能为空！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
						this.txtStoreHouseNameInput.Focus();
						return false;
					}	

					// Either equal names or equal ids count as the same warehouse.
					if (this.txtStoreHouseNameOutput.Text == this.txtStoreHouseNameInput.Text || 
						this.storeHouseIdOutputFromChoose == this.storeHouseIdInputFromChoose)
					{
						MessageBox.Show("调入仓库与调出仓库不能为同一个仓库！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
						this.txtStoreHouseNameOutput.Focus();
						return false;
					}
				//判断仓库调拨明细表的行数	
				if (this.storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count == 0)
					{
						MessageBox.Show("没有明细商品！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
						return false;
					}
					//取得记录集（即明细表）中所有商品的数量
					for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++ )
					{
						DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
						// An untouched new row still holds the 0 it was created with, so it fails
						// here until a count is typed.
						if (Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"]) == 0)
						{
							MessageBox.Show("\"" + aRow["ProductName"].ToString() + "\"数量不能为0！", "提示" , MessageBoxButtons.OK , MessageBoxIcon.Warning); 
							return false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		#endregion

		//统计明细表有效记录的行数
		private int CountUnDeletedRecord()
		{
			// Counts rows whose RowState is not Deleted; rows marked deleted stay in Rows until
			// changes are accepted, so Rows.Count alone can overstate the grid. Returns 0 after
			// reporting any error.
			int count = 0;
			try
			{
				for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++ )
				{
					DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
					if (aRow.RowState != DataRowState.Deleted)
						count ++;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				count = 0;
			}
			return count;
		}

		#region // *** 设置计算字段的函数
		/// <summary>
		/// i数据集计算总数量
		/// </summary>
      private void SetQuantity(DataSet iDataSet)
		{
			try
			{
            // The total is rebuilt from zero rather than adjusted, so edits, adds and deletes all
            // give the same result. The N0 format adds group separators and no decimals, e.g. 1234
            // shows as 1,234 under a culture that groups with commas.
            quantity = 0;
				//循环求数据集内所有明细数量的总和
				for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++ )
				{
					DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
               quantity += Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"]);
				}
            txtQuantity.Text = string.Format("{0:N0}" , quantity);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
		}
		#endregion

		#region "更新纪录导航"
		/// <summary>
		/// 更新纪录导航
		/// </summary>
		/// <param name="iPosition">当前光标所指向的记录数</param>
		/// <param name="iRecordCount">明细表的总纪录数</param>
		private void UpdateNavigator(int iPosition , int iRecordCount)
		{
			try
			{
				// For example row 2 of 5 shows as 第2/5个商品; callers pass (0, 0) when there are no
				// rows.
				this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";			
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
		#endregion
      
        #region "创建表格式"
		//
		// DataGridColumnStyle //样式为DataGridTextBoxColumn(Textbox) , DataGridBoolColumn(复选框)
		//属性如下：
		//MappingName---数据集里的表的哪一列与这个DataGridColumenStyles里的表列相关
		//HeaderText---设置列的标题
		//Width---设置列的宽度
		//Alignment---设置列里的文本的显示的位置，默认左显示
		//ReadOnly---控制列是否是只读的
		private void CreateStyles(DataGrid dg)
		{
			//创建合适的DataGridTableStyle对象
			DataGridTableStyle tsProductExchangeStoreHouse = new DataGridTableStyle();
			// The MappingName must equal the detail table's name for the grid to use this style.
			tsProductExchangeStoreHouse.MappingName = "view_StoreHouseMoveItems_StoreHouses_Products";//在客户端定义的数据表名
			tsProductExchangeStoreHouse.HeaderBackColor = System.Drawing.Color.Ivory;//设置表的标题段的颜色
			
			//设置显示的表格数据
			//用户不需显示的列不需要写入表格类形里
			DataGridTextBoxColumn tsStoreHouseMoveItemId = new DataGridTextBoxColumn();
			tsStoreHouseMoveItemId.HeaderText = "调库流水编号";
			tsStoreHouseMoveItemId.MappingName = "StoreHouseMoveItemId";
			// Width 0 hides the row id but keeps it as grid column 0, which
			// btnDeleteProductDetail_Click reads to find the row to delete.
			tsStoreHouseMoveItemId.Width = 0;
			tsStoreHouseMoveItemId.NullText = "";
			tsStoreHouseMoveItemId.Alignment = HorizontalAlignment.Left;
			tsStoreHouseMoveItemId.ReadOnly = true;

			DataGridTextBoxColumn tsProductId = new DataGridTextBoxColumn();
			tsProductId.HeaderText = "商品编号";
			tsProductId.MappingName = "ProductId";
			tsProductId.Width = 105;
			tsProductId.NullText = "";
			tsProductId.Alignment = HorizontalAlignment.Left;
			tsProductId.ReadOnly = true;

			DataGridTextBoxColumn tsProductName = new DataGridTextBoxColumn();
			tsProductName.HeaderText = "商品名称";
			tsProductName.MappingName = "ProductName";
			tsProductName.Width = 200;
			tsProductName.NullText = "";
			tsProductName.Alignment = HorizontalAlignment.Left;
			tsProductName.ReadOnly = true;

			// This is the only column not set ReadOnly, so quantity is the only value the user
			// edits in the grid.
			DataGridTextBoxColumn tsStoreHouseMoveItemQuantityInput = new DataGridTextBoxColumn();
			tsStoreHouseMoveItemQuantityInput.HeaderText = "调库数量";
			tsStoreHouseMoveItemQuantityInput.MappingName = "StoreHouseMoveItemQuantityInput";
			tsStoreHouseMoveItemQuantityInput.Width = 140;
			tsStoreHouseMoveItemQuantityInput.NullText = "";
			tsStoreHouseMoveItemQuantityInput.Alignment = HorizontalAlignment.Center;

			//将样式创建添加到Dategrid类中
			tsProductExchangeStoreHouse.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
               tsStoreHouseMoveItemId,
               tsProductId,
               tsProductName,
				tsStoreHouseMoveItemQuantityInput
			});

			dg.TableStyles.Add(tsProductExchangeStoreHouse);
		}
		#endregion

		#region "界面控件禁用"
		//工具框按钮禁用
		private void UnableButton()
		{
			// Disables New, Save, Cancel and Print by index plus the detail buttons, leaving Exit
			// (index 4) as the way out of an error state.
			this.tbProductExchangeStoreHouse.Buttons[0].Enabled = false;
			this.tbProductExchangeStoreHouse.Buttons[1].Enabled = false;
			this.tbProductExchangeStoreHouse.Buttons[2].Enabled = false;
			this.tbProductExchangeStoreHouse.Buttons[3].Enabled = false;
			//界面控件禁用
			this.btnAddProductDetail.Enabled = false;
			this.btnDeleteProductDetail.Enabled = false;
		}
		#endregion

		#region "表格对光标位置改变事件"
		/// <summary>
		/// 对光标单元格改变捕捉工作
		/// </summary>
		private void dgProductExchangeStoreHouse_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The else pairs with the inner if, so the navigator resets to 0/0 when the table
				// is empty and nothing happens while the dataset is null. The position is the
				// grid's zero-based row plus one.
				if (this.storeHouseMoveItems != null)
					if (this.storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count != 0)
					UpdateNavigator(this.dgProductExchangeStoreHouse.CurrentCell.RowNumber + 1 , this.CountUnDeletedRecord());
				else	
					UpdateNavigator(0 , 0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);				
			}
		}
		#endregion

		#region "选择仓库Id（调出）"
		/// <summary>
		/// 移库操作——选择仓库Id（调出）
		/// </summary>
		private void btnStoreHouseOutputSearch_Click(object sender, System.EventArgs e)
		{
			// The chooser dialog returns its pick through static Assist.storeHouseId and
			// storeHouseName: empty leaves the current choice, -1 clears it, any other id is kept
			// with its name. Both statics are reset to empty afterwards so the next chooser starts
			// clean.
			try
			{
				//只有新增时才能选择 ， 数据集不为空
				if (this.isNew && this.storeHouseMoveItems != null)
				{
					//定义窗口对象，并传递数据集参数
					frmStoreHouseChoose frmStoreHouseChoose1 = new frmStoreHouseChoose(this.storeHouseMoveItems.Tables["StockSellStorage_StoreHouses"]);
					//显示窗口
					frmStoreHouseChoose1.ShowDialog();
					//从Assist中取出该窗口传递过来的仓库号
					if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "")
					{
						if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
                     storeHouseIdOutputFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							this.txtStoreHouseNameOutput.Text =Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
                     storeHouseIdOutputFromChoose = "";
                     this.txtStoreHouseNameOutput.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning); 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 移库操作——选择仓库Id（调入）
		/// </summary>
		private void btnStoreHouseInputSearch_Click(object sender, System.EventArgs e)
		{
			// Same protocol as the source chooser, filling the target warehouse fields instead.
			try
			{
				if (this.isNew && this.storeHouseMoveItems != null)
				{
					frmStoreHouseChoose frmStoreHouseChoose1 = new frmStoreHouseChoose(this.storeHouseMoveItems.Tables["StockSellStorage_StoreHouses"]);
					frmStoreHouseChoose1.ShowDialog();
					
					if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "")
					{
						if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId != "-1")
						{
                     storeHouseIdInputFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId;
							this.txtStoreHouseNameInput.Text =Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName;
						}
						else
						{
                     storeHouseIdInputFromChoose = "";
                     this.txtStoreHouseNameInput.Text = "";
						}
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.storeHouseName = "";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning); 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "选择商品"
		/// <summary>
		/// 判断当前表中是否已经存在该商品
		/// </summary>
		/// <param name="iProductId"></param>
		/// <returns></returns>
		private bool CheckProductExist(string iProductId)
		{
			// Returns true when no detail row has this product id, so the caller may add it;
			// returns false after a warning on a duplicate, and also on any error.
			try
			{
				for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++ )
				{
					DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
					if (aRow["ProductId"].ToString() == iProductId)
					{
						MessageBox.Show("已存在该商品！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning); 
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// 移库操作——新增商品明细
		/// </summary>
		private void btnAddProductDetail_Click(object sender, System.EventArgs e)
		{
			// The product chooser passes its pick through static Assist.productId and productName,
			// which are cleared at once so a later dialog closed without choosing reads empty and
			// adds nothing.
			try
			{
				//只有新增时才能选择商品， 数据集不为空
				if (this.isNew && this.storeHouseMoveItems != null)
				{
					//定义窗口对象，并传递数据集参数
					frmProductChoose frmProductChoose1 = new frmProductChoose(this.storeHouseMoveItems.Tables["StockSellStorage_Products"]);
					//显示窗口
					frmProductChoose1.ShowDialog();
					//产品编码
					if (Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId != "")
					{
						//从Assist中取出该窗口传递过来的商品号和商品名
						productIdFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId;
						productNameFromChoose = Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productId = "";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.productName = "";
						//调用CheckProductExist(string iProductId)判断当前表中是否已经存在该商品而确定是否插入
						if (this.CheckProductExist(productIdFromChoose))
						{
							//结束当前单元格的编辑
							this.MoveCurrencyCell();
							
							try
							{
								//创建新的一行
								DataRow newRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].NewRow();
								//传入数据
								newRow["StoreHouseMoveItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
								// Each row gets its own date-based key; StoreHouseId stays empty
								// because the save writes the chosen warehouse ids instead, and
								// quantities start at 0 so CheckNew rejects the row until a count
								// is typed. After adding, the cursor goes to column 3, the
								// quantity column, of the last live row.
								newRow["CompanyId"] = assist.CompanyId;
								newRow["ProductId"] = productIdFromChoose;
								newRow["ProductName"] = productNameFromChoose;
								newRow["StoreHouseId"] = "";
								// Links the row to the note number shown in txtStoreHouseMoveId.
								newRow["StoreHouseMoveId"] = this.txtStoreHouseMoveId.Text;				
								newRow["StoreHouseMoveItemQuantityInput"] = 0;
                        newRow["StoreHouseMoveItemQuantityOutput"] = 0; 
                        newRow["Remark"] = "";
								newRow["Operator"] = assist.EmployeeId;
								newRow["OperationTime"] = DateTime.Now;
								//将一行新数据插入本地数据集(注：不添加的话就会变成插入空行，无法更新到数据库去)
								storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Add(newRow);
								//刷新表格
								dgProductExchangeStoreHouse.Refresh();
								//光标定位
								this.dgProductExchangeStoreHouse.CurrentCell = new DataGridCell(this.CountUnDeletedRecord() - 1 , 3);
								//纪录导航
								UpdateNavigator(this.dgProductExchangeStoreHouse.CurrentCell.RowNumber + 1 , this.CountUnDeletedRecord());
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning); 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "删除明细Bom"
		/// <summary>
		/// 移库操作——删除明细商品
		/// </summary>
		private void btnDeleteProductDetail_Click(object sender, System.EventArgs e)
		{
			//只有新增时才能删除商品，且数据集不为空
			//加判断是为了防止已经保存时还删除记录
			if (this.isNew && this.storeHouseMoveItems != null)
			{
				//结束当前单元格的编辑
				this.MoveCurrencyCell();
				// The grid's current row is matched back to a table row through the hidden id in
				// grid column 0; rows already marked deleted are skipped because their fields
				// cannot be read. Only the first match is deleted, then the total and navigator
				// are refreshed.
				try
				{
					//查找要删除的行号
					for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++)
					{
						DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
						if (aRow.RowState != DataRowState.Deleted)
						{
							if (aRow["StoreHouseMoveItemId"].ToString() == this.dgProductExchangeStoreHouse[this.dgProductExchangeStoreHouse.CurrentCell.RowNumber ,0].ToString())
							{
								aRow.Delete();
								this.SetQuantity(storeHouseMoveItems);
								UpdateNavigator(this.dgProductExchangeStoreHouse.CurrentCell.RowNumber + 1 , this.CountUnDeletedRecord());
								break;
							}
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
      
      #region "ClearText"
		//清空界面上所有文本控件
		private void ClearText()
		{
         // Names are cleared together with their ids so a later save cannot use an id whose name
         // is no longer shown; detail rows are reset separately by RejectChanges.
         this.txtStoreHouseNameOutput.Text = "";
         this.storeHouseIdOutputFromChoose = "";
			this.txtStoreHouseNameInput.Text = "";
         this.storeHouseIdInputFromChoose = "";
         this.txtQuantity.Text = "";
         quantity = 0;
		}
		#endregion
      
		#region "RefreshForm"
		//刷新界面
		private void RefreshForm()
		{
			try
			{
				// Starts a blank note by opening a fresh instance with the same parent and Assist
				// and closing this one; the new instance's Load fetches a new dataset and note
				// number.
				frmProductExchangeStoreHouse f = new frmProductExchangeStoreHouse((frmMain)this.MdiParent , assist);
				f.Show();
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
			}
		}
      #endregion
		
      #region "保存"
		private string UpdateProductQuantitys()
		{
         // Writes each new detail row as four calls: a stock record adding the count to the target
         // warehouse, one removing it from the source, and a transfer item record for each side,
         // each with its own generated key. Every call's return text is appended, and the caller
         // searches the result for 失败.
         string strReturn = "";
			//取得记录集（即明细表）中的所有商品
			for (int i = 0 ;i < storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count; i++ )
         {
            DataRow aRow = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows[ i ];
            // A product stored by an earlier, failed save was accepted then, and is not stored
            // again.
            if (aRow.RowState != DataRowState.Added)
               continue;
            // iStart marks where this row's messages begin, so only this row's four results decide
            // whether it is accepted. With two rows where the first succeeds and the second's text
            // contains 失败, the first becomes Unchanged and is skipped on the next save, while the
            // second stays Added and is retried.
            int iStart = strReturn.Length;

            // The target side passes the count as the first quantity and 0 as the second; the
            // source side call below swaps them, and each remark names the other warehouse.
            strReturn += productQuantity.InsertProductQuantity(assist.CompanyId + assist.GetPrimaryKeyByDate() , assist.CompanyId , aRow["ProductId"].ToString() , storeHouseIdInputFromChoose , Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"]) , 0 ,"从" + this.txtStoreHouseNameOutput.Text + "调入" , assist.EmployeeId , DateTime.Now);
            strReturn += productQuantity.InsertProductQuantity(assist.CompanyId + assist.GetPrimaryKeyByDate() , assist.CompanyId , aRow["ProductId"].ToString() , storeHouseIdOutputFromChoose ,  0 , Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"])  , "向" + this.txtStoreHouseNameInput.Text + "调出" , assist.EmployeeId , DateTime.Now);
            //调库明细信息分2条记录，一条调出记录，一条调入记录，信息一致   
            strReturn += this.storeHouseMoveItem.InsertStoreHouseMoveItem(assist.CompanyId + assist.GetPrimaryKeyByDate() , assist.CompanyId , aRow["ProductId"].ToString() , storeHouseIdInputFromChoose , this.txtStoreHouseMoveId.Text ,Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"]) , 0 , "从" + this.txtStoreHouseNameOutput.Text + "调入" , assist.EmployeeId , DateTime.Now);
            strReturn += this.storeHouseMoveItem.InsertStoreHouseMoveItem(assist.CompanyId + assist.GetPrimaryKeyByDate() , assist.CompanyId , aRow["ProductId"].ToString() , storeHouseIdOutputFromChoose  , this.txtStoreHouseMoveId.Text ,0 , Convert.ToInt32(aRow["StoreHouseMoveItemQuantityInput"])  , "向" + this.txtStoreHouseNameInput.Text + "调出" , assist.EmployeeId , DateTime.Now);
            if (strReturn.IndexOf("失败" , iStart) == -1)
               aRow.AcceptChanges();
			}
         return strReturn;
		}
		#endregion

		#region "记录保存之后做的事"
		private void SetMark()
		{
			// After a successful save the grid becomes read-only and Save and Cancel are disabled;
			// New, Print and Exit stay enabled.
			this.dgProductExchangeStoreHouse.ReadOnly=true;
			//保存和取消按钮禁用
			this.tbProductExchangeStoreHouse.Buttons[1].Enabled = false;
			this.tbProductExchangeStoreHouse.Buttons[2].Enabled = false;
		}
		#endregion

		#region "工具框按钮事件"
		private void tbProductExchangeStoreHouse_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The switch uses the button's index in the toolbar, so the case numbers follow the
			// AddRange order in InitializeComponent.
			switch(this.tbProductExchangeStoreHouse.Buttons.IndexOf(e.Button) )
			{
				#region "新增"
				case 0:
					// A new note can be started only after this one is saved; RefreshForm replaces
					// the window.
					if (this.isNew)
						MessageBox.Show("请先保存当前调库单！" ,"提示",MessageBoxButtons.OK , MessageBoxIcon.Warning); 
					else
						//刷新界面
						this.RefreshForm();
					break;
					#endregion

					#region "保存"
				case 1:
					//结束当前单元格的编辑
					this.MoveCurrencyCell();
					
					// A saved note skips straight to the navigator update, so pressing Save again
					// writes nothing.
					try
					{
						//若是新记录则保存明细
						if (isNew)
						{
							//先检查数据是否通过验证
							if (!CheckNew())
								return;
							try
							{
								this.Cursor = Cursors.WaitCursor;
								// Success needs no 失败 anywhere in the combined text; then the
								// whole dataset is accepted and isNew set false. On failure isNew
								// stays true and rows already written stay accepted, so Save can
								// be pressed again for the rest.
								string strReturn = UpdateProductQuantitys();
								this.Cursor = Cursors.Default;
								//如果返回信息中不含“失败”
								if (strReturn.IndexOf("失败") == -1)
								{
									//明细表更改为表示接受
									storeHouseMoveItems.AcceptChanges();
									//修改为非新记录状态，以防止重复记录的保存
									isNew = false;
									//设置界面控件改变
									SetMark();
									MessageBox.Show(strReturn , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(strReturn , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
									return;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
			
						//工具栏纪录导航（当光标在有效的空间时）
						//若数据集中明细表的记录条数为零，则光标不可定位于这个数据集中表的任何位置
						int iCount = this.storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count;
						// Only the success path or an already saved note reaches here, and
						// AcceptChanges has removed deleted rows, so Rows.Count matches the grid.
						if (iCount == 0)
							UpdateNavigator(0 , iCount);
						else
							UpdateNavigator(this.dgProductExchangeStoreHouse.CurrentCell.RowNumber + 1 , iCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion

					#region "取消"
				case 2:					
					//结束当前单元格的编辑
					this.MoveCurrencyCell();
					
					// RejectChanges drops rows still Added and restores rows marked deleted; rows
					// accepted by an earlier partial save stay. Nothing happens once the note is
					// saved.
					try
					{
						//只有新增时才能取消
						if (isNew)
						{
							//界面清空
							ClearText();
							//撤销明细表的所有更改
							this.storeHouseMoveItems.RejectChanges();
							//刷新表格
							this.dgProductExchangeStoreHouse.Refresh();
							//工具栏纪录导航
							this.UpdateNavigator(0 , 0);
						}
					}
					catch(Exception ex)
					{						
						MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion

					#region "打印"
				case 3:
                //结束当前单元格的编辑
                this.MoveCurrencyCell();
                   // The current directory is captured so the finally block can restore it after
                   // the report window, keeping the relative report paths below resolvable on
                   // later prints.
                   string path = Directory.GetCurrentDirectory();
                    try
                    {
                        #region "打印报表"
                        string strReportFileName = "";
                        // The report file is looked for relative to the current directory, first
                        // in CrystalReport and then two levels up; if neither exists printing
                        // stops.
                        if (File.Exists("CrystalReport/crtProductExchangeStoreHouse.rpt"))
                            strReportFileName = "CrystalReport/crtProductExchangeStoreHouse.rpt";
                        else if (File.Exists("../../CrystalReport/crtProductExchangeStoreHouse.rpt"))
                            strReportFileName = "../../CrystalReport/crtProductExchangeStoreHouse.rpt";
                        else
                        {
                            strReportFileName = "";
                            MessageBox.Show("报表文件找不到" ,"提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
                            return;
                        }

                        //查询数据后才能打印，所以要判断数据集是否为空
                        if (storeHouseMoveItems == null)
                        {
                            MessageBox.Show("请先查询数据！" , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Warning);
                            return;
                        }
                        
                        // The report gets the whole dataset plus the heading, both warehouse names
                        // and the note number from the form.
                        frmCrystalReport frmCrystalReport1 = new frmCrystalReport(this.storeHouseMoveItems, strReportFileName  , assist.CompanyReportHeader + "移库单" , this.txtStoreHouseNameOutput.Text , this.txtStoreHouseNameInput.Text , this.txtStoreHouseMoveId.Text);
                        frmCrystalReport1.ShowDialog();
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Directory.SetCurrentDirectory(path);
                    }
					break;
					#endregion

					#region "退出"
				case 4:
					// After a load error nothing can be saved, so the window just unlocks the menu
					// and closes.
					if (!this.isError)
					{
						//结束当前单元格的编辑
						this.MoveCurrencyCell();
						
						// Unsaved note: Yes validates and saves with the same steps as Save and
						// closes only on success; No closes without saving; Cancel keeps the
						// window open.
						if (isNew)
						{
							//当为新记录时，弹出此对话框
							DialogResult mResult = MessageBox.Show("记录还未保存, 是否要保存？" ,"提示", MessageBoxButtons.YesNoCancel ,MessageBoxIcon.Question);
							//点击“是”保存
							if (mResult == DialogResult.Yes)
							{
								//先检查数据是否通过验证
								if (!CheckNew())
									return;
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string strReturn = UpdateProductQuantitys();
									this.Cursor = Cursors.Default;
									//如果返回信息中不含“失败”
									if (strReturn.IndexOf("失败") == -1)
									{							
										//明细表更改为表示接受
										storeHouseMoveItems.AcceptChanges();
										isNew = false;
										SetMark();
										MessageBox.Show(strReturn , "提示" ,MessageBoxButtons.OK , MessageBoxIcon.Information);
										//进行界面“解锁”操作
										ClientAssist.EnableMenu(this.MdiParent);
										//退出窗体
										this.Close();
									}
									else
									{
										MessageBox.Show(strReturn , "错误" ,MessageBoxButtons.OK , MessageBoxIcon.Error);
										return;
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message , "错误" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
							//点击“否”退出窗体
							else if (mResult == DialogResult.No)
							{
								//进行界面“解锁”操作
								ClientAssist.EnableMenu(this.MdiParent);
								//退出窗体
								this.Close();
							}
							else
							{
								return;
							}
						}
						else
						{
							//进行界面“解锁”操作
							ClientAssist.EnableMenu(this.MdiParent);
							//退出窗体
							this.Close();
						}
					}						
					else
					{
						//进行界面“解锁”操作
						ClientAssist.EnableMenu(this.MdiParent);
						//退出窗体
						this.Close();
					}
					break;
					#endregion
			}
		}
		#endregion
	}
}
