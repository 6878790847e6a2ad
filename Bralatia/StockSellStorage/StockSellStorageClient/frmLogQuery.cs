/*
 * Shows an MDI child window that queries and clears the operation log for the company in the
 * supplied Assist object. It disables the parent's menu while open and restores it only through
 * the exit button. Toolbar button enabled states act as the form's mode: search mode has button 0
 * enabled, and results mode has button 0 disabled with buttons 1 and 2 enabled. The search,
 * re-search and clear handlers move between these modes. A zero-sized hidden button is the
 * AcceptButton, so pressing Enter runs the same search as button 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 操作日志查询窗体类
	/// </summary>
	public class frmLogQuery : System.Windows.Forms.Form
	{
		#region 变量定义
		private System.Windows.Forms.ToolBar tbLogQuery;
		private System.Windows.Forms.ToolBarButton tbLogQuerySearch;
		private System.Windows.Forms.ToolBarButton tbLogQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbLogQueryDelete;
		private System.Windows.Forms.ToolBarButton tbLogQueryExit;
		private System.Windows.Forms.ImageList ilLogQuery;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgLogQuery;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Button btnHidden;
		#endregion 变量定义

		#region 构造函数
		/// <summary>
		/// Keeps the Assist object; its CompanyId scopes both GetLogs and DeleteLogs.
		/// </summary>
		public frmLogQuery(frmMain parent,StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}
		#endregion 构造函数

		#region 释放资源
		/// <summary>
		/// 清理正在使用的资源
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
		#endregion 释放资源

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLogQuery));
			this.tbLogQuery = new System.Windows.Forms.ToolBar();
			this.tbLogQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbLogQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbLogQueryDelete = new System.Windows.Forms.ToolBarButton();
			this.tbLogQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilLogQuery = new System.Windows.Forms.ImageList(this.components);
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgLogQuery = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgLogQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbLogQuery
			// 
			this.tbLogQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbLogQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbLogQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						  this.tbLogQuerySearch,
																						  this.tbLogQueryReSearch,
																						  this.tbLogQueryDelete,
																						  this.tbLogQueryExit});
			this.tbLogQuery.DropDownArrows = true;
			this.tbLogQuery.ImageList = this.ilLogQuery;
			this.tbLogQuery.Location = new System.Drawing.Point(0, 0);
			this.tbLogQuery.Name = "tbLogQuery";
			this.tbLogQuery.ShowToolTips = true;
			this.tbLogQuery.Size = new System.Drawing.Size(488, 42);
			this.tbLogQuery.TabIndex = 2;
			this.tbLogQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbLogQuery_ButtonClick);
			// 
			// tbLogQuerySearch
			// 
			this.tbLogQuerySearch.ImageIndex = 10;
			this.tbLogQuerySearch.Tag = "tbLogQuerySearch";
			this.tbLogQuerySearch.Text = "查询";
			this.tbLogQuerySearch.ToolTipText = "查询";
			// 
			// tbLogQueryReSearch
			// 
			this.tbLogQueryReSearch.ImageIndex = 11;
			this.tbLogQueryReSearch.Tag = "tbLogQueryReSearch";
			this.tbLogQueryReSearch.Text = "重查";
			this.tbLogQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbLogQueryDelete
			// 
			this.tbLogQueryDelete.ImageIndex = 5;
			this.tbLogQueryDelete.Tag = "tbLogQueryDelete";
			this.tbLogQueryDelete.Text = "清空";
			this.tbLogQueryDelete.ToolTipText = "全部清空";
			// 
			// tbLogQueryExit
			// 
			this.tbLogQueryExit.ImageIndex = 9;
			this.tbLogQueryExit.Tag = "tbLogQueryExit";
			this.tbLogQueryExit.Text = "退出";
			this.tbLogQueryExit.ToolTipText = "退出";
			// 
			// ilLogQuery
			// 
			this.ilLogQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilLogQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLogQuery.ImageStream")));
			this.ilLogQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(304, 363);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 13);
			this.lblNavigation.TabIndex = 26;
			this.lblNavigation.Text = "记录导航";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(360, 360);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 25;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// dgLogQuery
			// 
			this.dgLogQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgLogQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgLogQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgLogQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgLogQuery.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgLogQuery.CaptionText = "                                  日志列表";
			this.dgLogQuery.DataMember = "";
			this.dgLogQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgLogQuery.Location = new System.Drawing.Point(8, 104);
			this.dgLogQuery.Name = "dgLogQuery";
			this.dgLogQuery.Size = new System.Drawing.Size(472, 248);
			this.dgLogQuery.TabIndex = 24;
			this.dgLogQuery.CurrentCellChanged += new System.EventHandler(this.dgLogQuery_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblEndDate);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(472, 48);
			this.gbQuery.TabIndex = 23;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(200, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 3;
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 2;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 19);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 1;
			this.lblEndDate.Text = "至";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 0;
			this.lblStartDate.Text = "起始日期";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(328, 16);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 4;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(128, 360);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 27;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmLogQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(488, 389);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgLogQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbLogQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLogQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "操作日志";
			this.Load += new System.EventHandler(this.frmLogQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgLogQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion 初始化设置

		#region 变量定义
		/// <summary>
		/// State shared by the handlers: logs holds the last query result, dv wraps its log table
		/// for the grid, and recordCount is that table's row count, which the navigator shows as
		/// the total.
		/// </summary>
		StockSellStorageBusiness.Assist assist=null;
		System.Data.DataView dv=null;
		StockSellStorageBusiness.Logs log=new StockSellStorageBusiness.Logs();
		DataSet logs=null;
		private int recordCount=0;
		#endregion 变量定义

		#region 加载窗体相应方法
		private void frmLogQuery_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until case 3 of the toolbar handler re-enables it;
			// ControlBox is false, so that button is the form's only close path.
			ClientAssist.UnableMenu(this.MdiParent);//使主窗体的菜单失效
			// Starts in search mode, with only search and exit usable.
			UnableButton();
			CreateStyles(this.dgLogQuery);
		}
		#endregion 加载窗体相应方法

		#region 操作日志列表
		private void UpdateNavigator(int iPosition,int iRecordCount)//更新日志记录导航区
		{
			// For example, position 3 of 12 shows "第3/12个日志".
			this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个日志";
		}
		private void CreateStyles(DataGrid dg)//创建日志表格格式
		{
			DataGridTableStyle dgTableStyle=new DataGridTableStyle();
			// Must equal the DataTable name the grid is bound to, or these column styles are not
			// applied and default columns appear.
			dgTableStyle.MappingName="StockSellStorage_Logs";
			dgTableStyle.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn nameColumnStyle=new DataGridTextBoxColumn();
			nameColumnStyle.HeaderText="日志名称";
			nameColumnStyle.MappingName="Remark";
			nameColumnStyle.Width=200;
			nameColumnStyle.NullText="";
			nameColumnStyle.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn operatorColumnStyle=new DataGridTextBoxColumn();
			operatorColumnStyle.HeaderText="操作者";
			operatorColumnStyle.MappingName="Operator";
			operatorColumnStyle.Width=80;
			operatorColumnStyle.NullText="";
			operatorColumnStyle.Alignment=HorizontalAlignment.Center;
			DataGridTextBoxColumn operationTimeColumnStyle=new DataGridTextBoxColumn();
			operationTimeColumnStyle.HeaderText="操作时间";
			operationTimeColumnStyle.MappingName="OperationTime";
			operationTimeColumnStyle.Width=130;
			operationTimeColumnStyle.NullText="";
			operationTimeColumnStyle.Alignment=HorizontalAlignment.Center;
			// Time parts are separated by hyphens, not colons.
			operationTimeColumnStyle.Format="yyyy-MM-dd HH-mm-ss";

			dgTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{nameColumnStyle,operatorColumnStyle,operationTimeColumnStyle});
			dg.TableStyles.Add(dgTableStyle);
		}
		#endregion 操作日志列表

		#region 操作日志管理
		private void UnableButton()//设置按钮是否有效
		{
			// Indexes follow the AddRange order: 1 is re-search and 2 is clear. Button 0 is never
			// touched here, so callers set it separately.
			this.tbLogQuery.Buttons[1].Enabled=false;
			this.tbLogQuery.Buttons[2].Enabled=false;
		}
		private void EnableButton()//设置按钮是否有效
		{
			this.tbLogQuery.Buttons[1].Enabled=true;
			this.tbLogQuery.Buttons[2].Enabled=true;
		}
		/// <summary>
		/// Keeps the navigator in step with the selected row, but only in results mode. Row number
		/// 0 shows as position 1.
		/// </summary>
		private void dgLogQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if((!this.tbLogQuery.Buttons[0].Enabled)&&(this.tbLogQuery.Buttons[1].Enabled))//查询键是无效的且重查键是有效的
					this.UpdateNavigator(this.dgLogQuery.CurrentCell.RowNumber+1,recordCount);//更新导航区
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void ClearText()//初始化
		{
			// Both pickers reset to the current date and time, and date filtering goes back to
			// ignored.
			this.dtpStartDate1.Value=System.DateTime.Now;
			this.dtpStartDate2.Value=System.DateTime.Now;
			this.chkDateIgnore.Checked=true;
		}
		private void tbLogQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DateTime startTime,endTime;
			// The switch works on the button's index in the toolbar, so reordering the Buttons
			// array changes which action runs.
			switch(this.tbLogQuery.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					startTime=this.dtpStartDate1.Value;
					// The end is pushed one day past the second picker's value before it goes to
					// GetLogs, together with the ignore-date flag.
					endTime=this.dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor=Cursors.WaitCursor;
						logs=log.GetLogs(startTime,endTime,this.chkDateIgnore.Checked,this.assist.CompanyId);
						// The cursor is reset on both the success path and the catch path, so it
						// does not stay busy after an exception.
						this.Cursor=Cursors.Default;
					}
					catch(Exception err)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						// After a failed query, all three buttons 0 to 2 are disabled, leaving
						// only exit.
						this.tbLogQuery.Buttons[0].Enabled=false;
						break;
					}
					if(logs==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						this.tbLogQuery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							recordCount=logs.Tables["StockSellStorage_Logs"].Rows.Count;//总的记录数初始化
							// When no rows come back, the buttons are left unchanged, so the form
							// stays in search mode and the user can search again.
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
							}
							else
							{
								this.dv=new DataView(logs.Tables["StockSellStorage_Logs"]);
								this.dgLogQuery.DataSource=dv;
								this.dgLogQuery.ReadOnly=true;
								this.UpdateNavigator(1,recordCount);//更新日志查询区
								EnableButton();
								// Switches to results mode. From here the navigator follows the
								// grid's current cell.
								this.tbLogQuery.Buttons[0].Enabled=false;//查询无效
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							this.tbLogQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
				// This button is enabled only after a search that returned rows, so logs holds a
				// result here. Clearing the DataSet empties the bound view instead of rebinding
				// the grid.
				case 1://重新查询
					try
					{
						ClearText();
						this.txtNavigation.Text="";
						logs.Clear();
						this.dgLogQuery.Refresh();
						UnableButton();
						this.tbLogQuery.Buttons[0].Enabled=true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://清空
					// Nothing is sent unless the user confirms with OK.
					DialogResult myResult=MessageBox.Show("你真的要清空日志吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if(myResult==DialogResult.OK)
					{
						try
						{
							string resultMessage=log.DeleteLogs(this.assist.CompanyId);
							// Success or failure is decided only by whether the returned message
							// contains "失败". A failure message leaves the grid and buttons as they
							// were.
							if(resultMessage.IndexOf("失败")==-1)
							{
								ClearText();
								this.txtNavigation.Text="";
								// Clears the local copy too, so the grid no longer shows rows that
								// were deleted on the server, and returns to search mode.
								logs.Clear();
								this.dgLogQuery.Refresh();
								UnableButton();
								this.tbLogQuery.Buttons[0].Enabled=true;
								MessageBox.Show(resultMessage,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(resultMessage,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					break;
				case 3://退出
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		private void btnHidden_Click(object sender, System.EventArgs e)
		{		
			// Enter only searches in search mode; in results mode it does nothing. The body
			// repeats case 0 of the toolbar handler, using return where that handler uses break.
			if(this.tbLogQuery.Buttons[0].Enabled)
			{
				DateTime startTime,endTime;
				startTime=this.dtpStartDate1.Value;
				endTime=this.dtpStartDate2.Value.AddDays(1);
				try
				{
					this.Cursor=Cursors.WaitCursor;
					logs=log.GetLogs(startTime,endTime,this.chkDateIgnore.Checked,this.assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception err)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					this.tbLogQuery.Buttons[0].Enabled=false;
					return;
				}
				if(logs==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					this.tbLogQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=logs.Tables["StockSellStorage_Logs"].Rows.Count;//总的记录数初始化
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
						}
						else
						{
							this.dv=new DataView(logs.Tables["StockSellStorage_Logs"]);
							this.dgLogQuery.DataSource=dv;
							this.dgLogQuery.ReadOnly=true;
							this.UpdateNavigator(1,recordCount);//更新日志查询区
							EnableButton();
							this.tbLogQuery.Buttons[0].Enabled=false;//查询无效
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						this.tbLogQuery.Buttons[0].Enabled=false;
					}
				}
			}
		}
		#endregion 操作日志管理
	}
}
