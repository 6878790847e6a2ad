/*
 * A Windows Forms MDI child that loads one company's cost-mode rows into a DataSet and shows them
 * in a DataGrid through a DataView. A single toolbar handler, keyed by button index, pages through
 * the rows and adds, deletes, saves, cancels, prints and exits. Loading disables the parent's
 * menus, and every Exit path that closes the form re-enables them first. Edits to CostModeId pass
 * through a ColumnChanged check that enforces non-empty, at most 16 characters and unique. Most
 * actions first call MoveCurrencyCell so that a half-typed cell value reaches the DataRow before
 * changes are counted or sent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/************************************************************************
	 * 
	 * 描述: 负责界面的显示和用户交互动作
	 * 
	 ************************************************************************/
	public class frmCostModeInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilCostModeInput;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgCostModeInput;
		/// <summary>
		/// The order of the buttons in AddRange sets their indexes, and tbCostModeInput_ButtonClick
		/// switches on those indexes while ZeroButton disables indexes 0 to 8, so reordering the
		/// buttons changes what each one does.
		/// </summary>
		private System.Windows.Forms.ToolBar tbCostModeInput;
		private System.Windows.Forms.ToolBarButton tbCostModeInputFrist;
		private System.Windows.Forms.ToolBarButton tbCostModeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbCostModeInputNext;
		private System.Windows.Forms.ToolBarButton tbCostModeInputLast;
		private System.Windows.Forms.ToolBarButton tbCostModeInputAdd;
		private System.Windows.Forms.ToolBarButton tbCostModeInputDelete;
		private System.Windows.Forms.ToolBarButton tbCostModeInputSave;
		private System.Windows.Forms.ToolBarButton tbCostModeInputCancel;
		private System.Windows.Forms.ToolBarButton tbCostModeInputPrint;
		private System.Windows.Forms.ToolBarButton tbCostModeInputExit;
		private System.ComponentModel.IContainer components;//必须的设计器变量

		//自定义变量
		private Assist assist = null;

		/// <summary>
		/// Wraps the cost-mode table with AllowNew turned off, so the grid cannot create rows
		/// itself and new rows come only from the Add button.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails, so Exit closes at once without committing the grid or asking to
		/// save.
		/// </summary>
		private bool isError = false;
		private CostModes costMode = new CostModes();
		/// <summary>
		/// Stays null until GetCostModes returns; Save, Cancel, Delete and the row helpers index
		/// into it without a null check.
		/// </summary>
		private DataSet costModes = null;
		/// <summary>
		/// Number of rows the Previous and Next buttons jump over.
		/// </summary>
		private int pageCount = 12;
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmCostModeInput(frmMain parent,Assist iAssist)
		{
			// 设计器支持所必须的
			InitializeComponent();

			// The parent is stored as MdiParent so that ClientAssist can disable and later
			// re-enable its menus.
			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostModeInput));
			this.ilCostModeInput = new System.Windows.Forms.ImageList(this.components);
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgCostModeInput = new System.Windows.Forms.DataGrid();
			this.tbCostModeInput = new System.Windows.Forms.ToolBar();
			this.tbCostModeInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbCostModeInputExit = new System.Windows.Forms.ToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.dgCostModeInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilCostModeInput
			// 
			this.ilCostModeInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilCostModeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCostModeInput.ImageStream")));
			this.ilCostModeInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(312, 331);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 13);
			this.lblNavigation.TabIndex = 57;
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
			this.txtNavigation.TabIndex = 56;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// dgCostModeInput
			// 
			this.dgCostModeInput.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 240);
			this.dgCostModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgCostModeInput.CaptionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.dgCostModeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgCostModeInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgCostModeInput.CaptionText = "                                 费用列表";
			this.dgCostModeInput.DataMember = "";
			this.dgCostModeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCostModeInput.Location = new System.Drawing.Point(8, 48);
			this.dgCostModeInput.Name = "dgCostModeInput";
			this.dgCostModeInput.Size = new System.Drawing.Size(480, 272);
			this.dgCostModeInput.TabIndex = 55;
			this.dgCostModeInput.CurrentCellChanged += new System.EventHandler(this.dgCostModeInput_CurrentCellChanged);
			// 
			// tbCostModeInput
			// 
			this.tbCostModeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCostModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCostModeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbCostModeInputFrist,
																								this.tbCostModeInputPrevious,
																								this.tbCostModeInputNext,
																								this.tbCostModeInputLast,
																								this.tbCostModeInputAdd,
																								this.tbCostModeInputDelete,
																								this.tbCostModeInputSave,
																								this.tbCostModeInputCancel,
																								this.tbCostModeInputPrint,
																								this.tbCostModeInputExit});
			this.tbCostModeInput.DropDownArrows = true;
			this.tbCostModeInput.ImageList = this.ilCostModeInput;
			this.tbCostModeInput.Location = new System.Drawing.Point(0, 0);
			this.tbCostModeInput.Name = "tbCostModeInput";
			this.tbCostModeInput.ShowToolTips = true;
			this.tbCostModeInput.Size = new System.Drawing.Size(496, 42);
			this.tbCostModeInput.TabIndex = 54;
			this.tbCostModeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCostModeInput_ButtonClick);
			// 
			// tbCostModeInputFrist
			// 
			this.tbCostModeInputFrist.ImageIndex = 0;
			this.tbCostModeInputFrist.Tag = "tbCostModeInputFrist";
			this.tbCostModeInputFrist.Text = "首页";
			this.tbCostModeInputFrist.ToolTipText = "第一页";
			// 
			// tbCostModeInputPrevious
			// 
			this.tbCostModeInputPrevious.ImageIndex = 1;
			this.tbCostModeInputPrevious.Tag = "tbCostModeInputPrevious";
			this.tbCostModeInputPrevious.Text = "上页";
			this.tbCostModeInputPrevious.ToolTipText = "上一页";
			// 
			// tbCostModeInputNext
			// 
			this.tbCostModeInputNext.ImageIndex = 2;
			this.tbCostModeInputNext.Tag = "tbCostModeInputNext";
			this.tbCostModeInputNext.Text = "下页";
			this.tbCostModeInputNext.ToolTipText = "下一页";
			// 
			// tbCostModeInputLast
			// 
			this.tbCostModeInputLast.ImageIndex = 3;
			this.tbCostModeInputLast.Tag = "tbCostModeInputLast";
			this.tbCostModeInputLast.Text = "末页";
			this.tbCostModeInputLast.ToolTipText = "最后一页";
			// 
			// tbCostModeInputAdd
			// 
			this.tbCostModeInputAdd.ImageIndex = 4;
			this.tbCostModeInputAdd.Tag = "tbCostModeInputAdd";
			this.tbCostModeInputAdd.Text = "新增";
			this.tbCostModeInputAdd.ToolTipText = "新增";
			// 
			// tbCostModeInputDelete
			// 
			this.tbCostModeInputDelete.ImageIndex = 5;
			this.tbCostModeInputDelete.Tag = "tbCostModeInputDelete";
			this.tbCostModeInputDelete.Text = "删除";
			this.tbCostModeInputDelete.ToolTipText = "删除";
			// 
			// tbCostModeInputSave
			// 
			this.tbCostModeInputSave.ImageIndex = 6;
			this.tbCostModeInputSave.Tag = "tbCostModeInputSave";
			this.tbCostModeInputSave.Text = "保存";
			this.tbCostModeInputSave.ToolTipText = "保存";
			// 
			// tbCostModeInputCancel
			// 
			this.tbCostModeInputCancel.ImageIndex = 7;
			this.tbCostModeInputCancel.Tag = "tbCostModeInputCancel";
			this.tbCostModeInputCancel.Text = "取消";
			this.tbCostModeInputCancel.ToolTipText = "取消";
			// 
			// tbCostModeInputPrint
			// 
			this.tbCostModeInputPrint.ImageIndex = 8;
			this.tbCostModeInputPrint.Tag = "tbCostModeInputPrint";
			this.tbCostModeInputPrint.Text = "打印";
			this.tbCostModeInputPrint.ToolTipText = "打印";
			// 
			// tbCostModeInputExit
			// 
			this.tbCostModeInputExit.ImageIndex = 9;
			this.tbCostModeInputExit.Tag = "tbCostModeInputExit";
			this.tbCostModeInputExit.Text = "退出";
			this.tbCostModeInputExit.ToolTipText = "退出";
			// 
			// frmCostModeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgCostModeInput);
			this.Controls.Add(this.tbCostModeInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCostModeInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "费用资料设置";
			this.Load += new System.EventHandler(this.frmCostModeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCostModeInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//自定义事件处理程序
		/// <summary>
		/// 当窗口载入时
		/// </summary>
		private void frmCostModeInput_Load(object sender, System.EventArgs e)
		{
			// Menus stay disabled while this form is open; the Exit branch calls EnableMenu before
			// each Close.
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Fetches the rows for the logged-in company; the cursor is reset on both the
				// success path and the exception path.
				costModes = costMode.GetCostModes(this.assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a failed load only Exit stays usable, and isError lets it close without
				// touching the missing data.
				ZeroButton();
				this.isError = true;
				return;
			}

			// A null DataSet with no exception is also treated as a database error.
			if(costModes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton();
				this.isError = true;
			}
			else
			{
				//为了在修改时捕捉择非法输入，应该加上一个事件处理，如下
				costModes.Tables["StockSellStorage_CostModes"].ColumnChanged += new DataColumnChangeEventHandler(this.CostModes_ColumnChanged);
				//载入数据
				try
				{
					// The table style is added before binding, and its MappingName matches the
					// table name so the three configured columns replace the default ones.
					CreateStyles(this.dgCostModeInput);
					//更改不允许新增
					this.dv = new DataView(costModes.Tables["StockSellStorage_CostModes"]);
					dv.AllowNew = false;
					dgCostModeInput.DataSource = dv;
					// With no rows the navigator shows 0/0; otherwise it starts at row 1 of N.
					int iRecordCount = costModes.Tables["StockSellStorage_CostModes"].Rows.Count;
					if(iRecordCount == 0)
						//说明没有记录返回，导航器显示第0条/共0条
						UpdateNavigator(0, iRecordCount);
					else
						UpdateNavigator(1, iRecordCount);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton();
					this.isError = true;
				}
			}
		}

		/// <summary>
		/// 处理“费用编号”，只允许新增加的记录才可修改，并保证非空和惟一
		/// </summary>
		private void CostModes_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				// Only CostModeId is checked; new rows (Added, or still Detached while being
				// filled before Rows.Add) must pass CheckPrimaryKey, and a change on any other row
				// is rejected outright.
				if(e.Column.ColumnName == "CostModeId")
				{
					//如果是改变的“费用编号”
					if( (e.Row.RowState == DataRowState.Added) || (e.Row.RowState == DataRowState.Detached) )
					{
						//如果是新增加的记录
						if(!CheckPrimaryKey(e.Row["CostModeId"].ToString()))
						{
							//费用编号为空或不惟一
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							//取消本次修改
							e.Row.CancelEdit();
						}
					}
					else
					{
						//如果不是新增加的记录
						MessageBox.Show("不是新增的记录不能修改费用编号，要修改费用编号请先删除后保存再新增。","错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						//取消本次修改
						e.Row.CancelEdit();
					}
				}
			}
			catch(Exception ex)
			{
				// An error is only reported; the edit that caused it is left as it is.
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns false for an empty id, an id longer than 16 characters, or an id held by more
		/// than one undeleted row. ColumnChanged fires after the value is stored, so the edited row
		/// already counts as one match. For example, with ids "A" and "B" present, typing "A" into
		/// a new row finds two matches and fails.
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			//检查新增加的记录的编号是否为空或已被使用
			//如果是返回false；如果不是，返回true
			if(iPrimaryKey == "")
				//空记录，不行
				return false;
			else if(iPrimaryKey.Length > 16)
				//费用编号长度的数据库设置为varchar(16)，所以超出长度不行
				return false;
			else
			{
				try
				{
					int iCount = 0;		//相同编号的记录数
					for(int iIndex = 0; iIndex < costModes.Tables["StockSellStorage_CostModes"].Rows.Count; iIndex ++)
					{
						DataRow dr = costModes.Tables["StockSellStorage_CostModes"].Rows[iIndex];
						// Deleted rows are skipped because reading their current values throws,
						// and because a deleted id may be reused.
						if(dr.RowState != DataRowState.Deleted)
						{
							if(dr["CostModeId"].ToString() == iPrimaryKey)
							{
								iCount ++;
								if(iCount > 1)
									//记录重复，不行
									return false;
							}
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Any error during the scan is treated as an invalid key.
					return false;
				}
				return true;
			}			
		}

		/// <summary>
		/// 检查是否被修改过
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				// HasChanges covers added, modified and deleted rows alike.
				return costModes.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Moving the current cell to (-1,-1) and back makes the grid commit the cell being edited,
		/// and EndCurrentEdit then pushes that value into the DataRow, so HasChanges and GetChanges
		/// see what was typed. The cursor position is restored afterwards.
		/// </summary>
		private void MoveCurrencyCell()
		{
			//将CurrentCell移出
			try
			{
				if(costModes != null)
				{
					int currentRow = this.dgCostModeInput.CurrentCell.RowNumber;			//刷新前的行数
					int currentColumn = this.dgCostModeInput.CurrentCell.ColumnNumber;	//刷新前的列数
					this.dgCostModeInput.CurrentCell	= new DataGridCell(-1,-1);
					this.dgCostModeInput.CurrentCell	= new DataGridCell(currentRow,currentColumn);
					this.BindingContext[this.dgCostModeInput.DataSource, this.dgCostModeInput.DataMember].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stamps the operator and the time only on Modified rows; added rows got their stamps in
		/// the Add branch. It runs before GetChanges so that the stamps are sent with the update.
		/// </summary>
		private void UpdateTrace()
		{
			//自动更新修改过的记录的Operator和OperationTime字段
			try
			{
				for(int iIndex = 0; iIndex < costModes.Tables["StockSellStorage_CostModes"].Rows.Count; iIndex ++)
				{
					DataRow dr = costModes.Tables["StockSellStorage_CostModes"].Rows[iIndex];
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr.RowState == DataRowState.Modified)
						{
							dr["Operator"]		= this.assist.EmployeeId;
							dr["OperationTime"]	= DateTime.Now;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Counts rows not marked Deleted, which matches the rows the DataView shows. It is used as
		/// the grid's row total and, minus one, as the index of the last row.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int iCount = 0;		//未标记为删除的记录数
			try
			{
				for(int iIndex = 0; iIndex < costModes.Tables["StockSellStorage_CostModes"].Rows.Count; iIndex ++)
				{
					DataRow dr = costModes.Tables["StockSellStorage_CostModes"].Rows[iIndex];
					if(dr.RowState != DataRowState.Deleted)
						iCount ++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On error the count is reported as zero.
				iCount = 0;
			}
			return iCount;
		}

		/// <summary>
		/// For example, position 3 and count 12 show "第3/12种费用".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			//刷新导航器
			try
			{
				this.txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"种费用";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 创建DataGridTableStyle和DataGridColumnTextBoxStyles
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			//创建表風格
			DataGridTableStyle dgtsStyle	= new DataGridTableStyle();
			// The style only applies to a bound table with exactly this name.
			dgtsStyle.MappingName			= "StockSellStorage_CostModes";
			dgtsStyle.HeaderBackColor		= Color.Ivory;
			//创建列風格
			DataGridTextBoxColumn dgtcCostModeId	= new DataGridTextBoxColumn();		//费用编号
			dgtcCostModeId.HeaderText				= "费用编号";
			dgtcCostModeId.MappingName				= "CostModeId";
			// The column widths 105, 95 and 222 together fit inside the 480-pixel-wide grid.
			dgtcCostModeId.Width					= 105;
			dgtcCostModeId.NullText					= "";
			dgtcCostModeId.Alignment				= HorizontalAlignment.Left;

			DataGridTextBoxColumn dgtcCostModeName	= new DataGridTextBoxColumn();		//费用名称
			dgtcCostModeName.HeaderText				= "费用名称";
			dgtcCostModeName.MappingName			= "CostModeName";
			dgtcCostModeName.Width					= 95;
			dgtcCostModeName.NullText				= "";
			dgtcCostModeName.Alignment				= HorizontalAlignment.Left;

			DataGridTextBoxColumn dgtcRemark	= new DataGridTextBoxColumn();		//备注信息
			dgtcRemark.HeaderText				= "备注信息";
			dgtcRemark.MappingName				= "Remark";
			dgtcRemark.Width					= 222;
			dgtcRemark.NullText					= "";
			dgtcRemark.Alignment				= HorizontalAlignment.Left;

			dgtsStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgtcCostModeId,dgtcCostModeName,dgtcRemark});
			dg.TableStyles.Add(dgtsStyle);
		}

		/// <summary>
		/// Buttons 0 to 8 are disabled, which leaves only Exit (index 9) usable.
		/// </summary>
		private void ZeroButton()
		{
			//将除退出外的所有按钮设为不可使用
			tbCostModeInput.Buttons[0].Enabled = false;
			tbCostModeInput.Buttons[1].Enabled = false;
			tbCostModeInput.Buttons[2].Enabled = false;
			tbCostModeInput.Buttons[3].Enabled = false;
			tbCostModeInput.Buttons[4].Enabled = false;
			tbCostModeInput.Buttons[5].Enabled = false;
			tbCostModeInput.Buttons[6].Enabled = false;
			tbCostModeInput.Buttons[7].Enabled = false;
			tbCostModeInput.Buttons[8].Enabled = false;
		}

		/// <summary>
		/// RowNumber is zero-based, hence the +1 when it is shown.
		/// </summary>
		private void dgCostModeInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			//当选择行改变
			//刷新导航器
			try
			{
				if(costModes != null)
					UpdateNavigator(this.dgCostModeInput.CurrentCell.RowNumber+1, CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tbCostModeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The index of the clicked button in the toolbar picks the action.
			switch(tbCostModeInput.Buttons.IndexOf(e.Button))
			{
					//首页
				case 0:
					try
					{
						// Jumps to the first row and keeps the current column.
						this.dgCostModeInput.CurrentCell = new DataGridCell(0, this.dgCostModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//上页（一页为pageCount条记录）
				case 1:
					try
					{
						// With pageCount 12, row 5 goes to row 0 and row 20 goes to row 8.
						if(this.dgCostModeInput.CurrentCell.RowNumber < this.pageCount)
							this.dgCostModeInput.CurrentCell = new DataGridCell(0, this.dgCostModeInput.CurrentCell.ColumnNumber);
						else
							this.dgCostModeInput.CurrentCell = new DataGridCell(this.dgCostModeInput.CurrentCell.RowNumber-this.pageCount, this.dgCostModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//下页
				case 2:
					try
					{
						// On the first page with at least 12 rows, the cursor first moves to row
						// 11. It then goes to the last row if 12 or fewer rows follow, or moves
						// down 12 rows. With 30 rows and the cursor on row 3, it moves to row 11,
						// then 30-1-11=18 is more than 12, so it lands on row 23.
						if(this.dgCostModeInput.CurrentCell.RowNumber < this.pageCount && CountUnDeletedRecord() >= this.pageCount)
							//如果在首页，先移到首页末行
							this.dgCostModeInput.CurrentCell = new DataGridCell(this.pageCount-1, this.dgCostModeInput.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord()-1-this.dgCostModeInput.CurrentCell.RowNumber <= this.pageCount)
							//如果少于pageCount条记录
							this.dgCostModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1, this.dgCostModeInput.CurrentCell.ColumnNumber);
						else
							this.dgCostModeInput.CurrentCell = new DataGridCell(this.dgCostModeInput.CurrentCell.RowNumber+this.pageCount, this.dgCostModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//末页
				case 3:
					try
					{
						// The last visible row is the undeleted count minus one.
						this.dgCostModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1, this.dgCostModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//新增
				case 4:
					//把CurrentCell移走
					this.MoveCurrencyCell();
					try
					{
						DataRow dr				= costModes.Tables["StockSellStorage_CostModes"].NewRow();
						// Setting the id fires ColumnChanged while the row is still Detached, so
						// CheckPrimaryKey runs. The row is not yet in Rows, so the generated id
						// only has to be non-empty, at most 16 characters, and not used by more
						// than one existing row.
						dr["CostModeId"]		= assist.GetPrimaryKeyByDate();
						dr["CompanyId"]			= this.assist.CompanyId;
						dr["Operator"]			= assist.EmployeeId;
						dr["OperationTime"]		= DateTime.Now;
						// Rows.Add makes the row Added, so the DataView shows it at the end of the
						// grid.
						costModes.Tables["StockSellStorage_CostModes"].Rows.Add(dr);
						//刷新gridControl
						this.dgCostModeInput.Refresh();
						// Selects the new last row in column 1 (the name), since the id is already
						// filled in.
						this.dgCostModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1, 1);
						UpdateNavigator(this.dgCostModeInput.CurrentCell.RowNumber+1, CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//删除
				case 5:
					//把CurrentCell移走
					this.MoveCurrencyCell();
					try
					{
						// Finds the row whose CostModeId equals column 0 of the grid's current row
						// and marks it deleted; return leaves the handler after the first match.
						for(int iIndex = 0; iIndex < costModes.Tables["StockSellStorage_CostModes"].Rows.Count; iIndex ++)
						{
							DataRow dr = costModes.Tables["StockSellStorage_CostModes"].Rows[iIndex];
							if(dr.RowState != DataRowState.Deleted)
								if(dr["CostModeId"].ToString() == this.dgCostModeInput[this.dgCostModeInput.CurrentCell.RowNumber, 0].ToString())
								{
									dr.Delete();
									UpdateNavigator(dgCostModeInput.CurrentCell.RowNumber+1, CountUnDeletedRecord());
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//保存
				case 6:
					//把CurrentCell移走
					this.MoveCurrencyCell();
					try
					{
						// Nothing is sent when there are no pending changes; only the navigator is
						// refreshed.
						if(CheckChanged())
						{
							UpdateTrace();
							//提交修改
							try
							{
								Cursor = Cursors.WaitCursor;
								// Only the changed rows are sent. Success means the returned text
								// does not contain "失败", and only then are the changes accepted,
								// so after a failure they stay pending for a retry.
								string iResult = costMode.UpdateCostModes(costModes.GetChanges());
								Cursor = Cursors.Default;
								if(iResult.IndexOf("失败") == -1)				//成功
								{
									costModes.AcceptChanges();
									MessageBox.Show(iResult,"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(iResult,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									// break leaves the switch and skips the navigator refresh.
									break;
								}
							}
							catch(Exception ex)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						//刷新导航器
						int iRecordCount = costModes.Tables["StockSellStorage_CostModes"].Rows.Count;
						if(iRecordCount == 0)
							//说明没有记录返回，导航器显示第0条/共0条
							UpdateNavigator(0, iRecordCount);
						else
							UpdateNavigator(this.dgCostModeInput.CurrentCell.RowNumber+1, iRecordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//取消
				case 7:
					//把CurrentCell移走
					this.MoveCurrencyCell();
					try
					{
						if(this.CheckChanged())
						{
							// Reverts to the last loaded or accepted state: added rows are removed
							// and deleted or modified rows are restored.
							costModes.RejectChanges();
							UpdateNavigator(this.dgCostModeInput.CurrentCell.RowNumber+1, CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;

					//打印
				case 8:
					//把CurrentCell移走
					this.MoveCurrencyCell();
					// The working directory is restored in finally, whatever happens while the
					// report shows.
					string oldPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string iReportFile = "";
						// The relative paths resolve against the working directory: CrystalReport/
						// is tried first, then ../../CrystalReport/.
						if(System.IO.File.Exists("CrystalReport/crtCostModeInput.rpt"))
							iReportFile = "CrystalReport/crtCostModeInput.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtCostModeInput.rpt"))
							iReportFile = "../../CrystalReport/crtCostModeInput.rpt";
						else
						{
							iReportFile = "";
							MessageBox.Show("报表文件找不到","提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// return skips the rest of the handler, but finally still restores the
							// directory.
							return;
						}

						if(costModes == null)
							MessageBox.Show("请先查询数据！","提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						else
						{
							// The whole DataSet is passed, including any edits not yet saved.
							frmCrystalReport frmCrystalReport = new frmCrystalReport(costModes,iReportFile, this.assist.CompanyReportHeader + "费用列表");
							frmCrystalReport.ShowDialog();
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(oldPath);
					}
					break;

					//退出
				case 9:
					// After a failed load the form closes without committing the grid or asking to
					// save.
					if(!this.isError)
					{
						//把CurrentCell移走
						this.MoveCurrencyCell();
						if(this.CheckChanged())
						{
							// Yes saves the same way as the Save button and closes only if that
							// succeeds; No discards and closes; Cancel keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if(result == DialogResult.Yes)
							{
								//要保存
								UpdateTrace();
								//提交修改
								try
								{
									Cursor = Cursors.WaitCursor;
									string iResult = costMode.UpdateCostModes(costModes.GetChanges());
									Cursor = Cursors.Default;
									if(iResult.IndexOf("失败")==-1)
									{
										costModes.AcceptChanges();
										MessageBox.Show(iResult,"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										//将"系统菜单"下的菜单恢复为可用状态
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(iResult,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										// A failed save keeps the form open with its changes still
										// pending.
										break;
									}
									
								}
								catch(Exception ex)
								{
									Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if(result == DialogResult.No)
							{
								//将"系统菜单"下的菜单恢复为可用状态
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else
								break;
						}
						else
						{
							//将"系统菜单"下的菜单恢复为可用状态
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					}
					else
					{
						//将"系统菜单"下的菜单恢复为可用状态
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
				default:
					break;
			}
		}
	}
}
