/*
 * Loads the company's storehouses into a DataSet and shows them in an editable grid through a
 * DataView. One toolbar handler, switching on button index, drives paging by 17 rows, add, delete,
 * save, cancel, print and exit. Edits stay in the DataSet until Save sends only its changes to the
 * StoreHouses service and accepts them locally on success. Most buttons first commit the cell
 * being edited. Adding, deleting and rejecting rows unbind the grid first and rebind it through
 * BindGrid. Load disables the parent menu, and only Exit re-enables it.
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
	/// <summary>
	/// 仓库资料录入：在表格中新增、修改、删除本公司的仓库并保存。
	/// </summary>
	public class frmStoreHouseInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStoreHouseInput;
		private System.Windows.Forms.ToolBar tbStoreHouseInput;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputFrist;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputPrevious;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputNext;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputLast;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputAdd;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputDelete;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputSave;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputCancel;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputPrint;
		private System.Windows.Forms.ToolBarButton tbStoreHouseInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgStoreHouseInput;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Source of the company id, employee id, generated ids and report header used throughout.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Bound to the grid. Its default row filter hides Deleted rows, so grid row numbers run
		/// over the non-deleted rows counted by CountUnDeletedRecord.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails, so that Exit skips committing edits and checking for changes on
		/// a DataSet that may be null.
		/// </summary>
		private bool isError = false;
		private StoreHouses storeHouse = new StoreHouses();
		/// <summary>
		/// Null until Load succeeds. It holds the table StockSellStorage_StoreHouses, whose rows
		/// keep their RowState until a save or cancel.
		/// </summary>
		private DataSet storeHouses = null;
		private int pageCount = 17;		//翻页记录个数

		public frmStoreHouseInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			// ControlBox is turned off in the designer, leaving the toolbar's Exit to close the
			// form and call EnableMenu on this parent.
			MdiParent = parent;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseInput));
			this.ilStoreHouseInput = new System.Windows.Forms.ImageList(this.components);
			this.tbStoreHouseInput = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgStoreHouseInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilStoreHouseInput
			// 
			this.ilStoreHouseInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStoreHouseInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStoreHouseInput.ImageStream")));
			this.ilStoreHouseInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStoreHouseInput
			// 
			this.tbStoreHouseInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStoreHouseInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStoreHouseInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbStoreHouseInputFrist,
																								this.tbStoreHouseInputPrevious,
																								this.tbStoreHouseInputNext,
																								this.tbStoreHouseInputLast,
																								this.tbStoreHouseInputAdd,
																								this.tbStoreHouseInputDelete,
																								this.tbStoreHouseInputSave,
																								this.tbStoreHouseInputCancel,
																								this.tbStoreHouseInputPrint,
																								this.tbStoreHouseInputExit});
			this.tbStoreHouseInput.DropDownArrows = true;
			this.tbStoreHouseInput.ImageList = this.ilStoreHouseInput;
			this.tbStoreHouseInput.Location = new System.Drawing.Point(0, 0);
			this.tbStoreHouseInput.Name = "tbStoreHouseInput";
			this.tbStoreHouseInput.ShowToolTips = true;
			this.tbStoreHouseInput.Size = new System.Drawing.Size(788, 42);
			this.tbStoreHouseInput.TabIndex = 48;
			this.tbStoreHouseInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStoreHouseInput_ButtonClick);
			// 
			// tbStoreHouseInputFrist
			// 
			this.tbStoreHouseInputFrist.ImageIndex = 0;
			this.tbStoreHouseInputFrist.Tag = "tbStoreHouseInputFrist";
			this.tbStoreHouseInputFrist.Text = "首页";
			this.tbStoreHouseInputFrist.ToolTipText = "第一页";
			// 
			// tbStoreHouseInputPrevious
			// 
			this.tbStoreHouseInputPrevious.ImageIndex = 1;
			this.tbStoreHouseInputPrevious.Tag = "tbStoreHouseInputPrevious";
			this.tbStoreHouseInputPrevious.Text = "上页";
			this.tbStoreHouseInputPrevious.ToolTipText = "上一页";
			// 
			// tbStoreHouseInputNext
			// 
			this.tbStoreHouseInputNext.ImageIndex = 2;
			this.tbStoreHouseInputNext.Tag = "tbStoreHouseInputNext";
			this.tbStoreHouseInputNext.Text = "下页";
			this.tbStoreHouseInputNext.ToolTipText = "下一页";
			// 
			// tbStoreHouseInputLast
			// 
			this.tbStoreHouseInputLast.ImageIndex = 3;
			this.tbStoreHouseInputLast.Tag = "tbStoreHouseInputLast";
			this.tbStoreHouseInputLast.Text = "末页";
			this.tbStoreHouseInputLast.ToolTipText = "最后一页";
			// 
			// tbStoreHouseInputAdd
			// 
			this.tbStoreHouseInputAdd.ImageIndex = 4;
			this.tbStoreHouseInputAdd.Tag = "tbStoreHouseInputAdd";
			this.tbStoreHouseInputAdd.Text = "新增";
			this.tbStoreHouseInputAdd.ToolTipText = "新增";
			// 
			// tbStoreHouseInputDelete
			// 
			this.tbStoreHouseInputDelete.ImageIndex = 5;
			this.tbStoreHouseInputDelete.Tag = "tbStoreHouseInputDelete";
			this.tbStoreHouseInputDelete.Text = "删除";
			this.tbStoreHouseInputDelete.ToolTipText = "删除";
			// 
			// tbStoreHouseInputSave
			// 
			this.tbStoreHouseInputSave.ImageIndex = 6;
			this.tbStoreHouseInputSave.Tag = "tbStoreHouseInputSave";
			this.tbStoreHouseInputSave.Text = "保存";
			this.tbStoreHouseInputSave.ToolTipText = "保存";
			// 
			// tbStoreHouseInputCancel
			// 
			this.tbStoreHouseInputCancel.ImageIndex = 7;
			this.tbStoreHouseInputCancel.Tag = "tbStoreHouseInputCancel";
			this.tbStoreHouseInputCancel.Text = "取消";
			this.tbStoreHouseInputCancel.ToolTipText = "取消";
			// 
			// tbStoreHouseInputPrint
			// 
			this.tbStoreHouseInputPrint.ImageIndex = 8;
			this.tbStoreHouseInputPrint.Tag = "tbStoreHouseInputPrint";
			this.tbStoreHouseInputPrint.Text = "打印";
			this.tbStoreHouseInputPrint.ToolTipText = "打印";
			// 
			// tbStoreHouseInputExit
			// 
			this.tbStoreHouseInputExit.ImageIndex = 9;
			this.tbStoreHouseInputExit.Tag = "tbStoreHouseInputExit";
			this.tbStoreHouseInputExit.Text = "退出";
			this.tbStoreHouseInputExit.ToolTipText = "退出";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 13);
			this.lblNavigation.TabIndex = 53;
			this.lblNavigation.Text = "记录导航";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 52;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// dgStoreHouseInput
			// 
			this.dgStoreHouseInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgStoreHouseInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStoreHouseInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStoreHouseInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgStoreHouseInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStoreHouseInput.CaptionText = "                                                            仓库列表";
			this.dgStoreHouseInput.DataMember = "";
			this.dgStoreHouseInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouseInput.Location = new System.Drawing.Point(8, 48);
			this.dgStoreHouseInput.Name = "dgStoreHouseInput";
			this.dgStoreHouseInput.Size = new System.Drawing.Size(776, 368);
			this.dgStoreHouseInput.TabIndex = 51;
			this.dgStoreHouseInput.CurrentCellChanged += new System.EventHandler(this.dgStoreHouseInput_CurrentCellChanged);
			// 
			// frmStoreHouseInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgStoreHouseInput);
			this.Controls.Add(this.tbStoreHouseInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "仓库资料录入";
			this.Load += new System.EventHandler(this.frmStoreHouseInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		private void frmStoreHouseInput_Load(object sender, System.EventArgs e)
		{
			// Runs before any check, so the menu stays disabled even when loading fails, until
			// Exit.
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出仓库数据
				this.Cursor = Cursors.WaitCursor;
				storeHouses = storeHouse.GetStoreHouses(assist.CompanyId);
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
			// A null result without an exception is handled like a failed load.
			if(storeHouses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			//取完数据后再挂校验事件，填充数据时不校验
			storeHouses.Tables["StockSellStorage_StoreHouses"].ColumnChanged
				+= new DataColumnChangeEventHandler(StoreHouses_ColumnChanged);

			try
			{
				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgStoreHouseInput);

				dv = new DataView(storeHouses.Tables["StockSellStorage_StoreHouses"]);
				//新记录只能由新增按钮产生
				dv.AllowNew = false;
				dgStoreHouseInput.DataSource = dv;
				// Starts the navigator at 1 of count, or 0/0 when the table is empty. After that,
				// the grid's CurrentCellChanged keeps it current.
				int count = storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;
				if(count == 0)
					UpdateNavigator(count,count);
				else
					UpdateNavigator(1,count);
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
		/// 仓库编号只有新增的记录才能修改
		/// </summary>
		private void StoreHouses_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName == "StoreHouseId")
				{
					// A Detached row, one made by NewRow but not yet added, is accepted like an
					// Added row. Any other state means the row was loaded or already saved.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						if(!CheckPrimaryKey(e.Row["StoreHouseId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改仓库编号，要修改仓库编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
		/// 编号非空、不超过16位，并且在未删除的记录中唯一
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			// DBNull ids also fail here, because their ToString is empty.
			if(iPrimaryKey == "")
				return false;
			if(iPrimaryKey.Length > 16 )
				return false;
			try
			{
				int count = 0;
				// Deleted rows are skipped, since reading their current values throws and their
				// ids may be reused. For example, with rows A, B and a deleted C, a new row set to
				// C counts once and passes, while one set to A counts twice and fails.
				for(int i = 0;i < storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;i++)
				{
					DataRow dr = storeHouses.Tables["StockSellStorage_StoreHouses"].Rows[i];
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["StoreHouseId"].ToString() == iPrimaryKey)
						{
							count++;
							//被检查的记录本身也在表中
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
		private bool CheckChanged()
		{
			try
			{
				// An error is reported and treated as no changes, so Save, Cancel and Exit then
				// act as if nothing were pending.
				return ClientAssist.HasChanges(storeHouses);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		private void MoveCurrencyCell()
		{
			try
			{
				//表格为空时没有正在编辑的单元格（Mono下空表格设置CurrentCell会出错）
				if(storeHouses != null && CountUnDeletedRecord() > 0)
				{
					//移开再移回当前单元格，提交正在编辑的内容
					int rowIndex = dgStoreHouseInput.CurrentCell.RowNumber;
					int colIndex = dgStoreHouseInput.CurrentCell.ColumnNumber;
					dgStoreHouseInput.CurrentCell = new DataGridCell(-1,-1);
					dgStoreHouseInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					// EndCurrentEdit then ends the row edit through the view's currency manager.
					// This lets RowState and the change check see the typed value before saving,
					// cancelling or printing.
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Called first in SaveStoreHouses. Only Modified rows are stamped: added rows got Operator
		/// and OperationTime when created, and Deleted rows are skipped.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i = 0;i < storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;i++)
				{
					DataRow dr = storeHouses.Tables["StockSellStorage_StoreHouses"].Rows[i];
					//修改过的记录记下操作员和操作时间
					if(dr.RowState == DataRowState.Modified)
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
		/// Matches the number of rows the grid shows. An error yields 0, which makes the toolbar
		/// skip navigation and delete.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;i++)
				{
					if(storeHouses.Tables["StockSellStorage_StoreHouses"].Rows[i].RowState != DataRowState.Deleted)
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
				// For example, the second of three rows shows 第2/3个仓库.
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个仓库";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			table.MappingName = "StockSellStorage_StoreHouses";
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，对齐方式，格式
			AddColumn(table,"仓库编号","StoreHouseId",105,HorizontalAlignment.Left,"");
			AddColumn(table,"仓库名称","StoreHouseName",100,HorizontalAlignment.Left,"");
			DataGridBoolColumn StoreHouseStatusColumn = new DataGridBoolColumn();
			StoreHouseStatusColumn.HeaderText = "是否启用";
			StoreHouseStatusColumn.MappingName = "StoreHouseStatus";
			StoreHouseStatusColumn.Width = 60;
			// With AllowNull off, the checkbox toggles only between true and false, never DBNull.
			StoreHouseStatusColumn.AllowNull = false;
			StoreHouseStatusColumn.Alignment = HorizontalAlignment.Center;
			table.GridColumnStyles.Add(StoreHouseStatusColumn);
			AddColumn(table,"仓库电话","StoreHousePhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"仓库传真","StoreHouseFax",80,HorizontalAlignment.Left,"");
			AddColumn(table,"邮政编码","StoreHouseZipcode",80,HorizontalAlignment.Left,"");
			AddColumn(table,"联系人","StoreHouseLinkman",45,HorizontalAlignment.Left,"");
			AddColumn(table,"联系电话","StoreHouseLinkmanPhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"仓库地址","StoreHouseAddress",200,HorizontalAlignment.Left,"");
			AddColumn(table,"起始日期","StoreHouseStartDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"结束日期","StoreHouseEndDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"备注信息","Remark",200,HorizontalAlignment.Left,"");
			dg.TableStyles.Add(table);
		}
		private void AddColumn(DataGridTableStyle iTable,string iHeaderText,string iMappingName,int iWidth,HorizontalAlignment iAlignment,string iFormat)
		{
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.HeaderText = iHeaderText;
			column.MappingName = iMappingName;
			column.Width = iWidth;
			// DBNull cells show blank instead of the grid's default null text.
			column.NullText = "";
			column.Alignment = iAlignment;
			column.Format = iFormat;
			iTable.GridColumnStyles.Add(column);
		}
		/// <summary>
		/// Indexes 0 to 8 follow the button order in InitializeComponent, so reordering buttons
		/// changes which one stays enabled.
		/// </summary>
		private void ZeroButton()
		{
			//出错后只保留退出按钮
			for(int i = 0;i < 9;i++)
				tbStoreHouseInput.Buttons[i].Enabled = false;
		}
		/// <summary>
		/// 记录增删后重新绑定表格，光标放到第iRow行。Mono的DataGrid在绑定状态下增删记录后
		/// 当前单元格可能越界，此后再也不能移动，所以增删前先解除绑定(DataSource = null)。
		/// </summary>
		private void BindGrid(int iRow)
		{
			dgStoreHouseInput.DataSource = dv;
			// Clamps to the last visible row. Deleting row 4 of 5 leaves 4 rows, so the cursor
			// goes to row 3; with no rows iRow ends at -1 and CurrentCell is not set. Column 1 is
			// the name.
			if(iRow > CountUnDeletedRecord() - 1)
				iRow = CountUnDeletedRecord() - 1;
			if(iRow >= 0)
				dgStoreHouseInput.CurrentCell = new DataGridCell(iRow,1);
		}
		private bool SaveStoreHouses()
		{
			// Stamped before GetChanges, so the operator fields are sent with the changes.
			UpdateTrace();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Only added, modified and deleted rows are sent; callers check for changes first.
				string updateResult = storeHouse.UpdateStoreHouses(storeHouses.GetChanges());
				this.Cursor = Cursors.Default;
				//返回信息不含"失败"即保存成功；失败时保留修改，可改正后再保存
				if(updateResult.IndexOf("失败") == -1)
				{
					// Accepting makes all rows Unchanged and drops Deleted rows. After this, a
					// later Cancel cannot undo what was saved, and the next change check is false.
					storeHouses.AcceptChanges();
					MessageBox.Show(updateResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				MessageBox.Show(updateResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}
		#endregion

		#region Events
		private void dgStoreHouseInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skipped while storeHouses is null, as after a failed load.
				if(storeHouses != null)
					UpdateNavigator(dgStoreHouseInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tbStoreHouseInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//通过tbStoreHouseInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			//没有记录时不翻页、不删除（Mono下空表格设置CurrentCell会使表格失效）
			int index = tbStoreHouseInput.Buttons.IndexOf(e.Button);
			if((index < 4 || index == 5) && CountUnDeletedRecord() == 0)
				return;
			// Cases follow the toolbar's button order, the same order ZeroButton relies on.
			switch(index)
			{
				case 0:				//第一页
					try
					{
						dgStoreHouseInput.CurrentCell = new DataGridCell(0,dgStoreHouseInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:				//上一页
					try
					{
						// Steps back pageCount rows, or to row 0 when fewer remain: from row 20 it
						// goes to row 3, from row 10 to row 0.
						if(dgStoreHouseInput.CurrentCell.RowNumber < pageCount)
							dgStoreHouseInput.CurrentCell = new DataGridCell(0,dgStoreHouseInput.CurrentCell.ColumnNumber);
						else
							dgStoreHouseInput.CurrentCell = new DataGridCell(dgStoreHouseInput.CurrentCell.RowNumber - pageCount,dgStoreHouseInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:				//下一页
					try
					{
						// From the first page it first jumps to row 16, then steps. With 40 rows
						// and the cursor on row 5, it lands on 16 and then 33. From 33 only 6 rows
						// remain, within a page, so it goes to the last row, 39. With fewer than
						// 17 rows it goes straight to the last row.
						if(dgStoreHouseInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgStoreHouseInput.CurrentCell = new DataGridCell(pageCount - 1,dgStoreHouseInput.CurrentCell.ColumnNumber);
						}
						if(CountUnDeletedRecord() - 1 - dgStoreHouseInput.CurrentCell.RowNumber <= pageCount)
							dgStoreHouseInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgStoreHouseInput.CurrentCell.ColumnNumber);
						else
							dgStoreHouseInput.CurrentCell = new DataGridCell(dgStoreHouseInput.CurrentCell.RowNumber + pageCount,dgStoreHouseInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:				//最后一页
					try
					{
						dgStoreHouseInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgStoreHouseInput.CurrentCell.ColumnNumber);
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
						DataRow dr = storeHouses.Tables["StockSellStorage_StoreHouses"].NewRow();
						dr["StoreHouseId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						//新仓库默认启用，起止日期不能为空（仓库详细资料要读取）
						dr["StoreHouseStatus"] = true;
						dr["StoreHouseStartDate"] = DateTime.Today;
						dr["StoreHouseEndDate"] = DateTime.Today.AddYears(1);
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						// Unbound before Rows.Add for the reason given on BindGrid. The row is
						// appended to the table, so when the view is unsorted,
						// CountUnDeletedRecord()-1 in BindGrid selects it.
						dgStoreHouseInput.DataSource = null;
						storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Add(dr);
						//编号已生成，光标停在新记录的仓库名称上
						BindGrid(CountUnDeletedRecord() - 1);
						UpdateNavigator(dgStoreHouseInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						// Grid and table rows are matched by the id in grid column 0, not by
						// position, because the table still holds Deleted rows that the grid
						// hides. Only the first match is deleted.
						for(int i = 0;i < storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;i++)
						{
							DataRow dr = storeHouses.Tables["StockSellStorage_StoreHouses"].Rows[i];
							//第0列是仓库编号
							if(dr.RowState != DataRowState.Deleted &&
								dr["StoreHouseId"].ToString() == dgStoreHouseInput[dgStoreHouseInput.CurrentCell.RowNumber,0].ToString())
							{
								int rowIndex = dgStoreHouseInput.CurrentCell.RowNumber;
								dgStoreHouseInput.DataSource = null;
								// A row that was Added is removed outright. Any other row becomes
								// Deleted and stays in Rows until it is saved or cancelled.
								dr.Delete();
								BindGrid(rowIndex);
								UpdateNavigator(dgStoreHouseInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						if(CheckChanged() && !SaveStoreHouses())
							break;
						// Rows.Count includes Deleted rows, but after a successful save none
						// remain.
						int count = storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgStoreHouseInput.CurrentCell.RowNumber + 1,count);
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
							int rowIndex = dgStoreHouseInput.CurrentCell.RowNumber;
							dgStoreHouseInput.DataSource = null;
							// Drops Added rows and restores Deleted and Modified rows to their
							// values from the load or the last successful save.
							storeHouses.RejectChanges();
							BindGrid(rowIndex);
							UpdateNavigator(dgStoreHouseInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:				//打印
					MoveCurrencyCell();
					// The working directory is saved here and restored in finally, whatever the
					// report form does. The report file is looked up relative to it, first under
					// CrystalReport, then two levels up.
					string filePath = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						if(File.Exists("CrystalReport/crtStoreHouseInput.rpt"))
							fileName = "CrystalReport/crtStoreHouseInput.rpt";
						else if(File.Exists("../../CrystalReport/crtStoreHouseInput.rpt"))
							fileName = "../../CrystalReport/crtStoreHouseInput.rpt";
						else
						{
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// Leaves the switch; finally still restores the directory.
							break;
						}

						if(storeHouses == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						//报表参数Argument0为当前仓库编号
						string storeHouseId = "";
						// With no visible rows, the report gets an empty id.
						if(CountUnDeletedRecord() > 0)
							storeHouseId = dgStoreHouseInput[dgStoreHouseInput.CurrentCell.RowNumber,0].ToString();
						frmCrystalReport printForm = new frmCrystalReport(storeHouses,fileName,assist.CompanyReportHeader + "仓库详细资料",storeHouseId);
						printForm.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(filePath);
					}
					break;
				case 9:				//退出
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())
						{
							// Answering No closes without saving, and the unsaved rows are lost
							// with the form.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							//保存失败或取消时不退出
							if(result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveStoreHouses()))
								break;
						}
					}
					// Restores the menu disabled in Load. It is reached unless the user cancels or
					// a requested save fails.
					ClientAssist.EnableMenu(MdiParent);
					Close();	//关闭Form
					break;
			}
		}
		#endregion
	}
}
