/*
 * A Windows Forms MDI child for browsing and editing the tax modes of the current company, which
 * are held in the "StockSellStorage_TaxModes" table of a DataSet. Load fetches that DataSet
 * through the TaxModes business object, binds a DataView of the table to the grid and hooks
 * ColumnChanged to check TaxModeId edits. Toolbar clicks are dispatched by button index. Edits
 * stay in memory until Save, or Yes at the exit prompt, sends GetChanges() to UpdateTaxModes and
 * then calls AcceptChanges. Load disables the parent's menu, every Close is preceded by
 * EnableMenu, and isError lets exit skip the save prompt after a failed load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmTaxModeInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilTaxModeInput;
		private System.Windows.Forms.ToolBar tbTaxModeInput;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputFrist;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputNext;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputLast;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputAdd;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputDelete;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputSave;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputCancel;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputPrint;
		private System.Windows.Forms.ToolBarButton tbTaxModeInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgTaxModeInput;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies CompanyId, EmployeeId, GetPrimaryKeyByDate and CompanyReportHeader; it is set
		/// once in the constructor and must not be null, because Load reads it at once.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// View over the tax mode table that the grid shows; AllowNew is false, so new rows come
		/// only from the Add button, and MoveCurrencyCell ends edits through its binding.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Set true when loading fails, so the exit button closes at once without touching the
		/// missing data.
		/// </summary>
		private bool isError = false;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.TaxModes taxMode = new Bralatia.StockSellStorage.StockSellStorageBusiness.TaxModes();
		/// <summary>
		/// Stays null until Load succeeds; several handlers check for null before using it.
		/// </summary>
		private DataSet taxModes = null;
		/// <summary>
		/// Number of rows that the previous-page and next-page buttons move the current cell.
		/// </summary>
		private int pageCount = 12;

		public frmTaxModeInput(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTaxModeInput));
			this.ilTaxModeInput = new System.Windows.Forms.ImageList(this.components);
			this.tbTaxModeInput = new System.Windows.Forms.ToolBar();
			this.tbTaxModeInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbTaxModeInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgTaxModeInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgTaxModeInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilTaxModeInput
			// 
			this.ilTaxModeInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTaxModeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTaxModeInput.ImageStream")));
			this.ilTaxModeInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbTaxModeInput
			// 
			this.tbTaxModeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbTaxModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbTaxModeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.tbTaxModeInputFrist,
																							  this.tbTaxModeInputPrevious,
																							  this.tbTaxModeInputNext,
																							  this.tbTaxModeInputLast,
																							  this.tbTaxModeInputAdd,
																							  this.tbTaxModeInputDelete,
																							  this.tbTaxModeInputSave,
																							  this.tbTaxModeInputCancel,
																							  this.tbTaxModeInputPrint,
																							  this.tbTaxModeInputExit});
			this.tbTaxModeInput.DropDownArrows = true;
			this.tbTaxModeInput.ImageList = this.ilTaxModeInput;
			this.tbTaxModeInput.Location = new System.Drawing.Point(0, 0);
			this.tbTaxModeInput.Name = "tbTaxModeInput";
			this.tbTaxModeInput.ShowToolTips = true;
			this.tbTaxModeInput.Size = new System.Drawing.Size(496, 42);
			this.tbTaxModeInput.TabIndex = 49;
			this.tbTaxModeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbTaxModeInput_ButtonClick);
			// 
			// tbTaxModeInputFrist
			// 
			this.tbTaxModeInputFrist.ImageIndex = 0;
			this.tbTaxModeInputFrist.Tag = "tbTaxModeInputFrist";
			this.tbTaxModeInputFrist.Text = "首页";
			this.tbTaxModeInputFrist.ToolTipText = "第一页";
			// 
			// tbTaxModeInputPrevious
			// 
			this.tbTaxModeInputPrevious.ImageIndex = 1;
			this.tbTaxModeInputPrevious.Tag = "tbTaxModeInputPrevious";
			this.tbTaxModeInputPrevious.Text = "上页";
			this.tbTaxModeInputPrevious.ToolTipText = "上一页";
			// 
			// tbTaxModeInputNext
			// 
			this.tbTaxModeInputNext.ImageIndex = 2;
			this.tbTaxModeInputNext.Tag = "tbTaxModeInputNext";
			this.tbTaxModeInputNext.Text = "下页";
			this.tbTaxModeInputNext.ToolTipText = "下一页";
			// 
			// tbTaxModeInputLast
			// 
			this.tbTaxModeInputLast.ImageIndex = 3;
			this.tbTaxModeInputLast.Tag = "tbTaxModeInputLast";
			this.tbTaxModeInputLast.Text = "末页";
			this.tbTaxModeInputLast.ToolTipText = "最后一页";
			// 
			// tbTaxModeInputAdd
			// 
			this.tbTaxModeInputAdd.ImageIndex = 4;
			this.tbTaxModeInputAdd.Tag = "tbTaxModeInputAdd";
			this.tbTaxModeInputAdd.Text = "新增";
			this.tbTaxModeInputAdd.ToolTipText = "新增";
			// 
			// tbTaxModeInputDelete
			// 
			this.tbTaxModeInputDelete.ImageIndex = 5;
			this.tbTaxModeInputDelete.Tag = "tbTaxModeInputDelete";
			this.tbTaxModeInputDelete.Text = "删除";
			this.tbTaxModeInputDelete.ToolTipText = "删除";
			// 
			// tbTaxModeInputSave
			// 
			this.tbTaxModeInputSave.ImageIndex = 6;
			this.tbTaxModeInputSave.Tag = "tbTaxModeInputSave";
			this.tbTaxModeInputSave.Text = "保存";
			this.tbTaxModeInputSave.ToolTipText = "保存";
			// 
			// tbTaxModeInputCancel
			// 
			this.tbTaxModeInputCancel.ImageIndex = 7;
			this.tbTaxModeInputCancel.Tag = "tbTaxModeInputCancel";
			this.tbTaxModeInputCancel.Text = "取消";
			this.tbTaxModeInputCancel.ToolTipText = "取消";
			// 
			// tbTaxModeInputPrint
			// 
			this.tbTaxModeInputPrint.ImageIndex = 8;
			this.tbTaxModeInputPrint.Tag = "tbTaxModeInputPrint";
			this.tbTaxModeInputPrint.Text = "打印";
			this.tbTaxModeInputPrint.ToolTipText = "打印";
			// 
			// tbTaxModeInputExit
			// 
			this.tbTaxModeInputExit.ImageIndex = 9;
			this.tbTaxModeInputExit.Tag = "tbTaxModeInputExit";
			this.tbTaxModeInputExit.Text = "退出";
			this.tbTaxModeInputExit.ToolTipText = "退出";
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
			// dgTaxModeInput
			// 
			this.dgTaxModeInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgTaxModeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTaxModeInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgTaxModeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgTaxModeInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTaxModeInput.CaptionText = "                              税金类型列表";
			this.dgTaxModeInput.DataMember = "";
			this.dgTaxModeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxModeInput.Location = new System.Drawing.Point(8, 48);
			this.dgTaxModeInput.Name = "dgTaxModeInput";
			this.dgTaxModeInput.Size = new System.Drawing.Size(480, 272);
			this.dgTaxModeInput.TabIndex = 54;
			this.dgTaxModeInput.CurrentCellChanged += new System.EventHandler(this.dgTaxModeInput_CurrentCellChanged);
			// 
			// frmTaxModeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgTaxModeInput);
			this.Controls.Add(this.tbTaxModeInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmTaxModeInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "税金类型设置";
			this.Load += new System.EventHandler(this.frmTaxModeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxModeInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 框架窗体调用的方法
		/// <summary>
		/// Disables the parent's menu, then loads the company's tax modes. A thrown exception is
		/// reported as a network or server problem, and a null result as a database error. Either
		/// way the toolbar is reduced to the exit button and isError is set.
		/// </summary>
		private void frmTaxModeInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent);
			
			//向服务器发出要求获取表数据的请求
			try
			{
				Cursor = Cursors.WaitCursor;
				taxModes = taxMode.GetTaxModes(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}

			//检测是否服务器端出错
			if (taxModes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
			}
			else
			{
				// The handler is attached before the grid is bound, so the Add button's key
				// assignment and every later TaxModeId edit pass through it.
				taxModes.Tables["StockSellStorage_TaxModes"].ColumnChanged += new DataColumnChangeEventHandler(TaxModes_ColumnChanged);
				try
				{
					//获得表格的形式，这些不是必须的，只是为了按中国人的习惯布置而已
					CreateStyles(dgTaxModeInput);

					dv = new DataView(taxModes.Tables["StockSellStorage_TaxModes"]);
					dv.AllowNew = false;
					dgTaxModeInput.DataSource = dv;
					int iRecordCount = taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count; 
					// An empty table shows 0/0; otherwise the first row is current, e.g. 1/8.
					if (iRecordCount == 0)
						UpdateNavigator(0,iRecordCount);
					else
						UpdateNavigator(1,iRecordCount);
				}
				catch (System.Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton();
					isError = true;
				}
			}
		}
		#endregion
		
		#region 修改数据库和内存中税金类型表的相关方法和事件
		/// <summary>
		/// Handles changes to TaxModeId only. For a new row (Added, or still Detached as after
		/// NewRow) the value must pass CheckPrimaryKey. For a row loaded from the server any change
		/// is refused, so the key of a saved row can be changed only by deleting and re-adding it.
		/// A refused change is answered with CancelEdit on the row.
		/// </summary>
		private void TaxModes_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				if (e.Column.ColumnName == "TaxModeId")
				{
					if (e.Row.RowState == System.Data.DataRowState.Added || e.Row.RowState == System.Data.DataRowState.Detached)
					{
						if (!CheckPrimaryKey(e.Row["TaxModeId"].ToString()))	//必须非空唯一字符串，并且长度不能大于16位
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改税金类型编号，要修改税金类型编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns false for an empty key, a key longer than 16 characters, or a key held by more
		/// than one non-deleted row. One match is allowed because an Added row being edited already
		/// holds the new value. For example, with rows A and B, changing B's key to A gives two
		/// matches and fails. Any exception gives false.
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			if (iPrimaryKey == "")
				return false;
			else if (iPrimaryKey.Length > 16)
				return false;
			else
			{
				try
				{
					DataRow dr;
					int num = 0;
					for (int i = 0; i < taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count; i++)
					{
						dr = taxModes.Tables["StockSellStorage_TaxModes"].Rows[i];
						if (dr.RowState != DataRowState.Deleted && dr["TaxModeId"].ToString() == iPrimaryKey)
						{
							num ++;
							if (num > 1)
								return false;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Reports unsaved additions, edits or deletions; if the check throws (e.g. taxModes is
		/// null), the message is shown and false is returned.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return taxModes.HasChanges();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Moves the current cell off the grid and back, then ends the current edit. This commits a
		/// value still being typed into the DataSet, so that later code reading the rows or
		/// HasChanges sees it.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if (taxModes!=null)	//强制更新页面
				{
					int rowNumber = dgTaxModeInput.CurrentCell.RowNumber;
					int columnNumber = dgTaxModeInput.CurrentCell.ColumnNumber;
					dgTaxModeInput.CurrentCell = new DataGridCell(-1,-1);
					dgTaxModeInput.CurrentCell = new DataGridCell(rowNumber,columnNumber);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stamps the current employee and time on Added rows only, just before a save; modified
		/// and deleted rows keep their values.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				DataRow dr; 
				for (int i = 0;i<taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count;i++)
				{
					dr = taxModes.Tables["StockSellStorage_TaxModes"].Rows[i];
					if (dr.RowState != DataRowState.Deleted)
					{
						if (dr.RowState == DataRowState.Added)
						{
							dr["Operator"] = assist.EmployeeId;
							dr["OperationTime"] = DateTime.Now;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Counts rows not marked Deleted, the number the grid displays; 0 is returned if the table
		/// cannot be read.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int num = 0;
			try
			{
				DataRow dr; 
				for (int i = 0;i<taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count;i++)
				{
					dr = taxModes.Tables["StockSellStorage_TaxModes"].Rows[i];
					if (dr.RowState != DataRowState.Deleted) num ++;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// Writes the position and total into the read-only box, e.g. position 3 of 10 gives
		/// "第3/10种税金类型".
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "种税金类型";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 设定表格样式的相关方法
		/// <summary>
		/// MappingName must equal the table name for the grid to use this style. Only TaxModeId,
		/// TaxModeName and Remark are listed, so the other columns are not shown. The order places
		/// the key in grid column 0, which the delete button reads, and the name in column 1, where
		/// Add puts the cursor.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dataGridTableStyle1 = new DataGridTableStyle();
			dataGridTableStyle1.MappingName = "StockSellStorage_TaxModes";
			dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.Ivory;

			DataGridTextBoxColumn taxModeIdColumn = new DataGridTextBoxColumn();
			taxModeIdColumn.HeaderText = "税金类型编号";
			taxModeIdColumn.MappingName = "TaxModeId";
			taxModeIdColumn.Width = 105;
			taxModeIdColumn.NullText = "";
			taxModeIdColumn.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn taxModeNameColumn = new DataGridTextBoxColumn();
			taxModeNameColumn.HeaderText = "税金类型名称";
			taxModeNameColumn.MappingName = "TaxModeName";
			taxModeNameColumn.Width = 95;
			taxModeNameColumn.NullText = "";
			taxModeNameColumn.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn remarkColumn = new DataGridTextBoxColumn();
			remarkColumn.HeaderText = "备注信息";
			remarkColumn.MappingName = "Remark";
			remarkColumn.Width = 222;
			remarkColumn.NullText = "";
			remarkColumn.Alignment = HorizontalAlignment.Left;

			dataGridTableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{taxModeIdColumn,taxModeNameColumn,remarkColumn});
		
			dg.TableStyles.Add(dataGridTableStyle1);
		}

		/// <summary>
		/// Disables buttons 0 to 8, leaving only index 9, exit, usable after a failed load.
		/// </summary>
		private void ZeroButton()
		{
			tbTaxModeInput.Buttons[0].Enabled = false;
			tbTaxModeInput.Buttons[1].Enabled = false;
			tbTaxModeInput.Buttons[2].Enabled = false;
			tbTaxModeInput.Buttons[3].Enabled = false;
			tbTaxModeInput.Buttons[4].Enabled = false;
			tbTaxModeInput.Buttons[5].Enabled = false;
			tbTaxModeInput.Buttons[6].Enabled = false;
			tbTaxModeInput.Buttons[7].Enabled = false;
			tbTaxModeInput.Buttons[8].Enabled = false;
		}
		#endregion

		#region 界面控件的事件
		/// <summary>
		/// Keeps the navigator in step with the grid: the row number is 0-based, so row 0 shows as
		/// 1.
		/// </summary>
		private void dgTaxModeInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (taxModes!=null)
					UpdateNavigator(dgTaxModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tbTaxModeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The indexes follow the order of AddRange in InitializeComponent; reordering the
			// buttons there changes which action each one runs.
			switch (tbTaxModeInput.Buttons.IndexOf(e.Button))
			{
//第一页按钮
				case 0:
					try
					{
						dgTaxModeInput.CurrentCell = new DataGridCell(0,dgTaxModeInput.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//上页按钮
				case 1:
					try
					{
						// Moves up pageCount rows, stopping at the top: from row 15 to row 3, from
						// row 5 to row 0.
						if (dgTaxModeInput.CurrentCell.RowNumber < pageCount)
							dgTaxModeInput.CurrentCell = new DataGridCell(0,dgTaxModeInput.CurrentCell.ColumnNumber);
						else 
							dgTaxModeInput.CurrentCell = new DataGridCell(dgTaxModeInput.CurrentCell.RowNumber - pageCount,dgTaxModeInput.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//下一页按钮
				case 2:
					try
					{
						// Traced with pageCount 12: with 30 rows and row 0 current, the first step
						// moves to row 11, then 29-11=18 exceeds 12, so the cell goes to row 23.
						// From row 20, 29-20=9 is at most 12, so it goes to the last row, 29. With
						// 5 rows, row 0 goes to row 4.
						if ((dgTaxModeInput.CurrentCell.RowNumber < pageCount) && (CountUnDeletedRecord() >= pageCount))
							dgTaxModeInput.CurrentCell = new DataGridCell(pageCount-1,dgTaxModeInput.CurrentCell.ColumnNumber);
						if ((CountUnDeletedRecord()-1-dgTaxModeInput.CurrentCell.RowNumber)<=pageCount)
							dgTaxModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,dgTaxModeInput.CurrentCell.ColumnNumber);
						else
							dgTaxModeInput.CurrentCell = new DataGridCell(dgTaxModeInput.CurrentCell.RowNumber + pageCount,dgTaxModeInput.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//末页按钮
				case 3:
					try
					{
						// Index of the last visible row; for an empty table this is -1, and any
						// resulting exception is reported.
						dgTaxModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,dgTaxModeInput.CurrentCell.ColumnNumber);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//新增按钮
				case 4:
					MoveCurrencyCell();
					try
					{
						// Builds the row with a key from GetPrimaryKeyByDate plus company and
						// audit values, appends it, and puts the cursor on its name column in the
						// last grid row.
						DataRow dr = taxModes.Tables["StockSellStorage_TaxModes"].NewRow();
						dr["TaxModeId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						taxModes.Tables["StockSellStorage_TaxModes"].Rows.Add(dr);
						dgTaxModeInput.Refresh();
						dgTaxModeInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,1);

						UpdateNavigator(dgTaxModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//删除按键
				case 5:
					MoveCurrencyCell();
					try
					{
						DataRow dr;
						// Deletes the first non-deleted row whose TaxModeId equals the text in
						// grid column 0 of the current row. An Added row is removed outright; a
						// loaded row stays marked Deleted until save or cancel. The return ends
						// the handler after the first match.
						for (int i = 0;i<taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count;i++)
						{
							dr = taxModes.Tables["StockSellStorage_TaxModes"].Rows[i];
							if (dr.RowState != DataRowState.Deleted)
							{
								if (dr["TaxModeId"].ToString() == dgTaxModeInput[dgTaxModeInput.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									UpdateNavigator(dgTaxModeInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
									return;
								}
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//保存按钮
				case 6:
					MoveCurrencyCell();
					try
					{
						// Nothing is sent when there are no changes. A result string containing
						// "失败" counts as failure: the changes are kept so the user can retry.
						// Otherwise AcceptChanges marks the DataSet as matching the server.
						if (CheckChanged())
						{
							UpdateTrace();
							try
							{
								Cursor = Cursors.WaitCursor;
								string rst = taxMode.UpdateTaxModes(taxModes.GetChanges());
								Cursor = Cursors.Default;
								if (rst.IndexOf("失败") == -1)
								{
									taxModes.AcceptChanges();
									MessageBox.Show(rst,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(rst,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							catch (System.Exception ex)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
						}

						// After a successful save AcceptChanges removes deleted rows, so
						// Rows.Count matches what the grid shows.
						int iRecordCount = taxModes.Tables["StockSellStorage_TaxModes"].Rows.Count; 
						if (iRecordCount == 0)
							UpdateNavigator(0,iRecordCount);
						else
							UpdateNavigator(dgTaxModeInput.CurrentCell.RowNumber + 1,iRecordCount);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//取消按钮
				case 7:
					MoveCurrencyCell();
					try
					{
						if (CheckChanged())
						{
							// Returns the DataSet to its loaded or last saved state: added rows
							// are dropped and deleted rows come back.
							taxModes.RejectChanges();
							UpdateNavigator(dgTaxModeInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
//打印按钮
				case 8:
					MoveCurrencyCell();
					// The current directory is saved here and restored in finally, which also runs
					// when a break leaves the try block.
					string currentDic = System.IO.Directory.GetCurrentDirectory();
					//打印税金类型列表
					try
					{
						string iReportFileName="";
						// The report path is relative, so it is looked for first under
						// CrystalReport/ and then under ../../CrystalReport/ of the current
						// directory.
						if (System.IO.File.Exists("CrystalReport/crtTaxModeInput.rpt"))
							iReportFileName = "CrystalReport/crtTaxModeInput.rpt";
						else if (System.IO.File.Exists("../../CrystalReport/crtTaxModeInput.rpt"))
							iReportFileName = "../../CrystalReport/crtTaxModeInput.rpt";
						else
						{
							iReportFileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}
						
						if (taxModes==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}
						// The whole DataSet and a title made of the company header plus the list
						// name go to the report form, which is shown modally.
						frmCrystalReport frmCrystalReport1 = new frmCrystalReport(taxModes,iReportFileName,assist.CompanyReportHeader + "税金类型列表");
						frmCrystalReport1.ShowDialog();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally 
					{
						System.IO.Directory.SetCurrentDirectory(currentDic);
					}
					break;
//退出按钮
				case 9:
					// After a failed load the form simply closes. Otherwise unsaved changes prompt
					// Yes/No/Cancel: Yes saves and closes only if the save succeeds, No closes and
					// drops the changes, and Cancel leaves the form open.
					if (!isError)
					{
						MoveCurrencyCell();
						if (CheckChanged())
						{
							DialogResult rs = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if (rs == DialogResult.Yes)
							{
							UpdateTrace();
							try
							{
								Cursor = Cursors.WaitCursor;
								string rst = taxMode.UpdateTaxModes(taxModes.GetChanges());
								Cursor = Cursors.Default;
								if (rst.IndexOf("失败") == -1)
								{
									taxModes.AcceptChanges();
									MessageBox.Show(rst,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									ClientAssist.EnableMenu(MdiParent);
									Close();
								}
								else
								{
									MessageBox.Show(rst,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							catch (System.Exception ex)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
						}
						
						else if (rs == DialogResult.No)
						{
							ClientAssist.EnableMenu(MdiParent);
							Close();
						}
						else return;
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent);
							Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent);
						Close();
					}
					break;
			}
		}
		#endregion
	}
}
