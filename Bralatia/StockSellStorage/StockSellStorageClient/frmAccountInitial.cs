/*
 * Lets the user enter each account's opening-year debit and credit balances for the current
 * company, shows live totals, and saves the edits. The Load handler fetches the accounts DataSet,
 * binds a view of it to the grid and hooks two column events. The ColumnChanging handler turns
 * blank balances into 0. The ColumnChanged handler copies each balance into its period-begin
 * column and recomputes the totals. Toolbar buttons, dispatched by their index, move the current
 * row, save after two balance checks, reject edits, clear company data, print, or close; all of
 * them share the accounts DataSet, the view dv and the isError flag.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// MDI child form. Load disables the parent's menu, and every path through the Exit button that
	/// calls Close first re-enables it.
	/// </summary>
	public class frmAccountInitial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgAccountInitial;
		private System.Windows.Forms.ToolBar tbAccountInitial;
		private System.Windows.Forms.ToolBarButton tbAccountInitialFirst;
		private System.Windows.Forms.ToolBarButton tbAccountInitialPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountInitialNext;
		private System.Windows.Forms.ToolBarButton tbAccountInitialLast;
		private System.Windows.Forms.ToolBarButton tbAccountInitialSave;
		private System.Windows.Forms.ToolBarButton tbAccountInitialCancel;
		private System.Windows.Forms.ToolBarButton tbAccountInitialPrint;
		private System.Windows.Forms.ToolBarButton tbAccountInitialExit;
		private System.Windows.Forms.ImageList ilAccountInitial;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyId for loading and clearing, EmployeeId for the audit stamps and
		/// CompanyReportHeader for the print title; it is set once, in the constructor.
		/// </summary>
		private StockSellStorageBusiness.Assist assist=null;	

		/// <summary>
		/// View bound to the grid. It stays null when loading fails or returns no rows, which
		/// MoveCurrencyCell checks before ending the current edit.
		/// </summary>
		private DataView dv=null;
		/// <summary>
		/// Set when loading fails, so the Exit button closes without looking for unsaved changes.
		/// </summary>
		private bool isError=false;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCapital;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.TextBox txtCapital;
		private System.Windows.Forms.TextBox txtProfit;
		private System.Windows.Forms.Label lblProfit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.TextBox txtOwe;
		private System.Windows.Forms.Label lblOwe;
		private System.Windows.Forms.ToolBarButton tbAccountInitialClearAccount;
		private System.Windows.Forms.ToolBarButton tbAccountInitialClearBusiness;
		private System.Windows.Forms.ToolTip ttAccountInitial;
		private StockSellStorageBusiness.Accounts account=new StockSellStorageBusiness.Accounts();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Others other=new Others();
		/// <summary>
		/// DataSet returned by GetAccounts, null until Load succeeds; its change tracking decides
		/// what Save sends, what Cancel undoes and whether Exit prompts.
		/// </summary>
		private DataSet accounts=null;

		//设置单页记录条数
		private int pageCount=17;
		//设置存放记录条数的变量
		private int recordCount=0;

		
		/// <summary>
		/// Attaches the form to the given MDI parent. iAssist must not be null, because Load reads
		/// its CompanyId.
		/// </summary>
		public frmAccountInitial(frmMain parent,StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountInitial));
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgAccountInitial = new System.Windows.Forms.DataGrid();
			this.tbAccountInitial = new System.Windows.Forms.ToolBar();
			this.tbAccountInitialFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialSave = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialCancel = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountInitial = new System.Windows.Forms.ImageList(this.components);
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCapital = new System.Windows.Forms.Label();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.lblCredit = new System.Windows.Forms.Label();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.txtCapital = new System.Windows.Forms.TextBox();
			this.txtOwe = new System.Windows.Forms.TextBox();
			this.lblOwe = new System.Windows.Forms.Label();
			this.txtProfit = new System.Windows.Forms.TextBox();
			this.lblProfit = new System.Windows.Forms.Label();
			this.tbAccountInitialClearAccount = new System.Windows.Forms.ToolBarButton();
			this.tbAccountInitialClearBusiness = new System.Windows.Forms.ToolBarButton();
			this.ttAccountInitial = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountInitial)).BeginInit();
			this.SuspendLayout();
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(672, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(112, 21);
			this.txtNavigation.TabIndex = 38;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(616, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 37;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgAccountInitial
			// 
			this.dgAccountInitial.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountInitial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountInitial.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountInitial.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountInitial.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountInitial.CaptionText = "                                               会计科目初始余额列表";
			this.dgAccountInitial.DataMember = "";
			this.dgAccountInitial.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountInitial.Location = new System.Drawing.Point(8, 48);
			this.dgAccountInitial.Name = "dgAccountInitial";
			this.dgAccountInitial.Size = new System.Drawing.Size(776, 368);
			this.dgAccountInitial.TabIndex = 36;
			// 
			// tbAccountInitial
			// 
			this.tbAccountInitial.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountInitial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountInitial.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbAccountInitialFirst,
																								this.tbAccountInitialPrevious,
																								this.tbAccountInitialNext,
																								this.tbAccountInitialLast,
																								this.tbAccountInitialSave,
																								this.tbAccountInitialCancel,
																								this.tbAccountInitialClearBusiness,
																								this.tbAccountInitialClearAccount,
																								this.tbAccountInitialPrint,
																								this.tbAccountInitialExit});
			this.tbAccountInitial.DropDownArrows = true;
			this.tbAccountInitial.ImageList = this.ilAccountInitial;
			this.tbAccountInitial.Location = new System.Drawing.Point(0, 0);
			this.tbAccountInitial.Name = "tbAccountInitial";
			this.tbAccountInitial.ShowToolTips = true;
			this.tbAccountInitial.Size = new System.Drawing.Size(788, 42);
			this.tbAccountInitial.TabIndex = 35;
			this.tbAccountInitial.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountInitial_ButtonClick);
			// 
			// tbAccountInitialFirst
			// 
			this.tbAccountInitialFirst.ImageIndex = 0;
			this.tbAccountInitialFirst.Tag = "tbAccountInitialFirst";
			this.tbAccountInitialFirst.Text = "首页";
			this.tbAccountInitialFirst.ToolTipText = "第一页";
			// 
			// tbAccountInitialPrevious
			// 
			this.tbAccountInitialPrevious.ImageIndex = 1;
			this.tbAccountInitialPrevious.Tag = "tbAccountInitialPrevious";
			this.tbAccountInitialPrevious.Text = "上页";
			this.tbAccountInitialPrevious.ToolTipText = "上一页";
			// 
			// tbAccountInitialNext
			// 
			this.tbAccountInitialNext.ImageIndex = 2;
			this.tbAccountInitialNext.Tag = "tbAccountInitialNext";
			this.tbAccountInitialNext.Text = "下页";
			this.tbAccountInitialNext.ToolTipText = "下一页";
			// 
			// tbAccountInitialLast
			// 
			this.tbAccountInitialLast.ImageIndex = 3;
			this.tbAccountInitialLast.Tag = "tbAccountInitialLast";
			this.tbAccountInitialLast.Text = "末页";
			this.tbAccountInitialLast.ToolTipText = "最后一页";
			// 
			// tbAccountInitialSave
			// 
			this.tbAccountInitialSave.ImageIndex = 6;
			this.tbAccountInitialSave.Tag = "tbAccountInitialSave";
			this.tbAccountInitialSave.Text = "保存";
			this.tbAccountInitialSave.ToolTipText = "保存";
			// 
			// tbAccountInitialCancel
			// 
			this.tbAccountInitialCancel.ImageIndex = 7;
			this.tbAccountInitialCancel.Tag = "tbAccountInitialCancel";
			this.tbAccountInitialCancel.Text = "取消";
			this.tbAccountInitialCancel.ToolTipText = "取消";
			// 
			// tbAccountInitialPrint
			// 
			this.tbAccountInitialPrint.ImageIndex = 8;
			this.tbAccountInitialPrint.Tag = "tbAccountInitialPrint";
			this.tbAccountInitialPrint.Text = "打印";
			this.tbAccountInitialPrint.ToolTipText = "打印";
			// 
			// tbAccountInitialExit
			// 
			this.tbAccountInitialExit.ImageIndex = 9;
			this.tbAccountInitialExit.Tag = "tbAccountInitialExit";
			this.tbAccountInitialExit.Text = "退出";
			this.tbAccountInitialExit.ToolTipText = "退出";
			// 
			// ilAccountInitial
			// 
			this.ilAccountInitial.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountInitial.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountInitial.ImageStream")));
			this.ilAccountInitial.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(360, 427);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.TabIndex = 39;
			this.lblDebit.Text = "借方余额";
			// 
			// lblCapital
			// 
			this.lblCapital.Location = new System.Drawing.Point(16, 427);
			this.lblCapital.Name = "lblCapital";
			this.lblCapital.Size = new System.Drawing.Size(40, 23);
			this.lblCapital.TabIndex = 40;
			this.lblCapital.Text = "资产";
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(416, 424);
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(72, 21);
			this.txtDebit.TabIndex = 43;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountInitial.SetToolTip(this.txtDebit, "借方余额 = 贷方余额");
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(488, 427);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 44;
			this.lblCredit.Text = "贷方余额";
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(544, 424);
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(72, 21);
			this.txtCredit.TabIndex = 45;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountInitial.SetToolTip(this.txtCredit, "借方余额 = 贷方余额");
			// 
			// txtCapital
			// 
			this.txtCapital.BackColor = System.Drawing.Color.Ivory;
			this.txtCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCapital.Location = new System.Drawing.Point(48, 424);
			this.txtCapital.Name = "txtCapital";
			this.txtCapital.ReadOnly = true;
			this.txtCapital.Size = new System.Drawing.Size(72, 21);
			this.txtCapital.TabIndex = 46;
			this.txtCapital.Text = "";
			this.txtCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountInitial.SetToolTip(this.txtCapital, "资产 = 负债 + 所有者权益");
			// 
			// txtOwe
			// 
			this.txtOwe.BackColor = System.Drawing.Color.Ivory;
			this.txtOwe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOwe.Location = new System.Drawing.Point(152, 424);
			this.txtOwe.Name = "txtOwe";
			this.txtOwe.ReadOnly = true;
			this.txtOwe.Size = new System.Drawing.Size(72, 21);
			this.txtOwe.TabIndex = 49;
			this.txtOwe.Text = "";
			this.txtOwe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountInitial.SetToolTip(this.txtOwe, "资产 = 负债 + 所有者权益");
			// 
			// lblOwe
			// 
			this.lblOwe.Location = new System.Drawing.Point(120, 427);
			this.lblOwe.Name = "lblOwe";
			this.lblOwe.Size = new System.Drawing.Size(40, 23);
			this.lblOwe.TabIndex = 48;
			this.lblOwe.Text = "负债";
			// 
			// txtProfit
			// 
			this.txtProfit.BackColor = System.Drawing.Color.Ivory;
			this.txtProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProfit.Location = new System.Drawing.Point(288, 424);
			this.txtProfit.Name = "txtProfit";
			this.txtProfit.ReadOnly = true;
			this.txtProfit.Size = new System.Drawing.Size(72, 21);
			this.txtProfit.TabIndex = 52;
			this.txtProfit.Text = "";
			this.txtProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountInitial.SetToolTip(this.txtProfit, "资产 = 负债 + 所有者权益");
			// 
			// lblProfit
			// 
			this.lblProfit.Location = new System.Drawing.Point(224, 427);
			this.lblProfit.Name = "lblProfit";
			this.lblProfit.Size = new System.Drawing.Size(72, 23);
			this.lblProfit.TabIndex = 51;
			this.lblProfit.Text = "所有者权益";
			// 
			// tbAccountInitialClearAccount
			// 
			this.tbAccountInitialClearAccount.ImageIndex = 5;
			this.tbAccountInitialClearAccount.Tag = "tbAccountInitialClearAccount";
			this.tbAccountInitialClearAccount.Text = "财务";
			this.tbAccountInitialClearAccount.ToolTipText = "清空所有财务记录";
			// 
			// tbAccountInitialClearBusiness
			// 
			this.tbAccountInitialClearBusiness.ImageIndex = 5;
			this.tbAccountInitialClearBusiness.Tag = "tbAccountInitialClearBusiness";
			this.tbAccountInitialClearBusiness.Text = "业务";
			this.tbAccountInitialClearBusiness.ToolTipText = "清空所有业务记录";
			// 
			// frmAccountInitial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 453);
			this.ControlBox = false;
			this.Controls.Add(this.txtProfit);
			this.Controls.Add(this.txtOwe);
			this.Controls.Add(this.txtCapital);
			this.Controls.Add(this.txtCredit);
			this.Controls.Add(this.txtDebit);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblProfit);
			this.Controls.Add(this.lblOwe);
			this.Controls.Add(this.lblCredit);
			this.Controls.Add(this.lblCapital);
			this.Controls.Add(this.lblDebit);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgAccountInitial);
			this.Controls.Add(this.tbAccountInitial);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountInitial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "初始余额设置";
			this.Load += new System.EventHandler(this.frmAccountInitial_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountInitial)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the company's accounts, wires the column events and binds the grid. Any failure
		/// disables the toolbar buttons and sets isError.
		/// </summary>
		private void frmAccountInitial_Load(object sender, System.EventArgs e)
		{ 
			// The parent's menu stays disabled while this form is open; the Exit button is the
			// place that turns it back on.
			ClientAssist.UnableMenu(this.MdiParent);

			//调用业务类取得数据
			try
			{
				this.Cursor=Cursors.WaitCursor;
								
				// The wait cursor is reset on both the success path and the exception path, so the
				// user is never left with a busy pointer.
				accounts=account.GetAccounts(assist.CompanyId);
				
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;

				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton();
				isError=true;

				return;
			}

			//如果业务类返回错误,则说明数据库表出现问题
			if(accounts==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton();
				isError=true;
			}
			else
			{
				//为了拦截页面属性被分配新的数值

				//为了检查页面上的属性的数值是否与数据集中的数值有更改
				accounts.Tables["StockSellStorage_Accounts"].ColumnChanged+=new DataColumnChangeEventHandler(Accounts_ColumnChanged);
				// Both handlers are attached before the grid is bound, so every edit made through
				// the grid passes through them.
				accounts.Tables["StockSellStorage_Accounts"].ColumnChanging+=new DataColumnChangeEventHandler(frmAccountInitial_ColumnChanging);

				try
				{
					// With no accounts there is nothing to edit or total, so the grid is left
					// unbound and only Exit stays usable.
					if(accounts.Tables["StockSellStorage_Accounts"].Rows.Count ==0)
					{
						this.txtNavigation.Text="暂无科目";
						this.ZeroButton();
					}
					else
					{	
						// The table style is added before DataSource is set. Its MappingName
						// matches the table name, so the styled columns apply as soon as the view
						// is bound.
						this.CreateStyles(this.dgAccountInitial);
					
						dv=new DataView(accounts.Tables["StockSellStorage_Accounts"]);
						// Users cannot add or delete rows. Only balances of accounts returned by GetAccounts
						// are edited.
						dv.AllowNew=false;
						dv.AllowDelete=false;
						dgAccountInitial.DataSource=dv;
						
						// Counted once, here; later navigation text recounts the rows through
						// CountUnDeletedRecord instead of using this value.
						recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;

						// Starts at position 1 because the grid opens on its first row.
						this.UpdateNavigator(1,recordCount);
						this.CaluSum();
					}
				}
				catch(Exception Error)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+Error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.ZeroButton();
					isError=true;
				}
			}
		}

		private void frmAccountInitial_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="AccountBeginYearDebit")
				{
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
				}
				else if(e.Column.ColumnName=="AccountBeginYearCredit")
				{
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
				}
			}
			catch(Exception error)
			{
				// Errors are reported but not rethrown, so the edit goes ahead with whatever value
				// was proposed.
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Runs after a year-begin value is stored. It mirrors that value into the matching
		/// period-begin column, which is read-only in the grid, then redraws the grid and
		/// recomputes the totals.
		/// </summary>
		private void Accounts_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="AccountBeginYearDebit")
				{
					// Writing AccountBeginDebit raises ColumnChanged again, but that column
					// matches neither branch, so the handler does not recurse further.
					e.Row["AccountBeginDebit"]=e.ProposedValue;
					this.dgAccountInitial.Refresh();
					CaluSum();
				}
				else if(e.Column.ColumnName=="AccountBeginYearCredit")
				{
					e.Row["AccountBeginCredit"]=e.ProposedValue;
					this.dgAccountInitial.Refresh();
					CaluSum();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reports whether the DataSet holds any added, modified or deleted rows. On error it shows
		/// the message and returns false, which is treated as nothing to save.
		/// </summary>
		private bool CheckChanged()
		{
			try
			{
				return accounts.HasChanges();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Pushes an edit still open in a grid cell into the DataSet, so that HasChanges,
		/// GetChanges and the totals see it.
		/// </summary>
		private void MoveCurrencyCell()
		{
			try
			{
				if(accounts!=null)
				{
					//通过设置CurrentCell使DateGrid中的数据流全部复制到数据集中
					int intRow=dgAccountInitial.CurrentCell.RowNumber;
					int intColumn=dgAccountInitial.CurrentCell.ColumnNumber;
					// Moving the current cell away and then back makes the grid commit the cell
					// being edited, without changing which cell the user is on.
					dgAccountInitial.CurrentCell=new DataGridCell(-1,-1);
					dgAccountInitial.CurrentCell=new DataGridCell(intRow,intColumn);
					// EndCurrentEdit then finishes the row edit on the view, so the values reach
					// the underlying DataRow.
					if(dv!=null)
						this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//UpdateTrace:更新审计信息
		private void UpdateTrace()
		{
			// Stamps the operator and the current time on every Modified row. Save and Exit call
			// it before GetChanges, so the stamps travel with the update.
			try
			{
				for(int i=0;i<accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++)
				{
					DataRow accountRow=accounts.Tables["StockSellStorage_Accounts"].Rows[i];
            
					//判断行是否被删除的最简单的方法,除了行状态为Deleted
					if(accountRow.RowState!=DataRowState.Deleted)
					{
						//如果行状态是Modified这行被修改了
						if(accountRow.RowState==DataRowState.Modified)
						{				
							// Added and Unchanged rows are left unstamped; only Modified rows get
							// the operator id and time.
							accountRow["Operator"]=assist.EmployeeId;
							accountRow["OperationTime"]=DateTime.Now;
						}
					}
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the number of rows not marked Deleted, which navigation uses as the last row
		/// index plus one. If the count fails it shows the error and returns 0.
		/// </summary>
		private int CountUnDeletedRecord()
		{
			int totRow=0;
			try
			{
				for(int i=0;i<accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++)
				{
					DataRow accountRow=accounts.Tables["StockSellStorage_Accounts"].Rows[i];
            
					//判断行是否被删除的最简单的方法,除了行状态为Deleted
					if(accountRow.RowState!=DataRowState.Deleted)
					{
						totRow++;
					}
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				totRow=0;
			}

			return totRow;
		}

		/// <summary>
		/// For example, position 3 of 40 accounts shows as 第3/40个科目.
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个科目";
		}
		
		/// <summary>
		/// Builds the grid's eight columns. Only the two year-begin balance columns are editable;
		/// id, name, type, grade and the two period-begin columns are read-only.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			//声明表格类型风格类的记录
			DataGridTableStyle dgAccountInitialTableStyle=new DataGridTableStyle();
		
			dgAccountInitialTableStyle.MappingName="StockSellStorage_Accounts";
			dgAccountInitialTableStyle.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn dgAccountInitialAccountId=new DataGridTextBoxColumn();
			dgAccountInitialAccountId.HeaderText="科目编号";
			dgAccountInitialAccountId.MappingName="AccountId";
			dgAccountInitialAccountId.Width=75;
			dgAccountInitialAccountId.NullText="";
			dgAccountInitialAccountId.Alignment=HorizontalAlignment.Left;
			dgAccountInitialAccountId.ReadOnly=true;

			DataGridTextBoxColumn dgAccountInitialAccountName=new DataGridTextBoxColumn();
			dgAccountInitialAccountName.HeaderText="科目名称";
			dgAccountInitialAccountName.MappingName="AccountName";
			dgAccountInitialAccountName.Width=224;
			dgAccountInitialAccountName.NullText="";
			dgAccountInitialAccountName.Alignment=HorizontalAlignment.Left;
			dgAccountInitialAccountName.ReadOnly=true;

			DataGridTextBoxColumn dgAccountInitialAccountType=new DataGridTextBoxColumn();
			dgAccountInitialAccountType.HeaderText="科目类型";
			dgAccountInitialAccountType.MappingName="AccountTypeName";
			dgAccountInitialAccountType.Width=70;
			dgAccountInitialAccountType.NullText="";
			dgAccountInitialAccountType.Alignment=HorizontalAlignment.Left;
			dgAccountInitialAccountType.ReadOnly=true;

			DataGridTextBoxColumn dgAccountInitialAccountGrade=new DataGridTextBoxColumn();
			dgAccountInitialAccountGrade.HeaderText="等级";
			dgAccountInitialAccountGrade.MappingName="AccountGrade";
			dgAccountInitialAccountGrade.Width=30;
			dgAccountInitialAccountGrade.NullText="";
			dgAccountInitialAccountGrade.Alignment=HorizontalAlignment.Center;
			dgAccountInitialAccountGrade.ReadOnly=true;

			DataGridTextBoxColumn dgAccountInitialAccountBeginYearDebit=new DataGridTextBoxColumn();
			dgAccountInitialAccountBeginYearDebit.HeaderText="年初借方余额";
			dgAccountInitialAccountBeginYearDebit.MappingName="AccountBeginYearDebit";
			dgAccountInitialAccountBeginYearDebit.Width=80;
			dgAccountInitialAccountBeginYearDebit.NullText="";
			dgAccountInitialAccountBeginYearDebit.Alignment=HorizontalAlignment.Right;
			// N2 shows the balances with two decimals and group separators; the totals boxes use
			// the same format.
			dgAccountInitialAccountBeginYearDebit.Format="N2";

			DataGridTextBoxColumn dgAccountInitialAccountBeginYearCredit=new DataGridTextBoxColumn();
			dgAccountInitialAccountBeginYearCredit.HeaderText="年初贷方余额";
			dgAccountInitialAccountBeginYearCredit.MappingName="AccountBeginYearCredit";
			dgAccountInitialAccountBeginYearCredit.Width=80;
			dgAccountInitialAccountBeginYearCredit.NullText="";
			dgAccountInitialAccountBeginYearCredit.Alignment=HorizontalAlignment.Right;
			dgAccountInitialAccountBeginYearCredit.Format="N2";

			DataGridTextBoxColumn dgAccountInitialAccountBeginDebit=new DataGridTextBoxColumn();
			dgAccountInitialAccountBeginDebit.HeaderText="期初借方余额";
			dgAccountInitialAccountBeginDebit.MappingName="AccountBeginDebit";
			dgAccountInitialAccountBeginDebit.Width=80;
			dgAccountInitialAccountBeginDebit.NullText="";
			dgAccountInitialAccountBeginDebit.Alignment=HorizontalAlignment.Right;
			dgAccountInitialAccountBeginDebit.Format="N2";
			dgAccountInitialAccountBeginDebit.ReadOnly=true;

			DataGridTextBoxColumn dgAccountInitialAccountBeginCredit=new DataGridTextBoxColumn();
			dgAccountInitialAccountBeginCredit.HeaderText="期初贷方余额";
			dgAccountInitialAccountBeginCredit.MappingName="AccountBeginCredit";
			dgAccountInitialAccountBeginCredit.Width=80;
			dgAccountInitialAccountBeginCredit.NullText="";
			dgAccountInitialAccountBeginCredit.Alignment=HorizontalAlignment.Right;
			dgAccountInitialAccountBeginCredit.Format="N2";
			dgAccountInitialAccountBeginCredit.ReadOnly=true;

			// The order of this array is the order of the columns on screen.
			dgAccountInitialTableStyle.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]{dgAccountInitialAccountId,dgAccountInitialAccountName,dgAccountInitialAccountType,dgAccountInitialAccountGrade,dgAccountInitialAccountBeginYearDebit,dgAccountInitialAccountBeginYearCredit,dgAccountInitialAccountBeginDebit,dgAccountInitialAccountBeginCredit});

			dg.TableStyles.Add(dgAccountInitialTableStyle);
		}

		/// <summary>
		/// Disables buttons 0 to 8 (navigation, save, cancel, both clears and print) and leaves
		/// button 9, Exit, enabled so the form can still be closed.
		/// </summary>
		private void ZeroButton()
		{
			tbAccountInitial.Buttons[0].Enabled=false;
			tbAccountInitial.Buttons[1].Enabled=false;
			tbAccountInitial.Buttons[2].Enabled=false;
			tbAccountInitial.Buttons[3].Enabled=false;
			tbAccountInitial.Buttons[4].Enabled=false;
			tbAccountInitial.Buttons[5].Enabled=false;
			tbAccountInitial.Buttons[6].Enabled=false;
			tbAccountInitial.Buttons[7].Enabled=false;
			tbAccountInitial.Buttons[8].Enabled=false;
		}

		//统计总账数
		private void CaluSum()
		{
			try
			{
				// Sums every row of the table and writes the results to the five read-only boxes.
				// It commits the pending cell edit first, so the value just typed is included.
				MoveCurrencyCell();

				double beginYearDebitTotal=0,beginYearCreditTotal=0,assetTotal=0,liabilityTotal=0,equityTotal=0;	

				for(int i=0;i<accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++)
				{
					DataRow accountRow=accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					
					beginYearDebitTotal+=Convert.ToDouble(accountRow["AccountBeginYearDebit"]);
					beginYearCreditTotal+=Convert.ToDouble(accountRow["AccountBeginYearCredit"]);
					// The asset, equity and liability totals use signed balances. Asset rows add
					// debit minus credit. Owner's-equity rows add credit minus debit. Every other
					// type counts as liability and also adds credit minus debit. For example, an
					// asset with debit 500, a liability with credit 300 and an equity row with
					// credit 200 give asset 500, liability 300 and equity 200, and debit and
					// credit totals of 500 each.
					if(accountRow["AccountTypeName"].ToString()=="资产")
						assetTotal+=Convert.ToDouble(accountRow["AccountBeginYearDebit"])-Convert.ToDouble(accountRow["AccountBeginYearCredit"]);
					else if(accountRow["AccountTypeName"].ToString()=="所有者权益")
						equityTotal+=Convert.ToDouble(accountRow["AccountBeginYearCredit"])-Convert.ToDouble(accountRow["AccountBeginYearDebit"]);
					else
						liabilityTotal+=Convert.ToDouble(accountRow["AccountBeginYearCredit"])-Convert.ToDouble(accountRow["AccountBeginYearDebit"]);
				}

				txtDebit.Text=String.Format("{0:N2}",beginYearDebitTotal);
				txtCredit.Text=String.Format("{0:N2}",beginYearCreditTotal);
				txtCapital.Text=String.Format("{0:N2}",assetTotal);
				txtOwe.Text=String.Format("{0:N2}",liabilityTotal);
				txtProfit.Text=String.Format("{0:N2}",equityTotal);
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//CheckSum:验证会计科目期初借方余额合计是否等于贷方余额合计
		private bool CheckSum()
		{
			// Validates the figures CaluSum last wrote to the text boxes, not the rows themselves.
			// It returns false, with a message, when either accounting identity fails.
			try
			{
				MoveCurrencyCell();
			
				// The boxes are parsed back from their N2 text, so the two totals are compared
				// after rounding to two decimals. Differences smaller than that do not block a
				// save.
				if(Convert.ToDouble(txtDebit.Text)!=Convert.ToDouble(txtCredit.Text))
				{
					MessageBox.Show("\"借方余额\" 不等于 \"贷方余额\"！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				
				// The sum uses decimal so that, for example, 0.10 plus 0.20 equals 0.30 exactly.
				if(Convert.ToDecimal(txtCapital.Text)!=Convert.ToDecimal(txtOwe.Text)+Convert.ToDecimal(txtProfit.Text))
				{
					MessageBox.Show("\"资产\" 不等于 \"负债\" 加 \"所有者权益\"！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		#region "工具按钮"
		/// <summary>
		/// Dispatches on the button's position in the toolbar, not on its Tag. Reordering the
		/// Buttons array, or ZeroButton's indexes, changes which action runs.
		/// </summary>
		private void tbAccountInitial_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tbAccountInitial.Buttons.IndexOf(e.Button))
			{
				case 0:
					
					#region 首先将 DataGrid 置为首行
					try
					{
						// Keeps the current column and moves to row 0.
						dgAccountInitial.CurrentCell=new DataGridCell(0,dgAccountInitial.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 1:

					#region page Previous lines
					try
					{
						// Steps back pageCount (17) rows and clamps at row 0. From row 20 it goes
						// to row 3; from row 10 it goes to row 0.
						if(dgAccountInitial.CurrentCell.RowNumber<pageCount)
							dgAccountInitial.CurrentCell=new DataGridCell(0,dgAccountInitial.CurrentCell.ColumnNumber);
						else
							dgAccountInitial.CurrentCell=new DataGridCell(dgAccountInitial.CurrentCell.RowNumber-pageCount,dgAccountInitial.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 2:

					#region Page Next lines
					try
					{	
						// From the first page, it first jumps to the page's last row, 16. It then
						// advances 17 rows, or goes to the final row if 17 or fewer remain. With
						// 40 rows and the cursor on row 3, it moves to row 16; 39−16=23 is more
						// than 17, so it lands on row 33.
						if(dgAccountInitial.CurrentCell.RowNumber<pageCount && this.CountUnDeletedRecord()>=pageCount)
							dgAccountInitial.CurrentCell=new DataGridCell(pageCount-1,dgAccountInitial.CurrentCell.ColumnNumber);

						if(this.CountUnDeletedRecord()-1-dgAccountInitial.CurrentCell.RowNumber<=pageCount)
							dgAccountInitial.CurrentCell=new DataGridCell(this.CountUnDeletedRecord()-1,dgAccountInitial.CurrentCell.ColumnNumber);
						else
							dgAccountInitial.CurrentCell=new DataGridCell(dgAccountInitial.CurrentCell.RowNumber+pageCount,dgAccountInitial.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 3:

					#region 最后行
					try
					{
						// The last row index is the count of rows not marked Deleted, minus one.
						dgAccountInitial.CurrentCell=new DataGridCell(this.CountUnDeletedRecord()-1,dgAccountInitial.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 4:

					#region 保存
					// Commits the open cell before checking for changes, so an edit the user is
					// still typing is saved too.
					MoveCurrencyCell();

					try
					{
						if(CheckChanged())
						{				
							// Stamping runs before CheckSum. A failed check breaks out of the
							// switch without sending anything.
							UpdateTrace();

							//验证会计科目期初借方余额合计是否等于贷方余额合计
							if(!CheckSum())
								break;

							try
							{
								this.Cursor=Cursors.WaitCursor;

								// GetChanges sends only the changed rows. The result string is the
								// only success signal checked here.
								string Result=account.UpdateAccounts(accounts.GetChanges());

								this.Cursor=Cursors.Default;

								// A result containing 失败 is shown as an error, and the local
								// changes stay pending so the user can retry.
								if(Result.IndexOf("失败")==-1)
								{
									// AcceptChanges marks the rows unchanged, so the exit prompt
									// and the next Save no longer see them as edits.
									accounts.AcceptChanges();

									MessageBox.Show(Result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(Result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}

						// Reached when there was nothing to save or the save succeeded; a failure
						// breaks out before this line.
						UpdateNavigator(dgAccountInitial.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 5:

					#region 取消
					MoveCurrencyCell();

					try
					{
						if(CheckChanged())
						{
							// RejectChanges restores the values as last loaded or accepted,
							// including the mirrored period-begin columns. CaluSum then recomputes
							// the totals to match.
							accounts.RejectChanges();

							this.CaluSum();

							UpdateNavigator(dgAccountInitial.CurrentCell.RowNumber+1,CountUnDeletedRecord());
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 6:
					
					#region 清空业务记录
					try
					{
						// Clearing is not undoable, so it needs an explicit Yes. Any other answer
						// does nothing.
						DialogResult dr=MessageBox.Show("警告！您是否真的要清空所有业务记录？建议在操作前先备份数据！","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);

						if (dr==DialogResult.Yes)
						{
							try
							{
								this.Cursor=Cursors.WaitCursor;

								// Clears the current company's business records through Others. A
								// result containing 失败 is shown as an error.
								string Result=other.ClearBusiness(assist.CompanyId);

								this.Cursor=Cursors.Default; 

								if(Result.IndexOf("失败")==-1)
									MessageBox.Show(Result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								else
								{
									MessageBox.Show(Result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;

								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 7:
					
					#region 清空财务记录
					try
					{
						DialogResult dr=MessageBox.Show("警告！您是否真的要清空所有财务记录？建议在操作前先备份数据！","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);

						if (dr==DialogResult.Yes)
						{
							try
							{
								this.Cursor=Cursors.WaitCursor;

								// Same flow as the business clear, but it calls ClearAccount for
								// the company's financial records.
								string Result=other.ClearAccount(assist.CompanyId);

								this.Cursor=Cursors.Default; 

								if(Result.IndexOf("失败")==-1)
									MessageBox.Show(Result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								else
								{
									MessageBox.Show(Result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;

								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion

					break;
				case 8:

					#region CrystalReports 打印
					MoveCurrencyCell();

					//保存当前目录
					string savedDirectory=System.IO.Directory.GetCurrentDirectory();

					try
					{
						//该报表的path,一定得装入一个字符串
						string strReportPath="";

						// Looks for the report relative to the working directory: first under
						// CrystalReport, then two levels up. If neither exists it warns and stops.
						if(System.IO.File.Exists("CrystalReport/crtAccountInitialInput.rpt"))
							strReportPath="CrystalReport/crtAccountInitialInput.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtAccountInitialInput.rpt"))
							strReportPath="../../CrystalReport/crtAccountInitialInput.rpt";
						else
						{
							strReportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
					
						// The accounts check comes after the file check, so a missing report is
						// reported even when no data was loaded.
						if(accounts==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// Passes the in-memory DataSet, so the report includes committed grid
						// edits that are not saved yet. The finally block restores the saved
						// working directory whatever the report form changes.
						frmCrystalReport crptFrm= new frmCrystalReport(accounts,strReportPath,assist.CompanyReportHeader+"会计科目初始余额列表");
						crptFrm.ShowDialog();
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						//恢复原有路径
						System.IO.Directory.SetCurrentDirectory(savedDirectory);
					}
					#endregion

					break;
				case 9:

					#region 退出窗体
					// After a load error there is nothing to save, so the form just re-enables the
					// menu and closes.
					if(!isError)
					{
						MoveCurrencyCell();
						if(CheckChanged())
						{
							// Yes saves under the same rules as the Save button and closes only if
							// the save succeeds. No discards the changes and closes. Cancel keeps
							// the form open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								// A failed CheckSum, a 失败 result or an exception leaves the form
								// open with the edits still pending.
								UpdateTrace();

								//验证会计科目期初借方余额合计是否等于贷方余额合计
								if(!CheckSum())
									break;

								try
								{
									this.Cursor=Cursors.WaitCursor;

									string Result=account.UpdateAccounts(accounts.GetChanges());

									this.Cursor=Cursors.Default;

									if(Result.IndexOf("失败")==-1)
									{
										accounts.AcceptChanges();

										MessageBox.Show(Result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

										ClientAssist.EnableMenu(this.MdiParent);

										this.Close();
									}
									else
									{
										MessageBox.Show(Result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception error)
								{
									this.Cursor=Cursors.Default;

									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
						// Re-enabling the menu before Close undoes the UnableMenu call made in
						// Load.
						ClientAssist.EnableMenu(this.MdiParent);

						this.Close();
					}
					#endregion

					break;
			}
		}
		#endregion

	}
}
