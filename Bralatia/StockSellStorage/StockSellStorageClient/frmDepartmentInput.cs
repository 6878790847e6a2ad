/*
 * An MDI child form that lets the user browse and edit one company's departments in a grid, then
 * save the edits in one batch. On load it disables the parent's menu, fetches a DataSet through
 * the Departments business object, hooks DepartmentId validation to the table's ColumnChanged
 * event, and binds a DataView to the grid. The toolbar handler picks an action by the clicked
 * button's position: navigation, add, delete, save, cancel, print or exit. Edits stay in the
 * DataSet until Save, or Exit with Yes, sends only GetChanges(). A reply that lacks the text 失败
 * counts as success and is accepted locally. Exit re-enables the parent menu before closing.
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
	public class frmDepartmentInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilDepartmentInput;
		private System.Windows.Forms.ToolBar tbDepartmentInput;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputFrist;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputPrevious;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputNext;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputLast;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputAdd;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputDelete;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputSave;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputCancel;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputPrint;
		private System.Windows.Forms.ToolBarButton tbDepartmentInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgDepartmentInput;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyId, EmployeeId, the new-key generator and the report header used
		/// throughout the form.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// The view bound to the grid. Rows marked deleted drop out of it, so grid row numbers
		/// count only undeleted rows.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails, so Exit closes at once without touching departments, which may
		/// still be null.
		/// </summary>
		private bool isError = false;
		private Departments department = new Departments();
		/// <summary>
		/// Holds the department table "StockSellStorage_Departments" and every pending edit. It
		/// stays null until the load succeeds.
		/// </summary>
		private DataSet departments = null;
		/// <summary>
		/// The number of rows the Previous and Next buttons jump. For example, Previous from row 20
		/// lands on row 8.
		/// </summary>
		private int pageCount = 12;


		/// <summary>
		/// The parent becomes the MDI parent. The Load handler later disables its menu, and Exit
		/// re-enables it.
		/// </summary>
		public frmDepartmentInput(frmMain parent, Assist iAssist)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDepartmentInput));
            this.ilDepartmentInput = new System.Windows.Forms.ImageList(this.components);
            this.tbDepartmentInput = new System.Windows.Forms.ToolBar();
            this.tbDepartmentInputFrist = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputNext = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputLast = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputAdd = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputDelete = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputSave = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputCancel = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputPrint = new System.Windows.Forms.ToolBarButton();
            this.tbDepartmentInputExit = new System.Windows.Forms.ToolBarButton();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgDepartmentInput = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dgDepartmentInput)).BeginInit();
            this.SuspendLayout();
            // 
            // ilDepartmentInput
            // 
            this.ilDepartmentInput.ImageSize = new System.Drawing.Size(16, 16);
            this.ilDepartmentInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDepartmentInput.ImageStream")));
            this.ilDepartmentInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbDepartmentInput
            // 
            this.tbDepartmentInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbDepartmentInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDepartmentInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                  this.tbDepartmentInputFrist,
                                                                                                  this.tbDepartmentInputPrevious,
                                                                                                  this.tbDepartmentInputNext,
                                                                                                  this.tbDepartmentInputLast,
                                                                                                  this.tbDepartmentInputAdd,
                                                                                                  this.tbDepartmentInputDelete,
                                                                                                  this.tbDepartmentInputSave,
                                                                                                  this.tbDepartmentInputCancel,
                                                                                                  this.tbDepartmentInputPrint,
                                                                                                  this.tbDepartmentInputExit});
            this.tbDepartmentInput.DropDownArrows = true;
            this.tbDepartmentInput.ImageList = this.ilDepartmentInput;
            this.tbDepartmentInput.Location = new System.Drawing.Point(0, 0);
            this.tbDepartmentInput.Name = "tbDepartmentInput";
            this.tbDepartmentInput.ShowToolTips = true;
            this.tbDepartmentInput.Size = new System.Drawing.Size(496, 42);
            this.tbDepartmentInput.TabIndex = 48;
            this.tbDepartmentInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbDepartmentInput_ButtonClick);
            // 
            // tbDepartmentInputFrist
            // 
            this.tbDepartmentInputFrist.ImageIndex = 0;
            this.tbDepartmentInputFrist.Tag = "tbDepartmentInputFrist";
            this.tbDepartmentInputFrist.Text = "首页";
            this.tbDepartmentInputFrist.ToolTipText = "第一页";
            // 
            // tbDepartmentInputPrevious
            // 
            this.tbDepartmentInputPrevious.ImageIndex = 1;
            this.tbDepartmentInputPrevious.Tag = "tbDepartmentInputPrevious";
            this.tbDepartmentInputPrevious.Text = "上页";
            this.tbDepartmentInputPrevious.ToolTipText = "上一页";
            // 
            // tbDepartmentInputNext
            // 
            this.tbDepartmentInputNext.ImageIndex = 2;
            this.tbDepartmentInputNext.Tag = "tbDepartmentInputNext";
            this.tbDepartmentInputNext.Text = "下页";
            this.tbDepartmentInputNext.ToolTipText = "下一页";
            // 
            // tbDepartmentInputLast
            // 
            this.tbDepartmentInputLast.ImageIndex = 3;
            this.tbDepartmentInputLast.Tag = "tbDepartmentInputLast";
            this.tbDepartmentInputLast.Text = "末页";
            this.tbDepartmentInputLast.ToolTipText = "最后一页";
            // 
            // tbDepartmentInputAdd
            // 
            this.tbDepartmentInputAdd.ImageIndex = 4;
            this.tbDepartmentInputAdd.Tag = "tbDepartmentInputAdd";
            this.tbDepartmentInputAdd.Text = "新增";
            this.tbDepartmentInputAdd.ToolTipText = "新增";
            // 
            // tbDepartmentInputDelete
            // 
            this.tbDepartmentInputDelete.ImageIndex = 5;
            this.tbDepartmentInputDelete.Tag = "tbDepartmentInputDelete";
            this.tbDepartmentInputDelete.Text = "删除";
            this.tbDepartmentInputDelete.ToolTipText = "删除";
            // 
            // tbDepartmentInputSave
            // 
            this.tbDepartmentInputSave.ImageIndex = 6;
            this.tbDepartmentInputSave.Tag = "tbDepartmentInputSave";
            this.tbDepartmentInputSave.Text = "保存";
            this.tbDepartmentInputSave.ToolTipText = "保存";
            // 
            // tbDepartmentInputCancel
            // 
            this.tbDepartmentInputCancel.ImageIndex = 7;
            this.tbDepartmentInputCancel.Tag = "tbDepartmentInputCancel";
            this.tbDepartmentInputCancel.Text = "取消";
            this.tbDepartmentInputCancel.ToolTipText = "取消";
            // 
            // tbDepartmentInputPrint
            // 
            this.tbDepartmentInputPrint.ImageIndex = 8;
            this.tbDepartmentInputPrint.Tag = "tbDepartmentInputPrint";
            this.tbDepartmentInputPrint.Text = "打印";
            this.tbDepartmentInputPrint.ToolTipText = "打印";
            // 
            // tbDepartmentInputExit
            // 
            this.tbDepartmentInputExit.ImageIndex = 9;
            this.tbDepartmentInputExit.Tag = "tbDepartmentInputExit";
            this.tbDepartmentInputExit.Text = "退出";
            this.tbDepartmentInputExit.ToolTipText = "退出";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(312, 331);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(56, 13);
            this.lblNavigation.TabIndex = 53;
            this.lblNavigation.Text = "记录导航";
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(368, 328);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 52;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgDepartmentInput
            // 
            this.dgDepartmentInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
            this.dgDepartmentInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgDepartmentInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgDepartmentInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
            this.dgDepartmentInput.CaptionForeColor = System.Drawing.Color.Black;
            this.dgDepartmentInput.CaptionText = "                                 部门列表";
            this.dgDepartmentInput.DataMember = "";
            this.dgDepartmentInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDepartmentInput.Location = new System.Drawing.Point(8, 48);
            this.dgDepartmentInput.Name = "dgDepartmentInput";
            this.dgDepartmentInput.Size = new System.Drawing.Size(480, 272);
            this.dgDepartmentInput.TabIndex = 51;
            this.dgDepartmentInput.CurrentCellChanged += new System.EventHandler(this.dgDepartmentInput_CurrentCellChanged);
            // 
            // frmDepartmentInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(496, 357);
            this.ControlBox = false;
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.dgDepartmentInput);
            this.Controls.Add(this.tbDepartmentInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDepartmentInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "部门资料设置";
            this.Load += new System.EventHandler(this.frmDepartmentInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDepartmentInput)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Functions
		private void frmDepartmentInput_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until one of the Exit paths calls EnableMenu.
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出部门数据
				this.Cursor = Cursors.WaitCursor;
				departments = department.GetDepartments(assist.CompanyId);	
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				// ZeroButton leaves only Exit enabled, so no other action can run against a null
				// or partial DataSet.
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			if(departments == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			// The handler is attached before binding, so every grid edit to DepartmentId, and the
			// key set in Add, passes through validation.
			departments.Tables["StockSellStorage_Departments"].ColumnChanged 
				+= new DataColumnChangeEventHandler(Departments_ColumnChanged);

			try
			{
				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgDepartmentInput);

				dv = new DataView(departments.Tables["StockSellStorage_Departments"]);
				// With AllowNew off, new rows can come only from the Add button, which fills the
				// key, company and audit fields.
				dv.AllowNew = false;
				dgDepartmentInput.DataSource = dv;
				int count = departments.Tables["StockSellStorage_Departments"].Rows.Count;
				// An empty table shows 0/0. Otherwise the navigator starts at 1/count.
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
		/// Runs after a column value is set. It only checks DepartmentId. A bad key on a new row,
		/// or any key change on an existing row, is undone by cancelling the row's current edit.
		/// </summary>
		private void Departments_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try	
			{
				if(e.Column.ColumnName == "DepartmentId")
				{
					// Detached covers a row that is still outside the table, such as one from
					// NewRow in Add before Rows.Add.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						if(!CheckPrimaryKey(e.Row["DepartmentId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改部门编号，要修改部门编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
		/// The edited row already holds the new value, so one match is the row itself and a second
		/// match means a duplicate. For example, with ids A and B, changing B to A gives two
		/// matches and returns false. Empty keys and keys longer than 16 characters fail first.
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
				for(int i = 0;i < departments.Tables["StockSellStorage_Departments"].Rows.Count;i++)
				{
					DataRow dr = departments.Tables["StockSellStorage_Departments"].Rows[i];					
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["DepartmentId"].ToString() == iPrimaryKey)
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
		/// HasChanges covers added, modified and deleted rows. On an exception it returns false, so
		/// callers treat the data as unchanged.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return departments.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// Moving the current cell away and back makes the grid commit text still being typed.
		/// EndCurrentEdit then ends the row edit so HasChanges and GetChanges see it. Every editing
		/// button calls this first.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if(departments != null)
				{
					int rowIndex = dgDepartmentInput.CurrentCell.RowNumber;
					int colIndex = dgDepartmentInput.CurrentCell.ColumnNumber;
					dgDepartmentInput.CurrentCell = new DataGridCell(-1,-1);
					dgDepartmentInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// Stamps operator and time only on Modified rows. Added rows were stamped in Add, and
		/// deleted rows cannot be written. Callers run it before GetChanges so the stamps are sent.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i = 0;i < departments.Tables["StockSellStorage_Departments"].Rows.Count;i++)
				{
					DataRow dr = departments.Tables["StockSellStorage_Departments"].Rows[i];					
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
		/// Matches the number of rows the grid shows, because deleted rows are hidden from the
		/// view. Returns 0 after an error.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < departments.Tables["StockSellStorage_Departments"].Rows.Count;i++)
				{
					DataRow dr = departments.Tables["StockSellStorage_Departments"].Rows[i];					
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
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个部门";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// MappingName must equal the table name for the grid to use this style. Only these three
		/// columns appear. DepartmentId is column 0, which Delete reads through dg[row, 0].
		/// </summary>
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			table.MappingName = "StockSellStorage_Departments";			
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，空值文本，对齐方式。

			DataGridTextBoxColumn DepartmentIdColumn = new DataGridTextBoxColumn();
			DepartmentIdColumn.HeaderText = "部门编号";
			DepartmentIdColumn.MappingName = "DepartmentId";
			DepartmentIdColumn.Width = 105;
			DepartmentIdColumn.NullText = "";
			DepartmentIdColumn.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn DepartmentNameColumn = new DataGridTextBoxColumn();
			DepartmentNameColumn.HeaderText = "部门名称";
			DepartmentNameColumn.MappingName = "DepartmentName";
			DepartmentNameColumn.Width = 95;
			DepartmentNameColumn.NullText = "";
			DepartmentNameColumn.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn RemarkColumn = new DataGridTextBoxColumn();
			RemarkColumn.HeaderText = "备注信息";
			RemarkColumn.MappingName = "Remark";
			RemarkColumn.Width = 222;
			RemarkColumn.NullText = "";
			RemarkColumn.Alignment = HorizontalAlignment.Left;

			//将列格式添加到表中
			table.GridColumnStyles.AddRange(new DataGridColumnStyle[]
				{DepartmentIdColumn,DepartmentNameColumn,RemarkColumn});
			dg.TableStyles.Add(table);			
		}
		/// <summary>
		/// Disables button indices 0 to 8. Index 9, Exit, stays usable.
		/// </summary>
		private void ZeroButton()
		{
			tbDepartmentInput.Buttons[0].Enabled = false;
			tbDepartmentInput.Buttons[1].Enabled = false;
			tbDepartmentInput.Buttons[2].Enabled = false;
			tbDepartmentInput.Buttons[3].Enabled = false;
			tbDepartmentInput.Buttons[4].Enabled = false;
			tbDepartmentInput.Buttons[5].Enabled = false;
			tbDepartmentInput.Buttons[6].Enabled = false;
			tbDepartmentInput.Buttons[7].Enabled = false;
			tbDepartmentInput.Buttons[8].Enabled = false;
		}
		#endregion

		#region Events
		/// <summary>
		/// RowNumber is zero-based, hence the +1 for display.
		/// </summary>
		private void dgDepartmentInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{				
				if(departments != null)
					UpdateNavigator(dgDepartmentInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// Actions follow the buttons' order in the AddRange call in InitializeComponent, so
		/// reordering the buttons changes which action runs.
		/// </summary>
		private void tbDepartmentInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//响应方式自定义如果点击ToolBar按钮，执行的方法
			//通过tbDepartmentInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			switch(tbDepartmentInput.Buttons.IndexOf(e.Button))
			{
					//如果Index是0：执行的方法，以下类推
				case 0:				//第一页
					try
					{
						dgDepartmentInput.CurrentCell = new DataGridCell(0,dgDepartmentInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 1:				//上一页				
					try
					{
						// Rows 0 to 11 snap to row 0. Any later row moves back pageCount rows.
						if(dgDepartmentInput.CurrentCell.RowNumber < pageCount)
							dgDepartmentInput.CurrentCell = new DataGridCell(0,dgDepartmentInput.CurrentCell.ColumnNumber);											
						else
							dgDepartmentInput.CurrentCell = new DataGridCell(dgDepartmentInput.CurrentCell.RowNumber - pageCount,dgDepartmentInput.CurrentCell.ColumnNumber);											
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 2:				//下一页
					try
					{
						// With at least pageCount rows, a current row below 12 first moves to row
						// 11. Then, if no more than pageCount rows remain after it, the cursor
						// goes to the last row, otherwise forward pageCount rows. With 30 rows,
						// row 15 goes to 27 and row 20 goes to 29.
						if(dgDepartmentInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgDepartmentInput.CurrentCell = new DataGridCell(pageCount - 1,dgDepartmentInput.CurrentCell.ColumnNumber);						
						}
						if(CountUnDeletedRecord() - 1 - dgDepartmentInput.CurrentCell.RowNumber <= pageCount)
							dgDepartmentInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgDepartmentInput.CurrentCell.ColumnNumber);						
						else
							dgDepartmentInput.CurrentCell = new DataGridCell(dgDepartmentInput.CurrentCell.RowNumber + pageCount,dgDepartmentInput.CurrentCell.ColumnNumber);											

					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 3:				//最后一页
					try
					{
						// The last visible row is the undeleted count minus one.
						dgDepartmentInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgDepartmentInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 4:				//新增
					// The new row is appended, so it appears last in the view. The cursor moves to
					// its column 1, the name, for typing.
					MoveCurrencyCell();
					try
					{
						DataRow dr = departments.Tables["StockSellStorage_Departments"].NewRow();
						dr["DepartmentId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						departments.Tables["StockSellStorage_Departments"].Rows.Add(dr);
						dgDepartmentInput.Refresh();

						dgDepartmentInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,1);
						UpdateNavigator(dgDepartmentInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 5:				//删除
					// Finds the table row whose DepartmentId equals grid column 0 of the current
					// row. It deletes only the first undeleted match, then returns from the
					// handler.
					MoveCurrencyCell();
					try
					{
						for(int i = 0;i < departments.Tables["StockSellStorage_Departments"].Rows.Count;i++)
						{
							DataRow dr = departments.Tables["StockSellStorage_Departments"].Rows[i];					
							if(dr.RowState != DataRowState.Deleted && 
								dr["DepartmentId"].ToString() == dgDepartmentInput[dgDepartmentInput.CurrentCell.RowNumber,0].ToString())
							{
								dr.Delete();
								UpdateNavigator(dgDepartmentInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
					// On failure or an exception the changes stay pending, so the user can retry
					// Save or use Cancel.
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())
						{
							UpdateTrace();
							try
							{
								this.Cursor = Cursors.WaitCursor;
								string updateResult = department.UpdateDepartments(departments.GetChanges());
								this.Cursor = Cursors.Default;
								if(updateResult.IndexOf("失败") == -1)
								{
									departments.AcceptChanges();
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
						// After a successful save, AcceptChanges has removed deleted rows, so
						// Rows.Count equals the visible count.
						int count = departments.Tables["StockSellStorage_Departments"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgDepartmentInput.CurrentCell.RowNumber + 1,count);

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
							// RejectChanges drops added rows, restores deleted ones and reverts
							// edits back to the last load or save.
							departments.RejectChanges();	
							UpdateNavigator(dgDepartmentInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
					// The working directory is saved here and restored in finally, whatever
					// happens in the report dialog.
					string filePath = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						// The report file is looked up relative to the current directory, first
						// directly, then two levels up.
						if(File.Exists(@"CrystalReport/crtDepartmentInput.rpt"))
							fileName =	@"CrystalReport/crtDepartmentInput.rpt";
						else if(File.Exists(@"../../CrystalReport/crtDepartmentInput.rpt"))
							fileName =	@"../../CrystalReport/crtDepartmentInput.rpt";
						else
						{
							fileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(departments == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// The whole DataSet is passed, so unsaved edits appear in the printout.
						frmCrystalReport printForm = new frmCrystalReport(departments,fileName,assist.CompanyReportHeader + "部门列表");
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
					// Yes saves exactly as Save does and closes only when the reply lacks 失败. No
					// closes and discards the edits. Cancel keeps the form open.
					if(!isError)
					{					
						MoveCurrencyCell();
						if(CheckChanged())
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result == DialogResult.Yes)		//保存
							{
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string updateResult = department.UpdateDepartments(departments.GetChanges());
									this.Cursor = Cursors.Default;
									if(updateResult.IndexOf("失败") == -1)
									{
										departments.AcceptChanges();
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
