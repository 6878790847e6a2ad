/*
 * Runs an MDI child form for checking bookkeeping vouchers. On load it fetches the company's
 * unchecked voucher data set and shows one voucher header at a time from table
 * StockSellStorage_AccountItems, with that voucher's entry lines from view_AccountItems_Accounts
 * in the grid. Toolbar navigation moves the header table's CurrencyManager, and ShowInfo then
 * refreshes the status label, the check button, the grid filter and the debit and credit totals.
 * Checking a voucher calls UpdateIsCheck on the business object and, only on success, marks the
 * local row. The parent's menus stay disabled while the form is open and are re-enabled by the
 * Exit button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAccountItemCheckUpdate 的摘要说明。
	/// </summary>
	public class frmAccountItemCheckUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilAccountItemCheckUpdate;
		private System.Windows.Forms.ToolBar tbAccountItemCheckUpdate;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdateFirst;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdatePrevious;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdateNext;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdateLast;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdateCheck;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdatePrint;
		private System.Windows.Forms.ToolBarButton tbAccountItemCheckUpdateExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblMark;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtStockSellId;
		private System.Windows.Forms.Label lblStockSellId;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.TextBox txtChecker;
		private System.Windows.Forms.Label lblChecker;
		private System.ComponentModel.IContainer components;

		// 来自框架的
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;

		// 来自本窗体的
		private System.Windows.Forms.TextBox txtHandler;
		private System.Windows.Forms.Label lblHandler;
		private System.Windows.Forms.DataGrid dgAccountItemCheckUpdate;
		private System.Windows.Forms.DateTimePicker dtpAccountMonthDate;

		/// <summary>
		/// View over the entry-line table, created in Load; its RowFilter narrows the grid to the
		/// current voucher's lines, and it stays null if loading fails.
		/// </summary>
		private DataView dv = null;
		/// <summary>
		/// Business object used both to fetch the unchecked vouchers and to record a check.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems accountItem 
			= new Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems();
		/// <summary>
		/// Data set returned by GetUnCheckAccountItem; the header table drives navigation through
		/// BindingContext and the line table feeds the grid and the totals.
		/// </summary>
		private DataSet accountItems = null;		
	

		/// <summary>
		/// The parent becomes this form's MdiParent, and iAssist supplies CompanyId, EmployeeId and
		/// CompanyReportHeader to the methods below.
		/// </summary>
		public frmAccountItemCheckUpdate(frmMain parent, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{

			InitializeComponent();
			this.MdiParent = parent;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemCheckUpdate));
			this.ilAccountItemCheckUpdate = new System.Windows.Forms.ImageList(this.components);
			this.tbAccountItemCheckUpdate = new System.Windows.Forms.ToolBar();
			this.tbAccountItemCheckUpdateFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdatePrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdateNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdateLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdateCheck = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdatePrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemCheckUpdateExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgAccountItemCheckUpdate = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblMark = new System.Windows.Forms.Label();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtStockSellId = new System.Windows.Forms.TextBox();
			this.lblStockSellId = new System.Windows.Forms.Label();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.txtChecker = new System.Windows.Forms.TextBox();
			this.lblChecker = new System.Windows.Forms.Label();
			this.txtHandler = new System.Windows.Forms.TextBox();
			this.lblHandler = new System.Windows.Forms.Label();
			this.dtpAccountMonthDate = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCheckUpdate)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilAccountItemCheckUpdate
			// 
			this.ilAccountItemCheckUpdate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemCheckUpdate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemCheckUpdate.ImageStream")));
			this.ilAccountItemCheckUpdate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAccountItemCheckUpdate
			// 
			this.tbAccountItemCheckUpdate.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemCheckUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemCheckUpdate.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																										 this.tbAccountItemCheckUpdateFirst,
																										 this.tbAccountItemCheckUpdatePrevious,
																										 this.tbAccountItemCheckUpdateNext,
																										 this.tbAccountItemCheckUpdateLast,
																										 this.tbAccountItemCheckUpdateCheck,
																										 this.tbAccountItemCheckUpdatePrint,
																										 this.tbAccountItemCheckUpdateExit});
			this.tbAccountItemCheckUpdate.DropDownArrows = true;
			this.tbAccountItemCheckUpdate.ImageList = this.ilAccountItemCheckUpdate;
			this.tbAccountItemCheckUpdate.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemCheckUpdate.Name = "tbAccountItemCheckUpdate";
			this.tbAccountItemCheckUpdate.ShowToolTips = true;
			this.tbAccountItemCheckUpdate.Size = new System.Drawing.Size(788, 42);
			this.tbAccountItemCheckUpdate.TabIndex = 6;
			this.tbAccountItemCheckUpdate.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemCheckUpdate_ButtonClick);
			// 
			// tbAccountItemCheckUpdateFirst
			// 
			this.tbAccountItemCheckUpdateFirst.ImageIndex = 0;
			this.tbAccountItemCheckUpdateFirst.Tag = "tbAccountItemCheckUpdateFirst";
			this.tbAccountItemCheckUpdateFirst.Text = "首张";
			this.tbAccountItemCheckUpdateFirst.ToolTipText = "第一张";
			// 
			// tbAccountItemCheckUpdatePrevious
			// 
			this.tbAccountItemCheckUpdatePrevious.ImageIndex = 1;
			this.tbAccountItemCheckUpdatePrevious.Tag = "tbAccountItemCheckUpdatePrevious";
			this.tbAccountItemCheckUpdatePrevious.Text = "上张";
			this.tbAccountItemCheckUpdatePrevious.ToolTipText = "上一张";
			// 
			// tbAccountItemCheckUpdateNext
			// 
			this.tbAccountItemCheckUpdateNext.ImageIndex = 2;
			this.tbAccountItemCheckUpdateNext.Tag = "tbAccountItemCheckUpdateNext";
			this.tbAccountItemCheckUpdateNext.Text = "下张";
			this.tbAccountItemCheckUpdateNext.ToolTipText = "下一张";
			// 
			// tbAccountItemCheckUpdateLast
			// 
			this.tbAccountItemCheckUpdateLast.ImageIndex = 3;
			this.tbAccountItemCheckUpdateLast.Tag = "tbAccountItemCheckUpdateLast";
			this.tbAccountItemCheckUpdateLast.Text = "末张";
			this.tbAccountItemCheckUpdateLast.ToolTipText = "最后一张";
			// 
			// tbAccountItemCheckUpdateCheck
			// 
			this.tbAccountItemCheckUpdateCheck.ImageIndex = 15;
			this.tbAccountItemCheckUpdateCheck.Tag = "tbAccountItemCheckUpdateCheck";
			this.tbAccountItemCheckUpdateCheck.Text = "确认";
			this.tbAccountItemCheckUpdateCheck.ToolTipText = "记帐凭证审核确认";
			// 
			// tbAccountItemCheckUpdatePrint
			// 
			this.tbAccountItemCheckUpdatePrint.ImageIndex = 8;
			this.tbAccountItemCheckUpdatePrint.Tag = "tbAccountItemCheckUpdatePrint";
			this.tbAccountItemCheckUpdatePrint.Text = "打印";
			this.tbAccountItemCheckUpdatePrint.ToolTipText = "打印";
			// 
			// tbAccountItemCheckUpdateExit
			// 
			this.tbAccountItemCheckUpdateExit.ImageIndex = 9;
			this.tbAccountItemCheckUpdateExit.Tag = "tbAccountItemCheckUpdateExit";
			this.tbAccountItemCheckUpdateExit.Text = "退出";
			this.tbAccountItemCheckUpdateExit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 312);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(128, 21);
			this.txtNavigation.TabIndex = 55;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 315);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 54;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgAccountItemCheckUpdate
			// 
			this.dgAccountItemCheckUpdate.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemCheckUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemCheckUpdate.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemCheckUpdate.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgAccountItemCheckUpdate.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemCheckUpdate.CaptionText = "                                                             记帐凭证";
			this.dgAccountItemCheckUpdate.DataMember = "";
			this.dgAccountItemCheckUpdate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemCheckUpdate.Location = new System.Drawing.Point(8, 104);
			this.dgAccountItemCheckUpdate.Name = "dgAccountItemCheckUpdate";
			this.dgAccountItemCheckUpdate.Size = new System.Drawing.Size(776, 200);
			this.dgAccountItemCheckUpdate.TabIndex = 53;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.dtpAccountMonthDate,
																				  this.txtDebit,
																				  this.txtCredit,
																				  this.lblMark,
																				  this.lblAccountDate,
																				  this.txtStockSellId,
																				  this.lblStockSellId,
																				  this.lblDebit,
																				  this.lblCredit});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 51);
			this.gbQuery.TabIndex = 52;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "记帐凭证审核";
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
			this.lblMark.Text = "未审核";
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
			// txtChecker
			// 
			this.txtChecker.BackColor = System.Drawing.Color.Ivory;
			this.txtChecker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtChecker.Location = new System.Drawing.Point(264, 312);
			this.txtChecker.Name = "txtChecker";
			this.txtChecker.ReadOnly = true;
			this.txtChecker.Size = new System.Drawing.Size(112, 21);
			this.txtChecker.TabIndex = 59;
			this.txtChecker.Text = "";
			this.txtChecker.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblChecker
			// 
			this.lblChecker.Location = new System.Drawing.Point(216, 315);
			this.lblChecker.Name = "lblChecker";
			this.lblChecker.TabIndex = 58;
			this.lblChecker.Text = "审核员";
			// 
			// txtHandler
			// 
			this.txtHandler.BackColor = System.Drawing.Color.Ivory;
			this.txtHandler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHandler.Location = new System.Drawing.Point(64, 312);
			this.txtHandler.Name = "txtHandler";
			this.txtHandler.ReadOnly = true;
			this.txtHandler.Size = new System.Drawing.Size(112, 21);
			this.txtHandler.TabIndex = 70;
			this.txtHandler.Text = "";
			this.txtHandler.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblHandler
			// 
			this.lblHandler.Location = new System.Drawing.Point(16, 315);
			this.lblHandler.Name = "lblHandler";
			this.lblHandler.TabIndex = 69;
			this.lblHandler.Text = "操作员";
			// 
			// dtpAccountMonthDate
			// 
			this.dtpAccountMonthDate.Location = new System.Drawing.Point(608, 16);
			this.dtpAccountMonthDate.Name = "dtpAccountMonthDate";
			this.dtpAccountMonthDate.Size = new System.Drawing.Size(112, 21);
			this.dtpAccountMonthDate.TabIndex = 96;
			this.dtpAccountMonthDate.Value = new System.DateTime(2004, 12, 16, 12, 28, 41, 686);
			// 
			// frmAccountItemCheckUpdate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ControlBox = false;
			this.ClientSize = new System.Drawing.Size(788, 341);
			this.Controls.Add(this.txtHandler);
			this.Controls.Add(this.lblHandler);
			this.Controls.Add(this.txtChecker);
			this.Controls.Add(this.lblChecker);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgAccountItemCheckUpdate);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbAccountItemCheckUpdate);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemCheckUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "记帐凭证审核";
			this.Load += new System.EventHandler(this.frmAccountItemCheckUpdate_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemCheckUpdate)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountItemCheckUpdate_Load(object sender, System.EventArgs e)
		{
			// Menus are disabled before any data is fetched; ControlBox is false, so the Exit
			// button is the form's way to close and the place where they are re-enabled.
			ClientAssist.UnableMenu(this.MdiParent);

			try
			{	
				this.Cursor = Cursors.WaitCursor;
				// The wait cursor is reset in both the success and the failure path, because an
				// exception skips the reset on the next line.
				accountItems = accountItem.GetUnCheckAccountItem(assist.CompanyId); 

				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
			
				this.Cursor = Cursors.Default;
				
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// ZeroButton leaves only Exit usable, so the user can still leave the form after a
				// failed load.
				ZeroButton();
				return;
			}

			// A null result and an empty header table are reported separately; both leave only
			// Exit enabled.
			if( accountItems == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
			}
			else if( accountItems.Tables["StockSellStorage_AccountItems"].Rows.Count == 0 )
			{
				MessageBox.Show("查无资料！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				ZeroButton();
			}
			else
			{
				try
				{
					CreateStyles(dgAccountItemCheckUpdate);
					// The table style's MappingName in CreateStyles must equal this table's name,
					// or the grid falls back to default columns.
					dv = new DataView(accountItems.Tables["view_AccountItems_Accounts"]);
					dgAccountItemCheckUpdate.DataSource = dv;
					dgAccountItemCheckUpdate.ReadOnly = true;
						
					// Order matters: ShowInfo needs dv to exist, and BindData must bind the header
					// fields before the first refresh.
					BindData();
					ShowInfo();
					UpdateNavigator();
					// Shows the logged-in employee, who will be recorded as checker, not a value
					// stored on the voucher.
					txtChecker.Text = assist.EmployeeId;
				}
				catch(Exception ex)
				{
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton();
				}
			}
		}

		private void UpdateNavigator()
		{
			try
			{
				// Position is zero-based, so position 2 of 5 records is shown as 第3/5张记帐凭证.
				txtNavigation.Text = "第" + (this.BindingContext[accountItems, "StockSellStorage_AccountItems"].Position+1)+"/"+
					this.BindingContext[accountItems, "StockSellStorage_AccountItems"].Count + "张记帐凭证";
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dataGridStyle = new DataGridTableStyle();
			dataGridStyle.MappingName = "view_AccountItems_Accounts";
			dataGridStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn iAccountItemIdCol = new DataGridTextBoxColumn();
			iAccountItemIdCol.HeaderText = "会计分录流水号";
			iAccountItemIdCol.MappingName ="AccountItemId";
			// A width of zero hides the id column while keeping it in the style.
			iAccountItemIdCol.Width = 0;
			iAccountItemIdCol.NullText = "";
			iAccountItemIdCol.Alignment = HorizontalAlignment.Left;
			iAccountItemIdCol.ReadOnly = true;

			DataGridTextBoxColumn accountIdCol = new DataGridTextBoxColumn();
			accountIdCol.HeaderText = "科目编号";
			accountIdCol.MappingName = "AccountId";
			accountIdCol.Width = 105;
			accountIdCol.NullText = "";
			accountIdCol.Alignment = HorizontalAlignment.Left;
			accountIdCol.ReadOnly = true;

			DataGridTextBoxColumn accountNameCol = new DataGridTextBoxColumn();
			accountNameCol.HeaderText = "科目名称";
			accountNameCol.MappingName = "AccountName";
			accountNameCol.Width = 220;
			accountNameCol.NullText = "";
			accountNameCol.Alignment = HorizontalAlignment.Left;
			accountNameCol.ReadOnly = true;

			DataGridTextBoxColumn remarkCol= new DataGridTextBoxColumn();
			remarkCol.HeaderText = "摘要";
			remarkCol.MappingName = "Remark";
			remarkCol.Width = 220;
			remarkCol.NullText = "";
			remarkCol.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn accountItemDebitCol = new DataGridTextBoxColumn();
			accountItemDebitCol.HeaderText = "借方金额";
			accountItemDebitCol.MappingName = "AccountItemDebit";
			accountItemDebitCol.Width = 80;
			accountItemDebitCol.NullText = "";
			accountItemDebitCol.Alignment = HorizontalAlignment.Center;
			accountItemDebitCol.Format = "N2";

			DataGridTextBoxColumn accountItemCreditCol = new DataGridTextBoxColumn();
			accountItemCreditCol.HeaderText = "贷方金额";
			accountItemCreditCol.MappingName = "AccountItemCredit";
			accountItemCreditCol.Width = 80;
			accountItemCreditCol.NullText = "";
			accountItemCreditCol.Alignment = HorizontalAlignment.Center;
			accountItemCreditCol.Format = "N2";

			dataGridStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
																								  iAccountItemIdCol,
																								  accountIdCol,
																								  accountNameCol,
																								  remarkCol,
																								  accountItemDebitCol,
																								  accountItemCreditCol} );
			// Called once, from Load; adding a second style with the same MappingName to the grid
			// would fail.
			dg.TableStyles.Add(dataGridStyle);
		}

		private void ZeroButton()
		{
			// Disables indices 0 to 5 (navigation, check and print) and leaves index 6, Exit,
			// enabled.
			tbAccountItemCheckUpdate.Buttons[0].Enabled = false;
			tbAccountItemCheckUpdate.Buttons[1].Enabled = false;
			tbAccountItemCheckUpdate.Buttons[2].Enabled = false;
			tbAccountItemCheckUpdate.Buttons[3].Enabled = false;
			tbAccountItemCheckUpdate.Buttons[4].Enabled = false;
			tbAccountItemCheckUpdate.Buttons[5].Enabled = false;
		}

		private void BindData()
		{
			// The "table.column" paths bind to the same data set and table as
			// BindingContext[accountItems, "StockSellStorage_AccountItems"], so changing that
			// manager's Position moves these controls too.
			txtStockSellId.DataBindings.Add("Text",accountItems, "StockSellStorage_AccountItems.StockSellId");
			dtpAccountMonthDate.DataBindings.Add("Value",accountItems, "StockSellStorage_AccountItems.AccountItemDate");
			txtHandler.DataBindings.Add("Text",accountItems, "StockSellStorage_AccountItems.AccountItemHandler");
		}

		private void ShowInfo()
		{
			CurrencyManager cm = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
			int pos;
			// Position is used directly as an index into the table's Rows, so the two must stay in
			// step.
			pos = cm.Position;

			DataRow dataRow = accountItems.Tables["StockSellStorage_AccountItems"].Rows[pos];
			
			if( System.Convert.ToBoolean( dataRow["AccountItemIsCheck"] ) == true )
			{
				lblMark.Text = "已审核";
				lblMark.ForeColor = System.Drawing.Color.Blue;
				// Index 4 is the check button; it is enabled only for a voucher that is not yet
				// checked.
				this.tbAccountItemCheckUpdate.Buttons[4].Enabled = false;
			}
			else
			{		
				lblMark.Text = "未审核";
				lblMark.ForeColor = System.Drawing.Color.Red;
				this.tbAccountItemCheckUpdate.Buttons[4].Enabled = true;
			}

			string stockSellId =  dataRow["StockSellId"].ToString();
			// Single quotes are doubled so the filter stays valid; for example, an id A'1 gives
			// StockSellId = 'A''1'.
			dv.RowFilter = "StockSellId = '" + stockSellId.Replace("'", "''") + "'";
			CaluSum( stockSellId );
		}

		/// <summary>
		/// Sums over every row of the line table, matching on StockSellId, independently of dv's
		/// filter; for example, lines with debits 100 and 50 show 150.00. If the table has no rows,
		/// both boxes keep their earlier text.
		/// </summary>
		private void CaluSum( string iStockSellId)
		{
			double debit  = 0;
			double credit = 0;
			for( int i=0; i<accountItems.Tables["view_AccountItems_Accounts"].Rows.Count; i++)
			{
				DataRow dataRow = accountItems.Tables["view_AccountItems_Accounts"].Rows[i];
				if( dataRow["StockSellId"].ToString() == iStockSellId )
				{
					debit += System.Convert.ToDouble( dataRow["AccountItemDebit"] );
					credit +=  System.Convert.ToDouble( dataRow["AccountItemCredit"] );
				}
				//借方合计，贷方合计显示在界面
				txtDebit.Text = String.Format("{0:N2}", debit);
				txtCredit.Text = String.Format("{0:N2}", credit);
			}
		}
		
		/// <summary>
		/// Marks the current header row as checked, then AcceptChanges so the local change is not
		/// left pending. ShowInfo then turns the label blue and disables the check button.
		/// </summary>
		private void AcceptDataSet()
		{
			CurrencyManager cm = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
			int pos;
			pos = cm.Position;

			DataRow dataRow = accountItems.Tables["StockSellStorage_AccountItems"].Rows[pos];
			
			dataRow["AccountItemIsCheck"] = true;
			accountItems.AcceptChanges();

			ShowInfo();
		}
		private void tbAccountItemCheckUpdate_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Actions are chosen by the button's position in the toolbar, so reordering Buttons
			// changes which case runs.
			switch( this.tbAccountItemCheckUpdate.Buttons.IndexOf(e.Button) )
			{
					//首张
				case 0:
					CurrencyManager cmfirst = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
					cmfirst.Position = 0;
					UpdateNavigator();
					ShowInfo();
					break;

				//上张
				case 1:
					CurrencyManager cmprevious = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
					// CurrencyManager keeps Position within 0 to Count-1, so Previous on the first
					// voucher stays there.
					cmprevious.Position -= 1;
					UpdateNavigator();
					ShowInfo();
					break;

				//下张
				case 2:
					CurrencyManager cmnext = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
					cmnext.Position += 1;
					UpdateNavigator();
					ShowInfo();
					break;

				//末张
				case 3:
					CurrencyManager cmlast = (CurrencyManager)this.BindingContext[accountItems, "StockSellStorage_AccountItems"];
					// With 5 vouchers this sets Position to 4.
					cmlast.Position = cmlast.Count-1;
					UpdateNavigator();
					ShowInfo();
					break;

				//确认
				case 4:
					if( MessageBox.Show("你真的要审核这张凭证吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)					
					{
						//数据库更新
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// The voucher id comes from the bound text box, so it is the current
							// record's StockSellId.
							string resultMessage = accountItem.UpdateIsCheck( txtStockSellId.Text, assist.CompanyId, assist.EmployeeId, assist.EmployeeId, DateTime .Now );
							this.Cursor = Cursors.Default;

							// Success is judged by whether the returned text contains 失败; only
							// then is the local row updated, so the display never shows a check
							// the server rejected.
							if( resultMessage.IndexOf("失败") == -1 )
							{								
								AcceptDataSet();
								MessageBox.Show( resultMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information );
							}
							else
							{					
								MessageBox.Show( resultMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
								return;
							}
						}
						catch(Exception ex)
						{
							this.Cursor = Cursors.Default;

							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}					
					break;
				//打印
				case 5:	
	
					//当前路经
					string currentDir = System.IO.Directory.GetCurrentDirectory();

					try
					{
						//报表路径不同
						string reportPath = "";
	
						// Two locations are tried in order; if neither exists, printing stops with
						// a warning.
						if( System.IO.File.Exists("CrystalReport/crtAccountItemCheckUpdate.rpt") == true )
						{
							reportPath = "CrystalReport/crtAccountItemCheckUpdate.rpt";
						}
						else if( System.IO.File.Exists("../../CrystalReport/crtAccountItemCheckUpdate.rpt") == true )
						{
							reportPath = "../../CrystalReport/crtAccountItemCheckUpdate.rpt";
						}
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}

						// This guard shows a message only when no data was loaded; Load disables
						// the print button in that case anyway.
						if( accountItems == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							frmCrystalReport fcr;
							// The report receives the whole data set plus a title built from the
							// company header, the current voucher id and the status label's text.
							fcr = new frmCrystalReport(accountItems, reportPath, (assist.CompanyReportHeader + "记帐凭证"), txtStockSellId.Text, lblMark.Text);
							fcr.ShowDialog();
						}
					}
					catch( Exception ex )
					{		
						MessageBox.Show( ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDir);
					}

					break;

				//退出
				case 6:
					// Re-enables the parent's menus before closing, reversing the call made in
					// Load.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}		
	}
}
