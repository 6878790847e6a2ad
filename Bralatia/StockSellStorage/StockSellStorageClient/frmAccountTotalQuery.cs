/*
 * Loads one month of account totals through Accounts.GetAccountsTotal and shows them in a
 * read-only grid. Only rows whose AccountGrade is '1' are shown, and their balances are summed
 * into the debit and credit boxes. The toolbar's enabled state acts as the form's mode: search
 * (button 0) is available before a query, and buttons 1 to 6 after a successful one. Re-search
 * returns to the first mode. Pressing Enter fires the hidden button, which repeats the toolbar
 * search. Loading the form disables the parent's menu, and only the exit button enables it again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountTotalQuery 的摘要说明。
	/// </summary>
	public class frmAccountTotalQuery : System.Windows.Forms.Form
	{

		#region Private Control

		/// <summary>
		/// Supplies the company id, account month date and report header used by the query and
		/// print paths; set once in the constructor.
		/// </summary>
		private Assist assist=null;

		private System.Windows.Forms.DataGrid dgAccountTotalQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountTotalQuery;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryLast;
		private System.Windows.Forms.ImageList ilAccountTotalQuery;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryPrint;
		private System.Windows.Forms.ToolBarButton tbAccountTotalQueryExit;

		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region add control
		/// <summary>
		/// Business object whose GetAccountsTotal call fills the accounts dataset on each search.
		/// </summary>
		private Accounts account=new Accounts();

		/// <summary>
		/// View over the returned table, filtered to grade '1' rows; it is the grid's data source,
		/// so the grid shows only those rows.
		/// </summary>
		private System.Data.DataView dv=null;
		/// <summary>
		/// Null until the first query returns; the print case checks it before opening the report.
		/// </summary>
		private System.Data.DataSet accounts=null;

		/// <summary>
		/// Row count of the whole returned table, taken before the grade filter; shown as the total
		/// in the navigator.
		/// </summary>
		private int recordCount=0;
		/// <summary>
		/// Number of rows the previous and next buttons jump by.
		/// </summary>
		private int pageCount=17;

		/// <summary>
		/// Zero-sized and set as the form's AcceptButton, so Enter runs its Click handler without a
		/// visible control.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;

		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.ToolTip ttAccountTotalQuery;
		#endregion

		#region new function
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmAccountTotalQuery(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Makes the form open inside the main window, whose menu the Load and exit handlers
			// toggle through ClientAssist.
			this.MdiParent=parent;

			assist=iAssist;
		}
		#endregion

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountTotalQuery));
			this.dgAccountTotalQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tbAccountTotalQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountTotalQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountTotalQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountTotalQuery = new System.Windows.Forms.ImageList(this.components);
			this.btnHidden = new System.Windows.Forms.Button();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblCredit = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.ttAccountTotalQuery = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountTotalQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgAccountTotalQuery
			// 
			this.dgAccountTotalQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountTotalQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountTotalQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountTotalQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgAccountTotalQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountTotalQuery.CaptionText = "                                                           总分类帐";
			this.dgAccountTotalQuery.DataMember = "";
			this.dgAccountTotalQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountTotalQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountTotalQuery.Name = "dgAccountTotalQuery";
			this.dgAccountTotalQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountTotalQuery.TabIndex = 67;
			this.dgAccountTotalQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountTotalQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 66;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 65;
			this.lblNavigation.Text = "纪录导航";
			// 
			// tbAccountTotalQuery
			// 
			this.tbAccountTotalQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountTotalQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountTotalQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									this.tbAccountTotalQuerySearch,
																									this.tbAccountTotalQueryReSearch,
																									this.tbAccountTotalQueryFirst,
																									this.tbAccountTotalQueryPrevious,
																									this.tbAccountTotalQueryNext,
																									this.tbAccountTotalQueryLast,
																									this.tbAccountTotalQueryPrint,
																									this.tbAccountTotalQueryExit});
			this.tbAccountTotalQuery.DropDownArrows = true;
			this.tbAccountTotalQuery.ImageList = this.ilAccountTotalQuery;
			this.tbAccountTotalQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountTotalQuery.Name = "tbAccountTotalQuery";
			this.tbAccountTotalQuery.ShowToolTips = true;
			this.tbAccountTotalQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountTotalQuery.TabIndex = 64;
			this.tbAccountTotalQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountTotalQuery_ButtonClick);
			// 
			// tbAccountTotalQuerySearch
			// 
			this.tbAccountTotalQuerySearch.ImageIndex = 10;
			this.tbAccountTotalQuerySearch.Tag = "tbAccountTotalQuerySearch";
			this.tbAccountTotalQuerySearch.Text = "查询";
			this.tbAccountTotalQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountTotalQueryReSearch
			// 
			this.tbAccountTotalQueryReSearch.ImageIndex = 11;
			this.tbAccountTotalQueryReSearch.Tag = "tbAccountTotalQueryReSearch";
			this.tbAccountTotalQueryReSearch.Text = "重查";
			this.tbAccountTotalQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountTotalQueryFirst
			// 
			this.tbAccountTotalQueryFirst.ImageIndex = 0;
			this.tbAccountTotalQueryFirst.Tag = "tbAccountTotalQueryFirst";
			this.tbAccountTotalQueryFirst.Text = "首页";
			this.tbAccountTotalQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountTotalQueryPrevious
			// 
			this.tbAccountTotalQueryPrevious.ImageIndex = 1;
			this.tbAccountTotalQueryPrevious.Tag = "tbAccountTotalQueryPrevious";
			this.tbAccountTotalQueryPrevious.Text = "上页";
			this.tbAccountTotalQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountTotalQueryNext
			// 
			this.tbAccountTotalQueryNext.ImageIndex = 2;
			this.tbAccountTotalQueryNext.Tag = "tbAccountTotalQueryNext";
			this.tbAccountTotalQueryNext.Text = "下页";
			this.tbAccountTotalQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountTotalQueryLast
			// 
			this.tbAccountTotalQueryLast.ImageIndex = 3;
			this.tbAccountTotalQueryLast.Tag = "tbAccountTotalQueryLast";
			this.tbAccountTotalQueryLast.Text = "末页";
			this.tbAccountTotalQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountTotalQueryPrint
			// 
			this.tbAccountTotalQueryPrint.ImageIndex = 8;
			this.tbAccountTotalQueryPrint.Tag = "tbAccountTotalQueryPrint";
			this.tbAccountTotalQueryPrint.Text = "打印";
			this.tbAccountTotalQueryPrint.ToolTipText = "打印";
			// 
			// tbAccountTotalQueryExit
			// 
			this.tbAccountTotalQueryExit.ImageIndex = 9;
			this.tbAccountTotalQueryExit.Tag = "tbAccountTotalQueryExit";
			this.tbAccountTotalQueryExit.Text = "退出";
			this.tbAccountTotalQueryExit.ToolTipText = "退出";
			// 
			// ilAccountTotalQuery
			// 
			this.ilAccountTotalQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountTotalQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountTotalQuery.ImageStream")));
			this.ilAccountTotalQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(394, 226);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 73;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtDebit,
																				  this.txtCredit,
																				  this.lblCredit,
																				  this.lblDebit});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 102;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "科目金额汇总";
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(64, 16);
			this.txtDebit.MaxLength = 50;
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 98;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountTotalQuery.SetToolTip(this.txtDebit, "借方 = 贷方");
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(240, 16);
			this.txtCredit.MaxLength = 50;
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 100;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttAccountTotalQuery.SetToolTip(this.txtCredit, "借方 = 贷方");
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(184, 19);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 99;
			this.lblCredit.Text = "贷方余额";
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(8, 19);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 97;
			this.lblDebit.Text = "借方余额";
			// 
			// frmAccountTotalQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.dgAccountTotalQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbAccountTotalQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountTotalQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "总分类帐";
			this.Load += new System.EventHandler(this.frmAccountTotalQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountTotalQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region load event

		/// <summary>
		/// frmAccountTotalQuery 的摘要说明。
		/// </summary>
		private void frmAccountTotalQuery_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until the exit button (case 7) enables it again before
			// closing.
			ClientAssist.UnableMenu(this.MdiParent);

			//单据打印所有按钮限制
			this.UnableButton();

			//基本资料样式建立
			CreateStyles(this.dgAccountTotalQuery);
		}

		/// <summary>
		/// 输出导航栏信息
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// Builds text such as "第3/20个科目" from a one-based position and the total row count.
			this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个科目";
		}

		/// <summary>
		/// dataGrid的外观处理
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			// The style applies only while the bound table's name matches this MappingName; the
			// DataView keeps the table name, so the style still takes effect when the view is
			// bound.
			DataGridTableStyle dgs=new DataGridTableStyle();
			dgs.MappingName="StockSellStorage_Accounts";
			dgs.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn colAccountId=new DataGridTextBoxColumn();
			colAccountId.HeaderText="科目编号";
			colAccountId.MappingName="AccountId";
			colAccountId.Width=80;
			colAccountId.NullText="";
			colAccountId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colAccountName=new DataGridTextBoxColumn();
			colAccountName.HeaderText="科目名称";
			colAccountName.MappingName="AccountName";
			colAccountName.Width=130;
			colAccountName.NullText="";
			colAccountName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colAccountTypeName=new DataGridTextBoxColumn();
			colAccountTypeName.HeaderText="科目类型";
			colAccountTypeName.MappingName="AccountTypeName";
			colAccountTypeName.Width=65;
			colAccountTypeName.NullText="";
			colAccountTypeName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colAccountBeginYearDebit=new DataGridTextBoxColumn();
			colAccountBeginYearDebit.HeaderText="年初借方";
			colAccountBeginYearDebit.MappingName="AccountBeginYearDebit";
			colAccountBeginYearDebit.Width=65;
			colAccountBeginYearDebit.NullText="";
			colAccountBeginYearDebit.Alignment=HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, e.g. 1234.5 is shown as "1,234.50"; the
			// other amount columns use the same format.
			colAccountBeginYearDebit.Format="N2";

			DataGridTextBoxColumn colAccountBeginYearCredit=new DataGridTextBoxColumn();
			colAccountBeginYearCredit.HeaderText="年初贷方";
			colAccountBeginYearCredit.MappingName="AccountBeginYearCredit";
			colAccountBeginYearCredit.Width=65;
			colAccountBeginYearCredit.NullText="";
			colAccountBeginYearCredit.Alignment=HorizontalAlignment.Right;
			colAccountBeginYearCredit.Format="N2";

			DataGridTextBoxColumn colAccountBeginDebit=new DataGridTextBoxColumn();
			colAccountBeginDebit.HeaderText="期初借方";
			colAccountBeginDebit.MappingName="AccountBeginDebit";
			colAccountBeginDebit.Width=65;
			colAccountBeginDebit.NullText="";
			colAccountBeginDebit.Alignment=HorizontalAlignment.Right;
			colAccountBeginDebit.Format="N2";

			DataGridTextBoxColumn colAccountBeginCredit=new DataGridTextBoxColumn();
			colAccountBeginCredit.HeaderText="期初贷方";
			colAccountBeginCredit.MappingName="AccountBeginCredit";
			colAccountBeginCredit.Width=65;
			colAccountBeginCredit.NullText="";
			colAccountBeginCredit.Alignment=HorizontalAlignment.Right;
			colAccountBeginCredit.Format="N2";

			DataGridTextBoxColumn colAccountDebit=new DataGridTextBoxColumn();
			colAccountDebit.HeaderText="本期借方";
			colAccountDebit.MappingName="AccountDebit";
			colAccountDebit.Width=65;
			colAccountDebit.NullText="";
			colAccountDebit.Alignment=HorizontalAlignment.Right;
			colAccountDebit.Format="N2";

			DataGridTextBoxColumn colAccountCredit=new DataGridTextBoxColumn();
			colAccountCredit.HeaderText="本期贷方";
			colAccountCredit.MappingName="AccountCredit";
			colAccountCredit.Width=65;
			colAccountCredit.NullText="";
			colAccountCredit.Alignment=HorizontalAlignment.Right;
			colAccountCredit.Format="N2";

			DataGridTextBoxColumn colRemark=new DataGridTextBoxColumn();
			colRemark.HeaderText="备注";
			colRemark.MappingName="Remark";
			colRemark.Width=150;
			colRemark.NullText="";
			colRemark.Alignment=HorizontalAlignment.Center;

			// The columns appear in the grid in this array's order; columns not listed here are
			// not shown.
			dgs.GridColumnStyles.AddRange(new DataGridColumnStyle[]{colAccountId,colAccountName,colAccountTypeName,colAccountBeginYearDebit,colAccountBeginYearCredit,colAccountBeginDebit,colAccountBeginCredit,colAccountDebit,colAccountCredit,colRemark});
			dg.TableStyles.Add(dgs);
		}

		/// <summary>
		/// 所有按钮无效化
		/// </summary>
		private void UnableButton()
		{
			// Indices follow the toolbar's AddRange order: 1 re-search, 2 first, 3 previous, 4
			// next, 5 last, 6 print. Search (0) and exit (7) are left as they are and set by the
			// callers.
			this.tbAccountTotalQuery.Buttons[1].Enabled=false;
			this.tbAccountTotalQuery.Buttons[2].Enabled=false;
			this.tbAccountTotalQuery.Buttons[3].Enabled=false;
			this.tbAccountTotalQuery.Buttons[4].Enabled=false;
			this.tbAccountTotalQuery.Buttons[5].Enabled=false;
			this.tbAccountTotalQuery.Buttons[6].Enabled=false;
		}

		/// <summary>
		/// 所有按钮有效化
		/// </summary>
		private void EnableButton()
		{
			this.tbAccountTotalQuery.Buttons[1].Enabled=true;
			this.tbAccountTotalQuery.Buttons[2].Enabled=true;
			this.tbAccountTotalQuery.Buttons[3].Enabled=true;
			this.tbAccountTotalQuery.Buttons[4].Enabled=true;
			this.tbAccountTotalQuery.Buttons[5].Enabled=true;
			this.tbAccountTotalQuery.Buttons[6].Enabled=true;
		}

		private void dgAccountTotalQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Updates the navigator only after a successful query, which is when search is off
				// and re-search is on; RowNumber is zero-based, hence the +1.
				if(this.tbAccountTotalQuery.Buttons[0].Enabled==false && this.tbAccountTotalQuery.Buttons[1].Enabled==true)
					this.UpdateNavigator(this.dgAccountTotalQuery.CurrentCell.RowNumber+1,this.recordCount);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region  副本
		/// <summary>
		/// 结账处理
		/// </summary>
		private void CaluSum()
		{
			try
			{
				double iDebit=0;
				double iCredit=0;

				// Walks every row of the full table, but the grade check below keeps the totals to
				// the same rows the view displays.
				for(int i=0;i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++)
				{
					System.Data.DataRow dr=this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];

					if(dr["AccountGrade"].ToString()=="1")
					{
						iDebit=iDebit+Convert.ToDouble(dr["AccountBeginDebit"])+Convert.ToDouble(dr["AccountDebit"]);
						iCredit=iCredit+Convert.ToDouble(dr["AccountBeginCredit"])+Convert.ToDouble(dr["AccountCredit"]);
					}
				}

				this.txtDebit.Text=string.Format("{0:N2}",iDebit);
				this.txtCredit.Text=string.Format("{0:N2}",iCredit);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 清空显示信息
		/// </summary>
		private void ClearText()
		{
			this.txtCredit.Text="";
			this.txtDebit.Text="";
		}
		#endregion

		#region tool bar button event

		private void tbAccountTotalQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases are chosen by button position rather than Tag, so reordering the toolbar's
			// buttons changes which case each one runs.
			switch(this.tbAccountTotalQuery.Buttons.IndexOf(e.Button))
			{
					//查询
				case 0:
					try
					{
						this.Cursor=Cursors.WaitCursor;

						// The query window runs from the company's account month date to the same
						// day one month later.
						accounts=account.GetAccountsTotal(assist.CompanyAccountMonthDate,assist.CompanyAccountMonthDate.AddMonths(1),assist.CompanyId);

						this.Cursor=Cursors.Default;
					}
					catch(System.Exception err)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						//无效化所有按钮
						this.UnableButton();
						// Turning search off as well leaves only the exit button usable after a
						// failed call; the hidden button also checks search, so Enter does nothing
						// then.
						this.tbAccountTotalQuery.Buttons[0].Enabled=false;
						break;
					}

					if(accounts==null)
					{
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						
						//无效化所有按钮
						this.UnableButton();
						this.tbAccountTotalQuery.Buttons[0].Enabled=false;
						break;
					}

					try
					{
						// recordCount is the count before the grade filter, so the navigator total
						// can exceed the number of rows the grid shows.
						this.recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;

						if(this.recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							this.ClearText();
						}
						else
						{
							// A new view is built on each query; the filter compares AccountGrade
							// as the string '1'.
							dv=new DataView(accounts.Tables["StockSellStorage_Accounts"]);
							dv.RowFilter="AccountGrade='1'";
							this.dgAccountTotalQuery.DataSource=dv;
							this.dgAccountTotalQuery.ReadOnly=true;

							//纪录位置更新
							this.UpdateNavigator(1,this.recordCount);

							//有效化所有按钮
							this.EnableButton();
							// Search is turned off after EnableButton so a second query needs
							// re-search first; this pair of states is also what the
							// CurrentCellChanged handler checks.
							this.tbAccountTotalQuery.Buttons[0].Enabled=false;

							//结账处理
							this.CaluSum();
						}
					}
					catch(System.Exception err)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						
						//无效化所有按钮
						this.UnableButton();
						this.tbAccountTotalQuery.Buttons[0].Enabled=false;
					}

					break;

					//重新查询
				case 1:
					try
					{
						this.ClearText();

						this.txtNavigation.Text="";
						
						// Clearing the dataset in place empties the table the view is bound to, so
						// the grid refreshes to no rows without rebinding. accounts is non-null
						// here because re-search is only enabled after a successful query.
						accounts.Clear();
						this.dgAccountTotalQuery.Refresh();

						//无效化所有按钮
						this.UnableButton();
						this.tbAccountTotalQuery.Buttons[0].Enabled=true;
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

					//第一页
				case 2:
					try
					{
						// Moves to row 0 and keeps the current column.
						this.dgAccountTotalQuery.CurrentCell=new DataGridCell(0,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

					//上一页
				case 3:
					try
					{
						// Steps back pageCount rows, stopping at row 0; e.g. from row 20 it moves
						// to row 3, and from row 10 to row 0.
						if(this.dgAccountTotalQuery.CurrentCell.RowNumber<pageCount)
							this.dgAccountTotalQuery.CurrentCell=new DataGridCell(0,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
						else
							this.dgAccountTotalQuery.CurrentCell=new DataGridCell(this.dgAccountTotalQuery.CurrentCell.RowNumber-pageCount,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

					//下一页
				case 4:
					try
					{
						// From a row above pageCount, when the table has at least pageCount rows,
						// this first moves to row pageCount-1 (16). The check below then steps
						// again from there. With 40 rows and the cursor on row 0: row 16, then
						// 40-1-16=23 is more than 17, so it ends on row 33.
						if(this.dgAccountTotalQuery.CurrentCell.RowNumber<pageCount && this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count>=pageCount)
							this.dgAccountTotalQuery.CurrentCell=new DataGridCell(pageCount-1,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);

						// When pageCount or fewer rows lie past the current one, it moves to the
						// last row instead of stepping; the count is taken from the full table,
						// not the filtered view.
						if(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1-this.dgAccountTotalQuery.CurrentCell.RowNumber<=pageCount)
							this.dgAccountTotalQuery.CurrentCell=new DataGridCell(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
						else
							this.dgAccountTotalQuery.CurrentCell=new DataGridCell(this.dgAccountTotalQuery.CurrentCell.RowNumber+pageCount,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

					//最一页
				case 5:
					try
					{
						// The last row index is taken from the full table's row count, not from
						// the filtered view.
						this.dgAccountTotalQuery.CurrentCell=new DataGridCell(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,this.dgAccountTotalQuery.CurrentCell.ColumnNumber);
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
					//打印
				case 6:

					//取得当前目录
					string sPreDirectory=System.IO.Directory.GetCurrentDirectory();

					try
					{
						//开始打印
						string sReportPath="";
						// Both relative paths resolve against the current directory: the
						// CrystalReport folder is checked first, then the folder two levels up.
						if(System.IO.File.Exists("CrystalReport/crtAccountTotalQuery.rpt")==true)
							sReportPath="CrystalReport/crtAccountTotalQuery.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtAccountTotalQuery.rpt")==true)
							sReportPath="../../CrystalReport/crtAccountTotalQuery.rpt";
						else
						{
							sReportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// break inside the try leaves the switch, and the finally block still
							// restores the directory.
							break;
						}

						if(this.accounts==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						// The report receives the whole dataset, including rows the grid's filter
						// hides, and a title made of the company report header plus the ledger
						// name.
						frmCrystalReport cr=new frmCrystalReport(this.accounts,sReportPath,assist.CompanyReportHeader+"总分类帐","1");
						cr.ShowDialog();
					}
					catch(System.Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						//设置当前目录
						System.IO.Directory.SetCurrentDirectory(sPreDirectory);
					}
					break;

					//关闭
				case 7:
					// Enables the parent's menu again before closing; this is the only place that
					// reverses the Load handler's disabling.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}

		#endregion

		#region hidden button event

		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Runs only while search is enabled, so after a successful query Enter does nothing
			// until re-search.
			if(this.tbAccountTotalQuery.Buttons[0].Enabled==true)
			{
				try
				{
					this.Cursor=Cursors.WaitCursor;

					// Same query and failure handling as toolbar case 0, with return in place of
					// break.
					this.accounts=this.account.GetAccountsTotal(this.assist.CompanyAccountMonthDate,this.assist.CompanyAccountMonthDate.AddMonths(1),this.assist.CompanyId);

					this.Cursor=Cursors.Default;
				}
				catch(System.Exception err)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					//无效化所有按钮
					this.UnableButton();
					this.tbAccountTotalQuery.Buttons[0].Enabled=false;
					return;
				}

				if(accounts==null)
				{
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						
					//无效化所有按钮
					this.UnableButton();
					this.tbAccountTotalQuery.Buttons[0].Enabled=false;
					return;
				}

				try
				{
					this.recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;

					if(this.recordCount==0)
					{
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.ClearText();
					}
					else
					{
						dv=new DataView(accounts.Tables["StockSellStorage_Accounts"]);
						dv.RowFilter="AccountGrade='1'";
						this.dgAccountTotalQuery.DataSource=dv;
						this.dgAccountTotalQuery.ReadOnly=true;

						//纪录位置更新
						this.UpdateNavigator(1,this.recordCount);

						//有效化所有按钮
						this.EnableButton();
						this.tbAccountTotalQuery.Buttons[0].Enabled=false;

						//结账处理
						this.CaluSum();
					}
				}
				catch(System.Exception err)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						
					//无效化所有按钮
					this.UnableButton();
					this.tbAccountTotalQuery.Buttons[0].Enabled=false;
				}
			}
		}
		#endregion
	}
}
