/*
 * Loads the products of the logged-in user's company whose stock has reached the alarm quantity,
 * shows them read-only in a styled DataGrid, and lets the user move through the rows, print them
 * through a Crystal Reports form, or close the window. The form is an MDI child: Load calls
 * ClientAssist.UnableMenu on the parent, and the Exit button calls ClientAssist.EnableMenu before
 * closing, so the two calls pair up. The products DataSet filled at load is shared by the grid,
 * the navigation handlers and printing. If loading fails, ZeroButton disables every button except
 * Exit. The navigation box tracks "row/total" as the current cell moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// ControlBox is false, so the Exit toolbar button is the only way shown to close this form.
	/// </summary>
	public class frmProductQuantityQueryAlarm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbProductQuantityQueryAlarm;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryAlarmFirst;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryAlarmPrevious;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryAlarmNext;
		private System.Windows.Forms.ToolBarButton tbProductyQuantityQueryAlarmLast;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryAlarmPrint;
		private System.Windows.Forms.ToolBarButton tbProductQuantityQueryAlarmExit;
		private System.Windows.Forms.ImageList ilProductQuantityQueryAlarm;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGrid dgProductQuantityQueryAlarm;
		//Assist类中存放着登录用户的操作权限（对哪些表有何权限）、用户有权访问的公司Id
		private Assist assist = null;
		//定义浏览用的DataView
		private DataView dv = null;
		//定义业务类(Products)的实例
		private Products product = new Products();
		//定义预警商品的DataSet
		private DataSet products=null;
		//控制数据表格记录跳转的变量
		private int pageCount=17;

		/// <summary>
		/// The Assist object is kept so later code can read CompanyId when loading and
		/// CompanyReportHeader when printing.
		/// </summary>
		public frmProductQuantityQueryAlarm(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			assist=iAssist;
		}
		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{ components.Dispose(); }
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Button order in AddRange matters, because ButtonClick switches on the index of the
		/// clicked button and ZeroButton disables by index: 0 first, 1 previous, 2 next, 3 last, 4
		/// print, 5 exit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductQuantityQueryAlarm));
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tbProductQuantityQueryAlarm = new System.Windows.Forms.ToolBar();
			this.tbProductQuantityQueryAlarmFirst = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryAlarmPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryAlarmNext = new System.Windows.Forms.ToolBarButton();
			this.tbProductyQuantityQueryAlarmLast = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryAlarmPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProductQuantityQueryAlarmExit = new System.Windows.Forms.ToolBarButton();
			this.ilProductQuantityQueryAlarm = new System.Windows.Forms.ImageList(this.components);
			this.dgProductQuantityQueryAlarm = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryAlarm)).BeginInit();
			this.SuspendLayout();
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(360, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 39;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(304, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 38;
			this.lblNavigation.Text = "纪录导航";
			// 
			// tbProductQuantityQueryAlarm
			// 
			this.tbProductQuantityQueryAlarm.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProductQuantityQueryAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProductQuantityQueryAlarm.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											this.tbProductQuantityQueryAlarmFirst,
																											this.tbProductQuantityQueryAlarmPrevious,
																											this.tbProductQuantityQueryAlarmNext,
																											this.tbProductyQuantityQueryAlarmLast,
																											this.tbProductQuantityQueryAlarmPrint,
																											this.tbProductQuantityQueryAlarmExit});
			this.tbProductQuantityQueryAlarm.DropDownArrows = true;
			this.tbProductQuantityQueryAlarm.ImageList = this.ilProductQuantityQueryAlarm;
			this.tbProductQuantityQueryAlarm.Location = new System.Drawing.Point(0, 0);
			this.tbProductQuantityQueryAlarm.Name = "tbProductQuantityQueryAlarm";
			this.tbProductQuantityQueryAlarm.ShowToolTips = true;
			this.tbProductQuantityQueryAlarm.Size = new System.Drawing.Size(488, 42);
			this.tbProductQuantityQueryAlarm.TabIndex = 36;
			this.tbProductQuantityQueryAlarm.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductQuantityQueryAlarm_ButtonClick);
			// 
			// tbProductQuantityQueryAlarmFirst
			// 
			this.tbProductQuantityQueryAlarmFirst.ImageIndex = 0;
			this.tbProductQuantityQueryAlarmFirst.Tag = "tbProductQuantityQueryAlarmFirst";
			this.tbProductQuantityQueryAlarmFirst.Text = "首页";
			this.tbProductQuantityQueryAlarmFirst.ToolTipText = "第一页";
			// 
			// tbProductQuantityQueryAlarmPrevious
			// 
			this.tbProductQuantityQueryAlarmPrevious.ImageIndex = 1;
			this.tbProductQuantityQueryAlarmPrevious.Tag = "tbProductQuantityQueryAlarmPrevious";
			this.tbProductQuantityQueryAlarmPrevious.Text = "上页";
			this.tbProductQuantityQueryAlarmPrevious.ToolTipText = "上一页";
			// 
			// tbProductQuantityQueryAlarmNext
			// 
			this.tbProductQuantityQueryAlarmNext.ImageIndex = 2;
			this.tbProductQuantityQueryAlarmNext.Tag = "tbProductQuantityQueryAlarmNext";
			this.tbProductQuantityQueryAlarmNext.Text = "下页";
			this.tbProductQuantityQueryAlarmNext.ToolTipText = "下一页";
			// 
			// tbProductyQuantityQueryAlarmLast
			// 
			this.tbProductyQuantityQueryAlarmLast.ImageIndex = 3;
			this.tbProductyQuantityQueryAlarmLast.Tag = "tbProductQuantityQueryAlarmLast";
			this.tbProductyQuantityQueryAlarmLast.Text = "末页";
			this.tbProductyQuantityQueryAlarmLast.ToolTipText = "最后一页";
			// 
			// tbProductQuantityQueryAlarmPrint
			// 
			this.tbProductQuantityQueryAlarmPrint.ImageIndex = 8;
			this.tbProductQuantityQueryAlarmPrint.Tag = "tbProductQuantityQueryAlarmPrint";
			this.tbProductQuantityQueryAlarmPrint.Text = "打印";
			this.tbProductQuantityQueryAlarmPrint.ToolTipText = "打印";
			// 
			// tbProductQuantityQueryAlarmExit
			// 
			this.tbProductQuantityQueryAlarmExit.ImageIndex = 9;
			this.tbProductQuantityQueryAlarmExit.Tag = "tbProductQuantityQueryAlarmExit";
			this.tbProductQuantityQueryAlarmExit.Text = "退出";
			this.tbProductQuantityQueryAlarmExit.ToolTipText = "退出";
			// 
			// ilProductQuantityQueryAlarm
			// 
			this.ilProductQuantityQueryAlarm.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProductQuantityQueryAlarm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductQuantityQueryAlarm.ImageStream")));
			this.ilProductQuantityQueryAlarm.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dgProductQuantityQueryAlarm
			// 
			this.dgProductQuantityQueryAlarm.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProductQuantityQueryAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProductQuantityQueryAlarm.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProductQuantityQueryAlarm.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgProductQuantityQueryAlarm.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProductQuantityQueryAlarm.CaptionText = "                            商品预警报表";
			this.dgProductQuantityQueryAlarm.DataMember = "";
			this.dgProductQuantityQueryAlarm.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProductQuantityQueryAlarm.Location = new System.Drawing.Point(8, 48);
			this.dgProductQuantityQueryAlarm.Name = "dgProductQuantityQueryAlarm";
			this.dgProductQuantityQueryAlarm.Size = new System.Drawing.Size(472, 368);
			this.dgProductQuantityQueryAlarm.TabIndex = 40;
			this.dgProductQuantityQueryAlarm.CurrentCellChanged += new System.EventHandler(this.dgProductQuantityQueryAlarmAlarm_CurrentCellChanged);
			// 
			// frmProductQuantityQueryAlarm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(488, 453);
			this.ControlBox = false;
			this.Controls.Add(this.dgProductQuantityQueryAlarm);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbProductQuantityQueryAlarm);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProductQuantityQueryAlarm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "库存预警报表";
			this.Load += new System.EventHandler(this.frmProductQuantityQueryAlarm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQueryAlarm)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//当窗体载入时
		private void frmProductQuantityQueryAlarm_Load(object sender, System.EventArgs e)
		{
			// This runs before the try, so the parent's menus get this call even when loading
			// fails; only case 5 calls EnableMenu.
			ClientAssist.UnableMenu(this.MdiParent);
			
			try
			{
				//以下语句显示沙漏鼠标指针
				this.Cursor=Cursors.WaitCursor;
				//取得本公司库存达到预警数量的商品
				products=product.GetProductsByAlarmQuantity(assist.CompanyId);
				//以下语句显示正常鼠标指针
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				// The cursor must be reset here, because the Default assignment inside the try is
				// skipped when the query throws.
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					//如果出现异常的话，所有会使按钮功能无效
				this.ZeroButton();
				return;
			}
			
			// A null result without an exception is treated as a database error and handled like a
			// failed load.
			if(products==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					//如果出现异常的话，所有会使按钮功能无效
				this.ZeroButton();
				return;
			}
			
			try
			{
				// The table style is added before binding. Its MappingName matches the table name,
				// so the four custom columns are used instead of default ones.
				this.CreateStyles(this.dgProductQuantityQueryAlarm);
				dv=new DataView(products.Tables["StockSellStorage_Products"]);
				dgProductQuantityQueryAlarm.DataSource=dv;
				dgProductQuantityQueryAlarm.ReadOnly=true;
					//获取商品表的记录数量
				int recordCount=products.Tables["StockSellStorage_Products"].Rows.Count;
				// An empty table shows 0/0; otherwise the first row is current, so the position
				// starts at 1.
				if(recordCount==0)
					this.UpdateNavigator(0,recordCount);
				else	
					this.UpdateNavigator(1,recordCount);
			}
			catch(Exception ex)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					//如果出现异常的话，会使按钮功能无效
				this.ZeroButton();
				return;
			}
		}
		#region 其他函数
		//更新导航文件
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// The position is 1-based. For example, grid row index 4 of 20 products shows
			// "第5/20个商品".
			this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个商品";
		}
		//初始化表格格式
		private void CreateStyles(DataGrid dg)
		{
			//DataGridTableStyle 控制 System.Windows.Forms.DataGrid 的外观
			//设计器检查当前的属性集，以节省 System.Windows.Forms.DataGridTableStyle.MappingName 属性的当前值。
			//（即要确认【可访问】哪张数据表）
			DataGridTableStyle myDataGridStyle=new DataGridTableStyle();
			// This must equal the DataTable's name for the grid to apply this style to the bound
			// DataView.
			myDataGridStyle.MappingName="StockSellStorage_Products";
				myDataGridStyle.HeaderBackColor=Color.Ivory;
			//DataGridTextBoxColumn 控制 DataGrid 的一列
			DataGridTextBoxColumn productIdColumn=new DataGridTextBoxColumn();
			productIdColumn.HeaderText="商品编号";	//列的标题
			productIdColumn.MappingName="ProductId";	//表中定义的字段名
			productIdColumn.Width=105;
			productIdColumn.NullText="";
			productIdColumn.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn productNameColumn=new DataGridTextBoxColumn();
			productNameColumn.HeaderText="商品名称";
			productNameColumn.MappingName="ProductName";
			productNameColumn.Width=135;
			productNameColumn.NullText="";
			productNameColumn.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn alarmQuantityColumn=new DataGridTextBoxColumn();
			alarmQuantityColumn.HeaderText="预警数量";
			alarmQuantityColumn.MappingName="ProductAlarmQuantity";
			alarmQuantityColumn.Width=80;
			alarmQuantityColumn.NullText="";
			alarmQuantityColumn.Alignment=HorizontalAlignment.Right;
			DataGridTextBoxColumn quantityColumn=new DataGridTextBoxColumn();
			quantityColumn.HeaderText="库存数量";
			quantityColumn.MappingName="ProductQuantity";
			quantityColumn.Width=80;
			quantityColumn.NullText="";
			quantityColumn.Alignment=HorizontalAlignment.Right;
			//Add Columns
				myDataGridStyle.GridColumnStyles.AddRange(
					new DataGridColumnStyle[]{
											productIdColumn,
											productNameColumn,
											alarmQuantityColumn,
											quantityColumn});
				dg.TableStyles.Add(myDataGridStyle);
		}
		//失能工具条按钮
		private void ZeroButton()
		{
			// Indexes 0 to 4 are first, previous, next, last and print; index 5 (Exit) stays
			// enabled so the user can still leave the form.
			this.tbProductQuantityQueryAlarm.Buttons[0].Enabled=false;
			this.tbProductQuantityQueryAlarm.Buttons[1].Enabled=false;
			this.tbProductQuantityQueryAlarm.Buttons[2].Enabled=false;
			this.tbProductQuantityQueryAlarm.Buttons[3].Enabled=false;
			this.tbProductQuantityQueryAlarm.Buttons[4].Enabled=false;
		}
		#endregion

		#region 响应事件
		//当数据表格的当前单元格发生变化时
		private void dgProductQuantityQueryAlarmAlarm_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// This guard skips the update when the load failed (products is null) or returned
				// no rows.
				if(products!=null&&products.Tables["StockSellStorage_Products"].Rows.Count!=0)
					this.UpdateNavigator(this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber+1,products.Tables["StockSellStorage_Products"].Rows.Count);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//当toolBar工具栏按钮单击时
		private void tbProductQuantityQueryAlarm_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers are positions in the Buttons collection, not the Tag strings.
			switch(this.tbProductQuantityQueryAlarm.Buttons.IndexOf(e.Button))
			{
				//单击第一家
				case 0:
					try
					{
						// Keeps the current column and moves only the row.
						this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(0,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//单击上一页
				case 1:
					try
					{
						// Moves back pageCount (17) rows, clamped at row 0. For example, row 20
						// goes to row 3, and row 10 goes to row 0.
						if(this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber<this.pageCount)
							this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(0,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
						else
							this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber-this.pageCount,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//单击下一页
				case 2:
					try
					{
						// If the current row is below 17 and the table has at least 17 rows, it
						// first jumps to row 16. The check below then reads the row after that
						// jump.
						if(this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber<this.pageCount)
							if(products.Tables["StockSellStorage_Products"].Rows.Count>=this.pageCount)
								this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(this.pageCount-1,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
						// When 17 or fewer rows remain after the current one, this goes to the
						// last row; otherwise it advances 17 rows. For example, with 30 rows at
						// row 20, 30-1-20=9, so it goes to row 29.
						if(products.Tables["StockSellStorage_Products"].Rows.Count-1-this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber<=this.pageCount)
							this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(this.products.Tables["StockSellStorage_Products"].Rows.Count-1,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
						else
							this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(this.dgProductQuantityQueryAlarm.CurrentCell.RowNumber+this.pageCount,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//单击最后一家
				case 3:
					try
					{
						// The last row index is the row count minus one.
						this.dgProductQuantityQueryAlarm.CurrentCell=new DataGridCell(products.Tables["StockSellStorage_Products"].Rows.Count-1,this.dgProductQuantityQueryAlarm.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//单击打印
				case 4:
					//把当前的工作路径保存到变量workPath中
					string workPath=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string fileName="";
						// It looks for the report first under the current directory, then two
						// directories up.
						if(System.IO.File.Exists("CrystalReport/crtProductQuantityQueryAlarm.rpt"))
							fileName="CrystalReport/crtProductQuantityQueryAlarm.rpt";
						else
							if(System.IO.File.Exists("../../CrystalReport/crtProductQuantityQueryAlarm.rpt"))
							fileName="../../CrystalReport/crtProductQuantityQueryAlarm.rpt";
						else
						{
							fileName="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside the try, and the finally
							// block still restores the directory.
							break;
						}
						// products stays null when the load query threw.
						if(products==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The report form receives the whole DataSet, the report file path, and a
						// title that begins with the company's report header.
						frmCrystalReport frm_CrystalReport=new frmCrystalReport(products,fileName,this.assist.CompanyReportHeader+"库存预警报表");
						frm_CrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						//将工作路径设置为最初执行的目录
						System.IO.Directory.SetCurrentDirectory(workPath);
					}
					break;
					//单击退出
				case 5:
					// This pairs with the UnableMenu call made at load, so the parent's menus come
					// back before the form closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion
	}
}
