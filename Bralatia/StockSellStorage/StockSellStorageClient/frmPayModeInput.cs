/*
 * An editing window for the current company's pay modes, opened as a child of the main window. On
 * load it fetches a DataSet through PayModes and shows its StockSellStorage_PayModes table in a
 * grid through a DataView. Edits stay in payModes until the toolbar's save button sends them back
 * through UpdatePayModes or its cancel button rejects them. A ColumnChanged listener checks the
 * PayModeId column as it changes. If loading fails, isError is set and every button except exit is
 * disabled. Other menus are disabled while the window is open and re-enabled on each exit path
 * that closes it.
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
	/// frmPayModeInput 的摘要说明。
	/// </summary>
	public class frmPayModeInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilPayModeInput;
		/// <summary>
		/// The click handler picks an action by a button's position in this toolbar's Buttons
		/// collection, as does ZeroButton, so changing the AddRange order in InitializeComponent
		/// changes what each button does and which buttons get disabled.
		/// </summary>
		private System.Windows.Forms.ToolBar tbPayModeInput;
		private System.Windows.Forms.ToolBarButton tbPayModeInputFrist;
		private System.Windows.Forms.ToolBarButton tbPayModeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbPayModeInputNext;
		private System.Windows.Forms.ToolBarButton tbPayModeInputLast;
		private System.Windows.Forms.ToolBarButton tbPayModeInputAdd;
		private System.Windows.Forms.ToolBarButton tbPayModeInputDelete;
		private System.Windows.Forms.ToolBarButton tbPayModeInputSave;
		private System.Windows.Forms.ToolBarButton tbPayModeInputCancel;
		private System.Windows.Forms.ToolBarButton tbPayModeInputPrint;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgPayModeInput;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton tbPayModeInputExit;

		/// <summary>
		/// Set by the constructor; supplies the company id for loading, the employee id for edit
		/// stamps, new key values and the report header.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Null until Load gets a result; it stays null if the fetch threw or returned null, and
		/// the grid, print and navigator code test for that.
		/// </summary>
		private DataSet payModes = null;
		private PayModes payMode = new PayModes();
		/// <summary>
		/// Set when loading fails, so that exit closes at once without checking for unsaved
		/// changes.
		/// </summary>
		private bool isError = false;
		/// <summary>
		/// AllowNew is turned off on this view, so the grid cannot append rows itself and new rows
		/// come only from the add button; BindingContext[dv] commits grid edits.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Number of rows that the previous and next page buttons jump.
		/// </summary>
		private int pageCount = 12;

		public frmPayModeInput(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			// Makes the form an MDI child; Load later passes this parent to ClientAssist to
			// disable its menus.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPayModeInput));
			this.ilPayModeInput = new System.Windows.Forms.ImageList(this.components);
			this.tbPayModeInput = new System.Windows.Forms.ToolBar();
			this.tbPayModeInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbPayModeInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgPayModeInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgPayModeInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilPayModeInput
			// 
			this.ilPayModeInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilPayModeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPayModeInput.ImageStream")));
			this.ilPayModeInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbPayModeInput
			// 
			this.tbPayModeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbPayModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPayModeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.tbPayModeInputFrist,
																							  this.tbPayModeInputPrevious,
																							  this.tbPayModeInputNext,
																							  this.tbPayModeInputLast,
																							  this.tbPayModeInputAdd,
																							  this.tbPayModeInputDelete,
																							  this.tbPayModeInputSave,
																							  this.tbPayModeInputCancel,
																							  this.tbPayModeInputPrint,
																							  this.tbPayModeInputExit});
			this.tbPayModeInput.DropDownArrows = true;
			this.tbPayModeInput.ImageList = this.ilPayModeInput;
			this.tbPayModeInput.Location = new System.Drawing.Point(0, 0);
			this.tbPayModeInput.Name = "tbPayModeInput";
			this.tbPayModeInput.ShowToolTips = true;
			this.tbPayModeInput.Size = new System.Drawing.Size(496, 42);
			this.tbPayModeInput.TabIndex = 48;
			this.tbPayModeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbPayModeInput_ButtonClick);
			// 
			// tbPayModeInputFrist
			// 
			this.tbPayModeInputFrist.ImageIndex = 0;
			this.tbPayModeInputFrist.Tag = "tbPayModeInputFrist";
			this.tbPayModeInputFrist.Text = "首页";
			this.tbPayModeInputFrist.ToolTipText = "第一页";
			// 
			// tbPayModeInputPrevious
			// 
			this.tbPayModeInputPrevious.ImageIndex = 1;
			this.tbPayModeInputPrevious.Tag = "tbPayModeInputPrevious";
			this.tbPayModeInputPrevious.Text = "上页";
			this.tbPayModeInputPrevious.ToolTipText = "上一页";
			// 
			// tbPayModeInputNext
			// 
			this.tbPayModeInputNext.ImageIndex = 2;
			this.tbPayModeInputNext.Tag = "tbPayModeInputNext";
			this.tbPayModeInputNext.Text = "下页";
			this.tbPayModeInputNext.ToolTipText = "下一页";
			// 
			// tbPayModeInputLast
			// 
			this.tbPayModeInputLast.ImageIndex = 3;
			this.tbPayModeInputLast.Tag = "tbPayModeInputLast";
			this.tbPayModeInputLast.Text = "末页";
			this.tbPayModeInputLast.ToolTipText = "最后一页";
			// 
			// tbPayModeInputAdd
			// 
			this.tbPayModeInputAdd.ImageIndex = 4;
			this.tbPayModeInputAdd.Tag = "tbPayModeInputAdd";
			this.tbPayModeInputAdd.Text = "新增";
			this.tbPayModeInputAdd.ToolTipText = "新增";
			// 
			// tbPayModeInputDelete
			// 
			this.tbPayModeInputDelete.ImageIndex = 5;
			this.tbPayModeInputDelete.Tag = "tbPayModeInputDelete";
			this.tbPayModeInputDelete.Text = "删除";
			this.tbPayModeInputDelete.ToolTipText = "删除";
			// 
			// tbPayModeInputSave
			// 
			this.tbPayModeInputSave.ImageIndex = 6;
			this.tbPayModeInputSave.Tag = "tbPayModeInputSave";
			this.tbPayModeInputSave.Text = "保存";
			this.tbPayModeInputSave.ToolTipText = "保存";
			// 
			// tbPayModeInputCancel
			// 
			this.tbPayModeInputCancel.ImageIndex = 7;
			this.tbPayModeInputCancel.Tag = "tbPayModeInputCancel";
			this.tbPayModeInputCancel.Text = "取消";
			this.tbPayModeInputCancel.ToolTipText = "取消";
			// 
			// tbPayModeInputPrint
			// 
			this.tbPayModeInputPrint.ImageIndex = 8;
			this.tbPayModeInputPrint.Tag = "tbPayModeInputPrint";
			this.tbPayModeInputPrint.Text = "打印";
			this.tbPayModeInputPrint.ToolTipText = "打印";
			// 
			// tbPayModeInputExit
			// 
			this.tbPayModeInputExit.ImageIndex = 9;
			this.tbPayModeInputExit.Tag = "tbPayModeInputExit";
			this.tbPayModeInputExit.Text = "退出";
			this.tbPayModeInputExit.ToolTipText = "退出";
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
			// dgPayModeInput
			// 
			this.dgPayModeInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgPayModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgPayModeInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgPayModeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgPayModeInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgPayModeInput.CaptionText = "                              付款方式列表";
			this.dgPayModeInput.DataMember = "";
			this.dgPayModeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPayModeInput.Location = new System.Drawing.Point(8, 48);
			this.dgPayModeInput.Name = "dgPayModeInput";
			this.dgPayModeInput.Size = new System.Drawing.Size(480, 272);
			this.dgPayModeInput.TabIndex = 51;
			this.dgPayModeInput.CurrentCellChanged += new System.EventHandler(this.dgPayModeInput_CurrentCellChanged);
			// 
			// frmPayModeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgPayModeInput);
			this.Controls.Add(this.tbPayModeInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPayModeInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "付款方式设置";
			this.Load += new System.EventHandler(this.frmPayModeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgPayModeInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 用户自定义函数
		/// <summary>
		/// Each of the three failure paths below disables all buttons but exit and sets isError,
		/// leaving the grid unbound.
		/// </summary>
		private void frmPayModeInput_Load(object sender, System.EventArgs e)
		{
			//设置其他窗口的可用性
			ClientAssist.UnableMenu(this.MdiParent);

			try
			{
				this.Cursor = Cursors.WaitCursor;
				payModes = payMode.GetPayModes(assist.CompanyId);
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

			// A null DataSet with no exception is treated as a database error rather than an empty
			// list.
			if(payModes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
			}
			else
			{
				//添加更新的事件监听器
				payModes.Tables["StockSellStorage_PayModes"].ColumnChanged += new DataColumnChangeEventHandler(PayModes_ColumnChanged);

				//加载显示列表
				try
				{
					// The style's MappingName must match the table name so the grid uses these
					// three columns and headers for the bound view.
					CreateStyles(dgPayModeInput);
					dv = new DataView(payModes.Tables["StockSellStorage_PayModes"]);
					dv.AllowNew = false;
					dgPayModeInput.DataSource = dv;
					// An empty table shows position 0 of 0, otherwise position 1 of the row count,
					// e.g. "1/5" for five rows.
					int RecordCount = payModes.Tables["StockSellStorage_PayModes"].Rows.Count;
					if(RecordCount == 0)
						UpdateNavigator(0,RecordCount);
					else
						UpdateNavigator(1,RecordCount);
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton();
					isError = true;
				}
			}
		}

		//自定义的事件--事件监听方法（当行主键改变时！）
		private void PayModes_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// Only changes to the key column are checked; name and remark edits pass without
				// checks.
				if(e.Column.ColumnName == "PayModeId")
				{
					// Rows that are new (Added, or Detached before being added) may take a new key
					// if it passes CheckPrimaryKey; any other row cannot have its key changed and
					// the edit is cancelled.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
				
						if(CheckPrimaryKey(e.Row["PayModeId"].ToString()) == false)
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}

					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改付款方式编号，要修改付款方式编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//检查主键的有效性(必须非空且在有效行中是唯一的)
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			//主键为空则返回错误
			if(iPrimaryKey == "")
				return false;

			//主键的长度太大也返回错误
			if(iPrimaryKey.Length > 16)
				return false;

			//检查该主键是否重复
			try
			{
				// k counts rows that are not deleted and hold this key. The row being edited
				// already holds the new value, so it counts once and only a second match is a
				// duplicate: with keys A and B, changing B to A makes k reach 2 and the check
				// fails. Before this loop, an empty key (which includes DBNull, as its ToString
				// gives "") and keys longer than 16 characters are rejected.
				int k = 0;
				for(int j = 0;j < payModes.Tables["StockSellStorage_PayModes"].Rows.Count;j++)
				{
					DataRow tempRow = payModes.Tables["StockSellStorage_PayModes"].Rows[j];				
					if(tempRow.RowState != DataRowState.Deleted)
					{
						if(tempRow["PayModeId"].ToString() == iPrimaryKey)
						{
							k++;
							if(k > 1)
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

			//返回正确
			return true;
		}

		//检查表是否已发生改变
		private bool CheckChanged()
		{
			try
			{
				// True if any row is added, modified or deleted; on an exception it returns false,
				// so save, cancel and exit then act as if nothing changed.
				return payModes.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		//移动焦点到列表的当前单元格
		private void MoveCurrencyCell()
		{
			try
			{
				if(payModes != null)
				{
					// Moving the current cell to (-1,-1) and back makes the grid commit the cell
					// being typed in, and EndCurrentEdit then writes it into the row, so
					// HasChanges and the row data include it. Every toolbar action except
					// navigation calls this first.
					int rowNumber = dgPayModeInput.CurrentCell.RowNumber;
					int columnNumber = dgPayModeInput.CurrentCell.ColumnNumber;
					dgPayModeInput.CurrentCell = new DataGridCell(-1,-1);
					dgPayModeInput.CurrentCell = new DataGridCell(rowNumber,columnNumber);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//更新表中的数据修改信息的字段(只更新状态标记为已修改的行)
		private void UpdateTrace()
		{
			try
			{
				// Stamps the current employee and time on modified rows only; rows added through
				// the add button were stamped when created, and deleted rows are left alone.
				for(int i=0;i<payModes.Tables["StockSellStorage_PayModes"].Rows.Count;i++)
				{
					//row的状态不是删除且为已修改的才修改
					DataRow iRow = payModes.Tables["StockSellStorage_PayModes"].Rows[i];
					if(iRow.RowState != DataRowState.Deleted && iRow.RowState == DataRowState.Modified)
					{
						iRow["Operator"] = assist.EmployeeId;
						iRow["OperationTime"] = System.DateTime.Now;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//统计有效记录的数目
		private int CountUnDeletedRecord()
		{
			// Counts the rows the grid shows, since the view hides deleted rows. Navigation uses
			// this as the grid's row count. Any exception gives 0.
			int i = 0;			//有效记录的数目
			try
			{
				//统计并返回数目
				for(int j = 0;j < payModes.Tables["StockSellStorage_PayModes"].Rows.Count;j++)
				{
					DataRow tempRow = payModes.Tables["StockSellStorage_PayModes"].Rows[j];				
					if(tempRow.RowState != DataRowState.Deleted)
						i++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				i = 0;
			}
			return i;
		}

		//修改状态栏的提示信息
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// For position 3 of 10 rows the text reads 第3/10种付款方式.
				this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "种付款方式";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//设置表样式有关的代码
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle style1 = new DataGridTableStyle();
			style1.MappingName = "StockSellStorage_PayModes";
			style1.HeaderBackColor = System.Drawing.Color.Ivory;
	
			//设置表列样式
			DataGridTextBoxColumn piPayModeId = new DataGridTextBoxColumn();
			piPayModeId.HeaderText = "付款方式编号";
			piPayModeId.MappingName = "PayModeId";
			piPayModeId.Width = 105;
			piPayModeId.NullText = "";
			piPayModeId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn piPayModeName = new DataGridTextBoxColumn();
			piPayModeName.HeaderText = "付款方式名称";
			piPayModeName.MappingName = "PayModeName";
			piPayModeName.Width = 95;
			piPayModeName.NullText = "";
			piPayModeName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn piRemark = new DataGridTextBoxColumn();
			piRemark.HeaderText = "备注信息";
			piRemark.MappingName = "Remark";
			piRemark.Width = 222;
			piRemark.NullText = "";
			piRemark.Alignment = HorizontalAlignment.Left;

			style1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{piPayModeId,piPayModeName,piRemark});

			// Each call adds another table style to the grid; it is called once, from Load.
			dg.TableStyles.Add(style1);
		}

		//出现错误时,使除退出外的按钮失效
		private void ZeroButton()
		{
			// Disables buttons 0 to 8 and leaves index 9, exit, enabled.
			this.tbPayModeInput.Buttons[0].Enabled = false;
			this.tbPayModeInput.Buttons[1].Enabled = false;
			this.tbPayModeInput.Buttons[2].Enabled = false;
			this.tbPayModeInput.Buttons[3].Enabled = false;
			this.tbPayModeInput.Buttons[4].Enabled = false;
			this.tbPayModeInput.Buttons[5].Enabled = false;
			this.tbPayModeInput.Buttons[6].Enabled = false;
			this.tbPayModeInput.Buttons[7].Enabled = false;
			this.tbPayModeInput.Buttons[8].Enabled = false;
		}
		#endregion

		#region 自动产生的事件函数
		private void dgPayModeInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so one is added for display; the total excludes deleted
				// rows.
				if(payModes != null)
					UpdateNavigator(dgPayModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tbPayModeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbPayModeInput.Buttons.IndexOf(e.Button))
			{
				case 0:				//首页
					try
					{
						dgPayModeInput.CurrentCell = new DataGridCell(0,dgPayModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:				//上一页
					try
					{
						// From row 15 this moves to row 3; from any row below 12 it goes to row 0.
						if(dgPayModeInput.CurrentCell.RowNumber < pageCount)
							dgPayModeInput.CurrentCell = new DataGridCell(0,dgPayModeInput.CurrentCell.ColumnNumber);
						else
							dgPayModeInput.CurrentCell = new DataGridCell(dgPayModeInput.CurrentCell.RowNumber - pageCount,dgPayModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:				//下一页
					try
					{
						// The first step jumps to row 11 when the cursor is in the first page and
						// there are at least 12 rows; the second step then starts from that row.
						// With 30 rows and the cursor on row 0: first to 11, then 30-1-11=18
						// exceeds 12, so it lands on 23. From row 20: 29-20=9 is at most 12, so it
						// goes to the last row, 29.
						if((dgPayModeInput.CurrentCell.RowNumber < pageCount) && (CountUnDeletedRecord() >= pageCount))
							dgPayModeInput.CurrentCell = new DataGridCell(pageCount - 1,dgPayModeInput.CurrentCell.ColumnNumber);

						if((CountUnDeletedRecord() - 1 - dgPayModeInput.CurrentCell.RowNumber) <= pageCount)
							dgPayModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgPayModeInput.CurrentCell.ColumnNumber);
						else
							dgPayModeInput.CurrentCell = new DataGridCell(dgPayModeInput.CurrentCell.RowNumber + pageCount,dgPayModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:				//末页
					try
					{
						// Moves to the last visible row.
						dgPayModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgPayModeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:				//添加
					MoveCurrencyCell();
					try
					{
						DataRow dr = payModes.Tables["StockSellStorage_PayModes"].NewRow();
						// The new key comes from assist; the key, company, operator and time are
						// filled before the row is added to the table.
						dr["PayModeId"] = assist.GetPrimaryKeyByDate();		//获得主键的自动编号-调用业务逻辑层assist对象的函数
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
						payModes.Tables["StockSellStorage_PayModes"].Rows.Add(dr);
						dgPayModeInput.Refresh();
						// Puts the cursor on the last visible row, column 1 (the name column), so
						// the user can type the name next.
						dgPayModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,1);
						UpdateNavigator(dgPayModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						// Finds the first non-deleted row whose PayModeId equals column 0 of the
						// grid's current row and deletes it. Delete marks a saved row as Deleted
						// until save, but removes a row added since the last save. The return
						// leaves the handler after the first match.
						for(int i = 0;i < payModes.Tables["StockSellStorage_PayModes"].Rows.Count;i++)
						{
							DataRow tempRow = payModes.Tables["StockSellStorage_PayModes"].Rows[i];
							if(tempRow.RowState != DataRowState.Deleted)
							{
								if(tempRow["PayModeId"].ToString() == dgPayModeInput[dgPayModeInput.CurrentCell.RowNumber,0].ToString())
								{
									tempRow.Delete();
									UpdateNavigator(dgPayModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
				case 6:				//保存
					MoveCurrencyCell();
					try
					{
						// UpdateTrace runs before GetChanges so the new stamps go out with the
						// changes. AcceptChanges runs only when the returned text has no failure
						// word, so after a failure the pending changes stay for another try.
						if(CheckChanged() == true)
						{
							UpdateTrace();
							try
							{
								this.Cursor = Cursors.WaitCursor;
								string result = payMode.UpdatePayModes(payModes.GetChanges());
								this.Cursor = Cursors.Default;

								if(result.IndexOf("失败") == -1)
								{
									payModes.AcceptChanges();
									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
						// After AcceptChanges, deleted rows are gone from Rows, so this count
						// matches what the grid shows.
						int RecordCount = payModes.Tables["StockSellStorage_PayModes"].Rows.Count;
						if(RecordCount == 0)
							UpdateNavigator(0,RecordCount);
						else
							UpdateNavigator(dgPayModeInput.CurrentCell.RowNumber + 1,RecordCount);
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
						if(CheckChanged() == true)
						{
							// Restores every row to its last accepted state, which drops added
							// rows and brings back deleted ones.
							payModes.RejectChanges();
							UpdateNavigator(dgPayModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{					
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:				//打印
					MoveCurrencyCell();
					// Saved here and set back in finally after the report window closes. The
					// breaks inside the try still run the finally before leaving the switch.
					string currentPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						try
						{
							//显示水晶报表窗口
							string ReportFile = "";
							// The report file is looked for relative to the current directory:
							// first a CrystalReport folder there, then one two levels up.
							if(System.IO.File.Exists(@"CrystalReport/crtPayModeInput.rpt"))
								ReportFile = @"CrystalReport/crtPayModeInput.rpt";
							else if(System.IO.File.Exists(@"../../CrystalReport/crtPayModeInput.rpt"))
								ReportFile = @"../../CrystalReport/crtPayModeInput.rpt";
							else
							{
								ReportFile = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}

							if(payModes == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
					
							// The whole DataSet is passed, including unsaved edits, with the
							// company header placed before the title.
							frmCrystalReport iReportView = new frmCrystalReport(payModes,ReportFile,assist.CompanyReportHeader + "付款方式列表");
							iReportView.ShowDialog();
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 9:				//退出
					// If loading succeeded and there are unsaved changes, the user chooses: Yes
					// saves and closes only if the save succeeds, No closes without saving, and
					// Cancel keeps the window open. Each path that closes re-enables the main
					// menus first.
					if(isError == false)
					{
						MoveCurrencyCell();
						if(CheckChanged() == true)
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string result1 = payMode.UpdatePayModes(payModes.GetChanges());
									this.Cursor = Cursors.Default;
									
									if(result1.IndexOf("失败") == -1)
									{
										payModes.AcceptChanges();
										MessageBox.Show(result1,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(result1,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
							else if(result==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else
								break;
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
