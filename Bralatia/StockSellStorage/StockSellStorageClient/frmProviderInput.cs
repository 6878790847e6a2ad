/*
 * Loads the company's supplier rows once on form load into the shared DataSet `providers` and
 * shows them in the DataGrid through a DataView over the "StockSellStorage_Providers" table. Grid
 * edits write straight into that table, and the row states (Added, Modified, Deleted) record what
 * changed. A single toolbar handler picks its action by button index to page, add, delete, save,
 * roll back, print or close. Before add, delete, save, cancel, print and exit, MoveCurrencyCell
 * commits the cell being typed in, so the pending text reaches the table first. Rows are added or
 * deleted while the grid is detached, and BindGrid then rebinds it; saving sends only GetChanges()
 * and accepts them when the returned text reports success.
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
	/// 供货商资料录入：在表格中新增、修改、删除本公司的供货商并保存。
	/// </summary>
	public class frmProviderInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilProviderInput;
		private System.Windows.Forms.ToolBar tbProviderInput;
		private System.Windows.Forms.ToolBarButton tbProviderInputFrist;
		private System.Windows.Forms.ToolBarButton tbProviderInputPrevious;
		private System.Windows.Forms.ToolBarButton tbProviderInputNext;
		private System.Windows.Forms.ToolBarButton tbProviderInputLast;
		private System.Windows.Forms.ToolBarButton tbProviderInputAdd;
		private System.Windows.Forms.ToolBarButton tbProviderInputDelete;
		private System.Windows.Forms.ToolBarButton tbProviderInputSave;
		private System.Windows.Forms.ToolBarButton tbProviderInputCancel;
		private System.Windows.Forms.ToolBarButton tbProviderInputPrint;
		private System.Windows.Forms.ToolBarButton tbProviderInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgProviderInput;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Read for CompanyId, EmployeeId, CompanyReportHeader and GetPrimaryKeyByDate; set in the
		/// constructor and used from Load onward.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Bound to the grid and reused on every rebind; a DataView hides deleted rows by default,
		/// so grid row n is the n-th undeleted row, not Rows[n].
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Set when loading fails; exit then skips committing and the unsaved-changes prompt,
		/// because there is no loaded data to check.
		/// </summary>
		private bool isError = false;
		private Providers provider = new Providers();
		/// <summary>
		/// Stays null until Load succeeds; every helper that reads it relies on Load having run
		/// first.
		/// </summary>
		private DataSet providers = null;
		/// <summary>
		/// Rows jumped by the previous and next buttons.
		/// </summary>
		private int pageCount = 17;		//翻页记录个数

		/// <summary>
		/// The parent becomes MdiParent, which Load uses to disable menus and exit uses to enable
		/// them again.
		/// </summary>
		public frmProviderInput(frmMain parent, Assist iAssist)
		{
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

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProviderInput));
			this.ilProviderInput = new System.Windows.Forms.ImageList(this.components);
			this.tbProviderInput = new System.Windows.Forms.ToolBar();
			this.tbProviderInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProviderInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgProviderInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgProviderInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilProviderInput
			// 
			this.ilProviderInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProviderInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProviderInput.ImageStream")));
			this.ilProviderInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbProviderInput
			// 
			this.tbProviderInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProviderInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProviderInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbProviderInputFrist,
																								this.tbProviderInputPrevious,
																								this.tbProviderInputNext,
																								this.tbProviderInputLast,
																								this.tbProviderInputAdd,
																								this.tbProviderInputDelete,
																								this.tbProviderInputSave,
																								this.tbProviderInputCancel,
																								this.tbProviderInputPrint,
																								this.tbProviderInputExit});
			this.tbProviderInput.DropDownArrows = true;
			this.tbProviderInput.ImageList = this.ilProviderInput;
			this.tbProviderInput.Location = new System.Drawing.Point(0, 0);
			this.tbProviderInput.Name = "tbProviderInput";
			this.tbProviderInput.ShowToolTips = true;
			this.tbProviderInput.Size = new System.Drawing.Size(788, 42);
			this.tbProviderInput.TabIndex = 48;
			this.tbProviderInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProviderInput_ButtonClick);
			// 
			// tbProviderInputFrist
			// 
			this.tbProviderInputFrist.ImageIndex = 0;
			this.tbProviderInputFrist.Tag = "tbProviderInputFrist";
			this.tbProviderInputFrist.Text = "首页";
			this.tbProviderInputFrist.ToolTipText = "第一页";
			// 
			// tbProviderInputPrevious
			// 
			this.tbProviderInputPrevious.ImageIndex = 1;
			this.tbProviderInputPrevious.Tag = "tbProviderInputPrevious";
			this.tbProviderInputPrevious.Text = "上页";
			this.tbProviderInputPrevious.ToolTipText = "上一页";
			// 
			// tbProviderInputNext
			// 
			this.tbProviderInputNext.ImageIndex = 2;
			this.tbProviderInputNext.Tag = "tbProviderInputNext";
			this.tbProviderInputNext.Text = "下页";
			this.tbProviderInputNext.ToolTipText = "下一页";
			// 
			// tbProviderInputLast
			// 
			this.tbProviderInputLast.ImageIndex = 3;
			this.tbProviderInputLast.Tag = "tbProviderInputLast";
			this.tbProviderInputLast.Text = "末页";
			this.tbProviderInputLast.ToolTipText = "最后一页";
			// 
			// tbProviderInputAdd
			// 
			this.tbProviderInputAdd.ImageIndex = 4;
			this.tbProviderInputAdd.Tag = "tbProviderInputAdd";
			this.tbProviderInputAdd.Text = "新增";
			this.tbProviderInputAdd.ToolTipText = "新增";
			// 
			// tbProviderInputDelete
			// 
			this.tbProviderInputDelete.ImageIndex = 5;
			this.tbProviderInputDelete.Tag = "tbProviderInputDelete";
			this.tbProviderInputDelete.Text = "删除";
			this.tbProviderInputDelete.ToolTipText = "删除";
			// 
			// tbProviderInputSave
			// 
			this.tbProviderInputSave.ImageIndex = 6;
			this.tbProviderInputSave.Tag = "tbProviderInputSave";
			this.tbProviderInputSave.Text = "保存";
			this.tbProviderInputSave.ToolTipText = "保存";
			// 
			// tbProviderInputCancel
			// 
			this.tbProviderInputCancel.ImageIndex = 7;
			this.tbProviderInputCancel.Tag = "tbProviderInputCancel";
			this.tbProviderInputCancel.Text = "取消";
			this.tbProviderInputCancel.ToolTipText = "取消";
			// 
			// tbProviderInputPrint
			// 
			this.tbProviderInputPrint.ImageIndex = 8;
			this.tbProviderInputPrint.Tag = "tbProviderInputPrint";
			this.tbProviderInputPrint.Text = "打印";
			this.tbProviderInputPrint.ToolTipText = "打印";
			// 
			// tbProviderInputExit
			// 
			this.tbProviderInputExit.ImageIndex = 9;
			this.tbProviderInputExit.Tag = "tbProviderInputExit";
			this.tbProviderInputExit.Text = "退出";
			this.tbProviderInputExit.ToolTipText = "退出";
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
			// dgProviderInput
			// 
			this.dgProviderInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgProviderInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProviderInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProviderInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgProviderInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProviderInput.CaptionText = "                                                            供货商列表";
			this.dgProviderInput.DataMember = "";
			this.dgProviderInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProviderInput.Location = new System.Drawing.Point(8, 48);
			this.dgProviderInput.Name = "dgProviderInput";
			this.dgProviderInput.Size = new System.Drawing.Size(776, 368);
			this.dgProviderInput.TabIndex = 51;
			this.dgProviderInput.CurrentCellChanged += new System.EventHandler(this.dgProviderInput_CurrentCellChanged);
			// 
			// frmProviderInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgProviderInput);
			this.Controls.Add(this.tbProviderInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProviderInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "供货商资料录入";
			this.Load += new System.EventHandler(this.frmProviderInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProviderInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		private void frmProviderInput_Load(object sender, System.EventArgs e)
		{
			// ControlBox is false, so the toolbar exit button is the normal way out, and it is
			// where the menus are enabled again.
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出供货商数据
				this.Cursor = Cursors.WaitCursor;
				// Only this company's suppliers are fetched; the cursor is reset on both the
				// success and the exception path.
				providers = provider.GetProviders(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Leaves only exit usable; isError makes exit close without touching the unloaded
				// data.
				ZeroButton();
				isError = true;
				return;
			}
			// A null result without an exception is reported as a database error rather than a
			// network one.
			if(providers == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			//取完数据后再挂校验事件，填充数据时不校验
			providers.Tables["StockSellStorage_Providers"].ColumnChanged
				+= new DataColumnChangeEventHandler(Providers_ColumnChanged);

			try
			{
				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgProviderInput);

				// The view wraps the same table object, so edits in the grid change `providers`
				// directly.
				dv = new DataView(providers.Tables["StockSellStorage_Providers"]);
				//新记录只能由新增按钮产生
				dv.AllowNew = false;
				dgProviderInput.DataSource = dv;
				// All rows are unchanged right after loading, so Rows.Count equals the visible
				// count: the navigator shows "1/count", or "0/0" for an empty table.
				int count = providers.Tables["StockSellStorage_Providers"].Rows.Count;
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
		/// 供货商编号只有新增的记录才能修改
		/// </summary>
		private void Providers_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Errors are only shown, never rethrown, so a failing check cannot break the grid's
			// edit.
			try
			{
				if(e.Column.ColumnName == "ProviderId")
				{
					// Detached covers a row built by NewRow and not yet added, such as the one the
					// add button fills before Rows.Add; such a row is not in Rows, so
					// CheckPrimaryKey does not count it against itself.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						if(!CheckPrimaryKey(e.Row["ProviderId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						// Unchanged and Modified rows already exist on the server, so any key
						// change is cancelled.
						MessageBox.Show("不是新增的记录不能修改供货商编号，要修改供货商编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
			// Example: "" or a 17-character key fails at once; editing an added row's key to "A1"
			// while another live row has "A1" finds two matches, the edited row included, and
			// fails.
			if(iPrimaryKey == "")
				return false;
			if(iPrimaryKey.Length > 16 )
				return false;
			try
			{
				int count = 0;
				for(int i = 0;i < providers.Tables["StockSellStorage_Providers"].Rows.Count;i++)
				{
					DataRow dr = providers.Tables["StockSellStorage_Providers"].Rows[i];
					// Deleted rows are skipped because their current values cannot be read, which
					// also lets a deleted key be reused before saving.
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["ProviderId"].ToString() == iPrimaryKey)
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
				// An error counts as "no changes", so save, cancel and exit then do nothing
				// further with the data.
				return ClientAssist.HasChanges(providers);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// Needed before any action that reads row state; without it, text still in the cell editor
		/// would be missed by GetChanges, RejectChanges or the report.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				//表格为空时没有正在编辑的单元格（Mono下空表格设置CurrentCell会出错）
				if(providers != null && CountUnDeletedRecord() > 0)
				{
					//移开再移回当前单元格，提交正在编辑的内容
					int rowIndex = dgProviderInput.CurrentCell.RowNumber;
					// Moving to (-1,-1) and back forces the grid to push the edited text into the
					// row; EndCurrentEdit then ends the row edit so its RowState updates.
					int colIndex = dgProviderInput.CurrentCell.ColumnNumber;
					dgProviderInput.CurrentCell = new DataGridCell(-1,-1);
					dgProviderInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void UpdateTrace()
		{
			try
			{
				// Runs before GetChanges so the stamps travel with the saved changes. Added rows
				// were stamped when created, and deleted rows are left alone.
				for(int i = 0;i < providers.Tables["StockSellStorage_Providers"].Rows.Count;i++)
				{
					DataRow dr = providers.Tables["StockSellStorage_Providers"].Rows[i];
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
		/// Equals the number of rows the view shows, so it bounds every grid row index. Returns 0
		/// on error, which turns paging and delete into no-ops.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < providers.Tables["StockSellStorage_Providers"].Rows.Count;i++)
				{
					if(providers.Tables["StockSellStorage_Providers"].Rows[i].RowState != DataRowState.Deleted)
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
				// Example: position 3 of 20 shows "第3/20个供货商".
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个供货商";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			// Must match the table name the view reports, or the grid ignores this style and shows
			// default columns.
			table.MappingName = "StockSellStorage_Providers";
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，对齐方式，格式
			AddColumn(table,"货商编号","ProviderId",105,HorizontalAlignment.Left,"");
			AddColumn(table,"货商名称","ProviderName",100,HorizontalAlignment.Left,"");
			DataGridBoolColumn ProviderStatusColumn = new DataGridBoolColumn();
			ProviderStatusColumn.HeaderText = "是否启用";
			ProviderStatusColumn.MappingName = "ProviderStatus";
			ProviderStatusColumn.Width = 60;
			// Without AllowNull the checkbox toggles only between true and false, with no third
			// null state.
			ProviderStatusColumn.AllowNull = false;
			ProviderStatusColumn.Alignment = HorizontalAlignment.Center;
			table.GridColumnStyles.Add(ProviderStatusColumn);
			AddColumn(table,"联系人","ProviderLinkman",45,HorizontalAlignment.Left,"");
			AddColumn(table,"联系电话","ProviderLinkmanPhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"法人","ProviderMan",45,HorizontalAlignment.Left,"");
			AddColumn(table,"货商电话","ProviderPhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"货商传真","ProviderFax",80,HorizontalAlignment.Left,"");
			AddColumn(table,"邮政编码","ProviderZipcode",80,HorizontalAlignment.Left,"");
			AddColumn(table,"货商简称","ProviderShortName",100,HorizontalAlignment.Left,"");
			AddColumn(table,"电子邮件","ProviderEmail",150,HorizontalAlignment.Left,"");
			AddColumn(table,"货商网址","ProviderWebSite",150,HorizontalAlignment.Left,"");
			AddColumn(table,"货商地址","ProviderAddress",200,HorizontalAlignment.Left,"");
			AddColumn(table,"开户银行","ProviderBank",150,HorizontalAlignment.Left,"");
			AddColumn(table,"货商账号","ProviderBankAccounts",150,HorizontalAlignment.Left,"");
			AddColumn(table,"货商税号","ProviderTaxAccounts",150,HorizontalAlignment.Left,"");
			// N2 shows two decimals with group separators, e.g. 1234.5 as 1,234.50 in a culture
			// that uses commas.
			AddColumn(table,"注册资金","ProviderRegistCount",100,HorizontalAlignment.Right,"N2");
			AddColumn(table,"起始日期","ProviderStartDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"结束日期","ProviderEndDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"备注信息","Remark",200,HorizontalAlignment.Left,"");
			dg.TableStyles.Add(table);
		}
		private void AddColumn(DataGridTableStyle iTable,string iHeaderText,string iMappingName,int iWidth,HorizontalAlignment iAlignment,string iFormat)
		{
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.HeaderText = iHeaderText;
			column.MappingName = iMappingName;
			column.Width = iWidth;
			column.NullText = "";
			column.Alignment = iAlignment;
			column.Format = iFormat;
			iTable.GridColumnStyles.Add(column);
		}
		/// <summary>
		/// Button indexes follow the AddRange order, so 0–8 are everything except exit at index 9.
		/// </summary>
		private void ZeroButton()
		{
			//出错后只保留退出按钮
			for(int i = 0;i < 9;i++)
				tbProviderInput.Buttons[i].Enabled = false;
		}
		/// <summary>
		/// 记录增删后重新绑定表格，光标放到第iRow行。Mono的DataGrid在绑定状态下增删记录后
		/// 当前单元格可能越界，此后再也不能移动，所以增删前先解除绑定(DataSource = null)。
		/// </summary>
		private void BindGrid(int iRow)
		{
			// Clamps to the last visible row: deleting row 4 of 5 leaves 4 rows, so 4 becomes 3;
			// with no rows left iRow is -1 and no cell is set.
			dgProviderInput.DataSource = dv;
			if(iRow > CountUnDeletedRecord() - 1)
				iRow = CountUnDeletedRecord() - 1;
			if(iRow >= 0)
				dgProviderInput.CurrentCell = new DataGridCell(iRow,1);
		}
		private bool SaveProviders()
		{
			// GetChanges sends only added, modified and deleted rows. On success AcceptChanges
			// marks all rows Unchanged, so their keys become read-only. On failure or exception it
			// returns false and keeps the changes so the user can correct them and save again.
			UpdateTrace();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string updateResult = provider.UpdateProviders(providers.GetChanges());
				this.Cursor = Cursors.Default;
				//返回信息不含"失败"即保存成功；失败时保留修改，可改正后再保存
				if(updateResult.IndexOf("失败") == -1)
				{
					providers.AcceptChanges();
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
		/// <summary>
		/// RowNumber is zero-based, so 1 is added for display; the total excludes deleted rows.
		/// </summary>
		private void dgProviderInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(providers != null)
					UpdateNavigator(dgProviderInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tbProviderInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//通过tbProviderInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			//没有记录时不翻页、不删除（Mono下空表格设置CurrentCell会使表格失效）
			int index = tbProviderInput.Buttons.IndexOf(e.Button);
			// Indexes 0–3 are paging and 5 is delete; add, save, cancel, print and exit still run
			// on an empty table.
			if((index < 4 || index == 5) && CountUnDeletedRecord() == 0)
				return;
			switch(index)
			{
				case 0:				//第一页
					try
					{
						dgProviderInput.CurrentCell = new DataGridCell(0,dgProviderInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:				//上一页
					try
					{
						// Example: from row 20 it moves to row 3; from row 10, which is below 17,
						// it moves to row 0.
						if(dgProviderInput.CurrentCell.RowNumber < pageCount)
							dgProviderInput.CurrentCell = new DataGridCell(0,dgProviderInput.CurrentCell.ColumnNumber);
						else
							dgProviderInput.CurrentCell = new DataGridCell(dgProviderInput.CurrentCell.RowNumber - pageCount,dgProviderInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:				//下一页
					try
					{
						// Example with 50 rows: from row 5 it first moves to row 16, then 49−16=33
						// exceeds 17, so it goes to row 33. From row 40, 49−40=9 is at most 17, so
						// it goes to the last row, 49.
						if(dgProviderInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgProviderInput.CurrentCell = new DataGridCell(pageCount - 1,dgProviderInput.CurrentCell.ColumnNumber);
						}
						if(CountUnDeletedRecord() - 1 - dgProviderInput.CurrentCell.RowNumber <= pageCount)
							dgProviderInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgProviderInput.CurrentCell.ColumnNumber);
						else
							dgProviderInput.CurrentCell = new DataGridCell(dgProviderInput.CurrentCell.RowNumber + pageCount,dgProviderInput.CurrentCell.ColumnNumber);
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
						dgProviderInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgProviderInput.CurrentCell.ColumnNumber);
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
						// The generated key passes through Providers_ColumnChanged while the row
						// is still detached. Operator and time are set here because UpdateTrace
						// stamps only Modified rows.
						DataRow dr = providers.Tables["StockSellStorage_Providers"].NewRow();
						dr["ProviderId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						//新供货商默认启用，起止日期不能为空（供货商详细资料要读取）
						dr["ProviderStatus"] = true;
						dr["ProviderStartDate"] = DateTime.Today;
						dr["ProviderEndDate"] = DateTime.Today.AddYears(1);
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						// Detached per BindGrid's note; the view has no sort, so the appended row
						// shows last and BindGrid selects it.
						dgProviderInput.DataSource = null;
						providers.Tables["StockSellStorage_Providers"].Rows.Add(dr);
						//编号已生成，光标停在新记录的供货商名称上
						BindGrid(CountUnDeletedRecord() - 1);
						UpdateNavigator(dgProviderInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						// The row is found by the key in grid column 0, not by position, because
						// Rows also holds deleted rows. Deleting an Added row removes it from the
						// table outright; other rows stay as Deleted until saved.
						for(int i = 0;i < providers.Tables["StockSellStorage_Providers"].Rows.Count;i++)
						{
							DataRow dr = providers.Tables["StockSellStorage_Providers"].Rows[i];
							//第0列是供货商编号
							if(dr.RowState != DataRowState.Deleted &&
								dr["ProviderId"].ToString() == dgProviderInput[dgProviderInput.CurrentCell.RowNumber,0].ToString())
							{
								int rowIndex = dgProviderInput.CurrentCell.RowNumber;
								dgProviderInput.DataSource = null;
								dr.Delete();
								BindGrid(rowIndex);
								UpdateNavigator(dgProviderInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						// With no changes nothing is sent and only the navigator refreshes; a
						// failed save leaves the navigator as it was.
						if(CheckChanged() && !SaveProviders())
							break;
						int count = providers.Tables["StockSellStorage_Providers"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgProviderInput.CurrentCell.RowNumber + 1,count);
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
						// RejectChanges restores deleted rows, drops added ones and reverts
						// modified ones. The old position is reselected, clamped by BindGrid if
						// the table shrank.
						if(CheckChanged())
						{
							int rowIndex = dgProviderInput.CurrentCell.RowNumber;
							dgProviderInput.DataSource = null;
							providers.RejectChanges();
							BindGrid(rowIndex);
							UpdateNavigator(dgProviderInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:				//打印
					MoveCurrencyCell();
					// The report paths below are relative, so the directory is restored in
					// finally; this also runs when a break leaves the try block.
					string savedDirectory = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						// The report file is looked for in the working directory first, then two
						// levels up.
						if(File.Exists("CrystalReport/crtProviderInput.rpt"))
							fileName = "CrystalReport/crtProviderInput.rpt";
						else if(File.Exists("../../CrystalReport/crtProviderInput.rpt"))
							fileName = "../../CrystalReport/crtProviderInput.rpt";
						else
						{
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(providers == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						//报表参数Argument0为当前供货商编号
						string providerId = "";
						// With no visible rows an empty key is passed.
						if(CountUnDeletedRecord() > 0)
							providerId = dgProviderInput[dgProviderInput.CurrentCell.RowNumber,0].ToString();
						// The whole DataSet is passed, together with the selected supplier's key.
						frmCrystalReport printForm = new frmCrystalReport(providers,fileName,assist.CompanyReportHeader + "供货商详细资料",providerId);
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
					// Yes saves and closes only if the save succeeds, No closes and discards the
					// changes, and Cancel keeps the form open.
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							//保存失败或取消时不退出
							if(result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveProviders()))
								break;
						}
					}
					ClientAssist.EnableMenu(MdiParent);
					Close();	//关闭Form
					break;
			}
		}
		#endregion
	}
}
