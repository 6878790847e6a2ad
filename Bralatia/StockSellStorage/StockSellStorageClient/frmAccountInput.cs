/*
 * Maintains one company's chart of accounts as an MDI child form. On load it fetches the account
 * table for assist.CompanyId through an Accounts object and shows it in the grid through a
 * DataView. Toolbar buttons and a grid double-click page through the rows, add child accounts
 * through a dialog, mark rows deleted, and save or roll back. All edits stay in the local DataSet
 * until Save or Exit sends only the changed rows to UpdateAccounts, and AcceptChanges runs only
 * when that call reports success. The parent's menu is disabled while the form is open and
 * re-enabled on every path that closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmAccountInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolBar tbAccountInput;
		private System.Windows.Forms.ToolBarButton tbAccountInputFirst;
		private System.Windows.Forms.ToolBarButton tbAccountInputPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountInputNext;
		private System.Windows.Forms.ToolBarButton tbAccountInputLast;
		private System.Windows.Forms.ToolBarButton tbAccountInputNew;
		private System.Windows.Forms.ToolBarButton tbAccountInputDelete;
		private System.Windows.Forms.ToolBarButton tbAccountInputSave;
		private System.Windows.Forms.ToolBarButton tbAccountInputCancel;
		private System.Windows.Forms.ToolBarButton tbAccountInputPrint;
		private System.Windows.Forms.ToolBarButton tbAccountInputExit;
		private System.Windows.Forms.ImageList ilAccountInput;
		private System.Windows.Forms.DataGrid dgAccountInput;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttAccountInput;		

		/// <summary>
		/// Source of CompanyId, EmployeeId and CompanyReportHeader; it is used for loading,
		/// stamping rows, filling new rows and titling the printout.
		/// </summary>
		Assist assist = null;
		/// <summary>
		/// View over the accounts table that feeds the grid. It stays null when the table is empty
		/// or loading fails, so code that uses it must come after a successful load.
		/// </summary>
		DataView dv = null;
		/// <summary>
		/// Once set by a failed load, Exit closes the form without checking for unsaved changes.
		/// </summary>
		bool isError = false;	//是否发生错误的标志
		private Accounts account = new Accounts();
		/// <summary>
		/// Local working copy of the account table. Adds, deletes and edits collect here as row
		/// states until Save, Cancel or Exit resolves them.
		/// </summary>
		private DataSet accounts = null;
		/// <summary>
		/// Page step for the Previous and Next buttons, which move the grid's current row by this
		/// many rows rather than by real pages.
		/// </summary>
		private int pageCount = 17;				// 每页的记录数
		/// <summary>
		/// Set only at load; later navigator updates count the undeleted rows again instead of
		/// reading this field.
		/// </summary>
		private int recordCount =0;				// 总记录数

		/// <summary>
		/// Keeps the parent and the shared Assist. Nothing is loaded until the Load event fires.
		/// </summary>
		public frmAccountInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountInput));
			this.tbAccountInput = new System.Windows.Forms.ToolBar();
			this.tbAccountInputFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputNew = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInputExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountInput = new System.Windows.Forms.ImageList(this.components);
			this.dgAccountInput = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.ttAccountInput = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountInput)).BeginInit();
			this.SuspendLayout();
			// 
			// tbAccountInput
			// 
			this.tbAccountInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbAccountInputFirst,
																							   this.tbAccountInputPrevious,
																							   this.tbAccountInputNext,
																							   this.tbAccountInputLast,
																							   this.tbAccountInputNew,
																							   this.tbAccountInputDelete,
																							   this.tbAccountInputSave,
																							   this.tbAccountInputCancel,
																							   this.tbAccountInputPrint,
																							   this.tbAccountInputExit});
			this.tbAccountInput.DropDownArrows = true;
			this.tbAccountInput.ImageList = this.ilAccountInput;
			this.tbAccountInput.Location = new System.Drawing.Point(0, 0);
			this.tbAccountInput.Name = "tbAccountInput";
			this.tbAccountInput.ShowToolTips = true;
			this.tbAccountInput.Size = new System.Drawing.Size(788, 42);
			this.tbAccountInput.TabIndex = 5;
			this.tbAccountInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountInput_ButtonClick);
			// 
			// tbAccountInputFirst
			// 
			this.tbAccountInputFirst.ImageIndex = 0;
			this.tbAccountInputFirst.Tag = "tbAccountInputFirst";
			this.tbAccountInputFirst.Text = "首页";
			this.tbAccountInputFirst.ToolTipText = "第一页";
			// 
			// tbAccountInputPrevious
			// 
			this.tbAccountInputPrevious.ImageIndex = 1;
			this.tbAccountInputPrevious.Tag = "tbAccountInputPrevious";
			this.tbAccountInputPrevious.Text = "上页";
			this.tbAccountInputPrevious.ToolTipText = "上一页";
			// 
			// tbAccountInputNext
			// 
			this.tbAccountInputNext.ImageIndex = 2;
			this.tbAccountInputNext.Tag = "tbAccountInputNext";
			this.tbAccountInputNext.Text = "下页";
			this.tbAccountInputNext.ToolTipText = "下一页";
			// 
			// tbAccountInputLast
			// 
			this.tbAccountInputLast.ImageIndex = 3;
			this.tbAccountInputLast.Tag = "tbAccountInputLast";
			this.tbAccountInputLast.Text = "末页";
			this.tbAccountInputLast.ToolTipText = "最后一页";
			// 
			// tbAccountInputNew
			// 
			this.tbAccountInputNew.ImageIndex = 4;
			this.tbAccountInputNew.Tag = "tbAccountInputNew";
			this.tbAccountInputNew.Text = "新增";
			this.tbAccountInputNew.ToolTipText = "新增";
			// 
			// tbAccountInputDelete
			// 
			this.tbAccountInputDelete.ImageIndex = 5;
			this.tbAccountInputDelete.Tag = "tbAccountInputDelete";
			this.tbAccountInputDelete.Text = "删除";
			this.tbAccountInputDelete.ToolTipText = "删除";
			// 
			// tbAccountInputSave
			// 
			this.tbAccountInputSave.ImageIndex = 6;
			this.tbAccountInputSave.Tag = "tbAccountInputSave";
			this.tbAccountInputSave.Text = "保存";
			this.tbAccountInputSave.ToolTipText = "保存";
			// 
			// tbAccountInputCancel
			// 
			this.tbAccountInputCancel.ImageIndex = 7;
			this.tbAccountInputCancel.Tag = "tbAccountInputCancel";
			this.tbAccountInputCancel.Text = "取消";
			this.tbAccountInputCancel.ToolTipText = "取消";
			// 
			// tbAccountInputPrint
			// 
			this.tbAccountInputPrint.ImageIndex = 8;
			this.tbAccountInputPrint.Tag = "tbAccountInputPrint";
			this.tbAccountInputPrint.Text = "打印";
			this.tbAccountInputPrint.ToolTipText = "打印";
			// 
			// tbAccountInputExit
			// 
			this.tbAccountInputExit.ImageIndex = 9;
			this.tbAccountInputExit.Tag = "tbAccountInputExit";
			this.tbAccountInputExit.Text = "退出";
			this.tbAccountInputExit.ToolTipText = "退出";
			// 
			// ilAccountInput
			// 
			this.ilAccountInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountInput.ImageStream")));
			this.ilAccountInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dgAccountInput
			// 
			this.dgAccountInput.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountInput.CaptionText = "                                                           会计科目列表";
			this.dgAccountInput.DataMember = "";
			this.dgAccountInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountInput.Location = new System.Drawing.Point(8, 48);
			this.dgAccountInput.Name = "dgAccountInput";
			this.dgAccountInput.Size = new System.Drawing.Size(776, 368);
			this.dgAccountInput.TabIndex = 30;
			this.ttAccountInput.SetToolTip(this.dgAccountInput, "双击新增下一级会计科目");
			this.dgAccountInput.DoubleClick += new System.EventHandler(this.dgAccountInput_DoubleClick);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 34;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 33;
			this.lblNavigation.Text = "纪录导航";
			// 
			// frmAccountInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgAccountInput);
			this.Controls.Add(this.tbAccountInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "会计科目设置";
			this.Load += new System.EventHandler(this.frmAccountInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Loads the table and prepares the grid. Every failure disables the editing buttons and
		/// sets isError, but leaves Exit usable so the form can still be closed.
		/// </summary>
		private void frmAccountInput_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menu until one of the Exit paths calls EnableMenu.
			ClientAssist.UnableMenu(this.MdiParent);
			//查询会计科目表
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Remote call. Both cursor resets are needed so the wait cursor is cleared on
				// success and on failure.
				accounts = account.GetAccounts( assist.CompanyId );
				this.Cursor = Cursors.Default;
			}
			catch(Exception err)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				ZeroButton();
				isError = true;
				return;
			}

			//检验此时的accounts里的内容是否为空
			if(accounts == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
				ZeroButton();
				isError = true;
			}
			else
			{
				try
				{
					//若Accounts表里无记录
					if(accounts.Tables["StockSellStorage_Accounts"].Rows.Count == 0)
					{
						// With no rows, no style or view is created and dv stays null, so only
						// Exit does anything after this.
						this.txtNavigation.Text = "暂无科目";
						ZeroButton();
					}
					//有1条或多条数据
					else
					{
						// The table style must be added before the grid is bound so that its
						// columns apply. Its MappingName must equal the table name.
						this.CreateStyles( this.dgAccountInput );

						dv = new DataView( accounts.Tables["StockSellStorage_Accounts"] );
						// The grid shows no blank new-row line, so rows can only be added through
						// the child-account dialog.
						dv.AllowNew = false;
						this.dgAccountInput.DataSource = dv;
						// The navigator starts at position 1 of the full count, for example
						// "第1/25个科目" for 25 rows.
						recordCount = accounts.Tables["StockSellStorage_Accounts"].Rows.Count;
						this.UpdateNavigator( 1, recordCount );
					}
				}
				catch(Exception err)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
					ZeroButton();
					isError = true;
				}
			}
		}

		/// <summary>
		/// 私用函数 检查账户记录是否改变
		/// </summary>
		/// <returns></returns>
		private bool CheckChanged()
		{
			// HasChanges covers added, modified and deleted rows. Any exception is reported and
			// treated as "no changes", so callers then skip saving or rolling back.
			try
			{
				return this.accounts.HasChanges();
			}
			catch(Exception err)
			{
				MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// 该函数将Style Grid 的正被编辑的单元还原，使其移到下一行，并保存数据
		/// </summary>
		private void MoveCurrencyCell()
		{
			// Commits an edit that is still open in a grid cell, so that HasChanges, Save and
			// Cancel can see it.
			try
			{
				if(this.accounts != null)
				{
					int currentRow = this.dgAccountInput.CurrentCell.RowNumber;
					int currentColumn = this.dgAccountInput.CurrentCell.ColumnNumber;
					// Moving the current cell away to (-1,-1) and back makes the DataGrid leave
					// and re-enter the cell, which pushes the typed text into the row.
					// EndCurrentEdit then closes the row edit in the view.
					this.dgAccountInput.CurrentCell = new DataGridCell(-1, -1);
					this.dgAccountInput.CurrentCell = new DataGridCell(currentRow, currentColumn); 				
					if(this.dv != null)
						this.BindingContext[this.dv].EndCurrentEdit(); 
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 供数据更改时修改修改人及修改时间资料，避免在填加新数据后再强行修改的操作
		/// </summary>
		private void UpdateTrace()
		{
			// Stamps the current employee and time on edited rows just before saving.
			try
			{
				for(int i=0; i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
				{
					DataRow dr = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					// In effect only Modified rows are stamped. Added rows were stamped when they
					// were created, and Deleted rows are never read, because their current values
					// cannot be accessed.
					if(dr.RowState != DataRowState.Deleted && dr.RowState == DataRowState.Modified)
					{
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Counts the rows that the grid still shows, which is every row not marked Deleted. The
		/// count gives the last valid grid row index (count - 1) and the navigator total. It
		/// returns 0 on error.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int num = 0;
			try
			{
				for(int i=0; i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
				{
					DataRow dr = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					if(dr.RowState != System.Data.DataRowState.Deleted)
						num++;
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// 传入记录所在位置和记录数, 刷新record
		/// </summary>
		/// <param name="iPosition"></param>
		/// <param name="iRecordCount"></param>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			// Text shown is, for example, "第3/25个科目" for position 3 of 25. Callers pass the grid's
			// zero-based current row + 1 as the position.
			this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个科目";
		}

		/// <summary>
		/// Builds the grid's column layout in a fixed order. Button handlers read grid column 0 as
		/// AccountId and column 3 as AccountGrade, so reordering these columns changes what those
		/// handlers read.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgStyle = new DataGridTableStyle();
			dgStyle.MappingName = "StockSellStorage_Accounts";
			dgStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn AccountId = new DataGridTextBoxColumn();
			AccountId.HeaderText = "科目编号";
			AccountId.MappingName = "AccountId";
			AccountId.Width = 105;
			AccountId.NullText = "";
			AccountId.Alignment = HorizontalAlignment.Left;
			AccountId.ReadOnly = true;

			DataGridTextBoxColumn AccountName = new DataGridTextBoxColumn();
			AccountName.HeaderText = "科目名称";
			AccountName.MappingName = "AccountName";
			AccountName.Width = 250;
			AccountName.NullText = "";
			AccountName.Alignment = HorizontalAlignment.Left;
			AccountName.ReadOnly = true;

			DataGridTextBoxColumn AccountTypeName = new DataGridTextBoxColumn();
			AccountTypeName.HeaderText = "科目类型";
			AccountTypeName.MappingName = "AccountTypeName";
			AccountTypeName.Width = 70;
			AccountTypeName.NullText = "";
			AccountTypeName.Alignment = HorizontalAlignment.Left;
			AccountTypeName.ReadOnly = true;

			DataGridTextBoxColumn AccountGrade = new DataGridTextBoxColumn();
			AccountGrade.HeaderText = "科目等级";
			AccountGrade.MappingName = "AccountGrade";
			AccountGrade.Width = 65;
			AccountGrade.NullText = "";
			AccountGrade.Alignment = HorizontalAlignment.Center;
			AccountGrade.ReadOnly = true;

			DataGridBoolColumn AccountIsSystem = new DataGridBoolColumn();
			AccountIsSystem.HeaderText = "系统科目";
			AccountIsSystem.MappingName = "AccountIsSystem";
			AccountIsSystem.Width = 65;
			AccountIsSystem.NullText = "";
			AccountIsSystem.Alignment = HorizontalAlignment.Center;
			AccountIsSystem.ReadOnly = true;

			DataGridTextBoxColumn Remark = new DataGridTextBoxColumn();
			Remark.HeaderText = "备注信息";
			Remark.MappingName = "Remark";
			Remark.Width = 160;
			Remark.NullText = "";
			// Remark is the only column left editable in the grid; every other value comes from
			// the load or from the add dialog.
			Remark.Alignment = HorizontalAlignment.Left;

			dgStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{AccountId,AccountName,AccountTypeName,
																									AccountGrade,AccountIsSystem,Remark});
			dg.TableStyles.Add(dgStyle);
		}

		/// <summary>
		/// 设定全部Button按扭为不可使用的类
		/// </summary>
		private void ZeroButton()
		{			
			// Disables toolbar buttons 0 through 8. Button 9 (Exit) stays enabled.
			this.tbAccountInput.Buttons[0].Enabled = false;
			this.tbAccountInput.Buttons[1].Enabled = false;
			this.tbAccountInput.Buttons[2].Enabled = false;
			this.tbAccountInput.Buttons[3].Enabled = false;
			this.tbAccountInput.Buttons[4].Enabled = false;
			this.tbAccountInput.Buttons[5].Enabled = false;
			this.tbAccountInput.Buttons[6].Enabled = false;
			this.tbAccountInput.Buttons[7].Enabled = false;
			this.tbAccountInput.Buttons[8].Enabled = false;
		}
		
		/// <summary>
		///	私有函数 该函数检查传入的主键值是否在数据库中已经存在
		/// </summary>
		/// <param name="iAccountId"></param>
		/// <returns></returns>
		private bool CheckPrimaryKey(string iAccountId)
		{
			// Returns true when no undeleted row already has this AccountId, and false on a
			// duplicate or on any error. The comparison is an exact, case-sensitive string match
			// on the ToString form.
			try
			{
				this.CheckChanged();

				for(int i=0; i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
				{
					DataRow dr = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					if(dr.RowState != DataRowState.Deleted)
					{
						if(dr["AccountId"].ToString() == iAccountId)
							return false;
					}
				}    
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				return false;
			}
			return true;
		}

		/// <summary>
		/// Dispatches by the clicked button's index in the toolbar, so the case numbers depend on
		/// the button order given in InitializeComponent.
		/// </summary>
		private void tbAccountInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbAccountInput.Buttons.IndexOf(e.Button))
			{
					//首页
				case 0:
					try
					{
						dgAccountInput.CurrentCell = new DataGridCell(0,dgAccountInput.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//上一页
				case 1:
					try
					{
						// Previous moves up pageCount rows, clamped at row 0. For example, with
						// pageCount 17, row 33 goes to row 16 and row 10 goes to row 0.
						if(dgAccountInput.CurrentCell.RowNumber < pageCount)
							dgAccountInput.CurrentCell = new DataGridCell(0,dgAccountInput.CurrentCell.ColumnNumber);
						else
							dgAccountInput.CurrentCell = new DataGridCell(dgAccountInput.CurrentCell.RowNumber- pageCount,dgAccountInput.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//下一页
				case 2:
					try
					{
						// Next works in two steps. First, from the first page it jumps to row 16,
						// but only when at least 17 rows are shown.
						if(dgAccountInput.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord() >= pageCount)
							dgAccountInput.CurrentCell = new DataGridCell(pageCount-1,dgAccountInput.CurrentCell.ColumnNumber);
						// Then it jumps to the last row if that is within 17 rows, or else moves
						// down 17. With 50 shown rows, starting at row 0 it goes to 16 and then to
						// 33 (49-16=33 > 17). Pressing again from 33 gives 49-33=16 ≤ 17, so it
						// goes to row 49.
						if(CountUnDeletedRecord()-1 - dgAccountInput.CurrentCell.RowNumber <= pageCount)
							dgAccountInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,dgAccountInput.CurrentCell.ColumnNumber);
						else
							dgAccountInput.CurrentCell = new DataGridCell(dgAccountInput.CurrentCell.RowNumber+ pageCount,dgAccountInput.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//末页
				case 3:
					try
					{
						// The last shown row is at index undeleted count - 1.
						dgAccountInput.CurrentCell = new DataGridCell(CountUnDeletedRecord()-1,dgAccountInput.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					
					//新增
				case 4:
					// Adds a child account under the selected row. This is the same flow as
					// dgAccountInput_DoubleClick.
					if( this.accounts != null && this.dgAccountInput.CurrentCell.RowNumber != -1)
					{
						this.MoveCurrencyCell();			
						// Grid column 3 is AccountGrade. A grade-4 row cannot get a child.
						if(this.dgAccountInput[dgAccountInput.CurrentCell.RowNumber,3].ToString() == "4")
						{
							MessageBox.Show( "会计科目最多只能4级，不能再新增一级会计科目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
							break;
						}
					
						DataRow drCurrent = null;
						for(int i=0;i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++ )
						{
							// The matching row is found by AccountId rather than by index, because
							// the grid row number indexes the sorted view, which hides deleted
							// rows, while Rows[i] indexes the underlying table.
							if(this.accounts.Tables["StockSellStorage_Accounts"].Rows[i].RowState != DataRowState.Deleted && this.accounts.Tables["StockSellStorage_Accounts"].Rows[i]["AccountId"].ToString() == this.dgAccountInput[this.dgAccountInput.CurrentCell.RowNumber,0].ToString())
							{
								drCurrent = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
								break;
							}
						}

						// The dialog gets the parent row, or null if none matched. Its result is
						// read from ClientAccount after it closes, and an empty AccountId means
						// nothing was entered.
						frmAccountAddNew frm = new frmAccountAddNew(drCurrent);
						frm.ShowDialog();

						try
						{
							if(ClientAccount.AccountId !="")
							{
								//检测主键是否重复
								if(!this.CheckPrimaryKey(ClientAccount.AccountId))
								{
									MessageBox.Show( "会计科目编号必须唯一！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
									// ClientAccount is cleared on every exit from this block so
									// that stale values cannot be added on the next use.
									ClientAccount.Clear();
									break;
								}

								//创建新行，并为给每列赋值
								DataRow dr = accounts.Tables["StockSellStorage_Accounts"].NewRow();

								dr["AccountId"] = ClientAccount.AccountId;
								dr["AccountName"] = ClientAccount.AccountName;
								dr["AccountTypeName"] = ClientAccount.AccountTypeName;
								// A new account starts with zero amounts and is never marked as a
								// system account; only the id, name, type, grade and level ids
								// come from the dialog.
								dr["AccountDebit"] = 0;
								dr["AccountCredit"] = 0;
								dr["AccountBeginDebit"] = 0;
								dr["AccountBeginCredit"] = 0;
								dr["AccountBeginYearDebit"] = 0;
								dr["AccountBeginYearCredit"] = 0;
								dr["AccountDeCr"] = false;
								dr["AccountGrade"] = ClientAccount.AccountGrade;
								dr["AccountIsSystem"] = false;
								dr["AccountId1"] = ClientAccount.AccountId1;
								dr["AccountId2"] = ClientAccount.AccountId2;
								dr["AccountId3"] = ClientAccount.AccountId3;
								dr["AccountId4"] = ClientAccount.AccountId4;
								dr["CompanyId"] = assist.CompanyId; 
								dr["Operator"] = assist.EmployeeId;
								dr["OperationTime"] = System.DateTime.Now;

								// The row is added in Added state and is only sent to the server
								// on Save or on Exit with Yes.
								this.accounts.Tables["StockSellStorage_Accounts"].Rows.Add(dr);
							}

							ClientAccount.Clear();
							// Sorting by AccountId places the new child next to its parent in the
							// grid.
							dv.Sort = "AccountId";
							this.dgAccountInput.Refresh();
							this.UpdateNavigator( this.dgAccountInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
						}
						catch(Exception err)
						{
							MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
						}
					}
					else
					{
						MessageBox.Show( "无数据可新增！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
					}
					break;
					//删除
				case 5:
					// Marks the selected account as deleted locally. System accounts are refused.
					this.MoveCurrencyCell();
					try
					{
						for(int i = 0; i < this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count; i++)
						{
							DataRow dr = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
							if(dr.RowState != DataRowState.Deleted)
								if(dr["AccountId"].ToString() == dgAccountInput[this.dgAccountInput.CurrentCell.RowNumber,0].ToString())
								{
									//是系统科目则不能删除
									if(Convert.ToBoolean(dr["AccountIsSystem"]))
									{
										// Returns from the whole handler after refusing, so no
										// navigator update happens.
										MessageBox.Show( dr["AccountName"].ToString() + "是系统科目，不能删除系统会计科目！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
										return;
									}
									// 并未真正删除,等待更新数据库
									dr.Delete();
									// Delete() only marks a loaded row as Deleted, so it is
									// removed on the next save. A row added since the last save is
									// dropped from the table straight away.
									this.UpdateNavigator( this.dgAccountInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
									break;
								}
						}
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//保存
				case 6:
					this.MoveCurrencyCell();
					try
					{
						// With no pending changes, Save only refreshes the navigator.
						if(this.CheckChanged())
						{
							// Stamping has to happen before GetChanges so that the stamps are
							// included in the changed rows sent to the server.
							this.UpdateTrace();

							//确认要更新数据库
							try
							{
								// Only the changed rows are sent. Success is judged by the
								// returned message not containing "失败". On failure the changes
								// stay pending, so the user can fix them and save again.
								this.Cursor = Cursors.WaitCursor;
								//更改数据库表
								string errString = account.UpdateAccounts( accounts.GetChanges() );
								this.Cursor = Cursors.Default;

								//如果更新数据成功
								if(errString.IndexOf("失败") == -1)
								{
									accounts.AcceptChanges();
									MessageBox.Show(errString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);	
								}
								//更新失败
								else
								{
									MessageBox.Show(errString, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception err)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						this.UpdateNavigator( this.dgAccountInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//还原
				case 7:
					this.MoveCurrencyCell();
					try
					{
						if(this.CheckChanged())
						{
							// RejectChanges restores every row to its last loaded or accepted
							// state: added rows disappear and deleted rows come back.
							this.accounts.RejectChanges();
							this.UpdateNavigator( this.dgAccountInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
						}
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					break;
					//打印
				case 8:
					this.MoveCurrencyCell();

					// The working directory is saved here and restored in finally on every way out
					// of the try, including the breaks.
					string current = Directory.GetCurrentDirectory();
					try
					{	
						// The report template is looked for first under the working directory and
						// then two levels above it. If neither exists, printing stops with a
						// warning.
						string fileName = "";
						//查找报表模板
						if(File.Exists("CrystalReport/crtAccountInput.rpt"))
							fileName = "CrystalReport/crtAccountInput.rpt";
						else if(File.Exists("../../CrystalReport/crtAccountInput.rpt"))
							fileName = "../../CrystalReport/crtAccountInput.rpt";
						else
						{
							fileName = "";
							MessageBox.Show( "报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
							break;
						}
						if(this.accounts == null)
						{
							MessageBox.Show( "请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
							break;
						}

						// The whole DataSet is passed to the report viewer, with the company
						// report header put in front of the title.
						frmCrystalReport crtAccountInput = new frmCrystalReport(accounts, fileName, assist.CompanyReportHeader + "会计科目列表");
						crtAccountInput.ShowDialog();					
					}
					catch(Exception err)
					{
						MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
					finally
					{
						Directory.SetCurrentDirectory(current);
					}
					break;
					//退出
				case 9:
					// After a failed load, Exit closes straight away without checking for changes.
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())
						{
							// Yes saves as in Save and closes only if the save succeeds. No
							// discards the changes by closing. Cancel keeps the form open.
							DialogResult saveResult = MessageBox.Show("记录还未保存, 是否要保存","提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if(saveResult == DialogResult.Yes)
							{
								UpdateTrace();
								//确认要更新数据库
								try
								{
									this.Cursor = Cursors.WaitCursor;
									//更改数据库表
									string errString = account.UpdateAccounts( accounts.GetChanges() );
									this.Cursor = Cursors.Default;

									//如果更新数据成功
									if(errString.IndexOf("失败") == -1)
									{
										accounts.AcceptChanges();
										MessageBox.Show(errString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);	
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									//更新失败
									else
									{
										MessageBox.Show(errString, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception err)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if(saveResult == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else
							{
								break;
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
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
			}
		}

		/// <summary>
		/// Double-clicking a row adds a child account under it, using the same checks, dialog,
		/// duplicate test and new-row fill as toolbar button 4.
		/// </summary>
		private void dgAccountInput_DoubleClick(object sender, System.EventArgs e)
		{
			if( this.accounts != null && this.dgAccountInput.CurrentCell.RowNumber != -1)
			{
				this.MoveCurrencyCell();			
				if(this.dgAccountInput[dgAccountInput.CurrentCell.RowNumber,3].ToString() == "4")
				{
					MessageBox.Show( "会计科目最多只能4级，不能再新增一级会计科目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
					return;
				}
					
				DataRow drCurrent = null;
				for(int i=0;i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++ )
				{
					if(this.accounts.Tables["StockSellStorage_Accounts"].Rows[i].RowState != DataRowState.Deleted && this.accounts.Tables["StockSellStorage_Accounts"].Rows[i]["AccountId"].ToString() == this.dgAccountInput[this.dgAccountInput.CurrentCell.RowNumber,0].ToString())
					{
						drCurrent = this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
						break;
					}
				}

				frmAccountAddNew frm = new frmAccountAddNew(drCurrent);
				frm.ShowDialog();

				try
				{
					// If the dialog returns an AccountId that already exists among the undeleted
					// rows, nothing is added and ClientAccount is cleared before returning.
					if(ClientAccount.AccountId !="")
					{
						//检测主键是否重复
						if(!this.CheckPrimaryKey(ClientAccount.AccountId))
						{
							MessageBox.Show( "会计科目编号必须唯一！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
							ClientAccount.Clear();
							return;
						}

						//创建新行，并为给每列赋值
						DataRow dr = accounts.Tables["StockSellStorage_Accounts"].NewRow();

						dr["AccountId"] = ClientAccount.AccountId;
						dr["AccountName"] = ClientAccount.AccountName;
						dr["AccountTypeName"] = ClientAccount.AccountTypeName;
						dr["AccountDebit"] = 0;
						dr["AccountCredit"] = 0;
						dr["AccountBeginDebit"] = 0;
						dr["AccountBeginCredit"] = 0;
						dr["AccountBeginYearDebit"] = 0;
						dr["AccountBeginYearCredit"] = 0;
						dr["AccountDeCr"] = false;
						dr["AccountGrade"] = ClientAccount.AccountGrade;
						dr["AccountIsSystem"] = false;
						dr["AccountId1"] = ClientAccount.AccountId1;
						dr["AccountId2"] = ClientAccount.AccountId2;
						dr["AccountId3"] = ClientAccount.AccountId3;
						dr["AccountId4"] = ClientAccount.AccountId4;
						dr["CompanyId"] = assist.CompanyId; 
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;

						this.accounts.Tables["StockSellStorage_Accounts"].Rows.Add(dr);
					}

					ClientAccount.Clear();
					dv.Sort = "AccountId";
					this.dgAccountInput.Refresh();
					this.UpdateNavigator( this.dgAccountInput.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord());
				}
				catch(Exception err)
				{
					MessageBox.Show( err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
			else
			{
				MessageBox.Show( "无数据可新增！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);	
			}
		}
	}
}
