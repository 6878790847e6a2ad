/*
 * Shows the current company's roles in an editable grid inside the main MDI window, collects adds,
 * edits and deletes in a DataSet, and sends only the changed rows to the server when the user
 * saves. Load disables the parent's menus, fetches the roles through Roles.GetRoles, hooks RoleId
 * validation onto the table and binds a DataView with AllowNew off to the grid. Toolbar clicks are
 * dispatched by button index to navigation, add, delete, save, cancel, print and exit. A
 * successful save opens a fresh copy of the form, which reloads from the server, and closes this
 * one. If loading fails, every button except exit is disabled and isError makes exit close the
 * form without asking about unsaved changes.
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
	/// frmRoleInput 的摘要说明。
	/// </summary>
	public class frmRoleInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgRoleInput;
		private System.Windows.Forms.ToolBar tbRoleInput;
		private System.Windows.Forms.ToolBarButton tbRoleInputFrist;
		private System.Windows.Forms.ToolBarButton tbRoleInputPrevious;
		private System.Windows.Forms.ToolBarButton tbRoleInputNext;
		private System.Windows.Forms.ToolBarButton tbRoleInputLast;
		private System.Windows.Forms.ToolBarButton tbRoleInputAdd;
		private System.Windows.Forms.ToolBarButton tbRoleInputDelete;
		private System.Windows.Forms.ToolBarButton tbRoleInputSave;
		private System.Windows.Forms.ToolBarButton tbRoleInputCancel;
		private System.Windows.Forms.ToolBarButton tbRoleInputPrint;
		private System.Windows.Forms.ToolBarButton tbRoleInputExit;
		private System.Windows.Forms.ImageList ilRoleInput;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies CompanyId, EmployeeId, CompanyReportHeader and GetPrimaryKeyByDate for loading,
		/// stamping new rows and the report title.
		/// </summary>
		private Assist assist=null;
		/// <summary>
		/// View over the roles table that the grid shows; MoveCurrencyCell ends pending edits
		/// through BindingContext[dv].
		/// </summary>
		private DataView dv=null;
		private bool isError=false;//数据检索是否出错
		private Roles role=new Roles();
		/// <summary>
		/// Stays null if GetRoles throws or returns null; several handlers test it before touching
		/// the grid.
		/// </summary>
		private DataSet roles=null;
		/// <summary>
		/// Number of rows that the previous-page and next-page buttons move the current cell by.
		/// </summary>
		private int pageCount=12;
		/// <summary>
		/// The form is shown as an MDI child of the main window, and the same Assist instance is
		/// handed on when RefreshForm opens a replacement.
		/// </summary>
		public frmRoleInput(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{		
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 － 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRoleInput));
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgRoleInput = new System.Windows.Forms.DataGrid();
			this.tbRoleInput = new System.Windows.Forms.ToolBar();
			this.tbRoleInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbRoleInputExit = new System.Windows.Forms.ToolBarButton();
			this.ilRoleInput = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgRoleInput)).BeginInit();
			this.SuspendLayout();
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
			// dgRoleInput
			// 
			this.dgRoleInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgRoleInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgRoleInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgRoleInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgRoleInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgRoleInput.CaptionText = "                                 角色列表";
			this.dgRoleInput.DataMember = "";
			this.dgRoleInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRoleInput.Location = new System.Drawing.Point(8, 48);
			this.dgRoleInput.Name = "dgRoleInput";
			this.dgRoleInput.Size = new System.Drawing.Size(480, 272);
			this.dgRoleInput.TabIndex = 55;
			this.dgRoleInput.CurrentCellChanged += new System.EventHandler(this.dgRoleInput_CurrentCellChanged);
			// 
			// tbRoleInput
			// 
			this.tbRoleInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbRoleInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbRoleInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.tbRoleInputFrist,
																						   this.tbRoleInputPrevious,
																						   this.tbRoleInputNext,
																						   this.tbRoleInputLast,
																						   this.tbRoleInputAdd,
																						   this.tbRoleInputDelete,
																						   this.tbRoleInputSave,
																						   this.tbRoleInputCancel,
																						   this.tbRoleInputPrint,
																						   this.tbRoleInputExit});
			this.tbRoleInput.DropDownArrows = true;
			this.tbRoleInput.ImageList = this.ilRoleInput;
			this.tbRoleInput.Location = new System.Drawing.Point(0, 0);
			this.tbRoleInput.Name = "tbRoleInput";
			this.tbRoleInput.ShowToolTips = true;
			this.tbRoleInput.Size = new System.Drawing.Size(496, 42);
			this.tbRoleInput.TabIndex = 54;
			this.tbRoleInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbRoleInput_ButtonClick);
			// 
			// tbRoleInputFrist
			// 
			this.tbRoleInputFrist.ImageIndex = 0;
			this.tbRoleInputFrist.Tag = "tbRoleInputFrist";
			this.tbRoleInputFrist.Text = "首页";
			this.tbRoleInputFrist.ToolTipText = "第一页";
			// 
			// tbRoleInputPrevious
			// 
			this.tbRoleInputPrevious.ImageIndex = 1;
			this.tbRoleInputPrevious.Tag = "tbRoleInputPrevious";
			this.tbRoleInputPrevious.Text = "上页";
			this.tbRoleInputPrevious.ToolTipText = "上一页";
			// 
			// tbRoleInputNext
			// 
			this.tbRoleInputNext.ImageIndex = 2;
			this.tbRoleInputNext.Tag = "tbRoleInputNext";
			this.tbRoleInputNext.Text = "下页";
			this.tbRoleInputNext.ToolTipText = "下一页";
			// 
			// tbRoleInputLast
			// 
			this.tbRoleInputLast.ImageIndex = 3;
			this.tbRoleInputLast.Tag = "tbRoleInputLast";
			this.tbRoleInputLast.Text = "末页";
			this.tbRoleInputLast.ToolTipText = "最后一页";
			// 
			// tbRoleInputAdd
			// 
			this.tbRoleInputAdd.ImageIndex = 4;
			this.tbRoleInputAdd.Tag = "tbRoleInputAdd";
			this.tbRoleInputAdd.Text = "新增";
			this.tbRoleInputAdd.ToolTipText = "新增";
			// 
			// tbRoleInputDelete
			// 
			this.tbRoleInputDelete.ImageIndex = 5;
			this.tbRoleInputDelete.Tag = "tbRoleInputDelete";
			this.tbRoleInputDelete.Text = "删除";
			this.tbRoleInputDelete.ToolTipText = "删除";
			// 
			// tbRoleInputSave
			// 
			this.tbRoleInputSave.ImageIndex = 6;
			this.tbRoleInputSave.Tag = "tbRoleInputSave";
			this.tbRoleInputSave.Text = "保存";
			this.tbRoleInputSave.ToolTipText = "保存";
			// 
			// tbRoleInputCancel
			// 
			this.tbRoleInputCancel.ImageIndex = 7;
			this.tbRoleInputCancel.Tag = "tbRoleInputCancel";
			this.tbRoleInputCancel.Text = "取消";
			this.tbRoleInputCancel.ToolTipText = "取消";
			// 
			// tbRoleInputPrint
			// 
			this.tbRoleInputPrint.ImageIndex = 8;
			this.tbRoleInputPrint.Tag = "tbRoleInputPrint";
			this.tbRoleInputPrint.Text = "打印";
			this.tbRoleInputPrint.ToolTipText = "打印";
			// 
			// tbRoleInputExit
			// 
			this.tbRoleInputExit.ImageIndex = 9;
			this.tbRoleInputExit.Tag = "tbRoleInputExit";
			this.tbRoleInputExit.Text = "退出";
			this.tbRoleInputExit.ToolTipText = "退出";
			// 
			// ilRoleInput
			// 
			this.ilRoleInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilRoleInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRoleInput.ImageStream")));
			this.ilRoleInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmRoleInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgRoleInput);
			this.Controls.Add(this.tbRoleInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRoleInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "角色资料录入";
			this.Load += new System.EventHandler(this.frmRoleInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgRoleInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 功能：窗体Load事件处理方法，用于完成窗体启动时的初始化工作。
		/// </summary>
		/// <param name="sender">窗体对象</param>
		/// <param name="e">事件参数</param>
		private void frmRoleInput_Load(object sender, System.EventArgs e)
		{
			// The parent's menus stay disabled while this form is open. The exit paths that close
			// the form turn them back on; RefreshForm closes without doing so, but the replacement
			// form's Load disables them again.
			ClientAssist.UnableMenu(this.MdiParent);	
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// A null result and an exception both lead to ZeroButton and isError, with
				// different messages.
				roles=role.GetRoles(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError=true;
				return;
			}
			if(roles==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError=true;
			}
			else
			{
				// The handler is attached before the grid is bound, so every RoleId value typed
				// into the grid goes through Roles_ColumnChanged.
				roles.Tables["StockSellStorage_Roles"].ColumnChanged+=new DataColumnChangeEventHandler(this.Roles_ColumnChanged);
				try
				{
					CreateStyles(this.dgRoleInput);					
					// AllowNew off stops the grid from appending blank rows itself; new rows come
					// only from the add button, which fills in the key and tracking columns.
					dv=new DataView(roles.Tables["StockSellStorage_Roles"]);
					dv.AllowNew=false;
					dgRoleInput.DataSource=dv;
					int recordCount=roles.Tables["StockSellStorage_Roles"].Rows.Count;
					// The navigator starts at position 0 for an empty table and at 1 otherwise,
					// e.g. "第1/5个角色" for five roles.
					if(recordCount==0)
						UpdateNavigator(0,recordCount);
					else
						UpdateNavigator(1,recordCount);
				}
				catch(Exception error)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton();
					isError=true;
				}
			}
		}		

		/// <summary>
		/// 功能：数据表列改变事件，用于对主键的合法性进行检查。
		/// </summary>
		/// <param name="sender">数据表对象</param>
		/// <param name="e">所改变列的对象</param>
		private void Roles_ColumnChanged(object sender,System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				// Only RoleId edits are checked. On a row in any state other than Added or
				// Detached, the new value is rejected and the edit cancelled.
				if(e.Column.ColumnName=="RoleId")
					if(e.Row.RowState==DataRowState.Added || e.Row.RowState==DataRowState.Detached)
					{
						// When this runs, the new value is already stored in the row. For a row
						// already in the table, CheckPrimaryKey counts that row once, so a single
						// other row with the same id is enough to reject the value.
						if(!CheckPrimaryKey(e.Row["RoleId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						} 
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改角色编号，要修改角色编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 功能：检查输入的主键是否合法
		/// </summary>
		/// <param name="iPrimaryKey">输入的主键</param>
		/// <returns>合法返回true，不合法返回false</returns>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			// Empty ids and ids longer than 16 characters are rejected before the table is
			// scanned, e.g. a 17-character id returns false.
			if(iPrimaryKey=="")
				return false;
			else
				if(iPrimaryKey.Length>16)
					return false;
				else 
				{
					try
					{
						int count=0;
						// Counts live rows holding this id and stops at the second match. Example:
						// rows A and B exist and B is changed to A; the first row counts 1, the
						// second counts 2, and false is returned.
						for(int i=0;i<roles.Tables["StockSellStorage_Roles"].Rows.Count;i++)
						{
							DataRow dr=roles.Tables["StockSellStorage_Roles"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if((dr["RoleId"].ToString()==iPrimaryKey))
									count++;

							if(count>1)
								return false;
						}
						
					}
					catch(Exception error)
					{
						// Any failure while scanning is treated as an invalid key.
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
					return true;
				}
		}


		/// <summary>
		/// 功能：检验数据集是否修改。
		/// </summary>
		/// <returns>修改返回true，否则返回false</returns>
		private bool CheckChanged()
		{
			try
			{
				// HasChanges covers added, modified and deleted rows. If it throws, for example
				// because roles is null, a message is shown and false is returned, so callers act
				// as if nothing changed.
				return roles.HasChanges();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		/// <summary>
		/// 功能：将当前光标强制移动到数据网格单元中。
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				// Moving the current cell away and back makes the grid commit the value still
				// being typed; EndCurrentEdit then ends the row edit so HasChanges and GetChanges
				// see it. Add, delete, save, cancel and print call this first, and so does exit
				// when loading succeeded.
				if(roles!=null)
				{
					int i=dgRoleInput.CurrentCell.RowNumber;
					int j=dgRoleInput.CurrentCell.ColumnNumber;
					dgRoleInput.CurrentCell=new DataGridCell(-1,-1);
					dgRoleInput.CurrentCell=new DataGridCell(i,j);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 功能：更新数据集表追踪字段值。
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				// Only Added rows get the current employee and time. Modified rows keep their
				// earlier tracking values, and rows from the add button have theirs refreshed to
				// the moment of saving.
				for(int i=0;i<roles.Tables["StockSellStorage_Roles"].Rows.Count;i++)
				{
					DataRow dr=roles.Tables["StockSellStorage_Roles"].Rows[i];
					if(dr.RowState!=DataRowState.Deleted)
						if(dr.RowState==DataRowState.Added)
						{
							dr["Operator"]=assist.EmployeeId;
							dr["OperationTime"]=DateTime.Now;
						}
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 功能：获得角色表中的非删除行数。
		/// </summary>
		/// <returns>非删除行数</returns>
		private int CountUnDeletedRecord()
		{
			int recordCount=0;
			try
			{
				// Deleted rows remain in Rows until AcceptChanges and are hidden by the DataView's
				// default row filter, so skipping them gives the number of rows the grid shows.
				// Returns 0 if anything throws.
				for(int i=0;i<roles.Tables["StockSellStorage_Roles"].Rows.Count;i++)
				{
					DataRow dr=roles.Tables["StockSellStorage_Roles"].Rows[i];
					if(dr.RowState!=DataRowState.Deleted)
						recordCount+=1;
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				recordCount=0;
			}
			return recordCount;
		}
		/// <summary>
		/// 功能：更新记录导航框中当前光标的位置信息。
		/// </summary>
		/// <param name="iPosition">当前行位置</param>
		/// <param name="iRecordCount">角色表中的非删除行数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// Position and count are shown as given, e.g. position 3 of 10 gives "第3/10个角色".
				this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个角色";
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}	
		/// <summary>
		/// 功能：创建显示非固定列格式（即页面上显示的列）。
		/// </summary>
		/// <param name="dg">网格表格</param>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			// MappingName must equal the table name, or the grid ignores this style and shows
			// every column. Only RoleId, RoleName and Remark are shown, in that order; the delete
			// button reads RoleId from grid column 0 and the add button puts the cursor in column
			// 1, the name.
			DataGridTableStyle dgStyle=new DataGridTableStyle();
			dgStyle.MappingName="StockSellStorage_Roles";
			dgStyle.HeaderBackColor=Color.Ivory;
			DataGridTextBoxColumn dgtbRoleId=new DataGridTextBoxColumn();
			dgtbRoleId.HeaderText="角色编号";
			dgtbRoleId.MappingName="RoleId";
			dgtbRoleId.Width=105;
			dgtbRoleId.NullText="";
			dgtbRoleId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgtbRoleName=new DataGridTextBoxColumn();
			dgtbRoleName.HeaderText="角色名称";
			dgtbRoleName.MappingName="RoleName";
			dgtbRoleName.Width=95;
			dgtbRoleName.NullText="";
			dgtbRoleName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgtbRemark=new DataGridTextBoxColumn();
			dgtbRemark.HeaderText="备注信息";
			dgtbRemark.MappingName="Remark";
			dgtbRemark.Width=222;
			dgtbRemark.NullText="";
			dgtbRemark.Alignment=HorizontalAlignment.Left;

			dgStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgtbRoleId,dgtbRoleName,dgtbRemark});
			dg.TableStyles.Add(dgStyle);
		}
		/// <summary>
		/// 功能：在录入出现错误时将工具条按钮灰度化，使用户只能退出该窗体。
		/// </summary>
		private void ZeroButton()
		{
			// Indexes follow the toolbar's AddRange order; index 9, exit, stays enabled so the
			// user can still leave the form.
			tbRoleInput.Buttons[0].Enabled=false;
			tbRoleInput.Buttons[1].Enabled=false;
			tbRoleInput.Buttons[2].Enabled=false;
			tbRoleInput.Buttons[3].Enabled=false;
			tbRoleInput.Buttons[4].Enabled=false;
			tbRoleInput.Buttons[5].Enabled=false;
			tbRoleInput.Buttons[6].Enabled=false;
			tbRoleInput.Buttons[7].Enabled=false;
			tbRoleInput.Buttons[8].Enabled=false;		
		}
		/// <summary>
		/// 功能：数据网格当前单元改变事件。
		/// </summary>
		/// <param name="sender">数据网格对象</param>
		/// <param name="e">事件参数</param>
		private void dgRoleInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so 1 is added for the navigator.
				if(roles!=null)
					UpdateNavigator(this.dgRoleInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 功能：使录入前后显示的数据能够做到与数据库的数据一致。
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				// The new instance reloads roles from the server in its Load; this form then closes.
				frmRoleInput frmRoleInput1=new frmRoleInput((frmMain)this.MdiParent,assist);
				// Called only after a save succeeded and AcceptChanges ran, so this form closes
				// with no pending changes.
				frmRoleInput1.Show();
				this.Close();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 功能：工具条鼠标点击事件
		/// </summary>
		/// <param name="sender">工具条对象</param>
		/// <param name="e">鼠标点击工具条事件参数</param>
		private void tbRoleInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases are chosen by the button's position in the toolbar, so reordering the buttons
			// changes which action each one runs.
			switch(tbRoleInput.Buttons.IndexOf(e.Button))
			{
				case 0:		//移动到首记录
					try
					{
						dgRoleInput.CurrentCell=new DataGridCell(0,dgRoleInput.CurrentCell.ColumnNumber);;
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:		//向上翻页
					try
					{
						// Moves back pageCount rows, or to row 0 when fewer remain: row 20 goes to
						// 8, row 5 goes to 0.
						if(dgRoleInput.CurrentCell.RowNumber<pageCount) 
						{	
							dgRoleInput.CurrentCell=new DataGridCell(0,dgRoleInput.CurrentCell.ColumnNumber);
						}
						else
						{							
							dgRoleInput.CurrentCell=new DataGridCell(dgRoleInput.CurrentCell.RowNumber-pageCount,dgRoleInput.CurrentCell.ColumnNumber);
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:		//向下翻页
					try
					{
						// When the cell is inside the first page and there are at least pageCount
						// rows, it first jumps to row 11, and the second test uses that row.
						// Example with 30 rows starting at row 0: jump to 11, then 30-1-11=18 >
						// 12, so row 23. From row 20: 30-1-20=9 <= 12, so the last row, 29. With 5
						// rows from row 0: 4 <= 12, so row 4.
						if(dgRoleInput.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord()>=pageCount)
							dgRoleInput.CurrentCell=new DataGridCell(pageCount-1,dgRoleInput.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord()-1-dgRoleInput.CurrentCell.RowNumber<=pageCount)
						{
							dgRoleInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgRoleInput.CurrentCell.ColumnNumber);
						}
						else
						{							
							dgRoleInput.CurrentCell=new DataGridCell(dgRoleInput.CurrentCell.RowNumber+pageCount,dgRoleInput.CurrentCell.ColumnNumber);
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:		//移动到末记录
					try 
					{					
						// Targets the last visible row; deleted rows are left out of the count so
						// the index fits the view.
						dgRoleInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgRoleInput.CurrentCell.ColumnNumber);;
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:		//增加记录
					MoveCurrencyCell();
					try
					{
						DataRow dr=roles.Tables["StockSellStorage_Roles"].NewRow();
						// Setting RoleId on this row, which is still Detached, runs
						// Roles_ColumnChanged and its key check before the row joins the table.
						dr["RoleId"]=assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;
						roles.Tables["StockSellStorage_Roles"].Rows.Add(dr);
						dgRoleInput.Refresh();
						// The new row appears last in the view, and the cursor goes to its name
						// column so the user can type the name at once.
						dgRoleInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,1);
						UpdateNavigator(dgRoleInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:		//删除记录
					MoveCurrencyCell();
					try
					{
						for(int i=0;i<roles.Tables["StockSellStorage_Roles"].Rows.Count;i++)
						{
							DataRow dr=roles.Tables["StockSellStorage_Roles"].Rows[i];
							// Finds the table row whose RoleId equals the value in the grid's
							// current row, column 0, deletes the first live match and returns
							// without running the rest of the switch.
							if(dr.RowState!=DataRowState.Deleted && (dr["RoleId"].ToString()==dgRoleInput[dgRoleInput.CurrentCell.RowNumber,0].ToString()))
							{
								// Deleting an Added row removes it outright; any other row is only
								// marked Deleted until the save sends it to the server.
								dr.Delete();
								UpdateNavigator(dgRoleInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
								return;
							}
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:		//保存记录
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())			//判断数据集是否有修改				
						{
							UpdateTrace();
							try
							{
								this.Cursor=Cursors.WaitCursor;							
								// Only changed rows are sent. The reply counts as a failure when
								// it contains "失败"; otherwise the DataSet accepts its changes and
								// the form reloads.
								string result=role.UpdateRoles(roles.GetChanges());
								this.Cursor=Cursors.Default;
								if(result.IndexOf("失败")==-1)
								{
										roles.AcceptChanges();
										MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										RefreshForm();
								}
								else
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								// This break leaves the switch, so the navigator update below runs
								// only when there was nothing to save.
								break;
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}				
						int recordCount=roles.Tables["StockSellStorage_Roles"].Rows.Count;
						if(recordCount==0)
							UpdateNavigator(0,recordCount);
						else
							UpdateNavigator(dgRoleInput.CurrentCell.RowNumber+1,recordCount);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:		//取消改变
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())          //判断数据集是否有修改
						{
							// Reverts every unsaved change: added rows are removed, deleted rows
							// come back and edited values are restored.
							roles.RejectChanges();
							UpdateNavigator(dgRoleInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:		//打印
					MoveCurrencyCell();
					// The working directory is saved and restored in finally, so it is the same
					// after the report window closes, whether the action breaks early, fails or
					// succeeds.
					string dir=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportFile=@"";
						// The report path is tried relative to the current directory first, then
						// two levels up; if neither file exists, the action ends with a warning.
						if(System.IO.File.Exists("CrystalReport/crtRoleInput.rpt"))
							reportFile=@"CrystalReport/crtRoleInput.rpt";
						else
							if(System.IO.File.Exists(@"../../CrystalReport/crtRoleInput.rpt"))
							reportFile=@"../../CrystalReport/crtRoleInput.rpt";
						else
							{
								reportFile=@"";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
						if(roles==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport frmShow=new frmCrystalReport(roles,reportFile,assist.CompanyReportHeader+"角色列表");
						frmShow.ShowDialog();
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(dir);
					}
					break;
				case 9:		//退出
					// After a failed load the form closes at once, with no check for unsaved
					// changes.
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())          //判断数据集是否有修改
						{
							DialogResult dialogResult;
							dialogResult=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Yes saves and closes only when the save succeeds, so a failed save
							// leaves the form open; No closes and discards the changes; Cancel
							// keeps the form open.
							if(dialogResult==DialogResult.Yes)
							{	
								UpdateTrace();
								try
								{							
									this.Cursor=Cursors.WaitCursor;							
									string result=role.UpdateRoles(roles.GetChanges());
									this.Cursor=Cursors.Default;
									if(result.IndexOf("失败")==-1)
									{
										roles.AcceptChanges();
										MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);								
										this.Close();
									}
									else
										MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
								catch(Exception error)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else
								if(dialogResult==DialogResult.No)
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
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
			}	
		}
	}
}
