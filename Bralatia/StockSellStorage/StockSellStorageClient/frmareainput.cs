/*
 * Provides an MDI child form for editing one company's area records in a grid, loading them
 * through the Areas business object and sending changed rows back through it. The Load handler
 * fetches a DataSet, hooks ColumnChanged to guard AreaId edits, applies a table style and binds a
 * DataView. After that, one toolbar handler drives paging, add, delete, save, cancel, print and
 * exit. All handlers share the areas DataSet, the dv view and the isError flag, and most toolbar
 * actions first call MoveCurrencyCell so an unfinished grid edit reaches the DataTable before rows
 * are counted, deleted, saved or rejected. Errors are caught and shown in message boxes rather
 * than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmAreaInput.
	/// </summary>
	public class frmAreaInput : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Supplies CompanyId, EmployeeId, the date-based key from GetPrimaryKeyByDate and
		/// CompanyReportHeader used by load, add, trace stamping and printing.
		/// </summary>
		private Assist assist=null;
	
		private System.Windows.Forms.ImageList ilAreaInput;
		private System.Windows.Forms.ToolBar tbAreaInput;
		private System.Windows.Forms.ToolBarButton tbAreaInputFrist;
		private System.Windows.Forms.ToolBarButton tbAreaInputPrevious;
		private System.Windows.Forms.ToolBarButton tbAreaInputNext;
		private System.Windows.Forms.ToolBarButton tbAreaInputLast;
		private System.Windows.Forms.ToolBarButton tbAreaInputAdd;
		private System.Windows.Forms.ToolBarButton tbAreaInputDelete;
		private System.Windows.Forms.ToolBarButton tbAreaInputSave;
		private System.Windows.Forms.ToolBarButton tbAreaInputCancel;
		private System.Windows.Forms.ToolBarButton tbAreaInputPrint;
		private System.Windows.Forms.ToolBarButton tbAreaInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgAreaInput;
		private System.ComponentModel.IContainer components;
	
		/// <summary>
		/// View bound to the grid; AllowNew is turned off on it so rows can only be created through
		/// the Add button.
		/// </summary>
		private DataView dv=null;
		/// <summary>
		/// Set when loading fails; the Exit button then closes at once without the unsaved-changes
		/// prompt.
		/// </summary>
		private bool isError=false;

		private Areas area=new Areas();
		/// <summary>
		/// Stays null if loading fails or GetAreas returns null; several methods check for null
		/// before touching the grid.
		/// </summary>
		private DataSet areas=null;

		/// <summary>
		/// Number of rows jumped by the Previous and Next buttons, not a real page size of the
		/// grid.
		/// </summary>
		private int pageCount=12;

		public frmAreaInput(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			// Makes the form open as a child window inside the main form passed in by the caller.
			MdiParent=parent;
			
			assist=iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( frmAreaInput ) );
			this.ilAreaInput = new System.Windows.Forms.ImageList(this.components);
			this.tbAreaInput = new System.Windows.Forms.ToolBar();
			this.tbAreaInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAreaInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgAreaInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgAreaInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilAreaInput
			// 
			this.ilAreaInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAreaInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAreaInput.ImageStream")));
			this.ilAreaInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAreaInput
			// 
			this.tbAreaInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAreaInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAreaInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.tbAreaInputFrist,
																							this.tbAreaInputPrevious,
																							this.tbAreaInputNext,
																							this.tbAreaInputLast,
																							this.tbAreaInputAdd,
																							this.tbAreaInputDelete,
																							this.tbAreaInputSave,
																							this.tbAreaInputCancel,
																							this.tbAreaInputPrint,
																							this.tbAreaInputExit});
			this.tbAreaInput.DropDownArrows = true;
			this.tbAreaInput.ImageList = this.ilAreaInput;
			this.tbAreaInput.Location = new System.Drawing.Point(0, 0);
			this.tbAreaInput.Name = "tbAreaInput";
			this.tbAreaInput.ShowToolTips = true;
			this.tbAreaInput.Size = new System.Drawing.Size(496, 42);
			this.tbAreaInput.TabIndex = 48;
			this.tbAreaInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAreaInput_ButtonClick);
			// 
			// tbAreaInputFrist
			// 
			this.tbAreaInputFrist.ImageIndex = 0;
			this.tbAreaInputFrist.Tag = "tbAreaInputFrist";
			this.tbAreaInputFrist.Text = "首页";
			this.tbAreaInputFrist.ToolTipText = "第一页";
			// 
			// tbAreaInputPrevious
			// 
			this.tbAreaInputPrevious.ImageIndex = 1;
			this.tbAreaInputPrevious.Tag = "tbAreaInputPrevious";
			this.tbAreaInputPrevious.Text = "上页";
			this.tbAreaInputPrevious.ToolTipText = "上一页";
			// 
			// tbAreaInputNext
			// 
			this.tbAreaInputNext.ImageIndex = 2;
			this.tbAreaInputNext.Tag = "tbAreaInputNext";
			this.tbAreaInputNext.Text = "下页";
			this.tbAreaInputNext.ToolTipText = "下一页";
			// 
			// tbAreaInputLast
			// 
			this.tbAreaInputLast.ImageIndex = 3;
			this.tbAreaInputLast.Tag = "tbAreaInputLast";
			this.tbAreaInputLast.Text = "末页";
			this.tbAreaInputLast.ToolTipText = "最后一页";
			// 
			// tbAreaInputAdd
			// 
			this.tbAreaInputAdd.ImageIndex = 4;
			this.tbAreaInputAdd.Tag = "tbAreaInputAdd";
			this.tbAreaInputAdd.Text = "新增";
			this.tbAreaInputAdd.ToolTipText = "新增";
			// 
			// tbAreaInputDelete
			// 
			this.tbAreaInputDelete.ImageIndex = 5;
			this.tbAreaInputDelete.Tag = "tbAreaInputDelete";
			this.tbAreaInputDelete.Text = "删除";
			this.tbAreaInputDelete.ToolTipText = "删除";
			// 
			// tbAreaInputSave
			// 
			this.tbAreaInputSave.ImageIndex = 6;
			this.tbAreaInputSave.Tag = "tbAreaInputSave";
			this.tbAreaInputSave.Text = "保存";
			this.tbAreaInputSave.ToolTipText = "保存";
			// 
			// tbAreaInputCancel
			// 
			this.tbAreaInputCancel.ImageIndex = 7;
			this.tbAreaInputCancel.Tag = "tbAreaInputCancel";
			this.tbAreaInputCancel.Text = "取消";
			this.tbAreaInputCancel.ToolTipText = "取消";
			// 
			// tbAreaInputPrint
			// 
			this.tbAreaInputPrint.ImageIndex = 8;
			this.tbAreaInputPrint.Tag = "tbAreaInputPrint";
			this.tbAreaInputPrint.Text = "打印";
			this.tbAreaInputPrint.ToolTipText = "打印";
			// 
			// tbAreaInputExit
			// 
			this.tbAreaInputExit.ImageIndex = 9;
			this.tbAreaInputExit.Tag = "tbAreaInputExit";
			this.tbAreaInputExit.Text = "退出";
			this.tbAreaInputExit.ToolTipText = "退出";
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
			// dgAreaInput
			// 
			this.dgAreaInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgAreaInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAreaInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAreaInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgAreaInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAreaInput.CaptionText = "                                  区域列表";
			this.dgAreaInput.DataMember = "";
			this.dgAreaInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAreaInput.Location = new System.Drawing.Point(8, 48);
			this.dgAreaInput.Name = "dgAreaInput";
			this.dgAreaInput.Size = new System.Drawing.Size(480, 272);
			this.dgAreaInput.TabIndex = 51;
			this.dgAreaInput.CurrentCellChanged += new System.EventHandler(this.dgAreaInput_CurrentCellChanged);
			// 
			// frmAreaInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgAreaInput);
			this.Controls.Add(this.tbAreaInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAreaInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "区域资料设置";
			this.Load += new System.EventHandler(this.frmAreaInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAreaInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAreaInput_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menu while this form is open; every path in the Exit case that
			// closes the form calls ClientAssist.EnableMenu first.
			ClientAssist.UnableMenu(MdiParent);

			// get areas's information list
			try
			{
				this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
				// The wait cursor is reset on both the success and the catch path, so a failed
				// call does not leave it showing.
				areas=area.GetAreas(assist.CompanyId);
				this.Cursor=System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor=System.Windows.Forms.Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				
				// Turns off every button but Exit; since ControlBox is false, Exit is then the
				// only way to close the form.
				ZeroButton(); 
				isError=true;
				return;
			}

			if(areas==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				
				ZeroButton(); 
				isError=true;				
			}
			else
			{
				// when change the areas's primary key, verify the primary key
				areas.Tables["StockSellStorage_Areas"].ColumnChanged +=new DataColumnChangeEventHandler(this.Areas_ColumnChanged);
			
				// show areas 's data
				try
				{
					// The style must be added before DataSource is set; its MappingName matches
					// the table name so the grid uses these three columns.
					CreateStyles(this.dgAreaInput);
					
					dv=new DataView(areas.Tables["StockSellStorage_Areas"]);										
					dv.AllowNew=false;
					
					dgAreaInput.DataSource=dv;
					
					// The navigator shows position 0 for an empty table and 1 otherwise, e.g.
					// "第1/8个区域" for eight areas.
					int iRecordCount=areas.Tables["StockSellStorage_Areas"].Rows.Count;
					if(iRecordCount==0)
						UpdateNavigator(0,iRecordCount);
					else
						UpdateNavigator(1,iRecordCount);
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					
					ZeroButton(); 
					isError=true;
				}
			}
		}

		/// <summary>
		/// Only AreaId is checked. New rows, that is Added rows or rows still Detached after NewRow
		/// as in the Add button, must pass CheckPrimaryKey. Any other row state means an existing
		/// record, whose AreaId may not change at all; CancelEdit reverts the pending row edit in
		/// both cases.
		/// </summary>
		private void Areas_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="AreaId")
				{
					if(e.Row.RowState==DataRowState.Added ||
						e.Row.RowState==DataRowState.Detached)
					{
						// new record input the AreaId

						if(CheckPrimaryKey(e.Row["AreaId"].ToString())==false)
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
						
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改区域编号，要修改区域编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		
		/// <summary>
		/// Check whether the Record PrimaryKey is unique
		/// </summary>
		/// <param name="iPrimaryKey">primary key</param>
		/// <returns>true:is unique,false:not unique</returns>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			// Rejects an empty key or one longer than 16 characters before scanning the table.
			if(iPrimaryKey=="")
				return false;

			if(iPrimaryKey.Length>16)
				return false;

			// The edited row already holds the new value, so one match is the row itself and only
			// a second match among non-deleted rows makes the key a duplicate. Example: keys A, B
			// and an added row changed to B give two matches and return false.
			try
			{
				int number=0;			
				
				//here is the table cycle
				for(int i=0;i<areas.Tables["StockSellStorage_Areas"].Rows.Count;i++)
				{
					DataRow dr=areas.Tables["StockSellStorage_Areas"].Rows[i];
				
					//here is the is unique checkout
					if(dr.RowState!=DataRowState.Deleted && dr["AreaId"].ToString()==iPrimaryKey)
					{
						number++;
						
						if(number>1)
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
		/// Returns false when the check throws, so callers then act as if there were nothing to
		/// save or reject.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return areas.HasChanges();

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		
		/// <summary>
		/// Leaving the current cell via (-1,-1) and re-entering it makes the grid commit the typed
		/// text, and EndCurrentEdit then ends the row edit, so HasChanges, GetChanges, Delete and
		/// RejectChanges all see the latest input.
		/// </summary>
		private void MoveCurrencyCell()
		{
			// before delete record,move the cell to another rows, because cannot delete now row
			try
			{
				if(areas!=null)
				{
					int rowNumber=dgAreaInput.CurrentCell.RowNumber;
					int columnNumber=dgAreaInput.CurrentCell.ColumnNumber;

					dgAreaInput.CurrentCell=new DataGridCell(-1,-1);
					dgAreaInput.CurrentCell=new DataGridCell(rowNumber,columnNumber);

					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Stamps Operator and OperationTime only on Modified rows; added rows got their stamp in
		/// the Add case. It must run before GetChanges so the stamps are sent with the update.
		/// </summary>
		private void UpdateTrace()
		{
			// Trace
			try
			{
				for(int i=0;i<areas.Tables["StockSellStorage_Areas"].Rows.Count;i++)
				{
					DataRow dr=areas.Tables["StockSellStorage_Areas"].Rows[i];

					if(dr.RowState != DataRowState.Deleted && dr.RowState == DataRowState.Modified)
					{
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}

		/// <summary>
		/// Counts rows still shown in the grid, which excludes rows marked Deleted; returns 0 if
		/// the scan throws.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int iCount=0;
			
			try
			{
				for(int i=0;i<areas.Tables["StockSellStorage_Areas"].Rows.Count;i++)
				{
					DataRow dr=areas.Tables["StockSellStorage_Areas"].Rows[i];

					if(dr.RowState!=DataRowState.Deleted)
						iCount++;
				}				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				iCount=0;
			} 

			return iCount;
		}
		
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// show navigator
			try
			{
				// Formats the position and total, e.g. position 3 of 10 shows "第3/10个区域".
				txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个区域";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}

		private void CreateStyles(DataGrid dg)
		{
			//for setting grid's styles
				
			//create a style
			DataGridTableStyle tableStyle=new DataGridTableStyle();
			// Must equal the DataTable name bound through dv, or the grid ignores this style and
			// shows every column.
			tableStyle.MappingName="StockSellStorage_Areas";
			tableStyle.HeaderBackColor=Color.Ivory;
			
			// create a style for every column
			DataGridTextBoxColumn AreaId=new DataGridTextBoxColumn();			
			AreaId.HeaderText="区域编号";
			// AreaId is the first column style; the Delete case reads column 0 of the grid to find
			// the row's AreaId.
			AreaId.MappingName="AreaId";
			AreaId.Width=105;
			AreaId.NullText="";		
			AreaId.Alignment=HorizontalAlignment.Left;
			
			DataGridTextBoxColumn AreaName=new DataGridTextBoxColumn();			
			AreaName.HeaderText="区域名称";
			AreaName.MappingName="AreaName";
			AreaName.Width=95;
			AreaName.NullText="";		
			AreaName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn Remark=new DataGridTextBoxColumn();			
			Remark.HeaderText="备注信息";
			Remark.MappingName="Remark";
			Remark.Width=222;
			Remark.NullText="";		
			Remark.Alignment=HorizontalAlignment.Left;			
			
			//add column to style
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{AreaId,AreaName,Remark});

			//add style to datagrid
			dg.TableStyles.Add(tableStyle);

		}
	
		/// <summary>
		/// Disables indexes 0 to 8, that is every button except index 9, Exit.
		/// </summary>
		private void ZeroButton()
		{
			// make all button invalid
			tbAreaInput.Buttons[0].Enabled=false;
			tbAreaInput.Buttons[1].Enabled=false;
			tbAreaInput.Buttons[2].Enabled=false;
			tbAreaInput.Buttons[3].Enabled=false;
			tbAreaInput.Buttons[4].Enabled=false;
			tbAreaInput.Buttons[5].Enabled=false;
			tbAreaInput.Buttons[6].Enabled=false;
			tbAreaInput.Buttons[7].Enabled=false;
			tbAreaInput.Buttons[8].Enabled=false;
		}

		/// <summary>
		/// Row numbers are zero-based, so one is added for the navigator; the total excludes
		/// deleted rows.
		/// </summary>
		private void dgAreaInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// update navigator
			try
			{
				if(areas!=null)
					UpdateNavigator(dgAreaInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		// toolbutton events
		private void tbAreaInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the order of the AddRange call in InitializeComponent, so reordering
			// the buttons there changes which action runs.
			switch(tbAreaInput.Buttons.IndexOf(e.Button))
			{
				case 0: //frist button
				{
					// move to frist cell
					try
					{

						dgAreaInput.CurrentCell=new DataGridCell(0,dgAreaInput.CurrentCell.ColumnNumber);
						
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					
					break;
				}

				case 1: //previous button
				{
					// move to previous cell
					try
					{
						// Jumps back pageCount rows, clamped at row 0; e.g. row 20 goes to row 8
						// and row 5 goes to row 0.
						if(dgAreaInput.CurrentCell.RowNumber<pageCount)
							dgAreaInput.CurrentCell=new DataGridCell(0,dgAreaInput.CurrentCell.ColumnNumber);
						else
							dgAreaInput.CurrentCell=new DataGridCell(dgAreaInput.CurrentCell.RowNumber-pageCount,dgAreaInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					
					break;
				}

				case 2: //next button
				{
					// move to next cell
					try
					{						
						// From a row above pageCount with at least pageCount rows, first moves to
						// row 11; then jumps pageCount rows, or to the last row when 12 or fewer
						// rows remain. Example with 20 rows from row 3: row 11, then 20-1-11=8 is
						// at most 12, so row 19. With 30 rows: row 11, then row 23.
						if(dgAreaInput.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord()>=pageCount)					
								dgAreaInput.CurrentCell=new DataGridCell(pageCount-1,dgAreaInput.CurrentCell.ColumnNumber);					
						
						if(CountUnDeletedRecord()-1-dgAreaInput.CurrentCell.RowNumber<=pageCount)
							dgAreaInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgAreaInput.CurrentCell.ColumnNumber);
						else
							dgAreaInput.CurrentCell=new DataGridCell(dgAreaInput.CurrentCell.RowNumber+pageCount,dgAreaInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					
					break;
				}

				case 3: //last button
				{
					// move to last cell
					try
					{
						// The last visible row is the count of non-deleted rows minus one.
						dgAreaInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgAreaInput.CurrentCell.ColumnNumber);
						
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					
					break;
				}

				case 4: //add button
				{	
					// move to convenient cell, because add new record
					MoveCurrencyCell();

					// add new row
					try
					{
						//add new row
						DataRow dr=areas.Tables["StockSellStorage_Areas"].NewRow();
						// A new row gets a generated AreaId plus company and operator stamps
						// before being added, so its key already passes the ColumnChanged check.
						dr["AreaId"]=assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;
						areas.Tables["StockSellStorage_Areas"].Rows.Add(dr);

						//move to new row
						dgAreaInput.Refresh();
						// Selects the new last row at column 1, the AreaName column, so typing
						// starts on the name.
						dgAreaInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,1);
						UpdateNavigator(dgAreaInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}							
					
					break;
				}

				case 5: //delete button
				{	
					// move to convenient cell
					// because current cell's row cannot be deleted
					MoveCurrencyCell();

					//delete row
					try
					{
						for(int i=0;i<areas.Tables["StockSellStorage_Areas"].Rows.Count;i++)
						{
							DataRow dr=areas.Tables["StockSellStorage_Areas"].Rows[i];

							// check the item for delete
							if(dr.RowState!=DataRowState.Deleted)
							{
								// Matches the table row by comparing its AreaId with the grid's
								// column 0 text on the current row; only the first non-deleted
								// match is deleted, then the handler returns.
								if(dr["AreaId"].ToString()==dgAreaInput[dgAreaInput.CurrentCell.RowNumber,0].ToString())
								{
									// An Added row is removed outright; other rows are marked
									// Deleted and stay in Rows until AcceptChanges.
									dr.Delete();
									UpdateNavigator(dgAreaInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());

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
				}

				case 6: //save button
				{
					// move to convenient cell
					// because current cell's row cannot be update
					MoveCurrencyCell();

					// save modify
					try
					{
						if(CheckChanged())
						{
							// Trace
							UpdateTrace();

							//update table
							try
							{
								this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
								// Only the changed subset of the DataSet is sent; the returned
								// message decides success.
								string ret=area.UpdateAreas(areas.GetChanges());
								this.Cursor=System.Windows.Forms.Cursors.Default;
			
								// A reply containing "失败" counts as failure, so the local changes
								// are kept and can still be saved or cancelled.
								if(ret.IndexOf("失败")==-1)
								{
									// Accepting clears the row states, removing Deleted rows and
									// making HasChanges false, only after the server reported
									// success.
									areas.AcceptChanges();
							
									MessageBox.Show(ret,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else {MessageBox.Show(ret,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);return;}
							}
							catch(Exception ex)
							{
								this.Cursor=System.Windows.Forms.Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}

						}
						
						// refresh navigator
						int iRecordCount=areas.Tables["StockSellStorage_Areas"].Rows.Count;
						// Counted after AcceptChanges, so deleted rows are no longer in the total.
						if(iRecordCount==0)
							UpdateNavigator(0,iRecordCount);
						else
							UpdateNavigator(dgAreaInput.CurrentCell.RowNumber+1,iRecordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					
					break;
				}

				case 7: //cancel button
				{
					// move to convenient cell
					// because current cell's row cannot be cancel							
					MoveCurrencyCell();

					// cancel modify
					try
					{
						if(CheckChanged())
						{
							// Restores Deleted and Modified rows to their loaded values and
							// removes rows added since the last save.
							areas.RejectChanges();
						
							UpdateNavigator(dgAreaInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
						}
					
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					
					break;
				}

				case 8: //print button
				{
					// move to convenient cell
					// because current cell's row cannot be update
					MoveCurrencyCell();
					
					//reserve OldPath
					string OldPath=System.IO.Directory.GetCurrentDirectory();

					//print
					try
					{
						string reportFile="";

						// Looks for the report relative to the working directory, first in
						// CrystalReport then two levels up; if neither exists nothing is printed.
						if(System.IO.File.Exists("CrystalReport/crtAreaInput.rpt")==true)
							reportFile="CrystalReport/crtAreaInput.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtAreaInput.rpt")==true)
							reportFile="../../CrystalReport/crtAreaInput.rpt";
						else
						{
							reportFile="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}						

						if(areas==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}

						// The whole DataSet is passed to the report form along with the report
						// path and a title built from the company header.
						frmCrystalReport frmCrystalReport=new frmCrystalReport(areas,reportFile,assist.CompanyReportHeader+"区域列表");
						frmCrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					finally //for clearing
					{
						//restore OldPath
						System.IO.Directory.SetCurrentDirectory(OldPath);
					}

					break;
				}

				case 9: //exit button
				{
					// When loading failed there is nothing to save, so the form closes directly.
					if(isError==false)
					{
						// move to convenient cell
						// because current cell's row cannot be update
						MoveCurrencyCell();

						if(CheckChanged())
						{
							// Yes saves and closes only on success, No closes without saving, and
							// Cancel leaves the form open.
							DialogResult dialogResult=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

							if(dialogResult==DialogResult.Yes)
							{
								// save modify

								// Trace
								UpdateTrace();

								//update table
								try
								{
									this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
									string ret=area.UpdateAreas(areas.GetChanges());
									this.Cursor=System.Windows.Forms.Cursors.Default;
		
									if(ret.IndexOf("失败")==-1)
									{
										areas.AcceptChanges();
										MessageBox.Show(ret,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										
										ClientAssist.EnableMenu(MdiParent);
										
										this.Close();
									}
									else {MessageBox.Show(ret,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);return;}
								}
								catch(Exception ex)
								{
									// A failed save on exit keeps the form open so the changes are
									// not lost.
									this.Cursor=System.Windows.Forms.Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}

							if(dialogResult==DialogResult.No)
							{								
								ClientAssist.EnableMenu(MdiParent);
								
								this.Close();
							}							
							
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent);
							
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent);
						
						this.Close();
					}
					
					break;
				}
			}
		}
	}
}
