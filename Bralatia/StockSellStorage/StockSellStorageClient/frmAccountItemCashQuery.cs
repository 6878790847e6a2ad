/*
 * Shows the cash journal for account code "101" over the company's current accounting month, as a
 * child window of the main form. Load disables the parent menu and every toolbar button except
 * query and exit, then installs the grid's column layout. A query, started from the toolbar or by
 * pressing Enter, loads a DataSet through AccountItems, binds a date-sorted view to the grid,
 * unlocks buttons 1 to 6, locks query and fills the debit, credit and balance totals. Re-search
 * returns to the first state, the navigation buttons move the grid's current cell, print opens a
 * report dialog and exit restores the menu. The enabled flags of buttons 0 and 1 act as the form's
 * state, so the query, Enter and cell-change handlers depend on them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountItemCashQuery 的摘要说明。
	/// </summary>
	public class frmAccountItemCashQuery : System.Windows.Forms.Form
	{
		/// <summary>
		/// ButtonClick switches on each button's position in this toolbar, and
		/// UnableButton/EnableButton address buttons by index, so changing the AddRange order
		/// changes what every handler does.
		/// </summary>
		private System.Windows.Forms.ToolBar tbAccountItemCashQuery;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountItemCashQueryPrint;
		private System.Windows.Forms.ToolBarButton tbEmployeeItemCashQueryExit;
		private System.Windows.Forms.ImageList ilAccountItemCashQuery;
		private System.Windows.Forms.DataGrid dgAccountItemCashQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Supplies CompanyAccountMonthDate, CompanyId and CompanyReportHeader for queries and
		/// printing, so it must be non-null before a query or print runs.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Sorted view bound to the grid, so grid row numbers follow date order rather than the
		/// table's row order.
		/// </summary>
		private DataView dv = null;
		private AccountItems accountItem = new AccountItems();
		/// <summary>
		/// Stays null until a query returns a DataSet; print checks for null before building the
		/// report.
		/// </summary>
		private System.Data.DataSet accountItems=null;
		/// <summary>
		/// Row count of the last non-empty result, shown as the total in the navigator text.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows the previous and next buttons jump at a time.
		/// </summary>
		private int pageCount = 17;
		/// <summary>
		/// Zero-sized button set as the form's AcceptButton, so pressing Enter runs the query
		/// through btnHidden_Click.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtAccountName;
		private System.Windows.Forms.Label lblProductId;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.Label lblBalance;


		/// <summary>
		/// Sets the form as an MDI child of parent and keeps iAssist for the company values used by
		/// the queries.
		/// </summary>
		public frmAccountItemCashQuery(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			MdiParent = parent;
			assist = iAssist;
		}


		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemCashQuery));
			this.tbAccountItemCashQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountItemCashQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCashQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbEmployeeItemCashQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountItemCashQuery = new System.Windows.Forms.ImageList(this.components);
			this.dgAccountItemCashQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountName = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblBalance = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCashQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbAccountItemCashQuery
			// 
			this.tbAccountItemCashQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemCashQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemCashQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									  this.tbAccountItemCashQuerySearch,
																									  this.tbAccountItemCashQueryReSearch,
																									  this.tbAccountItemCashQueryFirst,
																									  this.tbAccountItemCashQueryPrevious,
																									  this.tbAccountItemCashQueryNext,
																									  this.tbAccountItemCashQueryLast,
																									  this.tbAccountItemCashQueryPrint,
																									  this.tbEmployeeItemCashQueryExit});
			this.tbAccountItemCashQuery.DropDownArrows = true;
			this.tbAccountItemCashQuery.ImageList = this.ilAccountItemCashQuery;
			this.tbAccountItemCashQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemCashQuery.Name = "tbAccountItemCashQuery";
			this.tbAccountItemCashQuery.ShowToolTips = true;
			this.tbAccountItemCashQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemCashQuery.TabIndex = 5;
			this.tbAccountItemCashQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemCashQuery_ButtonClick);
			// 
			// tbAccountItemCashQuerySearch
			// 
			this.tbAccountItemCashQuerySearch.ImageIndex = 10;
			this.tbAccountItemCashQuerySearch.Tag = "tbAccountItemCashQuerySearch";
			this.tbAccountItemCashQuerySearch.Text = "查询";
			this.tbAccountItemCashQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountItemCashQueryReSearch
			// 
			this.tbAccountItemCashQueryReSearch.ImageIndex = 11;
			this.tbAccountItemCashQueryReSearch.Tag = "tbAccountItemCashQueryReSearch";
			this.tbAccountItemCashQueryReSearch.Text = "重查";
			this.tbAccountItemCashQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountItemCashQueryFirst
			// 
			this.tbAccountItemCashQueryFirst.ImageIndex = 0;
			this.tbAccountItemCashQueryFirst.Tag = "tbAccountItemCashQueryFirst";
			this.tbAccountItemCashQueryFirst.Text = "首页";
			this.tbAccountItemCashQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountItemCashQueryPrevious
			// 
			this.tbAccountItemCashQueryPrevious.ImageIndex = 1;
			this.tbAccountItemCashQueryPrevious.Tag = "tbAccountItemCashQueryPrevious";
			this.tbAccountItemCashQueryPrevious.Text = "上页";
			this.tbAccountItemCashQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountItemCashQueryNext
			// 
			this.tbAccountItemCashQueryNext.ImageIndex = 2;
			this.tbAccountItemCashQueryNext.Tag = "tbAccountItemCashQueryNext";
			this.tbAccountItemCashQueryNext.Text = "下页";
			this.tbAccountItemCashQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountItemCashQueryLast
			// 
			this.tbAccountItemCashQueryLast.ImageIndex = 3;
			this.tbAccountItemCashQueryLast.Tag = "tbAccountItemCashQueryLast";
			this.tbAccountItemCashQueryLast.Text = "末页";
			this.tbAccountItemCashQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountItemCashQueryPrint
			// 
			this.tbAccountItemCashQueryPrint.ImageIndex = 8;
			this.tbAccountItemCashQueryPrint.Tag = "tbAccountItemCashQueryPrint";
			this.tbAccountItemCashQueryPrint.Text = "打印";
			this.tbAccountItemCashQueryPrint.ToolTipText = "打印";
			// 
			// tbEmployeeItemCashQueryExit
			// 
			this.tbEmployeeItemCashQueryExit.ImageIndex = 9;
			this.tbEmployeeItemCashQueryExit.Tag = "tbEmployeeItemCashQueryExit";
			this.tbEmployeeItemCashQueryExit.Text = "退出";
			this.tbEmployeeItemCashQueryExit.ToolTipText = "退出";
			// 
			// ilAccountItemCashQuery
			// 
			this.ilAccountItemCashQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemCashQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemCashQuery.ImageStream")));
			this.ilAccountItemCashQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dgAccountItemCashQuery
			// 
			this.dgAccountItemCashQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemCashQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemCashQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemCashQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountItemCashQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemCashQuery.CaptionText = "                                                           现金日记帐";
			this.dgAccountItemCashQuery.DataMember = "";
			this.dgAccountItemCashQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemCashQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountItemCashQuery.Name = "dgAccountItemCashQuery";
			this.dgAccountItemCashQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountItemCashQuery.TabIndex = 39;
			this.dgAccountItemCashQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountItemCashQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 38;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 37;
			this.lblNavigation.Text = "纪录导航";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(504, 424);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 40;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// txtDebit
			// 
			this.txtDebit.BackColor = System.Drawing.Color.Ivory;
			this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebit.Location = new System.Drawing.Point(72, 480);
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.ReadOnly = true;
			this.txtDebit.Size = new System.Drawing.Size(112, 21);
			this.txtDebit.TabIndex = 51;
			this.txtDebit.Text = "";
			this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCredit
			// 
			this.txtCredit.BackColor = System.Drawing.Color.Ivory;
			this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCredit.Location = new System.Drawing.Point(248, 480);
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.ReadOnly = true;
			this.txtCredit.Size = new System.Drawing.Size(112, 21);
			this.txtCredit.TabIndex = 53;
			this.txtCredit.Text = "";
			this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(16, 483);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 50;
			this.lblDebit.Text = "本期借方";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(192, 483);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 52;
			this.lblCredit.Text = "本期贷方";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtAccountName,
																				  this.lblProductId});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 72;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// txtAccountName
			// 
			this.txtAccountName.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountName.Location = new System.Drawing.Point(64, 16);
			this.txtAccountName.MaxLength = 50;
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.ReadOnly = true;
			this.txtAccountName.Size = new System.Drawing.Size(128, 21);
			this.txtAccountName.TabIndex = 65;
			this.txtAccountName.Text = "现金";
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(8, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 2;
			this.lblProductId.Text = "会计科目";
			// 
			// txtBalance
			// 
			this.txtBalance.BackColor = System.Drawing.Color.Ivory;
			this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBalance.Location = new System.Drawing.Point(424, 480);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.ReadOnly = true;
			this.txtBalance.Size = new System.Drawing.Size(112, 21);
			this.txtBalance.TabIndex = 74;
			this.txtBalance.Text = "";
			this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblBalance
			// 
			this.lblBalance.Location = new System.Drawing.Point(368, 483);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.TabIndex = 73;
			this.lblBalance.Text = "借贷余额";
			// 
			// frmAccountItemCashQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.txtBalance);
			this.Controls.Add(this.lblBalance);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.txtDebit);
			this.Controls.Add(this.txtCredit);
			this.Controls.Add(this.lblDebit);
			this.Controls.Add(this.lblCredit);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.dgAccountItemCashQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbAccountItemCashQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemCashQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "现金日记帐";
			this.Load += new System.EventHandler(this.frmAccountItemCashQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCashQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The menu disabled here is re-enabled only by the exit button, which is why exit is never
		/// disabled.
		/// </summary>
		private void frmAccountItemCashQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);

			// 设置Button不可用
			UnableButton();

			CreateStyles(this.dgAccountItemCashQuery);
		}

		/// <summary>
		/// For example, position 3 of 20 gives "第3/20个记录".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			this.txtNavigation.Text = "第"+iPosition+"/"+iRecordCount+"个记录";
		}

		
		/// <summary>
		/// MappingName must match the table name of the bound view, or the grid ignores this style
		/// and shows default columns; each column's MappingName must match a column of that table.
		/// </summary>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "view_AccountItems_Accounts";
			ts1.HeaderBackColor = System.Drawing.Color.Ivory; 

			DataGridTextBoxColumn textCol;
			textCol = new DataGridTextBoxColumn();
			textCol.HeaderText = "记帐日期";
			textCol.MappingName = "AccountItemDate";
			textCol.Width = 80;
			textCol.NullText = "";
			textCol.Alignment = HorizontalAlignment.Left;
			textCol.Format = "yyyy-MM-dd";
						
			DataGridTextBoxColumn textCol1;
			textCol1 = new DataGridTextBoxColumn();
			textCol1.HeaderText = "凭证编号";
			textCol1.MappingName ="StockSellId";
			textCol1.Width = 140;
			textCol1.NullText = "";
			textCol1.Alignment = HorizontalAlignment.Left;
						
			DataGridTextBoxColumn textCol2;
			textCol2 = new DataGridTextBoxColumn();
			textCol2.HeaderText = "摘要";
			textCol2.MappingName = "Remark";
			textCol2.Width = 180;
			textCol2.NullText = "";
			textCol2.Alignment = HorizontalAlignment.Left;
						
			DataGridTextBoxColumn textCol3;
			textCol3 = new DataGridTextBoxColumn();
			textCol3.HeaderText = "本期借方";
			textCol3.MappingName = "AccountItemDebit";
			textCol3.Width = 80;
			textCol3.NullText = "";
			textCol3.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, matching the totals written by CaluSum.
			textCol3.Format ="N2";
						
						
			DataGridTextBoxColumn textCol4;
			textCol4 = new DataGridTextBoxColumn();
			textCol4.HeaderText = "本期贷方";
			textCol4.MappingName = "AccountItemCredit";
			textCol4.Width = 80;
			textCol4.NullText = "";
			textCol4.Alignment = HorizontalAlignment.Right;
			textCol4.Format ="N2";
						
			DataGridTextBoxColumn textCol5;
			textCol5 = new DataGridTextBoxColumn();
			textCol5.HeaderText = "借贷方向";
			textCol5.MappingName = "AccountItemMark";
			textCol5.Width = 65;
			textCol5.NullText = "";
			textCol5.Alignment = HorizontalAlignment.Center;
						
			DataGridTextBoxColumn textCol6;
			textCol6 = new DataGridTextBoxColumn();
			textCol6.HeaderText = "借贷余额";
			textCol6.MappingName = "AccountItemBalance";
			textCol6.Width = 80;
			textCol6.NullText = "";
			textCol6.Alignment = HorizontalAlignment.Right;
			textCol6.Format ="N2";
						
			ts1.GridColumnStyles.AddRange(new 
				System.Windows.Forms.DataGridColumnStyle[]{textCol,textCol1,
															  textCol2,textCol3,
															  textCol4,textCol5,textCol6});
			dg.TableStyles.Add(ts1);
		}

		/// <summary>
		/// Disables buttons 1 to 6 (re-search, first, previous, next, last, print); the query and
		/// exit buttons are left as they are, so callers set the query button themselves.
		/// </summary>
		private void UnableButton()
		{
			this.tbAccountItemCashQuery.Buttons[1].Enabled = false;
			this.tbAccountItemCashQuery.Buttons[2].Enabled = false;
			this.tbAccountItemCashQuery.Buttons[3].Enabled = false;
			this.tbAccountItemCashQuery.Buttons[4].Enabled = false;
			this.tbAccountItemCashQuery.Buttons[5].Enabled = false;
			this.tbAccountItemCashQuery.Buttons[6].Enabled = false;
		}

		private void EnableButton()
		{
			this.tbAccountItemCashQuery.Buttons[1].Enabled = true;
			this.tbAccountItemCashQuery.Buttons[2].Enabled = true;
			this.tbAccountItemCashQuery.Buttons[3].Enabled = true;
			this.tbAccountItemCashQuery.Buttons[4].Enabled = true;
			this.tbAccountItemCashQuery.Buttons[5].Enabled = true;
			this.tbAccountItemCashQuery.Buttons[6].Enabled = true;
		}

		private void dgAccountItemCashQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Query locked while re-search is enabled means a result is bound; only then is
				// the navigator updated, with the zero-based row number turned into a one-based
				// position.
				if(!this.tbAccountItemCashQuery.Buttons[0].Enabled && this.tbAccountItemCashQuery.Buttons[1].Enabled)
					this.UpdateNavigator(this.dgAccountItemCashQuery.CurrentCell.RowNumber+1,this.recordCount);
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void CaluSum()
		{
			double sumDebit = 0;
			double sumCredit = 0;
			string sMark = "";
			for(int i=0;i<this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;i++)
			{
				DataRow row;
				row=this.accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				sumDebit += Convert.ToDouble(row["AccountItemDebit"]);
				sumCredit += Convert.ToDouble(row["AccountItemCredit"]);
			}
			this.txtDebit.Text = string.Format("{0:N2}",sumDebit);
			this.txtCredit.Text = string.Format("{0:N2}",sumCredit);
			// Example: debit 1200 and credit 800 give "(借) 400.00", debit 300 and credit 500 give
			// "(贷) 200.00", and equal sums give "(平) 0.00".
			if((sumDebit-sumCredit)>0)
				sMark="(借) ";
			else if((sumDebit-sumCredit)<0)
				sMark="(贷) ";
			else
				sMark="(平) ";
			this.txtBalance.Text = sMark + string.Format("{0:N2}",Math.Abs(sumDebit-sumCredit));
		}


		private void ClearText()
		{
			this.txtCredit.Text = "";
			this.txtDebit.Text = "";
			this.txtBalance.Text = "";
		}

		private void tbAccountItemCashQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the toolbar's AddRange order: 0 query, 1 re-search, 2 to 5 navigation,
			// 6 print, 7 exit.
			switch(this.tbAccountItemCashQuery.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					try
					{
						// 光标设置为等待状态
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

						//查询数据
						this.accountItems = this.accountItem.GetAccountItems("101",
								this.assist.CompanyAccountMonthDate,
								this.assist.CompanyAccountMonthDate.AddMonths(1),this.assist.CompanyId);
						
						// 光标设置为缺省状态
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch(Exception exp)
					{
						// 光标设置为缺省状态
						this.Cursor = System.Windows.Forms.Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						// 设置Button不可用
						UnableButton();
						// 锁定查询Button
						this.tbAccountItemCashQuery.Buttons[0].Enabled = false;
						// After a failed fetch both query and buttons 1 to 6 are disabled, so only
						// exit remains usable.
						break;
					}
					// A null result counts as no data; the query button stays enabled so the user
					// can try again.
					if(this.accountItems==null)	
					{
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						// 清除Text资料
						ClearText();
					}
					else
					{
						try
						{
							//获得满足查询条件资料的笔数
							this.recordCount = this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								// 清除Text资料
								ClearText();
							}
							else
							{
								// Sorting by date sets the row order that the navigation cases and
								// the navigator work on.
								this.dv = new DataView(this.accountItems.Tables["view_AccountItems_Accounts"]);
								this.dv.Sort = "AccountItemDate";
								this.dgAccountItemCashQuery.DataSource = dv;
								this.dgAccountItemCashQuery.ReadOnly =true;
								UpdateNavigator(1,recordCount);
								// 设置Button可用
								EnableButton();
								// 锁定查询Button
								this.tbAccountItemCashQuery.Buttons[0].Enabled =false;						
								// 计算借方和、贷方和、借贷余额
								this.CaluSum();
							}
						}
						catch(Exception exp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							// 设置Button不可用
							UnableButton();
							// 锁定查询Button
							this.tbAccountItemCashQuery.Buttons[0].Enabled =false;
							break;
						}
					}
					break;
				case 1: //重新查询
					try
					{
						// Clearing the DataSet's rows empties the bound view without rebinding,
						// then the toolbar goes back to its state after Load.
						ClearText();
						this.txtNavigation.Text="";
						this.accountItems.Clear();
						this.dgAccountItemCashQuery.Refresh();
						// 设置Button不可用
						UnableButton();						
						// 开放查询Button
						this.tbAccountItemCashQuery.Buttons[0].Enabled =true;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2: //首页
					try
					{
						// Moves to row 0 and keeps the current column, which raises
						// CurrentCellChanged and updates the navigator.
						this.dgAccountItemCashQuery.CurrentCell=new DataGridCell(0,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3: //上一页
					try
					{
						// With pageCount 17, row 10 goes to row 0 and row 30 goes to row 13.
						if(this.dgAccountItemCashQuery.CurrentCell.RowNumber<pageCount)
							this.dgAccountItemCashQuery.CurrentCell = new DataGridCell(0,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
						else
							this.dgAccountItemCashQuery.CurrentCell = new DataGridCell(this.dgAccountItemCashQuery.CurrentCell.RowNumber-pageCount,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4: // 下一页
					try
					{
						// Rows above 16 are first raised to 16, then the jump adds 17 or stops at
						// the last row. With 50 rows from row 0: row 16, then 33 (49 - 16 = 33 >
						// 17), then 49 (49 - 33 = 16 <= 17). With 10 rows from row 0, the first
						// step is skipped and 9 - 0 <= 17 goes straight to row 9.
						if(this.dgAccountItemCashQuery.CurrentCell.RowNumber<pageCount && this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count >= pageCount)
							this.dgAccountItemCashQuery.CurrentCell = new DataGridCell(this.pageCount-1,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
						if(this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1-this.dgAccountItemCashQuery.CurrentCell.RowNumber<=pageCount)
							this.dgAccountItemCashQuery.CurrentCell = new DataGridCell(this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
						else
							this.dgAccountItemCashQuery.CurrentCell = new DataGridCell(this.dgAccountItemCashQuery.CurrentCell.RowNumber+pageCount,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5: //末页
					try
					{
						// Last row index is the table's row count minus one; the view has no
						// filter, so it has the same count.
						this.dgAccountItemCashQuery.CurrentCell=new DataGridCell(this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count-1,this.dgAccountItemCashQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6: // 打印
					// The finally block restores this working directory however the report dialog
					// leaves it.
					string sCurr = System.IO.Directory.GetCurrentDirectory();;
					try
					{
						string sReportFile;
						// Looks for the report first under the working directory, then two levels
						// above it.
						if(System.IO.File.Exists("CrystalReport/crtAccountItemCashQuery.rpt"))
							sReportFile="CrystalReport/crtAccountItemCashQuery.rpt";
						else if(System.IO.File.Exists("../../CrystalReport/crtAccountItemCashQuery.rpt"))
							sReportFile="../../CrystalReport/crtAccountItemCashQuery.rpt";
						else
						{
							sReportFile = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// Break inside the try leaves the switch, but the finally block still
							// restores the directory.
							break;
						}

						if(accountItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// Passes the whole DataSet, the report path, a title made from the
						// company's report header, and the account label to a modal report window.
						frmCrystalReport frm = new frmCrystalReport(accountItems,sReportFile,this.assist.CompanyReportHeader+"现金日记帐","101 现金");
						frm.ShowDialog();
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(sCurr);
					}
					break;
				case 7: // 退出
					// Re-enables the parent menu that Load disabled before closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Same query steps as toolbar case 0, with return in place of break. It does nothing while
		/// the query button is disabled, so Enter is ignored once results are shown or after a
		/// failed fetch.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tbAccountItemCashQuery.Buttons[0].Enabled)
			{
				try
				{
					// 光标设置为等待状态
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					//查询数据
					this.accountItems = this.accountItem.GetAccountItems("101",
							this.assist.CompanyAccountMonthDate,
							this.assist.CompanyAccountMonthDate.AddMonths(1),this.assist.CompanyId);
						
					// 光标设置为缺省状态
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
				catch(Exception exp)
				{
					// 光标设置为缺省状态
					this.Cursor = System.Windows.Forms.Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					// 设置Button不可用
					UnableButton();
					// 锁定查询Button
					this.tbAccountItemCashQuery.Buttons[0].Enabled = false;
					// Leaves query and buttons 1 to 6 disabled, so only exit remains usable.
					return;
				}
				if(this.accountItems==null)	
				{
					MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					// 清除Text资料
					ClearText();
				}
				else
				{
					try
					{
						//获得满足查询条件资料的笔数
						this.recordCount = this.accountItems.Tables["view_AccountItems_Accounts"].Rows.Count;
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							// 清除Text资料
							ClearText();
						}
						else
						{
							// Same date-sorted binding as the toolbar query, so navigation behaves
							// the same whichever way the query started.
							this.dv = new DataView(this.accountItems.Tables["view_AccountItems_Accounts"]);
							this.dv.Sort = "AccountItemDate";
							this.dgAccountItemCashQuery.DataSource = dv;
							this.dgAccountItemCashQuery.ReadOnly =true;
							UpdateNavigator(1,recordCount);
							// 设置Button可用
							EnableButton();
							// 锁定查询Button
							this.tbAccountItemCashQuery.Buttons[0].Enabled =false;
							// 计算借方和、贷方和、借贷余额
							this.CaluSum();
						}
					}
					catch(Exception exp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						// 设置Button不可用
						UnableButton();
						// 锁定查询Button
						this.tbAccountItemCashQuery.Buttons[0].Enabled =false;
					}
				}
			}
		}
	}
}
