/*
 * Lets a user view and edit a company's list of positions (ID, name, remark) in a grid, as a child
 * window of the main form. Load fetches one DataSet through Positions.GetPositions for
 * assist.CompanyId and binds its table to the grid through a DataView. From then on every edit,
 * add and delete lives only in that shared DataSet until Save sends GetChanges to UpdatePositions
 * and accepts the changes on success. The toolbar handler dispatches on the clicked button's
 * index, and its edit, print and exit paths first call MoveCurrencyCell so that a value still
 * being typed reaches the DataSet. Load disables the parent's menu, and exit re-enables it when it
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmPositionInput : System.Windows.Forms.Form
	{
		#region 成员变量

		/// <summary>
		/// Supplies the company ID used to load and stamp rows, the employee ID stamped as
		/// Operator, new date-based position IDs and the report header text.
		/// </summary>
		private Assist assist = null;

		private System.Windows.Forms.ImageList ilPositionInput;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar tbPositionInput;
		private System.Windows.Forms.ToolBarButton tbPositionInputFrist;
		private System.Windows.Forms.ToolBarButton tbPositionInputPrevious;
		private System.Windows.Forms.ToolBarButton tbPositionInputNext;
		private System.Windows.Forms.ToolBarButton tbPositionInputLast;
		private System.Windows.Forms.ToolBarButton tbPositionInputAdd;
		private System.Windows.Forms.ToolBarButton tbPositionInputDelete;
		private System.Windows.Forms.ToolBarButton tbPositionInputSave;
		private System.Windows.Forms.ToolBarButton tbPositionInputCancel;
		private System.Windows.Forms.ToolBarButton tbPositionInputPrint;
		private System.Windows.Forms.ToolBarButton tbPositionInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgPositionInput;
		/// <summary>
		/// View over the positions table that the grid is bound to, and the key for BindingContext
		/// when committing edits.
		/// </summary>
		private System.Data.DataView dv = null;
		/// <summary>
		/// Set when loading fails, so that Exit closes straight away without touching positions,
		/// which may still be null.
		/// </summary>
		private bool isError = false;//界面读取数据时是否出错的状态变量
		private Positions position = new Positions();
		/// <summary>
		/// Holds every pending change. It stays null if loading failed, which is why several
		/// handlers test it before use.
		/// </summary>
		private System.Data.DataSet positions = null;
		/// <summary>
		/// Rows moved by the previous and next page buttons. For example, Previous from row 20
		/// lands on row 8.
		/// </summary>
		private int pageCount = 12;	//翻页记录个数

		#endregion

		#region 构造及初始化

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="parent">父窗体</param>
		/// <param name="iAssist">初始信息类</param>
		public frmPositionInput(Bralatia.StockSellStorage.StockSellStorageClient.frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			// The parent must be set here because Load and Exit pass MdiParent to ClientAssist to
			// switch the main menu off and back on.
			this.MdiParent = parent;
			assist = iAssist;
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

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPositionInput));
			this.ilPositionInput = new System.Windows.Forms.ImageList(this.components);
			this.tbPositionInput = new System.Windows.Forms.ToolBar();
			this.tbPositionInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbPositionInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgPositionInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgPositionInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilPositionInput
			// 
			this.ilPositionInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilPositionInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPositionInput.ImageStream")));
			this.ilPositionInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbPositionInput
			// 
			this.tbPositionInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbPositionInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPositionInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbPositionInputFrist,
																								this.tbPositionInputPrevious,
																								this.tbPositionInputNext,
																								this.tbPositionInputLast,
																								this.tbPositionInputAdd,
																								this.tbPositionInputDelete,
																								this.tbPositionInputSave,
																								this.tbPositionInputCancel,
																								this.tbPositionInputPrint,
																								this.tbPositionInputExit});
			this.tbPositionInput.DropDownArrows = true;
			this.tbPositionInput.ImageList = this.ilPositionInput;
			this.tbPositionInput.Location = new System.Drawing.Point(0, 0);
			this.tbPositionInput.Name = "tbPositionInput";
			this.tbPositionInput.ShowToolTips = true;
			this.tbPositionInput.Size = new System.Drawing.Size(496, 42);
			this.tbPositionInput.TabIndex = 49;
			this.tbPositionInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbPositionInput_ButtonClick);
			// 
			// tbPositionInputFrist
			// 
			this.tbPositionInputFrist.ImageIndex = 0;
			this.tbPositionInputFrist.Tag = "tbPositionInputFrist";
			this.tbPositionInputFrist.Text = "首页";
			this.tbPositionInputFrist.ToolTipText = "第一页";
			// 
			// tbPositionInputPrevious
			// 
			this.tbPositionInputPrevious.ImageIndex = 1;
			this.tbPositionInputPrevious.Tag = "tbPositionInputPrevious";
			this.tbPositionInputPrevious.Text = "上页";
			this.tbPositionInputPrevious.ToolTipText = "上一页";
			// 
			// tbPositionInputNext
			// 
			this.tbPositionInputNext.ImageIndex = 2;
			this.tbPositionInputNext.Tag = "tbPositionInputNext";
			this.tbPositionInputNext.Text = "下页";
			this.tbPositionInputNext.ToolTipText = "下一页";
			// 
			// tbPositionInputLast
			// 
			this.tbPositionInputLast.ImageIndex = 3;
			this.tbPositionInputLast.Tag = "tbPositionInputLast";
			this.tbPositionInputLast.Text = "末页";
			this.tbPositionInputLast.ToolTipText = "最后一页";
			// 
			// tbPositionInputAdd
			// 
			this.tbPositionInputAdd.ImageIndex = 4;
			this.tbPositionInputAdd.Tag = "tbPositionInputAdd";
			this.tbPositionInputAdd.Text = "新增";
			this.tbPositionInputAdd.ToolTipText = "新增";
			// 
			// tbPositionInputDelete
			// 
			this.tbPositionInputDelete.ImageIndex = 5;
			this.tbPositionInputDelete.Tag = "tbPositionInputDelete";
			this.tbPositionInputDelete.Text = "删除";
			this.tbPositionInputDelete.ToolTipText = "删除";
			// 
			// tbPositionInputSave
			// 
			this.tbPositionInputSave.ImageIndex = 6;
			this.tbPositionInputSave.Tag = "tbPositionInputSave";
			this.tbPositionInputSave.Text = "保存";
			this.tbPositionInputSave.ToolTipText = "保存";
			// 
			// tbPositionInputCancel
			// 
			this.tbPositionInputCancel.ImageIndex = 7;
			this.tbPositionInputCancel.Tag = "tbPositionInputCancel";
			this.tbPositionInputCancel.Text = "取消";
			this.tbPositionInputCancel.ToolTipText = "取消";
			// 
			// tbPositionInputPrint
			// 
			this.tbPositionInputPrint.ImageIndex = 8;
			this.tbPositionInputPrint.Tag = "tbPositionInputPrint";
			this.tbPositionInputPrint.Text = "打印";
			this.tbPositionInputPrint.ToolTipText = "打印";
			// 
			// tbPositionInputExit
			// 
			this.tbPositionInputExit.ImageIndex = 9;
			this.tbPositionInputExit.Tag = "tbPositionInputExit";
			this.tbPositionInputExit.Text = "退出";
			this.tbPositionInputExit.ToolTipText = "退出";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(312, 331);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 13);
			this.lblNavigation.TabIndex = 56;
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
			this.txtNavigation.TabIndex = 55;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// dgPositionInput
			// 
			this.dgPositionInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgPositionInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgPositionInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgPositionInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgPositionInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgPositionInput.CaptionText = "                                 职务列表";
			this.dgPositionInput.DataMember = "";
			this.dgPositionInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPositionInput.Location = new System.Drawing.Point(8, 48);
			this.dgPositionInput.Name = "dgPositionInput";
			this.dgPositionInput.Size = new System.Drawing.Size(480, 272);
			this.dgPositionInput.TabIndex = 54;
			this.dgPositionInput.CurrentCellChanged += new System.EventHandler(this.dgPositionInput_CurrentCellChanged);
			// 
			// frmPositionInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgPositionInput);
			this.Controls.Add(this.tbPositionInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPositionInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "职务资料设置";
			this.Load += new System.EventHandler(this.frmPositionInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgPositionInput)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region 系统事件

		/// <summary>
		/// 界面数据的初始化
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void frmPositionInput_Load(object sender, System.EventArgs e)
		{
			// Keeps the main menu disabled while this form is open. Every closing path in the Exit
			// case calls EnableMenu to undo this.
			ClientAssist.UnableMenu(this.MdiParent);

			try
			{
				this.Cursor = Cursors.WaitCursor;
				positions = position.GetPositions(assist.CompanyId);	//获得记录集
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton();	//把工具栏上所有按钮禁用
				isError = true;	//界面读取数据时错误状态变量
				return;
			}

			// A null result without an exception is treated as a database error. All buttons
			// except Exit are disabled, so the form can still be closed.
			if(positions == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton();	//把工具栏上所有按钮禁用
				isError = true;	//界面读取数据时错误状态变量
				return;
			}

			// Hooked up before binding so that PositionId edits made through the grid, and by the
			// Add button, pass through the uniqueness check.
			positions.Tables["StockSellStorage_Positions"].ColumnChanged += new System.Data.DataColumnChangeEventHandler(Positions_ColumnChanged);

			try
			{
				this.CreateStyles(this.dgPositionInput);
				dv = new System.Data.DataView(positions.Tables["StockSellStorage_Positions"]);
				// Turns off the grid's own new-row line, so rows can only be added through the Add
				// button, which fills in the ID, company and trace columns.
				dv.AllowNew = false;
				dgPositionInput.DataSource = dv;

				int recordCount = positions.Tables["StockSellStorage_Positions"].Rows.Count;
				// An empty table shows 0/0 instead of 1/0.
				if(recordCount == 0)
					this.UpdateNavigator(0, recordCount);
				else
					this.UpdateNavigator(1, recordCount);
			}
			catch(Exception ex)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				this.ZeroButton();	//把工具栏上所有按钮禁用
				isError = true;	//界面读取数据时错误状态变量
				return;
			}
		}

		/// <summary>
		/// 数据行列的改变事件
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void Positions_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				// Only PositionId is checked. Other columns can be edited freely.
				if(e.Column.ColumnName == "PositionId")
				{
					//编号被改变时，要检验其唯一性
					if(e.Row.RowState == System.Data.DataRowState.Added || e.Row.RowState == System.Data.DataRowState.Detached)
					{
						// CheckPrimaryKey runs after the new value is already in the row, so the
						// row itself counts as one match.
						if(!CheckPrimaryKey(e.Row["PositionId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",
								MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改职务编号，要修改职务编号请先删除后保存再新增。","错误",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 自定义函数

		/// <summary>
		/// 检验指定主键是否在记录集中存在
		/// </summary>
		/// <param name="iPrimaryKey">指定主键</param>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			// Rejects an empty ID and IDs longer than 16 characters before scanning the table.
			if(iPrimaryKey == "") return false;	//职务ID不能为空

			if(iPrimaryKey.Length > 16) return false;	//职务ID长度有限制

			try
			{
				int sum = 0;
				// Counts rows whose PositionId equals the key, ignoring rows marked deleted,
				// because ToString on a deleted row's current value would throw. One match is
				// allowed, since the edited row counts itself. A second match fails. For example,
				// if "P01" already exists and a new row is set to "P01", the count reaches 2 and
				// the check returns false.
				for(int i=0;i<positions.Tables["StockSellStorage_Positions"].Rows.Count;i++)
				{
					System.Data.DataRow dr;
					dr = positions.Tables["StockSellStorage_Positions"].Rows[i];
					if(dr.RowState != System.Data.DataRowState.Deleted && dr["PositionId"].ToString() == iPrimaryKey)
					{
						sum += 1;
						if(sum > 1)
							return false;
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
		/// 检验是否数据有变动
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				// True when any row in the DataSet is added, modified or deleted. Save, Cancel and
				// Exit use it to decide whether to act.
				return positions.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// 格式化当前cell
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if(positions != null)
				{
					// Moving the current cell to (-1,-1) and back makes the grid commit the cell
					// being edited. EndCurrentEdit then ends the pending edit on the current
					// DataView row. Without this, HasChanges and GetChanges could miss the last
					// typed value.
					int rowNumber = dgPositionInput.CurrentCell.RowNumber;
					int columnNumber = dgPositionInput.CurrentCell.ColumnNumber;
					dgPositionInput.CurrentCell = new DataGridCell(-1, -1);
					dgPositionInput.CurrentCell = new DataGridCell(rowNumber, columnNumber);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 更新记录的操作员ID及操作时间
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i=0;i<positions.Tables["StockSellStorage_Positions"].Rows.Count;i++)
				{
					System.Data.DataRow dr;
					dr = positions.Tables["StockSellStorage_Positions"].Rows[i];
					// Only modified rows are stamped here. Rows added through the Add button
					// already got Operator and OperationTime when they were created.
					if(dr.RowState != System.Data.DataRowState.Deleted && dr.RowState == System.Data.DataRowState.Modified)
					{
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 统计记录
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i=0;i<positions.Tables["StockSellStorage_Positions"].Rows.Count;i++)
				{
					System.Data.DataRow dr;
					dr = positions.Tables["StockSellStorage_Positions"].Rows[i];
					// Skips deleted rows, so the count matches the rows the grid shows. The
					// navigator and the next, last and add cases use this count as the last valid
					// row index plus one.
					if(dr.RowState != System.Data.DataRowState.Deleted)
						count += 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				count = 0;
			}
			return count;
		}

		/// <summary>
		/// 记录导航
		/// </summary>
		/// <param name="iPosition">指针位置</param>
		/// <param name="iRecordCount">记录总数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// Shows a one-based position and total, for example "第3/10个职务". Callers pass 0 for
				// the position when the table is empty.
				this.txtNavigation.Text = "第" + iPosition.ToString() + "/" + iRecordCount.ToString() + "个职务";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 构造dataGrid
		/// </summary>
		/// <param name="dg">需要引用的dataGrid</param>
		private void CreateStyles(DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle myGridStyle = new System.Windows.Forms.DataGridTableStyle();
			// The mapping name must match the DataTable name, or the grid ignores these column
			// styles. Column 0 maps PositionId, which the Delete case depends on.
			myGridStyle.MappingName = "StockSellStorage_Positions";
			myGridStyle.HeaderBackColor = System.Drawing.Color.Ivory;

			System.Windows.Forms.DataGridTextBoxColumn myStyle1 = new System.Windows.Forms.DataGridTextBoxColumn();
			myStyle1.HeaderText = "职务编号";
			myStyle1.MappingName = "PositionId";
			myStyle1.Width = 105;
			myStyle1.NullText = "";
			myStyle1.Alignment	= System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn myStyle2 = new System.Windows.Forms.DataGridTextBoxColumn();
			myStyle2.HeaderText = "职务名称";
			myStyle2.MappingName = "PositionName";
			myStyle2.Width = 95;
			myStyle2.NullText = "";
			myStyle2.Alignment	= System.Windows.Forms.HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn myStyle3 = new System.Windows.Forms.DataGridTextBoxColumn();
			myStyle3.HeaderText = "备注信息";
			myStyle3.MappingName = "Remark";
			myStyle3.Width = 222;
			myStyle3.NullText = "";
			myStyle3.Alignment	= System.Windows.Forms.HorizontalAlignment.Left;

			myGridStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {myStyle1,myStyle2,myStyle3});
			dg.TableStyles.Add(myGridStyle);
		}

		/// <summary>
		/// 把工具栏上所有按钮禁用
		/// </summary>
		private void ZeroButton()
		{
			// Disables buttons 0 to 8 and leaves button 9 (Exit) enabled.
			this.tbPositionInput.Buttons[0].Enabled = false;
			this.tbPositionInput.Buttons[1].Enabled = false;
			this.tbPositionInput.Buttons[2].Enabled = false;
			this.tbPositionInput.Buttons[3].Enabled = false;
			this.tbPositionInput.Buttons[4].Enabled = false;
			this.tbPositionInput.Buttons[5].Enabled = false;
			this.tbPositionInput.Buttons[6].Enabled = false;
			this.tbPositionInput.Buttons[7].Enabled = false;
			this.tbPositionInput.Buttons[8].Enabled = false;
		}

		#endregion

		#region 用户事件
		/// <summary>
		/// 记录当前记录的指针位置及记录总数的变化
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void dgPositionInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so 1 is added for display. The total excludes deleted
				// rows.
				if(positions != null)
					this.UpdateNavigator(dgPositionInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 工具栏事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbPositionInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases go by button position in the toolbar, so reordering the Buttons.AddRange list
			// in InitializeComponent changes which action each button runs.
			switch(this.tbPositionInput.Buttons.IndexOf(e.Button))
			{
				case 0:	//首页
					try
					{
						//显示第一条记录
						dgPositionInput.CurrentCell = new DataGridCell(0,dgPositionInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:	//上页
					try
					{
						//向上翻pageCount条记录
						if(dgPositionInput.CurrentCell.RowNumber < pageCount)
							dgPositionInput.CurrentCell = new DataGridCell(0,dgPositionInput.CurrentCell.ColumnNumber);
						else
							dgPositionInput.CurrentCell = new DataGridCell(dgPositionInput.CurrentCell.RowNumber-pageCount,dgPositionInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:	//下页
					try
					{
						//向下翻pageCount条记录
						if(dgPositionInput.CurrentCell.RowNumber < pageCount && this.CountUnDeletedRecord() >= pageCount)
							dgPositionInput.CurrentCell = new DataGridCell(pageCount - 1,dgPositionInput.CurrentCell.ColumnNumber);
						if(this.CountUnDeletedRecord() - 1 - dgPositionInput.CurrentCell.RowNumber <= pageCount)
							dgPositionInput.CurrentCell = new DataGridCell(this.CountUnDeletedRecord() - 1,dgPositionInput.CurrentCell.ColumnNumber);
						else
							dgPositionInput.CurrentCell = new DataGridCell(dgPositionInput.CurrentCell.RowNumber+pageCount,dgPositionInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:	//末页
					try
					{
						//显示最后一条记录
						dgPositionInput.CurrentCell = new DataGridCell(this.CountUnDeletedRecord()-1,dgPositionInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4: //插入新的记录
					this.MoveCurrencyCell();

					try
					{
						//往表中添加记录
						System.Data.DataRow dr;
						dr = positions.Tables["StockSellStorage_Positions"].NewRow();
						// The new row gets a date-based ID, the company and trace fields before it
						// is added. Setting PositionId fires the ColumnChanged check while the row
						// is still detached.
						dr["PositionId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] =  assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
						positions.Tables["StockSellStorage_Positions"].Rows.Add(dr);

						//刷新
						dgPositionInput.Refresh();
						// The new row is last in the unsorted view. The cursor goes to column 1,
						// the name, so the user can type the name at once.
						dgPositionInput.CurrentCell = new DataGridCell(this.CountUnDeletedRecord()-1,1);
						this.UpdateNavigator(dgPositionInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:	//删除当前记录
					this.MoveCurrencyCell();
					try
					{
						for(int i=0;i<positions.Tables["StockSellStorage_Positions"].Rows.Count;i++)
						{
							System.Data.DataRow dr;
							dr = positions.Tables["StockSellStorage_Positions"].Rows[i];
							if(dr.RowState != System.Data.DataRowState.Deleted)
							{
								// Finds the table row by comparing PositionId with column 0 of the
								// grid's current row. Deleted rows are skipped because their
								// current values can't be read. Delete only marks the row, and the
								// database is changed when Save sends the changes.
								if(dr["PositionId"].ToString() == dgPositionInput[dgPositionInput.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									this.UpdateNavigator(dgPositionInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
									// Returns once the first match is deleted, so only one row is
									// marked per click.
									return;
								}
							}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:	//保存
					this.MoveCurrencyCell();

					try
					{
						//保存前检查是否有改动
						if(this.CheckChanged() == true)
						{
							//更新记录的操作员ID及操作时间
							this.UpdateTrace();
							try
							{
								this.Cursor = Cursors.WaitCursor;
								// Only the changed rows are sent. A result string containing "失败"
								// counts as failure, and then AcceptChanges is skipped so the same
								// changes stay pending for another try.
								string result = position.UpdatePositions(positions.GetChanges());
								this.Cursor = Cursors.Default;
								if(result.IndexOf("失败")==-1)
								{
									positions.AcceptChanges();
									MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// On failure, break leaves the switch before the navigator is
									// refreshed.
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;

								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",
									MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}

						// After AcceptChanges, deleted rows are gone from Rows, so this total
						// matches the grid.
						int recordCount = positions.Tables["StockSellStorage_Positions"].Rows.Count;
						if(recordCount == 0)
							this.UpdateNavigator(0, recordCount);
						else
							this.UpdateNavigator(dgPositionInput.CurrentCell.RowNumber + 1, recordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:	//取消
					this.MoveCurrencyCell();
					try
					{
						//是否有改动
						if(this.CheckChanged())
						{
							// Throws away every pending change: added rows are removed, deleted
							// rows return, and edited values go back to their originals.
							positions.RejectChanges();
							this.UpdateNavigator(dgPositionInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:	//打印
					this.MoveCurrencyCell();

					// The report file paths are relative. The finally block sets the working
					// directory back to this saved value on every exit from the try, including the
					// break statements.
					string currentDirectory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportFile;

						// Looks for the report next to the working directory first, then two
						// levels up. If neither exists, it shows a warning and opens no report.
						if(System.IO.File.Exists("CrystalReport/crtPositionInput.rpt" ))
							reportFile = "CrystalReport/crtPositionInput.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtPositionInput.rpt" ))
							reportFile = "../../CrystalReport/crtPositionInput.rpt";
						else
						{
							reportFile = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						if(positions == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet is handed to the report, including unsaved edits that
						// MoveCurrencyCell has just committed.
						frmCrystalReport newfrmCrystalReport = new frmCrystalReport(positions, reportFile, assist.CompanyReportHeader + "职务列表");
						newfrmCrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDirectory);
					}
					break;
				case 9:	//退出
					//判断界面读取数据时是否出错
					if(isError==false)
					{
						//当前cell格式化
						this.MoveCurrencyCell();
						if(CheckChanged())
						{
							//若还有记录未保存, message提示用户选择是否保存
							DialogResult result;
							// Yes saves and closes only if the save succeeds, so a failed save
							// keeps the form open with the changes intact. No closes and leaves
							// the changes unsaved. Cancel does nothing.
							result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result == DialogResult.Yes)
							{
								//更新记录的操作员ID及操作时间
								this.UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									//调用自定义函数UpdatePositions进行修改, 并返回操作状态等信息
									string saveResult = position.UpdatePositions(positions.GetChanges());
									this.Cursor = Cursors.Default;
									if(saveResult.IndexOf("失败")==-1)
									{
										positions.AcceptChanges();
										MessageBox.Show(saveResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(saveResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",
										MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else if(result == DialogResult.No)
							{
								//取消记录修改, 关闭界面
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					}
					else
					{
						// When loading failed, the form closes without calling MoveCurrencyCell or
						// CheckChanged.
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
			}
		}
		#endregion



	}
}
