/*
 * Edits one company's employees in a grid inside an MDI parent whose menus stay disabled until
 * Exit re-enables them. Load fetches a DataSet, adds relations and computed role, position and
 * department name columns, and binds an unsorted DataView of the employee table to the grid.
 * Toolbar buttons are dispatched by index to page through rows, add, delete, save changes through
 * the business object, reject changes, print or exit. The three choose buttons open modal pickers
 * on copies of the lookup tables and read the pick back from static Assist fields. Most actions
 * first call MoveCurrencyCell so an unfinished cell edit is committed to the DataSet.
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
	public class frmEmployeeInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilEmployeeInput;
		private System.Windows.Forms.ToolBar tbEmployeeInput;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputFrist;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputNext;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputLast;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputAdd;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputDelete;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputSave;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputCancel;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputPrint;
		private System.Windows.Forms.ToolBarButton tbEmployeeInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgEmployeeInput;
		private System.Windows.Forms.Button btnRoleChoose;
		private System.Windows.Forms.Button btnPositionChoose;
		private System.Windows.Forms.Button btnDepartmentChoose;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passed in by the caller; supplies the company id, the operator's employee id, key
		/// generation, password hashing and the report header.
		/// </summary>
		private Assist assist = null;
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails. Exit then closes at once, with no commit or save prompt, because
		/// employees may be null.
		/// </summary>
		private bool isError = false;
		private Employees employee = new Employees();
		/// <summary>
		/// Filled in Load. Later code expects it to hold the StockSellStorage_Employees, _Roles,
		/// _Positions and _Departments tables.
		/// </summary>
		private DataSet employees = null;
		/// <summary>
		/// Number of rows the Previous and Next buttons move the current cell by.
		/// </summary>
		private int pageCount = 12;
		/// <summary>
		/// 新增员工的初始密码，以散列值保存；员工登录后用"修改密码"更改。
		/// </summary>
		private const string initialPassword = "123456";


		public frmEmployeeInput(frmMain parent, Assist iAssist)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeInput));
            this.ilEmployeeInput = new System.Windows.Forms.ImageList(this.components);
            this.tbEmployeeInput = new System.Windows.Forms.ToolBar();
            this.tbEmployeeInputFrist = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputNext = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputLast = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputAdd = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputDelete = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputSave = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputCancel = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputPrint = new System.Windows.Forms.ToolBarButton();
            this.tbEmployeeInputExit = new System.Windows.Forms.ToolBarButton();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgEmployeeInput = new System.Windows.Forms.DataGrid();
            this.btnRoleChoose = new System.Windows.Forms.Button();
            this.btnPositionChoose = new System.Windows.Forms.Button();
            this.btnDepartmentChoose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeInput)).BeginInit();
            this.SuspendLayout();
            // 
            // ilEmployeeInput
            // 
            this.ilEmployeeInput.ImageSize = new System.Drawing.Size(16, 16);
            this.ilEmployeeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEmployeeInput.ImageStream")));
            this.ilEmployeeInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbEmployeeInput
            // 
            this.tbEmployeeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbEmployeeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEmployeeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                  this.tbEmployeeInputFrist,
                                                                                                  this.tbEmployeeInputPrevious,
                                                                                                  this.tbEmployeeInputNext,
                                                                                                  this.tbEmployeeInputLast,
                                                                                                  this.tbEmployeeInputAdd,
                                                                                                  this.tbEmployeeInputDelete,
                                                                                                  this.tbEmployeeInputSave,
                                                                                                  this.tbEmployeeInputCancel,
                                                                                                  this.tbEmployeeInputPrint,
                                                                                                  this.tbEmployeeInputExit});
            this.tbEmployeeInput.DropDownArrows = true;
            this.tbEmployeeInput.ImageList = this.ilEmployeeInput;
            this.tbEmployeeInput.Location = new System.Drawing.Point(0, 0);
            this.tbEmployeeInput.Name = "tbEmployeeInput";
            this.tbEmployeeInput.ShowToolTips = true;
            this.tbEmployeeInput.Size = new System.Drawing.Size(788, 42);
            this.tbEmployeeInput.TabIndex = 48;
            this.tbEmployeeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEmployeeInput_ButtonClick);
            // 
            // tbEmployeeInputFrist
            // 
            this.tbEmployeeInputFrist.ImageIndex = 0;
            this.tbEmployeeInputFrist.Tag = "tbEmployeeInputFrist";
            this.tbEmployeeInputFrist.Text = "首页";
            this.tbEmployeeInputFrist.ToolTipText = "第一页";
            // 
            // tbEmployeeInputPrevious
            // 
            this.tbEmployeeInputPrevious.ImageIndex = 1;
            this.tbEmployeeInputPrevious.Tag = "tbEmployeeInputPrevious";
            this.tbEmployeeInputPrevious.Text = "上页";
            this.tbEmployeeInputPrevious.ToolTipText = "上一页";
            // 
            // tbEmployeeInputNext
            // 
            this.tbEmployeeInputNext.ImageIndex = 2;
            this.tbEmployeeInputNext.Tag = "tbEmployeeInputNext";
            this.tbEmployeeInputNext.Text = "下页";
            this.tbEmployeeInputNext.ToolTipText = "下一页";
            // 
            // tbEmployeeInputLast
            // 
            this.tbEmployeeInputLast.ImageIndex = 3;
            this.tbEmployeeInputLast.Tag = "tbEmployeeInputLast";
            this.tbEmployeeInputLast.Text = "末页";
            this.tbEmployeeInputLast.ToolTipText = "最后一页";
            // 
            // tbEmployeeInputAdd
            // 
            this.tbEmployeeInputAdd.ImageIndex = 4;
            this.tbEmployeeInputAdd.Tag = "tbEmployeeInputAdd";
            this.tbEmployeeInputAdd.Text = "新增";
            this.tbEmployeeInputAdd.ToolTipText = "新增";
            // 
            // tbEmployeeInputDelete
            // 
            this.tbEmployeeInputDelete.ImageIndex = 5;
            this.tbEmployeeInputDelete.Tag = "tbEmployeeInputDelete";
            this.tbEmployeeInputDelete.Text = "删除";
            this.tbEmployeeInputDelete.ToolTipText = "删除";
            // 
            // tbEmployeeInputSave
            // 
            this.tbEmployeeInputSave.ImageIndex = 6;
            this.tbEmployeeInputSave.Tag = "tbEmployeeInputSave";
            this.tbEmployeeInputSave.Text = "保存";
            this.tbEmployeeInputSave.ToolTipText = "保存";
            // 
            // tbEmployeeInputCancel
            // 
            this.tbEmployeeInputCancel.ImageIndex = 7;
            this.tbEmployeeInputCancel.Tag = "tbEmployeeInputCancel";
            this.tbEmployeeInputCancel.Text = "取消";
            this.tbEmployeeInputCancel.ToolTipText = "取消";
            // 
            // tbEmployeeInputPrint
            // 
            this.tbEmployeeInputPrint.ImageIndex = 8;
            this.tbEmployeeInputPrint.Tag = "tbEmployeeInputPrint";
            this.tbEmployeeInputPrint.Text = "打印";
            this.tbEmployeeInputPrint.ToolTipText = "打印";
            // 
            // tbEmployeeInputExit
            // 
            this.tbEmployeeInputExit.ImageIndex = 9;
            this.tbEmployeeInputExit.Tag = "tbEmployeeInputExit";
            this.tbEmployeeInputExit.Text = "退出";
            this.tbEmployeeInputExit.ToolTipText = "退出";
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
            // dgEmployeeInput
            // 
            this.dgEmployeeInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
            this.dgEmployeeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgEmployeeInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgEmployeeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
            this.dgEmployeeInput.CaptionForeColor = System.Drawing.Color.Black;
            this.dgEmployeeInput.CaptionText = "                                                               员工列表";
            this.dgEmployeeInput.DataMember = "";
            this.dgEmployeeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgEmployeeInput.Location = new System.Drawing.Point(8, 48);
            this.dgEmployeeInput.Name = "dgEmployeeInput";
            this.dgEmployeeInput.Size = new System.Drawing.Size(772, 352);
            this.dgEmployeeInput.TabIndex = 51;
            this.dgEmployeeInput.CurrentCellChanged += new System.EventHandler(this.dgEmployeeInput_CurrentCellChanged);
            // 
            // btnRoleChoose
            // 
            this.btnRoleChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoleChoose.Location = new System.Drawing.Point(8, 408);
            this.btnRoleChoose.Name = "btnRoleChoose";
            this.btnRoleChoose.Size = new System.Drawing.Size(88, 23);
            this.btnRoleChoose.TabIndex = 54;
            this.btnRoleChoose.Text = "选择角色";
            this.btnRoleChoose.Click += new System.EventHandler(this.btnRoleChoose_Click);
            // 
            // btnPositionChoose
            // 
            this.btnPositionChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPositionChoose.Location = new System.Drawing.Point(104, 408);
            this.btnPositionChoose.Name = "btnPositionChoose";
            this.btnPositionChoose.Size = new System.Drawing.Size(88, 23);
            this.btnPositionChoose.TabIndex = 55;
            this.btnPositionChoose.Text = "选择职务";
            this.btnPositionChoose.Click += new System.EventHandler(this.btnPositionChoose_Click);
            // 
            // btnDepartmentChoose
            // 
            this.btnDepartmentChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDepartmentChoose.Location = new System.Drawing.Point(200, 408);
            this.btnDepartmentChoose.Name = "btnDepartmentChoose";
            this.btnDepartmentChoose.Size = new System.Drawing.Size(88, 23);
            this.btnDepartmentChoose.TabIndex = 56;
            this.btnDepartmentChoose.Text = "选择部门";
            this.btnDepartmentChoose.Click += new System.EventHandler(this.btnDepartmentChoose_Click);
            // 
            // frmEmployeeInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(788, 437);
            this.ControlBox = false;
            this.Controls.Add(this.btnRoleChoose);
            this.Controls.Add(this.btnPositionChoose);
            this.Controls.Add(this.btnDepartmentChoose);
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.dgEmployeeInput);
            this.Controls.Add(this.tbEmployeeInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmployeeInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工资料录入";
            this.Load += new System.EventHandler(this.frmEmployeeInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmployeeInput)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Functions
		private void frmEmployeeInput_Load(object sender, System.EventArgs e)
		{
			// Every close path in the Exit case calls ClientAssist.EnableMenu to undo this.
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出员工数据
				this.Cursor = Cursors.WaitCursor;
				employees = employee.GetEmployees(assist.CompanyId);	
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Leaves Exit as the only active toolbar button after a failed load.
				ZeroButton();
				isError = true;
				return;
			}
			if(employees == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			// The handler is attached after loading, so filling the DataSet does not fire
			// EmployeeId validation.
			employees.Tables["StockSellStorage_Employees"].ColumnChanged 
				+= new DataColumnChangeEventHandler(Employees_ColumnChanged);

			try
			{
				// The name columns are added before the styles are built and the grid is bound, so
				// the read-only RoleName, PositionName and DepartmentName styles find their
				// columns.
				AddNameColumn("StockSellStorage_Roles","RoleId","RoleName");
				AddNameColumn("StockSellStorage_Positions","PositionId","PositionName");
				AddNameColumn("StockSellStorage_Departments","DepartmentId","DepartmentName");

				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgEmployeeInput);

				dv = new DataView(employees.Tables["StockSellStorage_Employees"]);
				// New rows come only from the Add button, so each one gets a generated
				// EmployeeId, the CompanyId and operator stamps.
				dv.AllowNew = false;
				dgEmployeeInput.DataSource = dv;
				// With no rows the navigator shows 0/0; otherwise it starts at 1/count.
				int count = employees.Tables["StockSellStorage_Employees"].Rows.Count;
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
		/// EmployeeId may change only on new rows. On other rows the edit is cancelled.
		/// </summary>
		private void Employees_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try	
			{
				// The event fires after the new value is already in the row. The row's own value
				// therefore counts once in CheckPrimaryKey's scan.
				if(e.Column.ColumnName == "EmployeeId")
				{
					// Detached rows are checked too, such as the new row whose EmployeeId is set
					// before it is added to the table.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						if(!CheckPrimaryKey(e.Row["EmployeeId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改员工编号，要修改员工编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
		/// Returns false for an empty key, a key longer than 16 characters, or a key held by more
		/// than one undeleted row. The row being checked is itself in the table when it is
		/// attached, so one match is expected. Example: two undeleted rows with "E1" give count 2
		/// and return false. A detached row is not in Rows, so it only fails if another row already
		/// holds the key.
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
				for(int i = 0;i < employees.Tables["StockSellStorage_Employees"].Rows.Count;i++)
				{
					DataRow dr = employees.Tables["StockSellStorage_Employees"].Rows[i];					
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["EmployeeId"].ToString() == iPrimaryKey)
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
		/// HasChanges covers every table in the DataSet. An exception is reported and treated as
		/// "no changes".
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return employees.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// Moving the current cell to (-1,-1) and back makes the grid push the text being edited
		/// into the row. EndCurrentEdit then ends the row edit, so HasChanges, GetChanges and row
		/// reads see the typed value.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				// 表格没有记录时不移动单元格（Mono的DataGrid此时会抛出下标越界）
				if(dv != null && dv.Count > 0)
				{
					int rowIndex = dgEmployeeInput.CurrentCell.RowNumber;
					int colIndex = dgEmployeeInput.CurrentCell.ColumnNumber;
					dgEmployeeInput.CurrentCell = new DataGridCell(-1,-1);
					dgEmployeeInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// Stamps only rows in Modified state. Added rows were stamped when created, and deleted
		/// rows are skipped. It runs before GetChanges, so the stamps are part of what is sent.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i = 0;i < employees.Tables["StockSellStorage_Employees"].Rows.Count;i++)
				{
					DataRow dr = employees.Tables["StockSellStorage_Employees"].Rows[i];					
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
		/// Counts rows whose state is not Deleted, which matches the rows the DataView shows by
		/// default. Callers use it as the total and as last index plus one. It returns 0 after an
		/// error.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < employees.Tables["StockSellStorage_Employees"].Rows.Count;i++)
				{
					DataRow dr = employees.Tables["StockSellStorage_Employees"].Rows[i];					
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
				// For example, row 3 of 20 gives "第3/20个员工".
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个员工";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		/// <summary>
		/// The mapping name must equal the employee table's name for the style to apply. The
		/// RoleId, PositionId and DepartmentId columns are not shown and change only through the
		/// choose buttons.
		/// </summary>
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			table.MappingName = "StockSellStorage_Employees";			
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，空值文本，对齐方式。

			//角色、职务、部门只显示名称，用下方按钮选择
			AddColumn(table,"员工编号","EmployeeId",105,"",false);
			AddColumn(table,"员工姓名","EmployeeName",70,"",false);
			AddColumn(table,"性别","EmployeeSex",40,"",false);
			AddColumn(table,"所属角色","RoleName",80,"",true);
			AddColumn(table,"员工职务","PositionName",80,"",true);
			AddColumn(table,"所属部门","DepartmentName",80,"",true);
			AddColumn(table,"民族","EmployeeNation",50,"",false);
			AddColumn(table,"身份证号","EmployeeIdentity",130,"",false);
			AddColumn(table,"出生日期","EmployeeBirthday",80,"yyyy-MM-dd",false);
			AddColumn(table,"邮政编码","EmployeeZipCode",60,"",false);
			AddColumn(table,"员工电话","EmployeePhone",80,"",false);
			AddColumn(table,"员工手机","EmployeeHandset",90,"",false);
			AddColumn(table,"电子邮件","EmployeeEmail",120,"",false);
			AddColumn(table,"个人网站","EmployeeWebSite",120,"",false);
			AddColumn(table,"员工地址","EmployeeAddress",150,"",false);
			AddColumn(table,"员工学历","EmployeeDiploma",60,"",false);
			AddColumn(table,"技术职称","EmployeeTechnical",60,"",false);
			AddColumn(table,"政治面貌","EmployeePolitical",60,"",false);
			AddColumn(table,"工作时间","EmployeeWorkingDate",80,"yyyy-MM-dd",false);
			AddColumn(table,"进厂时间","EmployeeStartDate",80,"yyyy-MM-dd",false);
			AddColumn(table,"备注信息","Remark",200,"",false);
			dg.TableStyles.Add(table);			
		}
		/// <summary>
		/// iFormat is a .NET format string such as "yyyy-MM-dd" for date columns; an empty string
		/// leaves the default formatting.
		/// </summary>
		private void AddColumn(DataGridTableStyle iTable,string iHeaderText,string iMappingName,int iWidth,string iFormat,bool iReadOnly)
		{
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.HeaderText = iHeaderText;
			column.MappingName = iMappingName;
			column.Width = iWidth;
			column.NullText = "";
			column.Format = iFormat;
			column.ReadOnly = iReadOnly;
			column.Alignment = HorizontalAlignment.Left;
			iTable.GridColumnStyles.Add(column);
		}
		/// <summary>
		/// 给员工表加一个只读的名称列，按编号从同一数据集的名称表取得。
		/// </summary>
		private void AddNameColumn(string iTableName,string iIdColumn,string iNameColumn)
		{
			DataTable dt = employees.Tables["StockSellStorage_Employees"];
			// 名称表因此带了关系，选择窗口的表格会显示关系链接，所以选择窗口拿名称表的副本。
			// 不建约束：编号在名称表中找不到的员工照样显示和保存
			employees.Relations.Add(iTableName,employees.Tables[iTableName].Columns[iIdColumn],dt.Columns[iIdColumn],false);
			// An expression such as "Parent(StockSellStorage_Roles).RoleName" recomputes whenever
			// RoleId changes. This is how a pick from a choose dialog updates the shown name. The
			// column is read-only because it is an expression.
			dt.Columns.Add(iNameColumn,typeof(string),"Parent(" + iTableName + ")." + iNameColumn);
		}
		/// <summary>
		/// 表格当前行对应的员工记录，没有记录时为null。
		/// </summary>
		private DataRow CurrentRow()
		{
			if(dv == null || dv.Count == 0)
				return null;
			// Indexes the view by the grid's row number, which lines up because the grid is bound
			// to dv.
			return dv[dgEmployeeInput.CurrentCell.RowNumber].Row;
		}
		/// <summary>
		/// Disables toolbar buttons 0–8 and the three choose buttons. Button 9 (Exit) stays
		/// enabled.
		/// </summary>
		private void ZeroButton()
		{
			btnRoleChoose.Enabled = false;
			btnPositionChoose.Enabled = false;
			btnDepartmentChoose.Enabled = false;
			tbEmployeeInput.Buttons[0].Enabled = false;
			tbEmployeeInput.Buttons[1].Enabled = false;
			tbEmployeeInput.Buttons[2].Enabled = false;
			tbEmployeeInput.Buttons[3].Enabled = false;
			tbEmployeeInput.Buttons[4].Enabled = false;
			tbEmployeeInput.Buttons[5].Enabled = false;
			tbEmployeeInput.Buttons[6].Enabled = false;
			tbEmployeeInput.Buttons[7].Enabled = false;
			tbEmployeeInput.Buttons[8].Enabled = false;
		}
		#endregion

		#region Events
		private void dgEmployeeInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{				
				// employees is null when loading failed, and CountUnDeletedRecord would then fail.
				if(employees != null)
					UpdateNavigator(dgEmployeeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}
		}
		private void btnRoleChoose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The pending edit is committed before the row is fetched and the modal dialog
				// opens, so the value written afterwards is not mixed with an unfinished edit.
				MoveCurrencyCell();
				DataRow dr = CurrentRow();
				if(dr == null)
				{
					MessageBox.Show("请先新增员工！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				frmRoleChoose frmSearch = new frmRoleChoose(employees.Tables["StockSellStorage_Roles"].Copy());
				frmSearch.ShowDialog();
				// 从选取窗口得到的信息
				if(Assist.roleId != "")
				{
					dr["RoleId"] = Assist.roleId;
					Assist.roleId = "";
					Assist.roleName = "";
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void btnPositionChoose_Click(object sender, System.EventArgs e)
		{
			try
			{
				MoveCurrencyCell();
				DataRow dr = CurrentRow();
				if(dr == null)
				{
					MessageBox.Show("请先新增员工！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				frmPositionChoose frmSearch = new frmPositionChoose(employees.Tables["StockSellStorage_Positions"].Copy());
				frmSearch.ShowDialog();
				if(Assist.positionId != "")
				{
					dr["PositionId"] = Assist.positionId;
					Assist.positionId = "";
					Assist.positionName = "";
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void btnDepartmentChoose_Click(object sender, System.EventArgs e)
		{
			try
			{
				MoveCurrencyCell();
				DataRow dr = CurrentRow();
				if(dr == null)
				{
					MessageBox.Show("请先新增员工！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				frmDepartmentChoose frmSearch = new frmDepartmentChoose(employees.Tables["StockSellStorage_Departments"].Copy());
				frmSearch.ShowDialog();
				if(Assist.departmentId != "")
				{
					dr["DepartmentId"] = Assist.departmentId;
					Assist.departmentId = "";
					Assist.departmentName = "";
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tbEmployeeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//响应方式自定义如果点击ToolBar按钮，执行的方法
			//通过tbEmployeeInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			switch(tbEmployeeInput.Buttons.IndexOf(e.Button))
			{
					//如果Index是0：执行的方法，以下类推
				case 0:				//第一页
					try
					{
						dgEmployeeInput.CurrentCell = new DataGridCell(0,dgEmployeeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 1:				//上一页				
					try
					{
						// Example: from row 15 this moves to row 3; from row 5 it moves to row 0.
						if(dgEmployeeInput.CurrentCell.RowNumber < pageCount)
							dgEmployeeInput.CurrentCell = new DataGridCell(0,dgEmployeeInput.CurrentCell.ColumnNumber);											
						else
							dgEmployeeInput.CurrentCell = new DataGridCell(dgEmployeeInput.CurrentCell.RowNumber - pageCount,dgEmployeeInput.CurrentCell.ColumnNumber);											
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 2:				//下一页
					try
					{
						// Example with 30 rows starting at row 0: the first step moves to row 11;
						// then 29 − 11 = 18 > 12, so the cell moves to row 23. From row 20: 29 −
						// 20 = 9 ≤ 12, so it moves to the last row, 29.
						if(dgEmployeeInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgEmployeeInput.CurrentCell = new DataGridCell(pageCount - 1,dgEmployeeInput.CurrentCell.ColumnNumber);						
						}
						if(CountUnDeletedRecord() - 1 - dgEmployeeInput.CurrentCell.RowNumber <= pageCount)
							dgEmployeeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgEmployeeInput.CurrentCell.ColumnNumber);						
						else
							dgEmployeeInput.CurrentCell = new DataGridCell(dgEmployeeInput.CurrentCell.RowNumber + pageCount,dgEmployeeInput.CurrentCell.ColumnNumber);											

					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
					break;
				case 3:				//最后一页
					try
					{
						dgEmployeeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgEmployeeInput.CurrentCell.ColumnNumber);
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
						// All defaults, including a generated EmployeeId, are set on the detached
						// row before it is added, so the row enters the table already valid.
						DataRow dr = employees.Tables["StockSellStorage_Employees"].NewRow();
						dr["EmployeeId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["EmployeePassword"] = assist.GetHashPassword(initialPassword);
						dr["EmployeeBackground"] = "";
						// 员工详细资料要求日期非空
						dr["EmployeeBirthday"] = DateTime.Today;
						dr["EmployeeWorkingDate"] = DateTime.Today;
						dr["EmployeeStartDate"] = DateTime.Today;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						// Appended rows show at the end of the unsorted view, which is why the new
						// row's index is CountUnDeletedRecord() − 1.
						employees.Tables["StockSellStorage_Employees"].Rows.Add(dr);
						dgEmployeeInput.Refresh();
						// Mono的DataGrid不显示空表中新增的第一行，刷新绑定后才显示
						((CurrencyManager)this.BindingContext[dv]).Refresh();

						// Column 1 is chosen because EmployeeId is already generated and the
						// name is what the user fills in next.
						dgEmployeeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,1);
						UpdateNavigator(dgEmployeeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						for(int i = 0;i < employees.Tables["StockSellStorage_Employees"].Rows.Count;i++)
						{
							DataRow dr = employees.Tables["StockSellStorage_Employees"].Rows[i];					
							// Rows are matched by the value in grid column 0, which the table
							// style maps to EmployeeId. Only the first match is deleted.
							if(dr.RowState != DataRowState.Deleted && 
								dr["EmployeeId"].ToString() == dgEmployeeInput[dgEmployeeInput.CurrentCell.RowNumber,0].ToString())
							{
								// Deleting a row that was added and never saved removes it
								// outright. Any other row is marked Deleted until AcceptChanges or
								// RejectChanges.
								dr.Delete();
								UpdateNavigator(dgEmployeeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
							// Stamping comes before GetChanges so the operator fields are sent
							// with the changed rows.
							UpdateTrace();
							try
							{
								this.Cursor = Cursors.WaitCursor;
								string updateResult = employee.UpdateEmployees(employees.GetChanges());
								this.Cursor = Cursors.Default;
								// The business layer reports failure by putting "失败" in the result
								// string. AcceptChanges runs only on success, so a failed save
								// keeps the pending changes for another try.
								if(updateResult.IndexOf("失败") == -1)
								{
									employees.AcceptChanges();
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
						// Rows.Count is used here because after AcceptChanges there are no deleted
						// rows left. If the save failed, though, break has already skipped this
						// line.
						int count = employees.Tables["StockSellStorage_Employees"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgEmployeeInput.CurrentCell.RowNumber + 1,count);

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
							// Removes added rows and restores deleted and modified rows in every
							// table of the DataSet.
							employees.RejectChanges();	
							UpdateNavigator(dgEmployeeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
					// The working directory is saved here and restored in finally, whatever the
					// report form does to it. The report paths below are relative to it.
					string filePath = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						if(File.Exists(@"CrystalReport/crtEmployeeInput.rpt"))
							fileName =	@"CrystalReport/crtEmployeeInput.rpt";
						else if(File.Exists(@"../../CrystalReport/crtEmployeeInput.rpt"))
							fileName =	@"../../CrystalReport/crtEmployeeInput.rpt";
						else
						{
							fileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(employees == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						DataRow current = CurrentRow();
						// The report gets the whole DataSet, a title prefixed with the company
						// report header, and the current employee id, or "" when the grid is
						// empty.
						frmCrystalReport printForm = new frmCrystalReport(employees,fileName,assist.CompanyReportHeader + "员工列表",current == null ? "" : current["EmployeeId"].ToString());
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
							// Yes closes only if the save succeeds, No closes and drops the
							// changes, and Cancel keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result == DialogResult.Yes)		//保存
							{
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string updateResult = employee.UpdateEmployees(employees.GetChanges());
									this.Cursor = Cursors.Default;
									if(updateResult.IndexOf("失败") == -1)
									{
										employees.AcceptChanges();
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
