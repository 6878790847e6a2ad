/*
 * Edits a company's product list in an MDI child window. Load fetches a DataSet through
 * Products.GetProducts, adds read-only name columns computed from lookup tables, and binds the
 * product table to the grid through a DataView; every edit stays in the DataSet until Save or Exit
 * sends GetChanges to Products.UpdateProducts. The toolbar handler dispatches on button index:
 * navigation moves the current cell by pageCount rows, Add appends a row with a generated key and
 * zeroed numbers, Delete marks a row deleted, Cancel rejects all changes and Print hands the
 * DataSet to a report form. Category, unit and area ids are written into the current row by choice
 * dialogs, the weight unit by a combo box. Most commands call MoveCurrencyCell first so the cell
 * being typed in is committed before changes are checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;
using System.Data;
using System.IO;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmProductInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilProductInput;
		private System.Windows.Forms.ToolBar tbProductInput;
		private System.Windows.Forms.ToolBarButton tbProductInputFrist;
		private System.Windows.Forms.ToolBarButton tbProductInputPrevious;
		private System.Windows.Forms.ToolBarButton tbProductInputNext;
		private System.Windows.Forms.ToolBarButton tbProductInputLast;
		private System.Windows.Forms.ToolBarButton tbProductInputAdd;
		private System.Windows.Forms.ToolBarButton tbProductInputDelete;
		private System.Windows.Forms.ToolBarButton tbProductInputSave;
		private System.Windows.Forms.ToolBarButton tbProductInputCancel;
		private System.Windows.Forms.ToolBarButton tbProductInputPrint;
		private System.Windows.Forms.ToolBarButton tbProductInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgProductInput;
		private System.Windows.Forms.Button btnProductCategoryChoose;
		private System.Windows.Forms.Button btnUnitTypeChoose;
		private System.Windows.Forms.Button btnAreaChoose;
		private System.Windows.Forms.Label lblWeightType;
		private System.Windows.Forms.ComboBox cboWeightType;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyId, EmployeeId, generated keys and the report header; set once in the
		/// constructor.
		/// </summary>
		private Assist assist = null;
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails; Exit then closes at once without committing edits or asking to
		/// save, since products may be null or incomplete.
		/// </summary>
		private bool isError = false;
		private Products product = new Products();
		/// <summary>
		/// Holds the product table and the lookup tables StockSellStorage_ProductCategorys,
		/// StockSellStorage_UnitTypes, StockSellStorage_WeightTypes and StockSellStorage_Areas, all
		/// read by name.
		/// </summary>
		private DataSet products = null;
		/// <summary>
		/// Rows moved by Previous and Next; e.g. from row 20 Previous goes to row 8, from row 5 it
		/// goes to row 0.
		/// </summary>
		private int pageCount = 12;


		/// <summary>
		/// Load calls ClientAssist.UnableMenu on this parent, and each Exit path calls EnableMenu
		/// on it before closing.
		/// </summary>
		public frmProductInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			MdiParent = parent;	
			assist = iAssist;		
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductInput));
            this.ilProductInput = new System.Windows.Forms.ImageList(this.components);
            this.tbProductInput = new System.Windows.Forms.ToolBar();
            this.tbProductInputFrist = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputNext = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputLast = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputAdd = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputDelete = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputSave = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputCancel = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputPrint = new System.Windows.Forms.ToolBarButton();
            this.tbProductInputExit = new System.Windows.Forms.ToolBarButton();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgProductInput = new System.Windows.Forms.DataGrid();
            this.btnProductCategoryChoose = new System.Windows.Forms.Button();
            this.btnUnitTypeChoose = new System.Windows.Forms.Button();
            this.btnAreaChoose = new System.Windows.Forms.Button();
            this.lblWeightType = new System.Windows.Forms.Label();
            this.cboWeightType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgProductInput)).BeginInit();
            this.SuspendLayout();
            // 
            // ilProductInput
            // 
            this.ilProductInput.ImageSize = new System.Drawing.Size(16, 16);
            this.ilProductInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductInput.ImageStream")));
            this.ilProductInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbProductInput
            // 
            this.tbProductInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbProductInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProductInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                  this.tbProductInputFrist,
                                                                                                  this.tbProductInputPrevious,
                                                                                                  this.tbProductInputNext,
                                                                                                  this.tbProductInputLast,
                                                                                                  this.tbProductInputAdd,
                                                                                                  this.tbProductInputDelete,
                                                                                                  this.tbProductInputSave,
                                                                                                  this.tbProductInputCancel,
                                                                                                  this.tbProductInputPrint,
                                                                                                  this.tbProductInputExit});
            this.tbProductInput.DropDownArrows = true;
            this.tbProductInput.ImageList = this.ilProductInput;
            this.tbProductInput.Location = new System.Drawing.Point(0, 0);
            this.tbProductInput.Name = "tbProductInput";
            this.tbProductInput.ShowToolTips = true;
            this.tbProductInput.Size = new System.Drawing.Size(788, 42);
            this.tbProductInput.TabIndex = 48;
            this.tbProductInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductInput_ButtonClick);
            // 
            // tbProductInputFrist
            // 
            this.tbProductInputFrist.ImageIndex = 0;
            this.tbProductInputFrist.Tag = "tbProductInputFrist";
            this.tbProductInputFrist.Text = "首页";
            this.tbProductInputFrist.ToolTipText = "第一页";
            // 
            // tbProductInputPrevious
            // 
            this.tbProductInputPrevious.ImageIndex = 1;
            this.tbProductInputPrevious.Tag = "tbProductInputPrevious";
            this.tbProductInputPrevious.Text = "上页";
            this.tbProductInputPrevious.ToolTipText = "上一页";
            // 
            // tbProductInputNext
            // 
            this.tbProductInputNext.ImageIndex = 2;
            this.tbProductInputNext.Tag = "tbProductInputNext";
            this.tbProductInputNext.Text = "下页";
            this.tbProductInputNext.ToolTipText = "下一页";
            // 
            // tbProductInputLast
            // 
            this.tbProductInputLast.ImageIndex = 3;
            this.tbProductInputLast.Tag = "tbProductInputLast";
            this.tbProductInputLast.Text = "末页";
            this.tbProductInputLast.ToolTipText = "最后一页";
            // 
            // tbProductInputAdd
            // 
            this.tbProductInputAdd.ImageIndex = 4;
            this.tbProductInputAdd.Tag = "tbProductInputAdd";
            this.tbProductInputAdd.Text = "新增";
            this.tbProductInputAdd.ToolTipText = "新增";
            // 
            // tbProductInputDelete
            // 
            this.tbProductInputDelete.ImageIndex = 5;
            this.tbProductInputDelete.Tag = "tbProductInputDelete";
            this.tbProductInputDelete.Text = "删除";
            this.tbProductInputDelete.ToolTipText = "删除";
            // 
            // tbProductInputSave
            // 
            this.tbProductInputSave.ImageIndex = 6;
            this.tbProductInputSave.Tag = "tbProductInputSave";
            this.tbProductInputSave.Text = "保存";
            this.tbProductInputSave.ToolTipText = "保存";
            // 
            // tbProductInputCancel
            // 
            this.tbProductInputCancel.ImageIndex = 7;
            this.tbProductInputCancel.Tag = "tbProductInputCancel";
            this.tbProductInputCancel.Text = "取消";
            this.tbProductInputCancel.ToolTipText = "取消";
            // 
            // tbProductInputPrint
            // 
            this.tbProductInputPrint.ImageIndex = 8;
            this.tbProductInputPrint.Tag = "tbProductInputPrint";
            this.tbProductInputPrint.Text = "打印";
            this.tbProductInputPrint.ToolTipText = "打印";
            // 
            // tbProductInputExit
            // 
            this.tbProductInputExit.ImageIndex = 9;
            this.tbProductInputExit.Tag = "tbProductInputExit";
            this.tbProductInputExit.Text = "退出";
            this.tbProductInputExit.ToolTipText = "退出";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(604, 411);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(56, 13);
            this.lblNavigation.TabIndex = 53;
            this.lblNavigation.Text = "记录导航";
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(660, 408);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 52;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgProductInput
            // 
            this.dgProductInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
            this.dgProductInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgProductInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgProductInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
            this.dgProductInput.CaptionForeColor = System.Drawing.Color.Black;
            this.dgProductInput.CaptionText = "                                                               商品列表";
            this.dgProductInput.DataMember = "";
            this.dgProductInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProductInput.Location = new System.Drawing.Point(8, 48);
            this.dgProductInput.Name = "dgProductInput";
            this.dgProductInput.Size = new System.Drawing.Size(772, 352);
            this.dgProductInput.TabIndex = 51;
            this.dgProductInput.CurrentCellChanged += new System.EventHandler(this.dgProductInput_CurrentCellChanged);
            // 
            // btnProductCategoryChoose
            // 
            this.btnProductCategoryChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProductCategoryChoose.Location = new System.Drawing.Point(8, 408);
            this.btnProductCategoryChoose.Name = "btnProductCategoryChoose";
            this.btnProductCategoryChoose.Size = new System.Drawing.Size(88, 23);
            this.btnProductCategoryChoose.TabIndex = 54;
            this.btnProductCategoryChoose.Text = "选择类别";
            this.btnProductCategoryChoose.Click += new System.EventHandler(this.btnProductCategoryChoose_Click);
            // 
            // btnUnitTypeChoose
            // 
            this.btnUnitTypeChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnitTypeChoose.Location = new System.Drawing.Point(104, 408);
            this.btnUnitTypeChoose.Name = "btnUnitTypeChoose";
            this.btnUnitTypeChoose.Size = new System.Drawing.Size(88, 23);
            this.btnUnitTypeChoose.TabIndex = 55;
            this.btnUnitTypeChoose.Text = "选择单位";
            this.btnUnitTypeChoose.Click += new System.EventHandler(this.btnUnitTypeChoose_Click);
            // 
            // btnAreaChoose
            // 
            this.btnAreaChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAreaChoose.Location = new System.Drawing.Point(200, 408);
            this.btnAreaChoose.Name = "btnAreaChoose";
            this.btnAreaChoose.Size = new System.Drawing.Size(88, 23);
            this.btnAreaChoose.TabIndex = 56;
            this.btnAreaChoose.Text = "选择区域";
            this.btnAreaChoose.Click += new System.EventHandler(this.btnAreaChoose_Click);
            // 
            // lblWeightType
            // 
            this.lblWeightType.Location = new System.Drawing.Point(304, 410);
            this.lblWeightType.Name = "lblWeightType";
            this.lblWeightType.Size = new System.Drawing.Size(56, 17);
            this.lblWeightType.TabIndex = 57;
            this.lblWeightType.Text = "重量单位";
            // 
            // cboWeightType
            // 
            this.cboWeightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeightType.Location = new System.Drawing.Point(360, 408);
            this.cboWeightType.Name = "cboWeightType";
            this.cboWeightType.Size = new System.Drawing.Size(120, 20);
            this.cboWeightType.TabIndex = 58;
            this.cboWeightType.SelectionChangeCommitted += new System.EventHandler(this.cboWeightType_SelectionChangeCommitted);
            // 
            // frmProductInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 437);
            this.ControlBox = false;
            this.Controls.Add(this.btnProductCategoryChoose);
            this.Controls.Add(this.btnUnitTypeChoose);
            this.Controls.Add(this.btnAreaChoose);
            this.Controls.Add(this.lblWeightType);
            this.Controls.Add(this.cboWeightType);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.dgProductInput);
            this.Controls.Add(this.tbProductInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProductInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品资料录入";
            this.Load += new System.EventHandler(this.frmProductInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProductInput)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Functions
		private void frmProductInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出商品数据
				this.Cursor = Cursors.WaitCursor;
				products = product.GetProducts(assist.CompanyId);	
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			if(products == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			// The handler is attached after loading, so filling the DataSet does not fire
			// ProductId validation.
			products.Tables["StockSellStorage_Products"].ColumnChanged 
				+= new DataColumnChangeEventHandler(Products_ColumnChanged);

			try
			{
				// These must run before the grid is bound, because CreateStyles maps grid columns
				// to ProductCategoryName, UnitTypeName, WeightTypeName and AreaName, which exist
				// only after these calls.
				AddNameColumn("StockSellStorage_ProductCategorys","ProductCategoryId","ProductCategoryName");
				AddNameColumn("StockSellStorage_UnitTypes","UnitTypeId","UnitTypeName");
				AddNameColumn("StockSellStorage_WeightTypes","WeightTypeId","WeightTypeName");
				AddNameColumn("StockSellStorage_Areas","AreaId","AreaName");
				//没有重量单位选择窗口，用下拉框选择
				cboWeightType.DataSource = products.Tables["StockSellStorage_WeightTypes"];
				cboWeightType.DisplayMember = "WeightTypeName";
				cboWeightType.ValueMember = "WeightTypeId";

				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgProductInput);

				dv = new DataView(products.Tables["StockSellStorage_Products"]);
				// New rows come only from the Add button, so each one gets a generated
				// ProductId, the CompanyId and operator stamps.
				dv.AllowNew = false;
				dgProductInput.DataSource = dv;
				int count = products.Tables["StockSellStorage_Products"].Rows.Count;
				// An empty table shows 0/0; otherwise the counter starts at 1 of the row count.
				if(count == 0)
					UpdateNavigator(count,count);
				else
					UpdateNavigator(1,count);
				// Brings the combo in line with the first row, since CurrentCellChanged may not
				// fire for the initial cell.
				ShowWeightType();
			}
			catch(Exception ex)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
		}
		/// <summary>
		/// ProductId may change only on new rows. On other rows the edit is cancelled.
		/// </summary>
		private void Products_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try	
			{
				if(e.Column.ColumnName == "ProductId")
				{
					// Detached rows are checked too, such as the new row whose ProductId is set
					// before it is added to the table.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						// CheckPrimaryKey counts the edited row too once it is in the table, so
						// one match is expected and a second one is a duplicate.
						if(!CheckPrimaryKey(e.Row["ProductId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改商品编号，要修改商品编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
		}
		/// <summary>
		/// Returns false for an empty key, a key longer than 16 characters, or a key held by two or
		/// more non-deleted rows of the product table. E.g. if an added row is given ProductId "A1"
		/// while a saved row already has "A1", the loop finds both, count reaches 2 and the result
		/// is false. Only rows already in the table are counted.
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			if(iPrimaryKey == "")
				return false;
			if(iPrimaryKey.Length > 16 )
				return false;
			try
			{
				int count = 0;
				for(int i = 0;i < products.Tables["StockSellStorage_Products"].Rows.Count;i++)
				{
					DataRow dr = products.Tables["StockSellStorage_Products"].Rows[i];					
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["ProductId"].ToString() == iPrimaryKey)
						{
							count++;
							if(count > 1)
								return false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;			
		}
		/// <summary>
		/// HasChanges covers added, modified and deleted rows in every table of the DataSet; on an
		/// error the user is told and false is returned, which skips saving.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return products.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// Moving the current cell to (-1,-1) and back makes the grid finish the cell being edited,
		/// and EndCurrentEdit then pushes the row edit into the DataTable; without this the last
		/// typed value would not be seen by HasChanges or GetChanges.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				// 表格没有记录时不移动单元格（Mono的DataGrid此时会抛出下标越界）
				if(dv != null && dv.Count > 0)
				{
					int rowIndex = dgProductInput.CurrentCell.RowNumber;
					int colIndex = dgProductInput.CurrentCell.ColumnNumber;
					dgProductInput.CurrentCell = new DataGridCell(-1,-1);
					dgProductInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// Stamps Operator and OperationTime on Modified rows only; added rows got their stamps in
		/// Add. It must run before GetChanges so the stamps are part of the update.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i = 0;i < products.Tables["StockSellStorage_Products"].Rows.Count;i++)
				{
					DataRow dr = products.Tables["StockSellStorage_Products"].Rows[i];					
					if(dr.RowState != DataRowState.Deleted && dr.RowState == DataRowState.Modified)
					{
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// Counts rows not marked Deleted, which equals the number of rows the unfiltered view
		/// shows; used as the navigation total and, minus one, as the last grid row index. Returns
		/// 0 if the table cannot be read.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < products.Tables["StockSellStorage_Products"].Rows.Count;i++)
				{
					DataRow dr = products.Tables["StockSellStorage_Products"].Rows[i];					
					if(dr.RowState != DataRowState.Deleted)
						count++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				count = 0;
			}
			return count;
		}
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// E.g. position 3 of 10 shows 第3/10个商品.
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个商品";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// The name columns are set read-only because they are expression columns computed from the
		/// lookup tables; their ids change only through the buttons below the grid and the combo
		/// box.
		/// </summary>
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			table.MappingName = "StockSellStorage_Products";			
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，空值文本，对齐方式。

			//类别、单位、重量单位、区域只显示名称，用下方按钮和下拉框选择
			AddColumn(table,"商品编号","ProductId",105,false);
			// ProductId must stay the first column: Delete finds the row to remove by reading grid
			// column 0.
			AddColumn(table,"商品名称","ProductName",100,false);
			AddColumn(table,"商品类别","ProductCategoryName",80,true);
			AddColumn(table,"计量单位","UnitTypeName",60,true);
			AddColumn(table,"批发价格","ProductBatchPrice",70,false);
			AddColumn(table,"零售价格","ProductGroceryPrice",70,false);
			AddColumn(table,"预警库存","ProductAlarmQuantity",60,false);
			AddColumn(table,"商品重量","ProductWeight",60,false);
			AddColumn(table,"重量单位","WeightTypeName",60,true);
			AddColumn(table,"保质天数","ProductQualityDate",60,false);
			AddColumn(table,"所属区域","AreaName",80,true);
			AddColumn(table,"联系人","ProductLinkman",60,false);
			AddColumn(table,"联系电话","ProductPhone",80,false);
			AddColumn(table,"备注信息","Remark",200,false);
			dg.TableStyles.Add(table);			
		}
		private void AddColumn(DataGridTableStyle iTable,string iHeaderText,string iMappingName,int iWidth,bool iReadOnly)
		{
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.HeaderText = iHeaderText;
			column.MappingName = iMappingName;
			column.Width = iWidth;
			column.NullText = "";
			column.ReadOnly = iReadOnly;
			column.Alignment = HorizontalAlignment.Left;
			iTable.GridColumnStyles.Add(column);
		}
		/// <summary>
		/// 给商品表加一个只读的名称列，按编号从同一数据集的名称表取得。
		/// </summary>
		private void AddNameColumn(string iTableName,string iIdColumn,string iNameColumn)
		{
			// The relation is named after the lookup table and links its id column to the same
			// column in the product table; adding it twice with one name throws, so this runs once
			// per table. E.g. for StockSellStorage_Areas, AreaName shows the AreaName of the area
			// whose AreaId equals the product's AreaId, or DBNull when none matches.
			DataTable dt = products.Tables["StockSellStorage_Products"];
			// 名称表因此带了关系，选择窗口的表格会显示关系链接，所以选择窗口拿名称表的副本。
			// 不建约束：编号在名称表中找不到的商品照样显示和保存
			products.Relations.Add(iTableName,products.Tables[iTableName].Columns[iIdColumn],dt.Columns[iIdColumn],false);
			// The expression is recomputed when the product's id changes, so a name updates in the
			// grid as soon as a dialog or the combo writes a new id.
			dt.Columns.Add(iNameColumn,typeof(string),"Parent(" + iTableName + ")." + iNameColumn);
		}
		/// <summary>
		/// 表格当前行对应的商品记录，没有记录时为null。
		/// </summary>
		private DataRow CurrentRow()
		{
			if(dv == null || dv.Count == 0)
				return null;
			// With no sort or filter on the view, grid row numbers match view indexes, i.e. table
			// order without deleted rows.
			return dv[dgProductInput.CurrentCell.RowNumber].Row;
		}
		/// <summary>
		/// 打开选择窗口，选中的编号由选择窗口直接写入当前商品记录。
		/// </summary>
		private void ChooseForCurrentRow(int iChoose)
		{
			try
			{
				MoveCurrencyCell();
				DataRow dr = CurrentRow();
				if(dr == null)
				{
					MessageBox.Show("请先新增商品！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(iChoose == 0)
					new frmProductCategoryChoose(products.Tables["StockSellStorage_ProductCategorys"].Copy(),dr).ShowDialog();
				else if(iChoose == 1)
					new frmUnitTypeChoose(products.Tables["StockSellStorage_UnitTypes"].Copy(),dr).ShowDialog();
				else
					new frmAreaChoose(products.Tables["StockSellStorage_Areas"].Copy(),dr).ShowDialog();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 重量单位下拉框显示当前商品的重量单位。
		/// </summary>
		private void ShowWeightType()
		{
			DataRow dr = CurrentRow();
			// Reset before selecting so the combo does not keep the previous row's unit while
			// switching rows.
			cboWeightType.SelectedIndex = -1;
			if(dr != null)
				cboWeightType.SelectedValue = dr["WeightTypeId"].ToString();
		}
		private void ZeroButton()
		{
			btnProductCategoryChoose.Enabled = false;
			btnUnitTypeChoose.Enabled = false;
			btnAreaChoose.Enabled = false;
			cboWeightType.Enabled = false;
			// Buttons 0 to 8 are disabled and button 9, Exit, stays enabled, so after a failed
			// load the form can only be closed.
			tbProductInput.Buttons[0].Enabled = false;
			tbProductInput.Buttons[1].Enabled = false;
			tbProductInput.Buttons[2].Enabled = false;
			tbProductInput.Buttons[3].Enabled = false;
			tbProductInput.Buttons[4].Enabled = false;
			tbProductInput.Buttons[5].Enabled = false;
			tbProductInput.Buttons[6].Enabled = false;
			tbProductInput.Buttons[7].Enabled = false;
			tbProductInput.Buttons[8].Enabled = false;
		}
		#endregion

		#region Events
		private void dgProductInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{				
				if(products != null)
				{
					// Grid rows are 0-based, hence +1; the total counts non-deleted rows to match
					// what the view shows.
					UpdateNavigator(dgProductInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
					ShowWeightType();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		private void btnProductCategoryChoose_Click(object sender, System.EventArgs e)
		{
			ChooseForCurrentRow(0);
		}
		private void btnUnitTypeChoose_Click(object sender, System.EventArgs e)
		{
			ChooseForCurrentRow(1);
		}
		private void btnAreaChoose_Click(object sender, System.EventArgs e)
		{
			ChooseForCurrentRow(2);
		}
		/// <summary>
		/// SelectionChangeCommitted fires only on a user choice, not when ShowWeightType sets
		/// SelectedValue, so syncing the combo never writes to the row.
		/// </summary>
		private void cboWeightType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				DataRow dr = CurrentRow();
				if(dr != null && cboWeightType.SelectedValue != null)
					dr["WeightTypeId"] = cboWeightType.SelectedValue.ToString();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Cases depend on button positions in the toolbar; reordering Buttons in
		/// InitializeComponent changes which case runs, and ZeroButton uses the same indices.
		/// </summary>
		private void tbProductInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//响应方式自定义如果点击ToolBar按钮，执行的方法
			//通过tbProductInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			switch(tbProductInput.Buttons.IndexOf(e.Button))
			{
					//如果Index是0：执行的方法，以下类推
				case 0:				//第一页
					try
					{
						dgProductInput.CurrentCell = new DataGridCell(0,dgProductInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 1:				//上一页				
					try
					{
						if(dgProductInput.CurrentCell.RowNumber < pageCount)
							dgProductInput.CurrentCell = new DataGridCell(0,dgProductInput.CurrentCell.ColumnNumber);											
						else
							dgProductInput.CurrentCell = new DataGridCell(dgProductInput.CurrentCell.RowNumber - pageCount,dgProductInput.CurrentCell.ColumnNumber);											
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 2:				//下一页
					try
					{
						// Traced with 30 rows from row 3: the first step moves to row 11, then
						// 30-1-11=18 exceeds 12, so the cell goes to row 23. From row 20: 29-20=9
						// is at most 12, so it goes to the last row, 29. With 8 rows from row 3
						// the first step is skipped and 7-3=4 leads to row 7.
						if(dgProductInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgProductInput.CurrentCell = new DataGridCell(pageCount - 1,dgProductInput.CurrentCell.ColumnNumber);						
						}
						if(CountUnDeletedRecord() - 1 - dgProductInput.CurrentCell.RowNumber <= pageCount)
							dgProductInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgProductInput.CurrentCell.ColumnNumber);						
						else
							dgProductInput.CurrentCell = new DataGridCell(dgProductInput.CurrentCell.RowNumber + pageCount,dgProductInput.CurrentCell.ColumnNumber);											

					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 3:				//最后一页
					try
					{
						// The last grid row is the count of non-deleted rows minus one.
						dgProductInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgProductInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 4:				//新增
					MoveCurrencyCell();
					try
					{
						DataRow dr = products.Tables["StockSellStorage_Products"].NewRow();
						// Setting ProductId on the new row passes through Products_ColumnChanged,
						// which checks the generated key before the row is added.
						dr["ProductId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						// 价格和数量从0开始，库存数量、金额和进货价由进货和销售累计
						dr["ProductBatchPrice"] = 0;
						dr["ProductGroceryPrice"] = 0;
						dr["ProductPrice"] = 0;
						dr["ProductQuantity"] = 0;
						dr["ProductSum"] = 0;
						dr["ProductAlarmQuantity"] = 0;
						dr["ProductQuantityInputTotal"] = 0;
						dr["ProductSumInputTotal"] = 0;
						dr["ProductQualityDate"] = 0;
						dr["ProductWeight"] = 0;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						// Appended at the end of the table, so in the unsorted view it becomes the
						// last row, index CountUnDeletedRecord()-1.
						products.Tables["StockSellStorage_Products"].Rows.Add(dr);
						dgProductInput.Refresh();
						// Mono的DataGrid不显示空表中新增的第一行，刷新绑定后才显示
						((CurrencyManager)this.BindingContext[dv]).Refresh();

						// Column 1 is chosen because ProductId is already generated and the
						// name is what the user fills in next.
						dgProductInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,1);
						UpdateNavigator(dgProductInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 5:				//删除
					MoveCurrencyCell();
					try
					{
						for(int i = 0;i < products.Tables["StockSellStorage_Products"].Rows.Count;i++)
						{
							DataRow dr = products.Tables["StockSellStorage_Products"].Rows[i];					
							// Rows are matched by the value in grid column 0, which the table
							// style maps to ProductId. Only the first match is deleted.
							if(dr.RowState != DataRowState.Deleted && 
								dr["ProductId"].ToString() == dgProductInput[dgProductInput.CurrentCell.RowNumber,0].ToString())
							{
								// A deleted saved row stays in the table as Deleted until
								// AcceptChanges and is skipped by the counts; deleting a row that
								// is still Added removes it outright.
								dr.Delete();
								UpdateNavigator(dgProductInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
								return;
							}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 6:				//保存
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())
						{
							// Runs before GetChanges so the operator stamps on modified rows are
							// sent with the update.
							UpdateTrace();
							try
							{
								this.Cursor = Cursors.WaitCursor;
								// Only changed rows are sent. Success is judged from the returned
								// text: any occurrence of 失败 counts as failure and leaves every
								// change pending for another try.
								string updateResult = product.UpdateProducts(products.GetChanges());
								this.Cursor = Cursors.Default;
								if(updateResult.IndexOf("失败") == -1)
								{
									// Clears all row states, so deleted rows leave the table and
									// HasChanges becomes false.
									products.AcceptChanges();
									ShowWeightType();	// AcceptChanges 也重置了重量单位表，下拉框随之清空
									MessageBox.Show(updateResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);	
								}
								else
								{
									MessageBox.Show(updateResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						// At this point no Deleted rows remain (nothing was changed, or
						// AcceptChanges ran), so the full row count equals the view count.
						int count = products.Tables["StockSellStorage_Products"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgProductInput.CurrentCell.RowNumber + 1,count);

					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 7:				//取消
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())
						{
							// Drops added rows, restores deleted ones and original values in every
							// table of the DataSet.
							products.RejectChanges();	
							UpdateNavigator(dgProductInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
							break;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 8:				//打印	
					MoveCurrencyCell();
					// Restored in finally, so the relative report paths below are resolved against
					// the same directory on every print, whatever the report dialog does.
					string savedDirectory = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						// Looks under the working directory first, then two levels up.
						if(File.Exists(@"CrystalReport/crtProductInput.rpt"))
							fileName =	@"CrystalReport/crtProductInput.rpt";
						else if(File.Exists(@"../../CrystalReport/crtProductInput.rpt"))
							fileName =	@"../../CrystalReport/crtProductInput.rpt";
						else
						{
							fileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(products == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// Receives the whole DataSet, including edits not yet saved.
						frmCrystalReport printForm = new frmCrystalReport(products,fileName,assist.CompanyReportHeader + "商品列表");
						printForm.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					finally
					{
						Directory.SetCurrentDirectory(savedDirectory);
					}
					break;
				case 9:				//退出
					// After a failed load, products may be null, so exit skips the save checks.
					if(!isError)
					{					
						MoveCurrencyCell();
						if(CheckChanged())
						{
							// Yes saves and closes only if the save succeeds, No discards and
							// closes, Cancel keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result == DialogResult.Yes)		//保存
							{
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string updateResult = product.UpdateProducts(products.GetChanges());
									this.Cursor = Cursors.Default;
									if(updateResult.IndexOf("失败") == -1)
									{
										products.AcceptChanges();
										MessageBox.Show(updateResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);		
										ClientAssist.EnableMenu(MdiParent);
										Close();
									}
									else
									{
										MessageBox.Show(updateResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(result == DialogResult.No)	//直接退出
							{
								ClientAssist.EnableMenu(MdiParent);
								Close();	//关闭Form
							}
							else //取消退出
							{
								break;
							}					
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent);
							Close();	//关闭Form
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent);
						Close();	//关闭Form
					}
					break;
			}
		}
		#endregion
	}
}
