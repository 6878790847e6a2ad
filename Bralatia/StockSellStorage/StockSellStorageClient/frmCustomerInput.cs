/*
 * Edits the current company's customers in a grid bound to a DataView over the
 * StockSellStorage_Customers table. Toolbar buttons are handled by index: 0–3 move the current row
 * to the first row, back or forward by pageCount rows, or to the last row; 4–7 add, delete, save
 * and cancel; 8 prints; 9 exits. Edits stay in the DataSet until save sends GetChanges to
 * UpdateCustomers and accepts them on success. A ColumnChanged handler keeps CustomerId editable
 * only on new rows and unique. Each action first calls MoveCurrencyCell to commit the cell being
 * edited, and add, delete and cancel unbind the grid before changing rows and rebind through
 * BindGrid.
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
	/// 客户资料录入：在表格中新增、修改、删除本公司的客户并保存。
	/// </summary>
	public class frmCustomerInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilCustomerInput;
		private System.Windows.Forms.ToolBar tbCustomerInput;
		private System.Windows.Forms.ToolBarButton tbCustomerInputFrist;
		private System.Windows.Forms.ToolBarButton tbCustomerInputPrevious;
		private System.Windows.Forms.ToolBarButton tbCustomerInputNext;
		private System.Windows.Forms.ToolBarButton tbCustomerInputLast;
		private System.Windows.Forms.ToolBarButton tbCustomerInputAdd;
		private System.Windows.Forms.ToolBarButton tbCustomerInputDelete;
		private System.Windows.Forms.ToolBarButton tbCustomerInputSave;
		private System.Windows.Forms.ToolBarButton tbCustomerInputCancel;
		private System.Windows.Forms.ToolBarButton tbCustomerInputPrint;
		private System.Windows.Forms.ToolBarButton tbCustomerInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgCustomerInput;
		private System.ComponentModel.IContainer components;

		private Assist assist = null;
		private DataView dv = null;
		/// <summary>
		/// Set when Load fails; exit then skips committing and the unsaved-changes prompt, since
		/// the data may be null.
		/// </summary>
		private bool isError = false;
		private Customers customer = new Customers();
		private DataSet customers = null;
		/// <summary>
		/// Rows moved by the previous and next buttons.
		/// </summary>
		private int pageCount = 17;		//翻页记录个数

		public frmCustomerInput(frmMain parent, Assist iAssist)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCustomerInput));
			this.ilCustomerInput = new System.Windows.Forms.ImageList(this.components);
			this.tbCustomerInput = new System.Windows.Forms.ToolBar();
			this.tbCustomerInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbCustomerInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgCustomerInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgCustomerInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilCustomerInput
			// 
			this.ilCustomerInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilCustomerInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCustomerInput.ImageStream")));
			this.ilCustomerInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbCustomerInput
			// 
			this.tbCustomerInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCustomerInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCustomerInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbCustomerInputFrist,
																								this.tbCustomerInputPrevious,
																								this.tbCustomerInputNext,
																								this.tbCustomerInputLast,
																								this.tbCustomerInputAdd,
																								this.tbCustomerInputDelete,
																								this.tbCustomerInputSave,
																								this.tbCustomerInputCancel,
																								this.tbCustomerInputPrint,
																								this.tbCustomerInputExit});
			this.tbCustomerInput.DropDownArrows = true;
			this.tbCustomerInput.ImageList = this.ilCustomerInput;
			this.tbCustomerInput.Location = new System.Drawing.Point(0, 0);
			this.tbCustomerInput.Name = "tbCustomerInput";
			this.tbCustomerInput.ShowToolTips = true;
			this.tbCustomerInput.Size = new System.Drawing.Size(788, 42);
			this.tbCustomerInput.TabIndex = 48;
			this.tbCustomerInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCustomerInput_ButtonClick);
			// 
			// tbCustomerInputFrist
			// 
			this.tbCustomerInputFrist.ImageIndex = 0;
			this.tbCustomerInputFrist.Tag = "tbCustomerInputFrist";
			this.tbCustomerInputFrist.Text = "首页";
			this.tbCustomerInputFrist.ToolTipText = "第一页";
			// 
			// tbCustomerInputPrevious
			// 
			this.tbCustomerInputPrevious.ImageIndex = 1;
			this.tbCustomerInputPrevious.Tag = "tbCustomerInputPrevious";
			this.tbCustomerInputPrevious.Text = "上页";
			this.tbCustomerInputPrevious.ToolTipText = "上一页";
			// 
			// tbCustomerInputNext
			// 
			this.tbCustomerInputNext.ImageIndex = 2;
			this.tbCustomerInputNext.Tag = "tbCustomerInputNext";
			this.tbCustomerInputNext.Text = "下页";
			this.tbCustomerInputNext.ToolTipText = "下一页";
			// 
			// tbCustomerInputLast
			// 
			this.tbCustomerInputLast.ImageIndex = 3;
			this.tbCustomerInputLast.Tag = "tbCustomerInputLast";
			this.tbCustomerInputLast.Text = "末页";
			this.tbCustomerInputLast.ToolTipText = "最后一页";
			// 
			// tbCustomerInputAdd
			// 
			this.tbCustomerInputAdd.ImageIndex = 4;
			this.tbCustomerInputAdd.Tag = "tbCustomerInputAdd";
			this.tbCustomerInputAdd.Text = "新增";
			this.tbCustomerInputAdd.ToolTipText = "新增";
			// 
			// tbCustomerInputDelete
			// 
			this.tbCustomerInputDelete.ImageIndex = 5;
			this.tbCustomerInputDelete.Tag = "tbCustomerInputDelete";
			this.tbCustomerInputDelete.Text = "删除";
			this.tbCustomerInputDelete.ToolTipText = "删除";
			// 
			// tbCustomerInputSave
			// 
			this.tbCustomerInputSave.ImageIndex = 6;
			this.tbCustomerInputSave.Tag = "tbCustomerInputSave";
			this.tbCustomerInputSave.Text = "保存";
			this.tbCustomerInputSave.ToolTipText = "保存";
			// 
			// tbCustomerInputCancel
			// 
			this.tbCustomerInputCancel.ImageIndex = 7;
			this.tbCustomerInputCancel.Tag = "tbCustomerInputCancel";
			this.tbCustomerInputCancel.Text = "取消";
			this.tbCustomerInputCancel.ToolTipText = "取消";
			// 
			// tbCustomerInputPrint
			// 
			this.tbCustomerInputPrint.ImageIndex = 8;
			this.tbCustomerInputPrint.Tag = "tbCustomerInputPrint";
			this.tbCustomerInputPrint.Text = "打印";
			this.tbCustomerInputPrint.ToolTipText = "打印";
			// 
			// tbCustomerInputExit
			// 
			this.tbCustomerInputExit.ImageIndex = 9;
			this.tbCustomerInputExit.Tag = "tbCustomerInputExit";
			this.tbCustomerInputExit.Text = "退出";
			this.tbCustomerInputExit.ToolTipText = "退出";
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
			// dgCustomerInput
			// 
			this.dgCustomerInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgCustomerInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgCustomerInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgCustomerInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgCustomerInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgCustomerInput.CaptionText = "                                                            客户列表";
			this.dgCustomerInput.DataMember = "";
			this.dgCustomerInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCustomerInput.Location = new System.Drawing.Point(8, 48);
			this.dgCustomerInput.Name = "dgCustomerInput";
			this.dgCustomerInput.Size = new System.Drawing.Size(776, 368);
			this.dgCustomerInput.TabIndex = 51;
			this.dgCustomerInput.CurrentCellChanged += new System.EventHandler(this.dgCustomerInput_CurrentCellChanged);
			// 
			// frmCustomerInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgCustomerInput);
			this.Controls.Add(this.tbCustomerInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCustomerInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户资料录入";
			this.Load += new System.EventHandler(this.frmCustomerInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomerInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		private void frmCustomerInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent);

			try
			{
				//取出客户数据
				this.Cursor = Cursors.WaitCursor;
				// Only this company's customers are loaded; new rows get the same CompanyId on
				// add.
				customers = customer.GetCustomers(assist.CompanyId);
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
			if(customers == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			//取完数据后再挂校验事件，填充数据时不校验
			customers.Tables["StockSellStorage_Customers"].ColumnChanged
				+= new DataColumnChangeEventHandler(Customers_ColumnChanged);

			try
			{
				//绑定DataGrid,设置DataGrid Style
				CreateStyles(dgCustomerInput);

				// Default row-state filter hides deleted rows, so grid rows match
				// CountUnDeletedRecord.
				dv = new DataView(customers.Tables["StockSellStorage_Customers"]);
				//新记录只能由新增按钮产生
				dv.AllowNew = false;
				dgCustomerInput.DataSource = dv;
				// Navigator shows 0/0 for an empty table, otherwise starts at 1/count.
				int count = customers.Tables["StockSellStorage_Customers"].Rows.Count;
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
		/// 客户编号只有新增的记录才能修改
		/// </summary>
		private void Customers_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				// Only CustomerId is checked; other columns are edited freely.
				if(e.Column.ColumnName == "CustomerId")
				{
					// Detached covers a row made by NewRow that has not yet been added to the
					// table.
					if(e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
					{
						// The edited row already holds the new value, so it counts itself once in
						// the uniqueness scan.
						if(!CheckPrimaryKey(e.Row["CustomerId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改客户编号，要修改客户编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
			// Empty or longer than 16 characters fails before any scan.
			if(iPrimaryKey == "")
				return false;
			if(iPrimaryKey.Length > 16 )
				return false;
			try
			{
				int count = 0;
				// Example: a new row set to "A1" while another undeleted row is also "A1" gives
				// count 2, so it fails. Deleted but unsaved rows are skipped, so their ids can be
				// reused.
				for(int i = 0;i < customers.Tables["StockSellStorage_Customers"].Rows.Count;i++)
				{
					DataRow dr = customers.Tables["StockSellStorage_Customers"].Rows[i];
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["CustomerId"].ToString() == iPrimaryKey)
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
				// Errors count as an invalid key.
				return false;
			}
			return true;
		}
		private bool CheckChanged()
		{
			try
			{
				return ClientAssist.HasChanges(customers);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On error this reports no changes, so save, cancel and exit then act as if
				// nothing were pending.
				return false;
			}
		}
		private void MoveCurrencyCell()
		{
			try
			{
				//表格为空时没有正在编辑的单元格（Mono下空表格设置CurrentCell会出错）
				if(customers != null && CountUnDeletedRecord() > 0)
				{
					//移开再移回当前单元格，提交正在编辑的内容
					int rowIndex = dgCustomerInput.CurrentCell.RowNumber;
					int colIndex = dgCustomerInput.CurrentCell.ColumnNumber;
					dgCustomerInput.CurrentCell = new DataGridCell(-1,-1);
					dgCustomerInput.CurrentCell = new DataGridCell(rowIndex,colIndex);
					// Pushes the edited value into the DataRow so later checks and saves see it.
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Stamps operator and time on modified rows only; added rows get them when created in the
		/// add button. Runs before GetChanges in SaveCustomers so the stamps are sent.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i = 0;i < customers.Tables["StockSellStorage_Customers"].Rows.Count;i++)
				{
					DataRow dr = customers.Tables["StockSellStorage_Customers"].Rows[i];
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
		/// Counts rows that are not Deleted, which equals the grid row count; returns 0 on error.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int count = 0;
			try
			{
				for(int i = 0;i < customers.Tables["StockSellStorage_Customers"].Rows.Count;i++)
				{
					if(customers.Tables["StockSellStorage_Customers"].Rows[i].RowState != DataRowState.Deleted)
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
				// Example: current row index 2 of 10 shows "第3/10个客户".
				txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个客户";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void CreateStyles(DataGrid dg)//绑定DataGrid与创建表样式
		{
			DataGridTableStyle table = new DataGridTableStyle();
			// Must equal the table name or the grid ignores this style.
			table.MappingName = "StockSellStorage_Customers";
			table.HeaderBackColor = Color.Ivory;
			//设置列的样式：标题，关联字段，宽度，对齐方式，格式
			AddColumn(table,"单位编号","CustomerId",105,HorizontalAlignment.Left,"");
			AddColumn(table,"单位名称","CustomerName",100,HorizontalAlignment.Left,"");
			DataGridBoolColumn CustomerStatusColumn = new DataGridBoolColumn();
			CustomerStatusColumn.HeaderText = "是否启用";
			CustomerStatusColumn.MappingName = "CustomerStatus";
			CustomerStatusColumn.Width = 60;
			// Two-state check box: null is not offered for the status.
			CustomerStatusColumn.AllowNull = false;
			CustomerStatusColumn.Alignment = HorizontalAlignment.Center;
			table.GridColumnStyles.Add(CustomerStatusColumn);
			AddColumn(table,"联系人","CustomerLinkman",45,HorizontalAlignment.Left,"");
			AddColumn(table,"联系电话","CustomerLinkmanPhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"法人","CustomerMan",45,HorizontalAlignment.Left,"");
			AddColumn(table,"单位电话","CustomerPhone",80,HorizontalAlignment.Left,"");
			AddColumn(table,"单位传真","CustomerFax",80,HorizontalAlignment.Left,"");
			AddColumn(table,"邮政编码","CustomerZipcode",80,HorizontalAlignment.Left,"");
			AddColumn(table,"单位简称","CustomerShortName",100,HorizontalAlignment.Left,"");
			AddColumn(table,"电子邮件","CustomerEmail",150,HorizontalAlignment.Left,"");
			AddColumn(table,"单位网址","CustomerWebSite",150,HorizontalAlignment.Left,"");
			AddColumn(table,"单位地址","CustomerAddress",200,HorizontalAlignment.Left,"");
			AddColumn(table,"开户银行","CustomerBank",150,HorizontalAlignment.Left,"");
			AddColumn(table,"单位账号","CustomerBankAccounts",150,HorizontalAlignment.Left,"");
			AddColumn(table,"单位税号","CustomerTaxAccounts",150,HorizontalAlignment.Left,"");
			// Capital shown with two decimals; the date columns use year-month-day.
			AddColumn(table,"注册资金","CustomerRegistCount",100,HorizontalAlignment.Right,"N2");
			AddColumn(table,"起始日期","CustomerStartDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"结束日期","CustomerEndDate",80,HorizontalAlignment.Center,"yyyy-MM-dd");
			AddColumn(table,"备注信息","Remark",200,HorizontalAlignment.Left,"");
			dg.TableStyles.Add(table);
		}
		/// <summary>
		/// NullText is empty so DBNull shows as a blank cell.
		/// </summary>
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
		/// Buttons 0–8 are disabled, leaving only exit (index 9).
		/// </summary>
		private void ZeroButton()
		{
			//出错后只保留退出按钮
			for(int i = 0;i < 9;i++)
				tbCustomerInput.Buttons[i].Enabled = false;
		}
		/// <summary>
		/// 记录增删后重新绑定表格，光标放到第iRow行。Mono的DataGrid在绑定状态下增删记录后
		/// 当前单元格可能越界，此后再也不能移动，所以增删前先解除绑定(DataSource = null)。
		/// </summary>
		private void BindGrid(int iRow)
		{
			dgCustomerInput.DataSource = dv;
			// Clamps to the last remaining row. Example: deleting row 4 of 5 leaves 4 rows, so
			// iRow becomes 3. With no rows it becomes -1 and no cell is set. Column 1 is the
			// customer name.
			if(iRow > CountUnDeletedRecord() - 1)
				iRow = CountUnDeletedRecord() - 1;
			if(iRow >= 0)
				dgCustomerInput.CurrentCell = new DataGridCell(iRow,1);
		}
		private bool SaveCustomers()
		{
			UpdateTrace();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Only changed rows are sent to the server.
				string updateResult = customer.UpdateCustomers(customers.GetChanges());
				this.Cursor = Cursors.Default;
				//返回信息不含"失败"即保存成功；失败时保留修改，可改正后再保存
				if(updateResult.IndexOf("失败") == -1)
				{
					// Clears the row states, so CheckChanged is false until the next edit and
					// deleted rows leave the table.
					customers.AcceptChanges();
					MessageBox.Show(updateResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				// Changes stay pending so the user can correct them and save again.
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
		private void dgCustomerInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Guard for a failed Load, when no data exists.
				if(customers != null)
					UpdateNavigator(dgCustomerInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tbCustomerInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			//通过tbCustomerInput.Buttons.IndexOf(e.Button)获取被点击的按钮的Index
			//没有记录时不翻页、不删除（Mono下空表格设置CurrentCell会使表格失效）
			int index = tbCustomerInput.Buttons.IndexOf(e.Button);
			// Navigation and delete need at least one row to address; add, save, cancel, print and
			// exit do not.
			if((index < 4 || index == 5) && CountUnDeletedRecord() == 0)
				return;
			switch(index)
			{
				case 0:				//第一页
					try
					{
						dgCustomerInput.CurrentCell = new DataGridCell(0,dgCustomerInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:				//上一页
					try
					{
						// Example with pageCount 17: row 20 moves to 3, and row 10 moves to 0.
						if(dgCustomerInput.CurrentCell.RowNumber < pageCount)
							dgCustomerInput.CurrentCell = new DataGridCell(0,dgCustomerInput.CurrentCell.ColumnNumber);
						else
							dgCustomerInput.CurrentCell = new DataGridCell(dgCustomerInput.CurrentCell.RowNumber - pageCount,dgCustomerInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:				//下一页
					try
					{
						// Example with 40 rows at row 5: it first jumps to 16, then 39−16=23 is
						// more than 17, so it lands on 33; from 33, 39−33=6 so it lands on 39.
						// With 10 rows at row 2 it goes straight to 9.
						if(dgCustomerInput.CurrentCell.RowNumber < pageCount)
						{
							if(CountUnDeletedRecord() >= pageCount)
								dgCustomerInput.CurrentCell = new DataGridCell(pageCount - 1,dgCustomerInput.CurrentCell.ColumnNumber);
						}
						if(CountUnDeletedRecord() - 1 - dgCustomerInput.CurrentCell.RowNumber <= pageCount)
							dgCustomerInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgCustomerInput.CurrentCell.ColumnNumber);
						else
							dgCustomerInput.CurrentCell = new DataGridCell(dgCustomerInput.CurrentCell.RowNumber + pageCount,dgCustomerInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:				//最后一页
					try
					{
						dgCustomerInput.CurrentCell = new DataGridCell(CountUnDeletedRecord() - 1,dgCustomerInput.CurrentCell.ColumnNumber);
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
						DataRow dr = customers.Tables["StockSellStorage_Customers"].NewRow();
						// The id comes from Assist and can be edited afterwards, since the row is
						// new.
						dr["CustomerId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						//新客户默认启用，起止日期不能为空（客户详细资料要读取）
						dr["CustomerStatus"] = true;
						dr["CustomerStartDate"] = DateTime.Today;
						dr["CustomerEndDate"] = DateTime.Today.AddYears(1);
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = DateTime.Now;
						// Unbinding before Rows.Add follows the rule described on BindGrid.
						dgCustomerInput.DataSource = null;
						customers.Tables["StockSellStorage_Customers"].Rows.Add(dr);
						//编号已生成，光标停在新记录的客户名称上
						BindGrid(CountUnDeletedRecord() - 1);
						UpdateNavigator(dgCustomerInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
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
						// Table rows still include deleted ones, so the grid row number cannot
						// index the table; the row is found by matching its id from grid column 0.
						for(int i = 0;i < customers.Tables["StockSellStorage_Customers"].Rows.Count;i++)
						{
							DataRow dr = customers.Tables["StockSellStorage_Customers"].Rows[i];
							//第0列是客户编号
							if(dr.RowState != DataRowState.Deleted &&
								dr["CustomerId"].ToString() == dgCustomerInput[dgCustomerInput.CurrentCell.RowNumber,0].ToString())
							{
								int rowIndex = dgCustomerInput.CurrentCell.RowNumber;
								dgCustomerInput.DataSource = null;
								dr.Delete();
								BindGrid(rowIndex);
								UpdateNavigator(dgCustomerInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
								// Only the first matching row is deleted.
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
						// With no changes no server call is made; a failed save leaves the
						// navigator unchanged.
						if(CheckChanged() && !SaveCustomers())
							break;
						// Total rows equals undeleted rows here, since a successful save has
						// already removed the deleted ones.
						int count = customers.Tables["StockSellStorage_Customers"].Rows.Count;
						if(count == 0)
							UpdateNavigator(count,count);
						else
							UpdateNavigator(dgCustomerInput.CurrentCell.RowNumber + 1,count);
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
							int rowIndex = dgCustomerInput.CurrentCell.RowNumber;
							dgCustomerInput.DataSource = null;
							// Restores deleted rows and drops added ones, so the row count can
							// change; BindGrid clamps the old index.
							customers.RejectChanges();
							BindGrid(rowIndex);
							UpdateNavigator(dgCustomerInput.CurrentCell.RowNumber + 1,CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:				//打印
					MoveCurrencyCell();
					// Restored in finally, which also runs when a break leaves the try block.
					string filePath = Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						if(File.Exists("CrystalReport/crtCustomerInput.rpt"))
							fileName = "CrystalReport/crtCustomerInput.rpt";
						else if(File.Exists("../../CrystalReport/crtCustomerInput.rpt"))
							fileName = "../../CrystalReport/crtCustomerInput.rpt";
						else
						{
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(customers == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						//报表参数Argument0为当前客户编号
						string customerId = "";
						if(CountUnDeletedRecord() > 0)
							customerId = dgCustomerInput[dgCustomerInput.CurrentCell.RowNumber,0].ToString();
						// The whole DataSet is passed along with the current row's id.
						frmCrystalReport printForm = new frmCrystalReport(customers,fileName,assist.CompanyReportHeader + "客户详细资料",customerId);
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
					// After a failed load the form closes at once without checking for unsaved
					// data.
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())
						{
							// Answering No closes the form and discards the changes.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							//保存失败或取消时不退出
							if(result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveCustomers()))
								break;
						}
					}
					// Re-enables the menu disabled in Load; this is the only path that does so.
					ClientAssist.EnableMenu(MdiParent);
					Close();	//关闭Form
					break;
			}
		}
		#endregion
	}
}
