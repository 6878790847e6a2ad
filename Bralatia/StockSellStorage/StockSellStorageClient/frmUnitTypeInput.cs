/*
 * Lets a user view and edit one company's units of measure in a DataGrid, inside an MDI parent. On
 * Load it disables the parent's menu, gets a DataSet from the UnitTypes business object using the
 * Assist's CompanyId, hooks key validation to ColumnChanged, styles the grid and binds it through
 * a DataView. One toolbar handler dispatches on the button's index to paging, add, delete, save,
 * cancel, print and exit. Edits stay in the DataSet until Save or Exit sends GetChanges() to
 * UpdateUnitTypes and calls AcceptChanges when the result text has no "失败". Load failures set
 * isError and disable every button but Exit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	///<summary>
	///计量单位录入编辑维护窗体 frmUnitTypeInput 
	///<para>功能描述：实现计量单位录入编辑维护功能.</para>
	///</summary>
	public class frmUnitTypeInput : System.Windows.Forms.Form
	{		
		#region 本窗体构造函数，由系统自动生成
		///<summary>
		///Form构造函数.
		///</summary>
		public frmUnitTypeInput(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			// Load passes MdiParent to ClientAssist.UnableMenu, and the Exit paths pass it to
			// EnableMenu, so the parent must be set here before the form is shown.
			this.MdiParent=parent;
			// assist supplies CompanyId, EmployeeId, new keys and the report header, so it must
			// not be null when Load and the toolbar run.
			assist=iAssist;
		}
		#endregion

		#region <变量定义>
		///<summary>可重用组件</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgUnitTypeInput;
		/// <summary>
		/// The handler and ZeroButton pick buttons by their position in this toolbar (0 First to 9
		/// Exit), not by Tag, so reordering the AddRange list changes what each button does.
		/// </summary>
		private System.Windows.Forms.ToolBar tbUnitTypeInput;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputFrist;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputPrevious;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputNext;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputLast;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputAdd;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputDelete;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputSave;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputCancel;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputPrint;
		private System.Windows.Forms.ToolBarButton tbUnitTypeInputExit;
		private System.Windows.Forms.ImageList ilUnitTypeInput;
		
		///<summary>定义与数据库交互的业务逻辑对象</summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;
		///<summary>dataview是datatable的一个视图</summary>
		private DataView dv=null;
		///<summary>是否出现错误</summary>
		private Boolean isError=false;
		///<summary>定义本窗体的对象</summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.UnitTypes unitType=new Bralatia.StockSellStorage.StockSellStorageBusiness.UnitTypes();
		///<summary>定义本窗体的对象数据集</summary>
		private DataSet unitTypes=null;
		///<summary>单元格一次移动的记录数</summary>
		private int pageCount=12;
		#endregion
		#region Dispose()释放所有非托管的资源
		///<summary>
		///释放所有使用过的资源
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components holds the ImageList; base.Dispose releases the controls added to the
				// form.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region 设计代码，在修改时，请使用界面设计器
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUnitTypeInput));
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.dgUnitTypeInput = new System.Windows.Forms.DataGrid();
            this.tbUnitTypeInput = new System.Windows.Forms.ToolBar();
            this.tbUnitTypeInputFrist = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputPrevious = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputNext = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputLast = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputAdd = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputDelete = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputSave = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputCancel = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputPrint = new System.Windows.Forms.ToolBarButton();
            this.tbUnitTypeInputExit = new System.Windows.Forms.ToolBarButton();
            this.ilUnitTypeInput = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgUnitTypeInput)).BeginInit();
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
            // dgUnitTypeInput
            // 
            this.dgUnitTypeInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
            this.dgUnitTypeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgUnitTypeInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgUnitTypeInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgUnitTypeInput.CaptionForeColor = System.Drawing.Color.Black;
            this.dgUnitTypeInput.CaptionText = "                               计量单位列表";
            this.dgUnitTypeInput.DataMember = "";
            this.dgUnitTypeInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgUnitTypeInput.Location = new System.Drawing.Point(8, 52);
            this.dgUnitTypeInput.Name = "dgUnitTypeInput";
            this.dgUnitTypeInput.Size = new System.Drawing.Size(480, 272);
            this.dgUnitTypeInput.TabIndex = 55;
            this.dgUnitTypeInput.CurrentCellChanged += new System.EventHandler(this.dgUnitTypeInput_CurrentCellChanged);
            // 
            // tbUnitTypeInput
            // 
            this.tbUnitTypeInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbUnitTypeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUnitTypeInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                                this.tbUnitTypeInputFrist,
                                                                                                this.tbUnitTypeInputPrevious,
                                                                                                this.tbUnitTypeInputNext,
                                                                                                this.tbUnitTypeInputLast,
                                                                                                this.tbUnitTypeInputAdd,
                                                                                                this.tbUnitTypeInputDelete,
                                                                                                this.tbUnitTypeInputSave,
                                                                                                this.tbUnitTypeInputCancel,
                                                                                                this.tbUnitTypeInputPrint,
                                                                                                this.tbUnitTypeInputExit});
            this.tbUnitTypeInput.DropDownArrows = true;
            this.tbUnitTypeInput.ImageList = this.ilUnitTypeInput;
            this.tbUnitTypeInput.Location = new System.Drawing.Point(0, 0);
            this.tbUnitTypeInput.Name = "tbUnitTypeInput";
            this.tbUnitTypeInput.ShowToolTips = true;
            this.tbUnitTypeInput.Size = new System.Drawing.Size(496, 42);
            this.tbUnitTypeInput.TabIndex = 54;
            this.tbUnitTypeInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbUnitTypeInput_ButtonClick);
            // 
            // tbUnitTypeInputFrist
            // 
            this.tbUnitTypeInputFrist.ImageIndex = 0;
            this.tbUnitTypeInputFrist.Tag = "tbUnitTypeInputFrist";
            this.tbUnitTypeInputFrist.Text = "首页";
            this.tbUnitTypeInputFrist.ToolTipText = "第一页";
            // 
            // tbUnitTypeInputPrevious
            // 
            this.tbUnitTypeInputPrevious.ImageIndex = 1;
            this.tbUnitTypeInputPrevious.Tag = "tbUnitTypeInputPrevious";
            this.tbUnitTypeInputPrevious.Text = "上页";
            this.tbUnitTypeInputPrevious.ToolTipText = "上一页";
            // 
            // tbUnitTypeInputNext
            // 
            this.tbUnitTypeInputNext.ImageIndex = 2;
            this.tbUnitTypeInputNext.Tag = "tbUnitTypeInputNext";
            this.tbUnitTypeInputNext.Text = "下页";
            this.tbUnitTypeInputNext.ToolTipText = "下一页";
            // 
            // tbUnitTypeInputLast
            // 
            this.tbUnitTypeInputLast.ImageIndex = 3;
            this.tbUnitTypeInputLast.Tag = "tbUnitTypeInputLast";
            this.tbUnitTypeInputLast.Text = "末页";
            this.tbUnitTypeInputLast.ToolTipText = "最后一页";
            // 
            // tbUnitTypeInputAdd
            // 
            this.tbUnitTypeInputAdd.ImageIndex = 4;
            this.tbUnitTypeInputAdd.Tag = "tbUnitTypeInputAdd";
            this.tbUnitTypeInputAdd.Text = "新增";
            this.tbUnitTypeInputAdd.ToolTipText = "新增";
            // 
            // tbUnitTypeInputDelete
            // 
            this.tbUnitTypeInputDelete.ImageIndex = 5;
            this.tbUnitTypeInputDelete.Tag = "tbUnitTypeInputDelete";
            this.tbUnitTypeInputDelete.Text = "删除";
            this.tbUnitTypeInputDelete.ToolTipText = "删除";
            // 
            // tbUnitTypeInputSave
            // 
            this.tbUnitTypeInputSave.ImageIndex = 6;
            this.tbUnitTypeInputSave.Tag = "tbUnitTypeInputSave";
            this.tbUnitTypeInputSave.Text = "保存";
            this.tbUnitTypeInputSave.ToolTipText = "保存";
            // 
            // tbUnitTypeInputCancel
            // 
            this.tbUnitTypeInputCancel.ImageIndex = 7;
            this.tbUnitTypeInputCancel.Tag = "tbUnitTypeInputCancel";
            this.tbUnitTypeInputCancel.Text = "取消";
            this.tbUnitTypeInputCancel.ToolTipText = "取消";
            // 
            // tbUnitTypeInputPrint
            // 
            this.tbUnitTypeInputPrint.ImageIndex = 8;
            this.tbUnitTypeInputPrint.Tag = "tbUnitTypeInputPrint";
            this.tbUnitTypeInputPrint.Text = "打印";
            this.tbUnitTypeInputPrint.ToolTipText = "打印";
            // 
            // tbUnitTypeInputExit
            // 
            this.tbUnitTypeInputExit.ImageIndex = 9;
            this.tbUnitTypeInputExit.Tag = "tbUnitTypeInputExit";
            this.tbUnitTypeInputExit.Text = "退出";
            this.tbUnitTypeInputExit.ToolTipText = "退出";
            // 
            // ilUnitTypeInput
            // 
            this.ilUnitTypeInput.ImageSize = new System.Drawing.Size(16, 16);
            this.ilUnitTypeInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilUnitTypeInput.ImageStream")));
            this.ilUnitTypeInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmUnitTypeInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(496, 357);
            this.ControlBox = false;
            this.Controls.Add(this.lblNavigation);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.dgUnitTypeInput);
            this.Controls.Add(this.tbUnitTypeInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUnitTypeInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计量单位设置";
            this.Load += new System.EventHandler(this.frmUnitTypeInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgUnitTypeInput)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region 页面加载
		///<summary>
		///页面加载.
		///</summary>
		private void frmUnitTypeInput_Load(object sender, System.EventArgs e)
		{
			#region 不可以操作主框体中的菜单
			// Each Exit path in the toolbar handler calls ClientAssist.EnableMenu before Close,
			// pairing with this call.
			ClientAssist.UnableMenu(this.MdiParent);
			#endregion
			#region 从数据库检索数据
			try
			{
				//等待状态:Cursors.WaitCursor;一般状态:Cursors.Default;
				this.Cursor=Cursors.WaitCursor;
				// The cursor is reset on both the success path and the catch path, so a failure
				// doesn't leave the wait cursor showing.
				unitTypes=unitType.GetUnitTypes(assist.CompanyId);					                
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				//Cursors.Default：一般状态
				this.Cursor=Cursors.Default;	
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				// ZeroButton leaves only Exit (index 9) enabled, and isError makes Exit close
				// without checking for unsaved changes.
				ZeroButton();//没有连接上数据库，工具条上的按钮被禁用
				isError=true;
				return;
			}
			// A null DataSet is handled like a failed fetch.
			if (unitTypes==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError=true;
				return;
			}
			#endregion
			#region 为数据变化注册事件
			// The handler is attached before binding, so every UnitTypeId edit made in the grid or
			// set in code is validated.
			unitTypes.Tables["StockSellStorage_UnitTypes"].ColumnChanged+=new DataColumnChangeEventHandler(UnitTypes_ColumnChanged);
			#endregion
			#region 样式设置和绑定
			try
			{			
				CreateStyles(dgUnitTypeInput);//设置网格属性				
				// The table name must match the MappingName in CreateStyles, or the grid ignores
				// the custom column style.
				dv=new DataView(unitTypes.Tables["StockSellStorage_UnitTypes"]);//dataview是datatable的一个视图
				// With AllowNew off, rows can only come from the Add button, which fills the key,
				// company and audit fields.
				dv.AllowNew=false;//不允许用户新增对象
				dgUnitTypeInput.DataSource=dv;
				int iRecordCount=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;//记录数
				// An empty table shows "0/0"; otherwise the first row is current, so with 7 rows
				// the box reads 1/7.
				if (iRecordCount==0)
					UpdateNavigator(0,iRecordCount);	
				else
					UpdateNavigator(1,iRecordCount);
			}
			catch (Exception f)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+f.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				ZeroButton();
				isError=true;				
			}			
			#endregion
		}		
		#endregion

		#region 数据变化发生后执行的一系列相关方法
		#region 数据变化事件
		///<summary>
		///数据变化事件.<para></para>
		///当计量单位编号发生变化时检查：新增的记录编号必须非空唯一且长度不超过16位，
		///不是新增的记录不能修改编号，不合法时取消编辑.<para></para>
		///<param name="e">列变化事件参数，包含变化的列和记录行.</param>
		///</summary>
		private void UnitTypes_ColumnChanged(object sender,System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				// Only edits to UnitTypeId are checked. A row that is new (Added, or Detached
				// while built in the Add case) gets its key validated; for any other row the
				// change is refused.
				if (e.Column.ColumnName=="UnitTypeId")
					if (e.Row.RowState==DataRowState.Added||e.Row.RowState==DataRowState.Detached)//新建行尚未加入表时为Detached状态
					{
						// CheckPrimaryKey scans the rows in the table, so a key that matches one
						// row there, such as the edited row itself, still passes.
						if (!CheckPrimaryKey(e.Row["UnitTypeId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改计量单位编号，要修改计量单位编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
				
		#region 检查主键是否合法
		/// <summary>
		/// 检查主键是否合法
		/// 主键不能为空而且不能和已有的重复
		/// </summary>		
		/// <param name="iPrimaryKey">主键</param>
		/// <returns>合法返回true</returns>
		private Boolean CheckPrimaryKey(string iPrimaryKey)
		{
			// The key is rejected if it is empty or longer than 16 characters, before the
			// uniqueness scan runs.
			if (iPrimaryKey=="")//主键不能为空
				return false;
			if (iPrimaryKey.Length>16)//主键不能超过长度16
				return false;
			else
			{
				try
				{
					int intI=0;
					for (int indexRow=0;indexRow<unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;indexRow++)//搜索出错误就返回false
					{
						DataRow dr=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows[indexRow];
						// Deleted rows are skipped because reading their current values throws,
						// and a deleted key should not block reuse.
						if (dr.RowState!=DataRowState.Deleted)
							if (dr["UnitTypeId"].ToString()==iPrimaryKey)
							{
								// The scan allows one match and fails on the second, so a key held
								// by two non-deleted rows returns false.
								intI++;
								if (intI>1)																
									return false;
							}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
		}
		#endregion	
		
		#region 数据是否已经改变
		///<summary>
		///检查数据是否已变化.
		///</summary>
		private Boolean CheckChanged()
		{
			// A failure here returns false, so callers act as if nothing had changed.
			try
			{
				//单元格中的数据是否已经被用户修改,如果是,返回true.
				//HasChanges()返回当前数据集中是否包含新插入,已修改或者已删除的行.
				return unitTypes.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}
		#endregion

		#region 当单元格中的数据发生变化时代行的当前单元格的值
		///<summary>
		///当单元格中的数据发生变化时,移动代行的当前单元格的值.
		///</summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if (unitTypes!=null)//数据集已加载
				{
					// Moving the current cell off to (-1,-1) and back makes the grid commit the
					// value being typed. EndCurrentEdit then ends the row edit, so HasChanges and
					// GetChanges see it. The toolbar calls this before each action that reads or
					// changes data.
					int row=dgUnitTypeInput.CurrentCell.RowNumber;
					int column=dgUnitTypeInput.CurrentCell.ColumnNumber;
					dgUnitTypeInput.CurrentCell=new DataGridCell(-1,-1);
					dgUnitTypeInput.CurrentCell=new DataGridCell(row,column);
					BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
		
		#region 修改操作员和操作时间插入到一个遍历方法中
		///<summary>
		///修改操作员和操作时间.
		///</summary> 
		private void UpdateTrace()
		{
			try
			{
				// Only Modified rows are stamped. Added rows got Operator and OperationTime when
				// they were created, and this runs before GetChanges so the stamps go out with the
				// save.
				for (int indexRow=0;indexRow<unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;indexRow++)
				{
					DataRow dr=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows[indexRow];
					if (dr.RowState!=DataRowState.Deleted)
						if (dr.RowState==DataRowState.Modified)
						{
							dr["Operator"]=assist.EmployeeId;
							dr["OperationTime"]=DateTime.Now;
						}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
		
		#region 计算未删除记录数
		///<summary>
		///计算未删除的记录数.
		///</summary>
		private int CountUnDeletedRecord()
		{
			// Counts Added, Unchanged and Modified rows, matching the rows the DataView shows by
			// default. Grid row indexes therefore run from 0 to this count minus 1. Returns 0 on
			// error.
			int iCount=0;
			try
			{
				for (int indexRow=0;indexRow<unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;indexRow++)
				{
					DataRow dr=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows[indexRow];
					if (dr.RowState!=DataRowState.Deleted)//计算当前行数
						iCount++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				iCount=0;
			}
			return iCount;
		}
		#endregion

		#region 更新记录导航文本框显示
		///<summary>
		///更新记录导航文本框显示.
		///</summary>
		/// <param name="iPosition">当前位置</param>
		/// <param name="iRecordCount">记录总数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// For example, position 3 of 5 gives "第3/5种计量单位".
				txtNavigation.Text = "第" +iPosition+"/"+iRecordCount+"种计量单位";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
		#endregion

		#region 样式和初值
		#region 样式
		///<summary>
		///创建样式.
		///</summary> 
		/// <param name="dg">DataGrid 对象</param>
		private void CreateStyles(DataGrid dg)
		{
			// MappingName ties the style to the bound table. Only these three columns are shown,
			// so CompanyId, Operator and OperationTime stay hidden. Column 0 must stay UnitTypeId
			// because the Delete case reads the key from grid column 0.
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName="StockSellStorage_UnitTypes";
			ts.HeaderBackColor  = Color.Ivory;
			DataGridTextBoxColumn c1 = new DataGridTextBoxColumn();
			c1.HeaderText="计量单位编号";
			c1.MappingName ="UnitTypeId";
			c1.Width = 105;
			c1.NullText="";
			c1.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
			c2.HeaderText="计量单位名称";
			c2.MappingName ="UnitTypeName";
			c2.Width = 95;
			c2.NullText="";
			c2.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
			c3.HeaderText="备注信息";
			c3.MappingName ="Remark";
			c3.Width = 222;
			c3.NullText="";
			c3.Alignment=HorizontalAlignment.Left;			

			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{c1,c2,c3});
			dg.TableStyles.Add(ts);
		}	
		#endregion

		#region 初值工具条按钮
		///<summary>
		///工具条按钮：初始化.
		///</summary> 
		private void ZeroButton()
		{
			// Buttons 0–8 are disabled and button 9 (Exit) is left enabled, so the form can still
			// be closed after a load failure.
			tbUnitTypeInput.Buttons[0].Enabled=false;
			tbUnitTypeInput.Buttons[1].Enabled=false;
			tbUnitTypeInput.Buttons[2].Enabled=false;
			tbUnitTypeInput.Buttons[3].Enabled=false;
			tbUnitTypeInput.Buttons[4].Enabled=false;
			tbUnitTypeInput.Buttons[5].Enabled=false;
			tbUnitTypeInput.Buttons[6].Enabled=false;
			tbUnitTypeInput.Buttons[7].Enabled=false;
			tbUnitTypeInput.Buttons[8].Enabled=false;
		}
		#endregion			
		#endregion

		#region 工具条按钮的事件处理
		#region 更改当前单元格行号
		///<summary>
		///更改当前单元格行号的事件：dgUnitTypeInput_CurrentCellChanged.<para></para>
		///当当前单元格发生变化时,更新记录导航文本框显示.<para></para>
		///<param name="e">EventArgs.</param>
		/// </summary> 
		private void dgUnitTypeInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The null check skips events raised before the data is loaded; this also runs on
				// MoveCurrencyCell's temporary (-1,-1) move.
				if (unitTypes!=null)//unitTypes指数据集
					UpdateNavigator(dgUnitTypeInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());//计算当前记录位置
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 工具条按钮的方法
		///<summary>
		///工具条按钮的方法：tbUnitTypeInput_ButtonClick.<para></para>
		///浏览首页.<para></para>
		///浏览上页.<para></para>
		///浏览下页.<para></para>
		///浏览末页.<para></para>		
		///新增记录.<para></para>
		///删除记录.<para></para>		
		///保存记录.<para></para>
		///取消所有变更.<para></para>
		///打印.<para></para>		
		///退出.<para></para>
		///<param name="e">ToolBarButtonClickEventArgs.</param>
		///</summary> 		
		private void tbUnitTypeInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases are button positions in tbUnitTypeInput.Buttons, not the Tag strings.
			switch(tbUnitTypeInput.Buttons.IndexOf(e.Button))
			{
				case 0://第一条记录
					try
					{
						// Goes to row 0 and keeps the current column.
						dgUnitTypeInput.CurrentCell=new DataGridCell (0,dgUnitTypeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 1://上一页
					try
					{
						// pageCount is 12. From row 5 it goes to row 0; from row 20 it goes to row
						// 8.
						if (dgUnitTypeInput.CurrentCell.RowNumber<pageCount)
							dgUnitTypeInput.CurrentCell=new DataGridCell (0,dgUnitTypeInput.CurrentCell.ColumnNumber);
						else
							dgUnitTypeInput.CurrentCell=new DataGridCell (dgUnitTypeInput.CurrentCell.RowNumber-pageCount,dgUnitTypeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 2://下一页
					try
					{
						// With 30 rows at row 15, the first test is false and 29-15=14 is more
						// than 12, so it goes to row 27. From row 20, 29-20=9 is 12 or less, so it
						// goes to the last row, 29.
						if (dgUnitTypeInput.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord()>=pageCount)
							dgUnitTypeInput.CurrentCell=new DataGridCell (pageCount-1,dgUnitTypeInput.CurrentCell.ColumnNumber);
						if (CountUnDeletedRecord()-1-dgUnitTypeInput.CurrentCell.RowNumber<=pageCount)
							dgUnitTypeInput.CurrentCell=new DataGridCell (CountUnDeletedRecord()-1,dgUnitTypeInput.CurrentCell.ColumnNumber);
						else
							dgUnitTypeInput.CurrentCell=new DataGridCell (dgUnitTypeInput.CurrentCell.RowNumber+pageCount,dgUnitTypeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 3://末一条记录
					try
					{
						// The last visible row is the non-deleted count minus 1.
						dgUnitTypeInput.CurrentCell=new DataGridCell (CountUnDeletedRecord()-1,dgUnitTypeInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 4://新建记录
					MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方
					try
					{
						// Setting UnitTypeId on this still-Detached row raises ColumnChanged,
						// which checks it as a new row; the key comes from
						// assist.GetPrimaryKeyByDate.
						DataRow dr=unitTypes.Tables["StockSellStorage_UnitTypes"].NewRow();
						dr["UnitTypeId"]=assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;
						unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Add(dr);
						dgUnitTypeInput.Refresh();
						// The new row is appended last, and column 1 (the name) is made current so
						// the user types the name next.
						dgUnitTypeInput.CurrentCell=new DataGridCell (CountUnDeletedRecord()-1,1);
						UpdateNavigator(dgUnitTypeInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());//计算当前记录位置
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 5://删除记录
					MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方					
					try
					{
						// Finds the table row whose UnitTypeId equals grid column 0 of the current
						// row and deletes it. An Added row is removed outright; others stay marked
						// Deleted until Save or Cancel. The return after the first match skips the
						// rest of the loop.
						for (int indexRow=0;indexRow<unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;indexRow++)
						{
							DataRow dr=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows[indexRow];
							if (dr.RowState!=DataRowState.Deleted)//deleteRow之后并没有删除他先检查
								if (dr["UnitTypeId"].ToString()==dgUnitTypeInput[dgUnitTypeInput.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									UpdateNavigator(dgUnitTypeInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());//计算当前记录位置
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 6://保存修改到数据库
					MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方					
					try
					{
						if (CheckChanged())//如果有数据改变则保存;没有改变,直接刷新记录导航
						{
							UpdateTrace();//调用修改操作员和操作时间
							try
							{
								//等待状态:Cursors.WaitCursor;一般状态:Cursors.Default;
								this.Cursor=Cursors.WaitCursor;
								// Only changed rows are sent. Success is judged by the result text
								// not containing "失败". On success AcceptChanges makes the rows
								// current so they aren't sent again; on failure the changes stay
								// pending for another Save or a Cancel.
								string strResult=unitType.UpdateUnitTypes(unitTypes.GetChanges());//strResult为保存结果信息
								this.Cursor=Cursors.Default;
								if (strResult.IndexOf("失败")==-1)
								{
									unitTypes.AcceptChanges();//接受所有变更
									MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);									
									return;
								}
							}
							catch(Exception ex)
							{
								//Cursors.Default：一般状态
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);					
								return;
							}
						}
						// Rows.Count matches the visible rows here, because a save that goes
						// through removes the Deleted rows and a failed save has already returned.
						int iRecordCount=unitTypes.Tables["StockSellStorage_UnitTypes"].Rows.Count;
						if (iRecordCount==0)
							UpdateNavigator(0,iRecordCount);//更新记录导航文本框显示,计量单位种数（记录数）
						else
							UpdateNavigator(dgUnitTypeInput.CurrentCell.RowNumber+1,iRecordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 7://撤销编辑
					MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方					
					try
					{
						if (CheckChanged())//如果有数据变换，RejectChanges()就返回到原来的数据模式，如果没有就不执行
						{
							// Restores modified and deleted rows and drops rows added since the
							// last AcceptChanges.
							unitTypes.RejectChanges();//改变的值再重新回到最原来的值
							UpdateNavigator(dgUnitTypeInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());//更新记录导航文本框显示
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				case 8://打印
					MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方					
					// The directory captured here is put back in finally, whether the report is
					// shown, missing, or throws.
					string currentDirectory=System.IO.Directory.GetCurrentDirectory();//获取执行程序的目录
					try
					{
						string CrystalReportPath;
						// Looks for the report under the current directory first, then two levels
						// up.
						if (System.IO.File.Exists(@"CrystalReport/crtUnitTypeInput.rpt"))
							CrystalReportPath=@"CrystalReport/crtUnitTypeInput.rpt";
						else if (System.IO.File.Exists(@"../../CrystalReport/crtUnitTypeInput.rpt"))
							CrystalReportPath=@"../../CrystalReport/crtUnitTypeInput.rpt";
						else
						{
							CrystalReportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch; the finally block still restores the
							// directory.
							break;
						}
						if (unitTypes==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}					
						// The whole DataSet goes to the report, titled with the company report
						// header.
						frmCrystalReport f=new frmCrystalReport(unitTypes,CrystalReportPath,assist.CompanyReportHeader+"计量单位列表");
						f.ShowDialog();	
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDirectory);//系统用完后,恢复原来的程序执行目录
					}
					break;
				
				case 9://关闭
					// After a failed load there is nothing to save, so Exit just restores the menu
					// and closes.
					if (!isError)
					{
						MoveCurrencyCell();//进行数据变化后，当前位置移到当前单元格的地方
						if (CheckChanged())
						{
							// Yes saves and closes only if the save succeeds, No closes and leaves
							// the changes unsaved, and Cancel keeps the form open.
							DialogResult drEdit=MessageBox.Show("记录还未保存, 是否要保存", "提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (drEdit==DialogResult.Yes)
							{
								UpdateTrace();//调用修改操作员和操作时间
								try
								{
									//等待状态:Cursors.WaitCursor;一般状态:Cursors.Default;
									this.Cursor=Cursors.WaitCursor;
									string strResult=unitType.UpdateUnitTypes(unitTypes.GetChanges());
									this.Cursor=Cursors.Default;
									if (strResult.IndexOf("失败")==-1)
									{
										unitTypes.AcceptChanges();										
										MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);										
										ClientAssist.EnableMenu(this.MdiParent);								
										this.Close();	
									}
									else
									{
										MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										return;
									}
								}
								catch(Exception ex)
								{
									//Cursors.Default：一般状态
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);					
									return;
								}
							}
							else if (drEdit==DialogResult.No)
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
		#endregion
		#endregion
	}
}
