using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountItemAddNew 的摘要说明。
	/// </summary>
	public class frmAccountItemAddNew : System.Windows.Forms.Form
	{
		#region winForm窗口定义

		private System.Windows.Forms.ImageList ilAccountItemAddNew;
		private System.Windows.Forms.ToolBar tbAccountItemAddNew;
		private System.Windows.Forms.ToolBarButton tbAccountItemAddNewNew;
		private System.Windows.Forms.ToolBarButton tbAccountItemAddNewSave;
		private System.Windows.Forms.ToolBarButton tbAccountItemAddNewCancel;
		private System.Windows.Forms.ToolBarButton tbAccountItemAddNewPrint;
		private System.Windows.Forms.ToolBarButton tbAccountItemAddNewExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblMark;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtStockSellId;
		private System.Windows.Forms.Label lblStockSellId;
		private System.Windows.Forms.DataGrid dgAccountItemAddNew;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.TextBox txtCredit;		
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.TextBox txtOperator;
		private System.Windows.Forms.Label lblOperator;
		private System.Windows.Forms.Button btnDeleteAccountItem;
		private System.Windows.Forms.Button btnAddNewAccountItem;
		private System.Windows.Forms.Button btnAddAccountItemRemark;
		private System.ComponentModel.IContainer components=null;

		#endregion

		#region 变量定义
		
		//客户端辅助类容器
		private Assist assist=null;
		//视图
		private DataView dv=null;
		//运行前是否发生错误
		private bool isError=false;
		//控制当前窗口是新增还是查询
		private bool isNew=true;
		//与查询条件相关业务类
		private AccountItems accountItem=new AccountItems();	
		//记帐凭证明细科目数据集
		private DataSet accountItems=null;
		//选择的科目代码
		private string accountIdFromChoose="";
		//选择的科目名称
		private string accountNameFromChoose="";
		//借方合计
		private double debit=0;
		//贷方合计
		private double credit=0;
		#endregion

		#region 构造函数和Dispose函数

		public frmAccountItemAddNew(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			assist=iAssist;
		}

		//强制资源清理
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
		#endregion
		
		#region System Conponents窗口组件定义

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemAddNew));
			this.ilAccountItemAddNew = new System.Windows.Forms.ImageList(this.components);
			this.tbAccountItemAddNew = new System.Windows.Forms.ToolBar();
			this.tbAccountItemAddNewNew = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemAddNewSave = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemAddNewCancel = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemAddNewPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemAddNewExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblMark = new System.Windows.Forms.Label();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtStockSellId = new System.Windows.Forms.TextBox();
			this.lblStockSellId = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.dgAccountItemAddNew = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.lblOperator = new System.Windows.Forms.Label();
			this.btnDeleteAccountItem = new System.Windows.Forms.Button();
			this.btnAddNewAccountItem = new System.Windows.Forms.Button();
			this.btnAddAccountItemRemark = new System.Windows.Forms.Button();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAddNew)).BeginInit();
			this.SuspendLayout();
			// 
			// ilAccountItemAddNew
			// 
			this.ilAccountItemAddNew.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemAddNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemAddNew.ImageStream")));
			this.ilAccountItemAddNew.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAccountItemAddNew
			// 
			this.tbAccountItemAddNew.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemAddNew.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								   this.tbAccountItemAddNewNew,
																								   this.tbAccountItemAddNewSave,
																								   this.tbAccountItemAddNewCancel,
																								   this.tbAccountItemAddNewPrint,
																								   this.tbAccountItemAddNewExit});
			this.tbAccountItemAddNew.DropDownArrows = true;
			this.tbAccountItemAddNew.ImageList = this.ilAccountItemAddNew;
			this.tbAccountItemAddNew.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemAddNew.Name = "tbAccountItemAddNew";
			this.tbAccountItemAddNew.ShowToolTips = true;
			this.tbAccountItemAddNew.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemAddNew.TabIndex = 6;
			this.tbAccountItemAddNew.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemAddNew_ButtonClick);
			// 
			// tbAccountItemAddNewNew
			// 
			this.tbAccountItemAddNewNew.ImageIndex = 4;
			this.tbAccountItemAddNewNew.Tag = "tbAccountItemAddNewNew";
			this.tbAccountItemAddNewNew.Text = "新增";
			this.tbAccountItemAddNewNew.ToolTipText = "新增记帐凭证";
			// 
			// tbAccountItemAddNewSave
			// 
			this.tbAccountItemAddNewSave.ImageIndex = 6;
			this.tbAccountItemAddNewSave.Tag = "tbAccountItemAddNewSave";
			this.tbAccountItemAddNewSave.Text = "保存";
			this.tbAccountItemAddNewSave.ToolTipText = "保存";
			// 
			// tbAccountItemAddNewCancel
			// 
			this.tbAccountItemAddNewCancel.ImageIndex = 7;
			this.tbAccountItemAddNewCancel.Tag = "tbAccountItemAddNewCancel";
			this.tbAccountItemAddNewCancel.Text = "取消";
			this.tbAccountItemAddNewCancel.ToolTipText = "取消";
			// 
			// tbAccountItemAddNewPrint
			// 
			this.tbAccountItemAddNewPrint.ImageIndex = 8;
			this.tbAccountItemAddNewPrint.Tag = "tbAccountItemAddNewPrint";
			this.tbAccountItemAddNewPrint.Text = "打印";
			this.tbAccountItemAddNewPrint.ToolTipText = "打印";
			// 
			// tbAccountItemAddNewExit
			// 
			this.tbAccountItemAddNewExit.ImageIndex = 9;
			this.tbAccountItemAddNewExit.Tag = "tbAccountItemAddNewExit";
			this.tbAccountItemAddNewExit.Text = "退出";
			this.tbAccountItemAddNewExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtAccountMonthDate,
																				  this.txtDebit,
																				  this.txtCredit,
																				  this.lblMark,
																				  this.lblAccountDate,
																				  this.txtStockSellId,
																				  this.lblStockSellId,
																				  this.lblDebit,
																				  this.lblCredit});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 51);
			this.gbQuery.TabIndex = 30;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "记帐凭证录入";
			// 
			// txtAccountMonthDate
			// 
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(608, 16);
			this.txtAccountMonthDate.MaxLength = 50;
			this.txtAccountMonthDate.Name = "txtAccountMonthDate";
			this.txtAccountMonthDate.ReadOnly = true;
			this.txtAccountMonthDate.Size = new System.Drawing.Size(112, 21);
			this.txtAccountMonthDate.TabIndex = 96;
			this.txtAccountMonthDate.Text = "";
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(256, 16);
			this.txtDebit.MaxLength = 50;
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 47;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(432, 16);
			this.txtCredit.MaxLength = 50;
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 49;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMark
			// 
			this.lblMark.ForeColor = System.Drawing.Color.Red;
			this.lblMark.Location = new System.Drawing.Point(728, 19);
			this.lblMark.Name = "lblMark";
			this.lblMark.Size = new System.Drawing.Size(42, 16);
			this.lblMark.TabIndex = 78;
			this.lblMark.Text = "未保存";
			// 
			// lblAccountDate
			// 
			this.lblAccountDate.Location = new System.Drawing.Point(552, 19);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 16);
			this.lblAccountDate.TabIndex = 95;
			this.lblAccountDate.Text = "记帐日期";
			// 
			// txtStockSellId
			// 
			this.txtStockSellId.BackColor = System.Drawing.Color.Ivory;
			this.txtStockSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockSellId.Location = new System.Drawing.Point(64, 16);
			this.txtStockSellId.MaxLength = 20;
			this.txtStockSellId.Name = "txtStockSellId";
			this.txtStockSellId.ReadOnly = true;
			this.txtStockSellId.Size = new System.Drawing.Size(128, 21);
			this.txtStockSellId.TabIndex = 3;
			this.txtStockSellId.Text = "";
			// 
			// lblStockSellId
			// 
			this.lblStockSellId.Location = new System.Drawing.Point(8, 19);
			this.lblStockSellId.Name = "lblStockSellId";
			this.lblStockSellId.Size = new System.Drawing.Size(72, 16);
			this.lblStockSellId.TabIndex = 2;
			this.lblStockSellId.Text = "凭证编号";
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(200, 19);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(88, 23);
			this.lblDebit.TabIndex = 46;
			this.lblDebit.Text = "借方余额";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(376, 19);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 48;
			this.lblCredit.Text = "贷方余额";
			// 
			// dgAccountItemAddNew
			// 
			this.dgAccountItemAddNew.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemAddNew.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemAddNew.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgAccountItemAddNew.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemAddNew.CaptionText = "                                                             记帐凭证";
			this.dgAccountItemAddNew.DataMember = "";
			this.dgAccountItemAddNew.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemAddNew.Location = new System.Drawing.Point(8, 104);
			this.dgAccountItemAddNew.Name = "dgAccountItemAddNew";
			this.dgAccountItemAddNew.Size = new System.Drawing.Size(776, 200);
			this.dgAccountItemAddNew.TabIndex = 37;
			this.dgAccountItemAddNew.CurrentCellChanged += new System.EventHandler(this.dgAccountItemAddNew_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 312);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(128, 21);
			this.txtNavigation.TabIndex = 40;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 315);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 39;
			this.lblNavigation.Text = "纪录导航";
			// 
			// txtOperator
			// 
			this.txtOperator.BackColor = System.Drawing.Color.Ivory;
			this.txtOperator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOperator.Location = new System.Drawing.Point(480, 312);
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.ReadOnly = true;
			this.txtOperator.Size = new System.Drawing.Size(112, 21);
			this.txtOperator.TabIndex = 51;
			this.txtOperator.Text = "";
			this.txtOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblOperator
			// 
			this.lblOperator.Location = new System.Drawing.Point(440, 315);
			this.lblOperator.Name = "lblOperator";
			this.lblOperator.TabIndex = 50;
			this.lblOperator.Text = "操作员";
			// 
			// btnDeleteAccountItem
			// 
			this.btnDeleteAccountItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteAccountItem.Location = new System.Drawing.Point(112, 312);
			this.btnDeleteAccountItem.Name = "btnDeleteAccountItem";
			this.btnDeleteAccountItem.Size = new System.Drawing.Size(88, 23);
			this.btnDeleteAccountItem.TabIndex = 94;
			this.btnDeleteAccountItem.Text = "删除科目";
			this.btnDeleteAccountItem.Click += new System.EventHandler(this.btnDeleteAccountItem_Click);
			// 
			// btnAddNewAccountItem
			// 
			this.btnAddNewAccountItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddNewAccountItem.Location = new System.Drawing.Point(16, 312);
			this.btnAddNewAccountItem.Name = "btnAddNewAccountItem";
			this.btnAddNewAccountItem.Size = new System.Drawing.Size(88, 23);
			this.btnAddNewAccountItem.TabIndex = 93;
			this.btnAddNewAccountItem.Text = "新增科目";
			this.btnAddNewAccountItem.Click += new System.EventHandler(this.btnAddNewAccountItem_Click);
			// 
			// btnAddAccountItemRemark
			// 
			this.btnAddAccountItemRemark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddAccountItemRemark.Location = new System.Drawing.Point(208, 312);
			this.btnAddAccountItemRemark.Name = "btnAddAccountItemRemark";
			this.btnAddAccountItemRemark.Size = new System.Drawing.Size(88, 23);
			this.btnAddAccountItemRemark.TabIndex = 92;
			this.btnAddAccountItemRemark.Text = "添加摘要";
			this.btnAddAccountItemRemark.Click += new System.EventHandler(this.btnAddAccountItemRemark_Click);
			// 
			// frmAccountItemAddNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 341);
			this.ControlBox = false;
			this.Controls.Add(this.btnDeleteAccountItem);
			this.Controls.Add(this.btnAddNewAccountItem);
			this.Controls.Add(this.btnAddAccountItemRemark);
			this.Controls.Add(this.txtOperator);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblOperator);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgAccountItemAddNew);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbAccountItemAddNew);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemAddNew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "记帐凭证录入";
			this.Load += new System.EventHandler(this.frmAccountItemAddNew_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemAddNew)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region 事件处理函数

		#region 窗口事件
		//添加窗口载入自动运行函数
		private void frmAccountItemAddNew_Load(object sender, System.EventArgs e)
		{
			//禁用MdiMenu
			ClientAssist.UnableMenu(this.MdiParent);

			//获得明细科目和记帐凭证数据集
			try
			{
				this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
				accountItems=accountItem.GetNewAccountItem(assist.CompanyId);
				this.Cursor=System.Windows.Forms.Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=System.Windows.Forms.Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Exit (button 4) stays enabled so the user can still leave the form.
				UnableButton();
				isError=true;
				return;
			}
			//通讯失败
			if(accountItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				isError=true;
			}
			else
			{
				//加入修改事件
				accountItems.Tables["view_AccountItems_Accounts"].ColumnChanging+=new DataColumnChangeEventHandler(this.AccountItems_ColumnChanging); 
				accountItems.Tables["view_AccountItems_Accounts"].ColumnChanged+=new DataColumnChangeEventHandler(this.AccountItems_ColumnChanged);
				
				//给句柄赋值
				this.txtStockSellId.Text=assist.CompanyId+assist.GetPrimaryKeyByDate();
				this.txtAccountMonthDate.Text=assist.CompanyAccountMonthDateToday.ToLongDateString();
				this.txtOperator.Text=assist.EmployeeId;

				//数据网格去掉主键
				try
				{
					CreateStyles(this.dgAccountItemAddNew);
					dv=new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
					// Rows can be added only through the Add button, so each line has an account
					// picked from the list and all its fixed fields filled.
					dv.AllowNew=false;
					this.dgAccountItemAddNew.DataSource=dv;
					//更新导航
					UpdateNavigator(0,0);
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					isError=true;
				}
			}
		}
		#endregion
		
		#region 计算借贷合计函数
		private void CaluDebitCredit(DataSet iDataSet)
		{
			try
			{
				// Totals are rebuilt from scratch on every call so removed or edited lines never
				// linger. N2 shows 1234.5 as "1,234.50" in the current culture.
				debit=0;
				credit=0;
				for(int i=0;i<iDataSet.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
				{
					DataRow dr=iDataSet.Tables["view_AccountItems_Accounts"].Rows[i];
					debit=debit+Convert.ToDouble(dr["AccountItemDebit"]);
					credit=credit+Convert.ToDouble(dr["AccountItemCredit"]);
				}
				this.txtDebit.Text=String.Format("{0:N2}",debit);
				this.txtCredit.Text=String.Format("{0:N2}",credit);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
		}
		#endregion
        		
		#region 修改事件函数
		private void AccountItems_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="AccountItemDebit")
					if(e.ProposedValue==null || e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
				if(e.Column.ColumnName=="AccountItemCredit")
					if(e.ProposedValue==null || e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				e.ProposedValue=0;
			}
		}
		private void AccountItems_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="AccountItemDebit")
				{
					if(e.ProposedValue==null || e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
					// Totals are recomputed only after the new value is in the row, which is why
					// this runs in ColumnChanged rather than ColumnChanging.
					CaluDebitCredit(accountItems);
				}
				if(e.Column.ColumnName=="AccountItemCredit")
				{
					if(e.ProposedValue==null || e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
					CaluDebitCredit(accountItems);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				e.ProposedValue=0;
			}
		}
		
		#endregion

		#region 移动焦点函数
		//DataGrid存在BUG，用来解决最后一行输入完数据后立即删除，将不能正确保存数据
		private void MoveCurrencyCell()
		{
			try
			{
				if(accountItems!=null)
				{
					int currentRow=dgAccountItemAddNew.CurrentCell.RowNumber;
					int currentColumn=dgAccountItemAddNew.CurrentCell.ColumnNumber;
					// Moving the current cell off the grid and back forces the DataGrid to commit
					// the cell being typed in, and EndCurrentEdit then pushes it into the DataRow.
					// Every action that reads or changes the rows calls this first, or the last
					// typed amount would be missed by totals, checks and saving.
					dgAccountItemAddNew.CurrentCell=new DataGridCell(-1,-1);
					dgAccountItemAddNew.CurrentCell=new DataGridCell(currentRow,currentColumn);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#endregion
		
		#region 检查数据函数
		//检查新窗口设置是否合理
		private bool CheckNew()
		{
			try
			{
				if(isNew)
				{
					// Balance is checked to the cent, before the row count. With no rows both
					// totals are 0 and pass, so the empty check below catches that case.
					if(Math.Round(debit,2)!=Math.Round(credit,2))
					{
						MessageBox.Show("借方金额不等于贷方金额！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return false;
					}
					if(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count==0)
					{
						MessageBox.Show("没有明细科目！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return false;
					}
					for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
					{
						DataRow dr=accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
						// Each line must have exactly one side filled: debit 100 with credit 0
						// passes, 0 with 0 and 100 with 100 are both rejected. UpdateAccountItems
						// relies on this to pick the direction.
						if(Convert.ToDouble(dr["AccountItemDebit"])==0 && Convert.ToDouble(dr["AccountItemCredit"])==0)
						{
							MessageBox.Show("\""+dr["AccountName"].ToString()+"\"借贷不能都是0！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return false;						
						}
						if(Convert.ToDouble(dr["AccountItemDebit"])!=0 && Convert.ToDouble(dr["AccountItemCredit"])!=0)
						{
							MessageBox.Show("\""+dr["AccountName"].ToString()+"\"借贷不能都不是0！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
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

		//计算未被删掉纪录个数
		private int CountUnDeletedRecord()
		{
			int iCount=0;
			try
			{
				for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
				{
					DataRow dr=accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
					// Deleted rows stay in Rows with state Deleted until AcceptChanges, so they
					// are skipped here.
					if(dr.RowState!=DataRowState.Deleted)
						iCount=iCount+1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				iCount=0;
			}
			return iCount;

		}
		#endregion
		
		#region 更新导航函数
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// Position is 1-based, giving for example "第2/5个科目". Zero of zero means the
				// voucher is empty.
				this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个科目";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		
		}
		#endregion
		
		#region 生成表头函数
		private void CreateStyles(DataGrid dg)
		{
			//增加DataGridTableStyle
			DataGridTableStyle ts=new DataGridTableStyle();
			// The style applies only when MappingName equals the bound table name.
			ts.MappingName="view_AccountItems_Accounts";
			ts.HeaderBackColor=System.Drawing.Color.Ivory;


			//生成列表头
			DataGridTextBoxColumn dgTextBoxColumn1=new DataGridTextBoxColumn();
			dgTextBoxColumn1.HeaderText="会计分录流水号";
			dgTextBoxColumn1.MappingName="AccountItemId";
			// Width 0 hides the id, but it stays grid column 0, which delete reads. Remark must
			// stay column 3 and debit column 4 for the add-account and add-summary handlers.
			dgTextBoxColumn1.Width=0;
			dgTextBoxColumn1.NullText="";
			dgTextBoxColumn1.Alignment=HorizontalAlignment.Left;
			dgTextBoxColumn1.ReadOnly=true;

			DataGridTextBoxColumn dgTextBoxColumn2=new DataGridTextBoxColumn();
			dgTextBoxColumn2.HeaderText="科目编号";
			dgTextBoxColumn2.MappingName="AccountId";
			dgTextBoxColumn2.Width=105;
			dgTextBoxColumn2.NullText="";
			dgTextBoxColumn2.Alignment=HorizontalAlignment.Left;
			dgTextBoxColumn2.ReadOnly=true;
				
			DataGridTextBoxColumn dgTextBoxColumn3=new DataGridTextBoxColumn();
			dgTextBoxColumn3.HeaderText="科目名称";
			dgTextBoxColumn3.MappingName="AccountName";
			dgTextBoxColumn3.Width=220;
			dgTextBoxColumn3.NullText="";
			dgTextBoxColumn3.Alignment=HorizontalAlignment.Left;
			dgTextBoxColumn3.ReadOnly=true;
			
			DataGridTextBoxColumn dgTextBoxColumn4=new DataGridTextBoxColumn();
			dgTextBoxColumn4.HeaderText="摘要";
			dgTextBoxColumn4.MappingName="Remark";
			dgTextBoxColumn4.Width=220;
			dgTextBoxColumn4.NullText="";
			dgTextBoxColumn4.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTextBoxColumn5=new DataGridTextBoxColumn();
			dgTextBoxColumn5.HeaderText="借方金额";
			dgTextBoxColumn5.MappingName="AccountItemDebit";
			dgTextBoxColumn5.Width=80;
			dgTextBoxColumn5.NullText="";
			dgTextBoxColumn5.Alignment=HorizontalAlignment.Center;
			dgTextBoxColumn5.Format="N2"; 

			DataGridTextBoxColumn dgTextBoxColumn6=new DataGridTextBoxColumn();
			dgTextBoxColumn6.HeaderText="贷方金额";
			dgTextBoxColumn6.MappingName="AccountItemCredit";
			dgTextBoxColumn6.Width=80;
			dgTextBoxColumn6.NullText="";
			dgTextBoxColumn6.Alignment=HorizontalAlignment.Center;
			dgTextBoxColumn6.Format="N2"; 
			
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{
																	  dgTextBoxColumn1,
																	  dgTextBoxColumn2,
																	  dgTextBoxColumn3,
																	  dgTextBoxColumn4,
																	  dgTextBoxColumn5,
																	  dgTextBoxColumn6
																  });
			//数据网格增加表头
			dg.TableStyles.Add(ts);
		}
		#endregion
		#region 无效按棵
		private void UnableButton()
		{
			// Indices 0–3 are New, Save, Cancel and Print in the order added to the toolbar. Exit
			// at index 4 is left on.
			this.tbAccountItemAddNew.Buttons[0].Enabled=false;
			this.tbAccountItemAddNew.Buttons[1].Enabled=false;
			this.tbAccountItemAddNew.Buttons[2].Enabled=false;
			this.tbAccountItemAddNew.Buttons[3].Enabled=false;
			this.btnAddNewAccountItem.Enabled=false;
			this.btnDeleteAccountItem.Enabled=false;
			this.btnAddAccountItemRemark.Enabled=false;
		}
		#endregion
		#region dataGrid事件
		private void dgAccountItemAddNew_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(accountItems!=null)
					if(accountItems.Tables["view_AccountItems_Accounts"].Rows.Count!=0)
						UpdateNavigator(dgAccountItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					else
						UpdateNavigator(0,0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
	
		}
		#endregion
		
		#region 判断科目是否被添加函数
		/// <summary>
		/// Returns false, after warning, when the account is already on the voucher, and true when
		/// it may be added. So an account appears at most once per voucher.
		/// </summary>
		private bool CheckAccountItemExist(string iAccountId)
		{
			try
			{
				for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
				{
					DataRow dr=accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
					if(dr["AccountId"].ToString()==iAccountId)
					{
						MessageBox.Show("已存在该科目！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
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
		#endregion
		#region 新增明细科目事件
		private void btnAddNewAccountItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew && accountItems!=null)
				{
					frmAccountChoose facAccountChoose=new frmAccountChoose(accountItems.Tables["StockSellStorage_Accounts"]);
					facAccountChoose.ShowDialog();
					// The chooser returns its pick through shared static fields. They are cleared
					// right after reading so a later dialog closed without a choice is not taken
					// as the same account again.
					if(Assist.accountId!="")
					{
						accountIdFromChoose=Assist.accountId;
						accountNameFromChoose=Assist.accountName;
						Assist.accountId="";
						Assist.accountName="";
						if(CheckAccountItemExist(accountIdFromChoose))
						{
							MoveCurrencyCell();
							try
							{
								DataRow dr;
								dr=accountItems.Tables["view_AccountItems_Accounts"].NewRow();
								dr["AccountItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
								dr["CompanyId"]=assist.CompanyId;
								dr["StockSellId"]=this.txtStockSellId.Text;
								dr["AccountId"]=accountIdFromChoose;
								dr["AccountName"]=accountNameFromChoose;
								dr["AccountItemDebit"]=0;
								dr["AccountItemCredit"]=0;
								dr["AccountItemIsCheck"]=false;
								dr["AccountItemDate"]=assist.CompanyAccountMonthDateToday;
								dr["AccountItemHandler"]=assist.EmployeeId;
								dr["AccountItemChecker"]="";
								dr["AccountItemBalance"]=0;
								dr["AccountItemMark"]="";
								dr["Remark"]="";
								dr["Operator"]=assist.EmployeeId;
								dr["OperationTime"]=DateTime.Now;
								accountItems.Tables["view_AccountItems_Accounts"].Rows.Add(dr);
								this.dgAccountItemAddNew.Refresh();
								// The view hides deleted rows, so the new row sits at the
								// undeleted count minus one. With 3 rows and 1 deleted, adding
								// makes 3 visible rows and selects index 2, column 3 (Remark).
								this.dgAccountItemAddNew.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,3);
								UpdateNavigator(dgAccountItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}				
						}
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		#endregion
		#region 删除明细科目事件
		private void btnDeleteAccountItem_Click(object sender, System.EventArgs e)
		{
			if(isNew && accountItems!=null)
			{
				MoveCurrencyCell();
				try
				{
					for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
					{
						DataRow dr=accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
						if(dr.RowState!=DataRowState.Deleted)
							if(dr["AccountItemId"].ToString()==this.dgAccountItemAddNew[this.dgAccountItemAddNew.CurrentCell.RowNumber,0].ToString())
							{
								dr.Delete();
								CaluDebitCredit(accountItems);
								UpdateNavigator(dgAccountItemAddNew.CurrentCell.RowNumber+1,CountUnDeletedRecord());
								break;
							}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}				
			}
	
		}
		#endregion
		#region 添加摘要事件
		private void btnAddAccountItemRemark_Click(object sender, System.EventArgs e)
		{
			if(isNew && accountItems!=null)
			{
				MoveCurrencyCell();
				try
				{
					frmAccountSummaryChoose facAccountSummaryChoose=new frmAccountSummaryChoose(accountItems.Tables["StockSellStorage_AccountSummarys"]);
					facAccountSummaryChoose.ShowDialog();
					if(Assist.accountSummary!="")
					{
						// After the summary is written into Remark, the cursor moves to the debit
						// column for the amount.
						dgAccountItemAddNew[dgAccountItemAddNew.CurrentCell.RowNumber,3]=Assist.accountSummary;
						Assist.accountSummary="";
						dgAccountItemAddNew.CurrentCell=new DataGridCell(dgAccountItemAddNew.CurrentCell.RowNumber,4);
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		#region 设置已保存事件
		private void SetMark()
		{
			this.lblMark.Text="已保存";
			this.lblMark.ForeColor=System.Drawing.Color.FromName("Blue");
			this.dgAccountItemAddNew.ReadOnly=true;
			// Save and Cancel are turned off, and the read-only grid stops further edits to the
			// saved voucher.
			this.tbAccountItemAddNew.Buttons[1].Enabled=false;
			this.tbAccountItemAddNew.Buttons[2].Enabled=false;
		}
		#endregion
		#region 刷新窗口函数
		private void RefreshForm()
		{
			try
			{
				frmAccountItemAddNew frmNew=new frmAccountItemAddNew((frmMain)this.MdiParent,assist);
				frmNew.Show();
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}	
		#endregion		
		#region 更新记账凭证
		private string UpdateAccountItems()
		{
			string strResult="";
			string debitCreditMark="";
			for(int i=0;i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
			{
				DataRow dr=accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				// A line stored by an earlier, failed save was accepted then, and is not stored
				// again.
				if(dr.RowState!=DataRowState.Added)
					continue;
				// Direction comes from whichever side is non-zero, which CheckNew guarantees is
				// exactly one. Each line gets its own freshly generated key, not the AccountItemId
				// shown in the grid.
				if(Convert.ToDouble(dr["AccountItemDebit"])!=0)
					debitCreditMark="借";
				else
					debitCreditMark="贷";
				int iStart=strResult.Length;
				strResult=strResult+accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,this.txtStockSellId.Text,dr["AccountId"].ToString(),Convert.ToDouble(dr["AccountItemDebit"]),Convert.ToDouble(dr["AccountItemCredit"]),false,assist.CompanyAccountMonthDateToday,assist.EmployeeId,"",0,debitCreditMark,dr["Remark"].ToString(),assist.EmployeeId,DateTime.Now);
				if(strResult.IndexOf("失败",iStart)==-1)
					dr.AcceptChanges();
			}
			return strResult;		
		}
		#endregion
		#region tbAccountItemAddNew_ButtonClick事件
		private void tbAccountItemAddNew_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbAccountItemAddNew.Buttons.IndexOf(e.Button))
			{
				case 0:
				{
					// A new voucher is allowed only after the current one is saved.
					if(isNew)
						MessageBox.Show("请先保存当前记帐凭证！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
					else
						RefreshForm();
				}
					break;
				case 1:
				{
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{
							if(!CheckNew())
								break;
							try
							{
								this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
								string strResult=UpdateAccountItems();				
								this.Cursor=System.Windows.Forms.Cursors.Default;
								// UpdateAccountItems joins every insert result into one string, so
								// a single "失败" from any line treats the whole save as failed.
								// Rows inserted before that line are not undone here.
								if (strResult.IndexOf("失败")==-1) 
								{
									// AcceptChanges makes the saved rows the baseline, so a later
									// Cancel (RejectChanges) cannot roll them back. It also drops
									// deleted rows from Rows, which keeps mRecordCount below equal
									// to the visible count.
									accountItems.AcceptChanges();
									isNew=false;
									SetMark();
									MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor=System.Windows.Forms.Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int mRecordCount=accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
						if (mRecordCount==0)
							UpdateNavigator(0,mRecordCount);
						else
							UpdateNavigator(dgAccountItemAddNew.CurrentCell.RowNumber+1,mRecordCount);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
					break;
				case 2:
				{
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{
							// RejectChanges drops every row added or changed since the last
							// AcceptChanges, which on an unsaved voucher is all of them.
							accountItems.RejectChanges();
							this.dgAccountItemAddNew.Refresh();
							UpdateNavigator(0,0);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
					break;
				case 3:
				{
					MoveCurrencyCell();
					// Relative report paths resolve against the current directory. It is saved
					// here and restored in finally, which also runs when break leaves the switch
					// from inside the try.
					string CurrentDirectory=System.IO.Directory.GetCurrentDirectory();
					try
					{
					string strReportPath="";
					// The report is looked for beside the working directory first, then two levels
					// up.
					if(System.IO.File.Exists("CrystalReport/crtAccountItemAddNew.rpt"))
						strReportPath="CrystalReport/crtAccountItemAddNew.rpt";
					else
						if(System.IO.File.Exists(@"../../CrystalReport/crtAccountItemAddNew.rpt"))
							strReportPath=@"../../CrystalReport/crtAccountItemAddNew.rpt";
						else
						{
							strReportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}						
					if(accountItems==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						break;
					}
					else
					{
						//以下代码为水晶报表的调用代码
						frmCrystalReport fcrtAccountItemAddNew=new frmCrystalReport(accountItems,strReportPath,assist.CompanyReportHeader+"记帐凭证",this.txtStockSellId.Text);
						//把几个报表参数传过去
						fcrtAccountItemAddNew.ShowDialog();
					}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{						
						System.IO.Directory.SetCurrentDirectory(CurrentDirectory);
					}	
				}
					break;
				case 4:
				{
					// After a load failure there is nothing to save, so Exit closes without
					// asking. The menu is re-enabled on every close path because Load disabled it.
					if(isError)
					{
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					else
					{	
						MoveCurrencyCell();
						if(isNew)
						{
							DialogResult res=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Yes validates and saves, closing only on success. No closes and
							// discards. Cancel keeps the form open.
							if(res==DialogResult.Yes)
							{
								if(!CheckNew())
									break;
								try
								{																								
									this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
									string strResult=UpdateAccountItems();				
									this.Cursor=System.Windows.Forms.Cursors.Default;
									if (strResult.IndexOf("失败")==-1) 
									{
										accountItems.AcceptChanges();
										isNew=false;
										SetMark();
										MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor=System.Windows.Forms.Cursors.Default;					
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else
								if(res==DialogResult.No)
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
				}
					break;
			}	
		}
		#endregion
		#endregion	
	}
}
