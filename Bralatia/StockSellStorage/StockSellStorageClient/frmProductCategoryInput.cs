/*
 * Shows the current company's product categories in a grid inside an MDI parent, lets the user
 * edit them, and sends the changes back through the business layer. On load it disables the parent
 * menu, fetches a DataSet, binds a DataView over its category table to the grid, and hooks
 * ColumnChanged so key edits are checked against the other rows. Toolbar clicks are dispatched by
 * button index to navigation, add, delete, save, cancel, print and exit branches, all working on
 * the shared productCategorys DataSet. Save and exit send only GetChanges() and accept them when
 * the returned text reports no failure; every branch that closes the form re-enables the parent
 * menu first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmProductCategoryInput.
	/// </summary>
	public class frmProductCategoryInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilProductCategoryInput;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputFrist;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputPrevious;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputNext;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputLast;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputAdd;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputDelete;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputSave;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputCancel;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputPrint;
		private System.Windows.Forms.ToolBarButton tbProductCategoryInputExit;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.DataGrid dgProductCategoryInput;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar tbProductCategoryInput;

		/// <summary>
		/// Supplies CompanyId, EmployeeId, date-based keys and the report header; set once by the
		/// constructor.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;
		/// <summary>
		/// View over the category table that the grid is bound to; BindingContext[dv] is used to
		/// commit pending row edits.
		/// </summary>
		private DataView dv=null;
		/// <summary>
		/// Set when loading fails; exit then closes at once instead of checking for unsaved
		/// changes.
		/// </summary>
		private bool isError=false;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.ProductCategorys productCategory=
			new Bralatia.StockSellStorage.StockSellStorageBusiness.ProductCategorys();
		/// <summary>
		/// Stays null until loading succeeds; callers that can run after a failed load check it for
		/// null.
		/// </summary>
		private DataSet productCategorys=null;
		/// <summary>
		/// Number of rows the previous and next buttons jump over.
		/// </summary>
		private int pageCount=12;

		public frmProductCategoryInput(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The parent must be the main form, because the menu is disabled and re-enabled
			// through MdiParent.
			this.MdiParent=parent;
			assist=iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductCategoryInput));
			this.ilProductCategoryInput = new System.Windows.Forms.ImageList(this.components);
			this.tbProductCategoryInput = new System.Windows.Forms.ToolBar();
			this.tbProductCategoryInputFrist = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputAdd = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputDelete = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProductCategoryInputExit = new System.Windows.Forms.ToolBarButton();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.dgProductCategoryInput = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgProductCategoryInput)).BeginInit();
			this.SuspendLayout();
			// 
			// ilProductCategoryInput
			// 
			this.ilProductCategoryInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProductCategoryInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductCategoryInput.ImageStream")));
			this.ilProductCategoryInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbProductCategoryInput
			// 
			this.tbProductCategoryInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProductCategoryInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProductCategoryInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbProductCategoryInputFrist,
																									   this.tbProductCategoryInputPrevious,
																									   this.tbProductCategoryInputNext,
																									   this.tbProductCategoryInputLast,
																									   this.tbProductCategoryInputAdd,
																									   this.tbProductCategoryInputDelete,
																									   this.tbProductCategoryInputSave,
																									   this.tbProductCategoryInputCancel,
																									   this.tbProductCategoryInputPrint,
																									   this.tbProductCategoryInputExit});
			this.tbProductCategoryInput.DropDownArrows = true;
			this.tbProductCategoryInput.ImageList = this.ilProductCategoryInput;
			this.tbProductCategoryInput.Location = new System.Drawing.Point(0, 0);
			this.tbProductCategoryInput.Name = "tbProductCategoryInput";
			this.tbProductCategoryInput.ShowToolTips = true;
			this.tbProductCategoryInput.Size = new System.Drawing.Size(496, 42);
			this.tbProductCategoryInput.TabIndex = 49;
			this.tbProductCategoryInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductCategoryInput_ButtonClick);
			// 
			// tbProductCategoryInputFrist
			// 
			this.tbProductCategoryInputFrist.ImageIndex = 0;
			this.tbProductCategoryInputFrist.Tag = "tbProductCategoryInputFrist";
			this.tbProductCategoryInputFrist.Text = "首页";
			this.tbProductCategoryInputFrist.ToolTipText = "第一页";
			// 
			// tbProductCategoryInputPrevious
			// 
			this.tbProductCategoryInputPrevious.ImageIndex = 1;
			this.tbProductCategoryInputPrevious.Tag = "tbProductCategoryInputPrevious";
			this.tbProductCategoryInputPrevious.Text = "上页";
			this.tbProductCategoryInputPrevious.ToolTipText = "上一页";
			// 
			// tbProductCategoryInputNext
			// 
			this.tbProductCategoryInputNext.ImageIndex = 2;
			this.tbProductCategoryInputNext.Tag = "tbProductCategoryInputNext";
			this.tbProductCategoryInputNext.Text = "下页";
			this.tbProductCategoryInputNext.ToolTipText = "下一页";
			// 
			// tbProductCategoryInputLast
			// 
			this.tbProductCategoryInputLast.ImageIndex = 3;
			this.tbProductCategoryInputLast.Tag = "tbProductCategoryInputLast";
			this.tbProductCategoryInputLast.Text = "末页";
			this.tbProductCategoryInputLast.ToolTipText = "最后一页";
			// 
			// tbProductCategoryInputAdd
			// 
			this.tbProductCategoryInputAdd.ImageIndex = 4;
			this.tbProductCategoryInputAdd.Tag = "tbProductCategoryInputAdd";
			this.tbProductCategoryInputAdd.Text = "新增";
			this.tbProductCategoryInputAdd.ToolTipText = "新增";
			// 
			// tbProductCategoryInputDelete
			// 
			this.tbProductCategoryInputDelete.ImageIndex = 5;
			this.tbProductCategoryInputDelete.Tag = "tbProductCategoryInputDelete";
			this.tbProductCategoryInputDelete.Text = "删除";
			this.tbProductCategoryInputDelete.ToolTipText = "删除";
			// 
			// tbProductCategoryInputSave
			// 
			this.tbProductCategoryInputSave.ImageIndex = 6;
			this.tbProductCategoryInputSave.Tag = "tbProductCategoryInputSave";
			this.tbProductCategoryInputSave.Text = "保存";
			this.tbProductCategoryInputSave.ToolTipText = "保存";
			// 
			// tbProductCategoryInputCancel
			// 
			this.tbProductCategoryInputCancel.ImageIndex = 7;
			this.tbProductCategoryInputCancel.Tag = "tbProductCategoryInputCancel";
			this.tbProductCategoryInputCancel.Text = "取消";
			this.tbProductCategoryInputCancel.ToolTipText = "取消";
			// 
			// tbProductCategoryInputPrint
			// 
			this.tbProductCategoryInputPrint.ImageIndex = 8;
			this.tbProductCategoryInputPrint.Tag = "tbProductCategoryInputPrint";
			this.tbProductCategoryInputPrint.Text = "打印";
			this.tbProductCategoryInputPrint.ToolTipText = "打印";
			// 
			// tbProductCategoryInputExit
			// 
			this.tbProductCategoryInputExit.ImageIndex = 9;
			this.tbProductCategoryInputExit.Tag = "tbProductCategoryInputExit";
			this.tbProductCategoryInputExit.Text = "退出";
			this.tbProductCategoryInputExit.ToolTipText = "退出";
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
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dgProductCategoryInput
			// 
			this.dgProductCategoryInput.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(240)));
			this.dgProductCategoryInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProductCategoryInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProductCategoryInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold);
			this.dgProductCategoryInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProductCategoryInput.CaptionText = "                              商品类别列表";
			this.dgProductCategoryInput.DataMember = "";
			this.dgProductCategoryInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProductCategoryInput.Location = new System.Drawing.Point(8, 48);
			this.dgProductCategoryInput.Name = "dgProductCategoryInput";
			this.dgProductCategoryInput.Size = new System.Drawing.Size(480, 272);
			this.dgProductCategoryInput.TabIndex = 54;
			this.dgProductCategoryInput.CurrentCellChanged += new System.EventHandler(this.dgProductCategoryInput_CurrentCellChanged);
			// 
			// frmProductCategoryInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 357);
			this.ControlBox = false;
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.dgProductCategoryInput);
			this.Controls.Add(this.tbProductCategoryInput);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProductCategoryInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商品类别设置";
			this.Load += new System.EventHandler(this.frmProductCategoryInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProductCategoryInput)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmProductCategoryInput_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until the exit button closes the form.
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Remote fetch under a wait cursor; the catch resets the cursor because the line
				// after the call is skipped on an exception.
				productCategorys=productCategory.GetProductCategorys(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Disables everything but exit, so a failed form can still be closed.
				ZeroButton();
				isError=true;
				return;
			}
			if(productCategorys==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				isError=true;
			}
			else
			{
				// Attached before binding, so every key typed into the grid goes through
				// ProductCategorys_ColumnChanged.
				productCategorys.Tables["StockSellStorage_ProductCategorys"].ColumnChanged+=new DataColumnChangeEventHandler(ProductCategorys_ColumnChanged);
				try
				{
					CreateStyles(dgProductCategoryInput);
					dv=new DataView(productCategorys.Tables["StockSellStorage_ProductCategorys"]);
					// Rows can only be added through the Add button, which fills in the key,
					// company and operator.
					dv.AllowNew=false;
					dgProductCategoryInput.DataSource=dv;
					int recordCount=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;
					// An empty table shows 0/0; otherwise the first row is current, giving 1/n.
					if(recordCount==0)
						UpdateNavigator(0,recordCount);
					else
						UpdateNavigator(1,recordCount);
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
		/// Validates only ProductCategoryId changes. Rows in the Added or Detached state may take a
		/// new key if it passes CheckPrimaryKey. Rows in any other state (loaded or already saved)
		/// may not change their key at all. In both rejected cases the row's edit is cancelled and
		/// a message is shown.
		/// </summary>
		private void ProductCategorys_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="ProductCategoryId")
					if((e.Row.RowState==DataRowState.Added)||(e.Row.RowState==DataRowState.Detached))//表明新增时才可以修改主键
					{
						if(!CheckPrimaryKey(e.Row["ProductCategoryId"].ToString()))
						{
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							e.Row.CancelEdit();
						}
					}
					else
					{
						MessageBox.Show("不是新增的记录不能修改商品类别编号，要修改商品类别编号请先删除后保存再新增。","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						e.Row.CancelEdit();
					}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns false for an empty key or one longer than 16 characters. It then counts
		/// non-deleted rows holding the key. The edited row already holds the new value, so one
		/// match is the row itself and a second means a duplicate. Example: rows A and B, with B
		/// changed to A, give a count of 2 and return false. Any exception also returns false.
		/// </summary>
		private bool CheckPrimaryKey(string iPrimaryKey)
		{
			if(iPrimaryKey=="")return false;
			if(iPrimaryKey.Length>16)return false;
			try
			{
				int primaryKeyCount=0;
				for(int i=0;i<productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;i++)
				{
					DataRow dr=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows[i]; 
					if(dr.RowState!=DataRowState.Deleted)
						if(dr["ProductCategoryId"].ToString()==iPrimaryKey)
						{
							primaryKeyCount++;
							if(primaryKeyCount>1)
							{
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

		/// <summary>
		/// An exception, such as productCategorys being null, is reported and counted as "no
		/// changes".
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return productCategorys.HasChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Moving the current cell off the grid and back pushes a value still being typed into its
		/// row. EndCurrentEdit then commits that row to the DataView. Called before add, delete,
		/// save, cancel, print and exit, so the DataSet holds what the user sees before it is
		/// inspected.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if(productCategorys!=null)
				{
					int rowNum=dgProductCategoryInput.CurrentCell.RowNumber;
					int colNum=dgProductCategoryInput.CurrentCell.ColumnNumber;
					dgProductCategoryInput.CurrentCell=new DataGridCell(-1,-1);
					dgProductCategoryInput.CurrentCell=new DataGridCell(rowNum,colNum);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stamps the current employee and time on Added rows only; modified rows keep their
		/// existing trace values. Runs just before GetChanges when saving.
		/// </summary>
		private void UpdateTrace()
		{
			try
			{
				for(int i=0;i<productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;i++)
				{
					DataRow dr=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows[i];
					if(dr.RowState!=DataRowState.Deleted)
					{
						if(dr.RowState==DataRowState.Added)
						{
							dr["Operator"]=assist.EmployeeId;
							dr["OperationTime"]=DateTime.Now;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Counts rows not marked Deleted, which matches the rows the grid shows through the view.
		/// Returns 0 if the table cannot be read.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int UnDeletedRecordCount=0;
			try
			{
				for(int i=0;i<productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;i++)
				{
					DataRow dr=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows[i];
					if(dr.RowState!=DataRowState.Deleted)
						UnDeletedRecordCount++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnDeletedRecordCount=0;
			}
			return UnDeletedRecordCount;
		}

		/// <summary>
		/// Shows the one-based position and total, e.g. 3 and 10 give 第3/10种商品类别.
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"种商品类别";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// The table style's MappingName must equal the table name, or the grid ignores the style
		/// and shows every column. Only the key, name and remark columns are shown, with the key as
		/// grid column 0, which the delete branch relies on. CompanyId, Operator and OperationTime
		/// stay hidden. NullText "" shows DBNull as blank.
		/// </summary>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle dgTableStyle=new DataGridTableStyle();
			dgTableStyle.MappingName="StockSellStorage_ProductCategorys";
			dgTableStyle.HeaderBackColor=System.Drawing.Color.Ivory;
			
			DataGridTextBoxColumn colTextBox1=new DataGridTextBoxColumn();
			colTextBox1.HeaderText="商品类别编号";
			colTextBox1.MappingName="ProductCategoryId";
			colTextBox1.Width=105;
			colTextBox1.NullText="";
			colTextBox1.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colTextBox2=new DataGridTextBoxColumn();
			colTextBox2.HeaderText="商品类别名称";
			colTextBox2.MappingName="ProductCategoryName";
			colTextBox2.Width=95;
			colTextBox2.NullText="";
			colTextBox2.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colTextBox3=new DataGridTextBoxColumn();
			colTextBox3.HeaderText="备注信息";
			colTextBox3.MappingName="Remark";
			colTextBox3.Width=222;
			colTextBox3.NullText="";
			colTextBox3.Alignment=HorizontalAlignment.Left;

			
			dgTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{colTextBox1,colTextBox2,colTextBox3});
			dg.TableStyles.Add(dgTableStyle);
		}

		private void ZeroButton()//当有错误时让按钮无用
		{
			// Indices 0 to 8 are disabled; index 9, exit, is left enabled.
			tbProductCategoryInput.Buttons[0].Enabled=false;
			tbProductCategoryInput.Buttons[1].Enabled=false;
			tbProductCategoryInput.Buttons[2].Enabled=false;
			tbProductCategoryInput.Buttons[3].Enabled=false;
			tbProductCategoryInput.Buttons[4].Enabled=false;
			tbProductCategoryInput.Buttons[5].Enabled=false;
			tbProductCategoryInput.Buttons[6].Enabled=false;
			tbProductCategoryInput.Buttons[7].Enabled=false;
			tbProductCategoryInput.Buttons[8].Enabled=false;

		}
		#region"响应事件处理"
		#region"响应Panel里的选择行的事件"
		private void dgProductCategoryInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, hence the +1.
				if(productCategorys!=null)
					UpdateNavigator(dgProductCategoryInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region"工具栏的响应处理"
		private void tbProductCategoryInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are identified by their position in the AddRange list in
			// InitializeComponent, so reordering that list changes what each case does.
			switch(tbProductCategoryInput.Buttons.IndexOf(e.Button))
			{
				case 0 ://首页
					try
					{
						dgProductCategoryInput.CurrentCell=new DataGridCell(0,dgProductCategoryInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1 ://上一页
					try
					{
						// With pageCount 12, row 5 goes to row 0 and row 20 goes to row 8.
						if(dgProductCategoryInput.CurrentCell.RowNumber<pageCount)
							dgProductCategoryInput.CurrentCell=new DataGridCell(0,dgProductCategoryInput.CurrentCell.ColumnNumber);
						else
							dgProductCategoryInput.CurrentCell=new DataGridCell(dgProductCategoryInput.CurrentCell.RowNumber-pageCount,dgProductCategoryInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2 ://下一页
					try
					{
						// With 30 rows and row 3 current, the first step moves to row 11, then
						// 29-11=18>12, so row 23. From row 20, 29-20=9≤12, so row 29. With 5 rows
						// at row 2, the first step is skipped and the cursor goes to row 4.
						if(dgProductCategoryInput.CurrentCell.RowNumber<pageCount)
							if(CountUnDeletedRecord()>=pageCount)
								dgProductCategoryInput.CurrentCell=new DataGridCell(pageCount-1,dgProductCategoryInput.CurrentCell.ColumnNumber);
						if((CountUnDeletedRecord()-1-dgProductCategoryInput.CurrentCell.RowNumber)<=pageCount)
							dgProductCategoryInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgProductCategoryInput.CurrentCell.ColumnNumber);
						else
							dgProductCategoryInput.CurrentCell=new DataGridCell(dgProductCategoryInput.CurrentCell.RowNumber+pageCount,dgProductCategoryInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3 ://末页
					try
					{
						// The last visible row is the undeleted count minus one.
						dgProductCategoryInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,dgProductCategoryInput.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4 ://新增
					MoveCurrencyCell();
					try
					{
						// The row is added to the table directly because the view has AllowNew
						// off. It gets a date-based key plus company and operator values.
						DataRow dr=productCategorys.Tables["StockSellStorage_ProductCategorys"].NewRow();
						dr["ProductCategoryId"]=assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;
						productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Add(dr);
						dgProductCategoryInput.Refresh();
						// Selects the new last row in column 1, the name column, ready for typing.
						dgProductCategoryInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,1);
						UpdateNavigator(dgProductCategoryInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5 ://删除
					MoveCurrencyCell();
					try
					{
						// Finds the table row whose key equals grid column 0 of the current row
						// and deletes the first match. Deleted rows stay in the table until
						// AcceptChanges, so they are skipped.
						for(int i=0;i<productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;i++)
						{
							DataRow dr=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["ProductCategoryId"].ToString()==dgProductCategoryInput[dgProductCategoryInput.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									UpdateNavigator(dgProductCategoryInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6 ://保存
					MoveCurrencyCell();
					try
					{
						// Without changes nothing is sent; only the navigator is refreshed.
						if(CheckChanged())
						{
							UpdateTrace();
							try
							{
								this.Cursor=Cursors.WaitCursor;
								// Only the changed rows are sent.
								string result=productCategory.UpdateProductCategorys(productCategorys.GetChanges());
								this.Cursor=Cursors.Default;
								// Success is judged by the returned text not containing 失败.
								// AcceptChanges then clears row states, so deleted rows disappear
								// and HasChanges becomes false.
								if(result.IndexOf("失败")==-1)
								{
									productCategorys.AcceptChanges();
									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// On failure the changes stay pending, so the user can retry
									// or cancel.
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int recordCount=productCategorys.Tables["StockSellStorage_ProductCategorys"].Rows.Count;
						if(recordCount==0)
							UpdateNavigator(0,recordCount);
						else
							UpdateNavigator(dgProductCategoryInput.CurrentCell.RowNumber+1,recordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7 ://取消
					MoveCurrencyCell();
					try
					{
						if(CheckChanged())
						{
							// Restores deleted rows, removes added ones and reverts edited values
							// to what was last loaded or saved.
							productCategorys.RejectChanges();
							UpdateNavigator(dgProductCategoryInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8 ://打印
					MoveCurrencyCell();
					// The working directory is restored in finally, whatever the report dialog
					// does to it, because the report path is resolved relative to it.
					string directory=Directory.GetCurrentDirectory();
					try
					{
						string reportFile="";
						// The report is looked for first under the working directory, then two
						// levels up; if neither exists the branch stops.
						if(File.Exists("CrystalReport/crtProductCategoryInput.rpt"))
							reportFile="CrystalReport/crtProductCategoryInput.rpt";
						else
							if(File.Exists("../../CrystalReport/crtProductCategoryInput.rpt"))
							reportFile="../../CrystalReport/crtProductCategoryInput.rpt";
						else
						{
							reportFile="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
																		
						if(productCategorys==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// The whole DataSet, not just the view, is handed to the report with the
						// company header prefixed to the title.
						frmCrystalReport report=new frmCrystalReport(productCategorys,reportFile,assist.CompanyReportHeader+"商品类别列表");
						report.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally{Directory.SetCurrentDirectory(directory);}
					break;
				case 9 ://退出
					// After a failed load there is nothing to save, so the form closes directly.
					if(isError==false)
					{
						MoveCurrencyCell();
						if(this.CheckChanged())
						{
							// Yes saves as the Save button does and closes only if the save
							// succeeds. No closes and drops the changes. Cancel keeps the form
							// open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace();
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string saveResult=productCategory.UpdateProductCategorys(productCategorys.GetChanges());
									this.Cursor=Cursors.Default;
									if(saveResult.IndexOf("失败")==-1)
									{
										productCategorys.AcceptChanges();
										MessageBox.Show(saveResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(saveResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
			}
		}
		#endregion
		#endregion
	}
}
