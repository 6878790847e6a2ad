/*
 * Shows a read-only summary grid of one company's accounts for its current accounting month,
 * fetched from the business layer, with debit and credit totals, row paging and printing. The form
 * runs inside an MDI parent whose menu stays disabled while the form is open. Loading the form
 * disables every toolbar button except search and exit, and installs the grid column styles. A
 * search, started from the toolbar or by pressing Enter through a hidden button, fills the shared
 * DataSet, binds it, computes the totals and leaves only re-search, the result actions and exit
 * usable. Toolbar actions are picked by button index, so the button order in InitializeComponent
 * is part of how the code works.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace Bralatia.StockSellStorage.StockSellStorageClient{
	/// <summary>
	/// Must be created with the main MDI form and an Assist that carries the company id, the
	/// accounting month and the report header, because searching and printing read all of these
	/// from it.
	/// </summary>
	public class frmAccountGatherQuery : System.Windows.Forms.Form {
		private System.Windows.Forms.DataGrid dgAccountGatherQuery;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.ToolBar tbAccountGatherQuery;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQuerySearch;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryFirst;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryNext;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryLast;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryPrint;
		private System.Windows.Forms.ToolBarButton tbAccountGatherQueryExit;
		private System.Windows.Forms.ImageList ilAccountGatherQuery;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.Label lblDebit;
		private System.Windows.Forms.Label lblCredit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ToolTip ttAccountGatherQuery;

		/// <summary>
		/// Read on every search and print for the company id, the accounting month date and the
		/// report header; it is never replaced after construction.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;
		/// <summary>
		/// View over the accounts table; it is rebuilt on each non-empty search and set as the
		/// grid's data source.
		/// </summary>
		private System.Data.DataView dv=null;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts account=new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
		/// <summary>
		/// Null until the first search returns. Each search replaces it, and re-search empties it
		/// without setting it to null.
		/// </summary>
		private System.Data.DataSet accounts=null;
		/// <summary>
		/// Row count of the last search, shown as the total in the navigator text.
		/// </summary>
		private int recordCount=0;
		/// <summary>
		/// Number of rows the previous and next buttons move; the row indexes in those cases are
		/// zero-based.
		/// </summary>
		private int pageCount=17;

		/// <summary>
		/// Setting MdiParent makes the form a child of parent; the load handler then uses MdiParent
		/// to disable the parent's menu.
		/// </summary>
		public frmAccountGatherQuery(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist){
			InitializeComponent();
	
			this.MdiParent=parent;
			this.assist=iAssist;
		}

		/// <summary>
		/// Disposes the container that owns the image list and tooltip created in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The zero-size button is made the AcceptButton so that pressing Enter runs
		/// btnHidden_Click, and the toolbar buttons are added in the order that the click handler's
		/// case indexes expect.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountGatherQuery));
			this.dgAccountGatherQuery = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tbAccountGatherQuery = new System.Windows.Forms.ToolBar();
			this.tbAccountGatherQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountGatherQueryExit = new System.Windows.Forms.ToolBarButton();
			this.ilAccountGatherQuery = new System.Windows.Forms.ImageList(this.components);
			this.btnHidden = new System.Windows.Forms.Button();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.lblDebit = new System.Windows.Forms.Label();
			this.lblCredit = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.ttAccountGatherQuery = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountGatherQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgAccountGatherQuery
			// 
			this.dgAccountGatherQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountGatherQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountGatherQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountGatherQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgAccountGatherQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountGatherQuery.CaptionText = "                                                           科目汇总表";
			this.dgAccountGatherQuery.DataMember = "";
			this.dgAccountGatherQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountGatherQuery.Location = new System.Drawing.Point(8, 104);
			this.dgAccountGatherQuery.Name = "dgAccountGatherQuery";
			this.dgAccountGatherQuery.Size = new System.Drawing.Size(776, 368);
			this.dgAccountGatherQuery.TabIndex = 57;
			this.dgAccountGatherQuery.CurrentCellChanged += new System.EventHandler(this.dgAccountGatherQuery_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 56;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 55;
			this.lblNavigation.Text = "纪录导航";
			// 
			// tbAccountGatherQuery
			// 
			this.tbAccountGatherQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountGatherQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountGatherQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									this.tbAccountGatherQuerySearch,
																									this.tbAccountGatherQueryReSearch,
																									this.tbAccountGatherQueryFirst,
																									this.tbAccountGatherQueryPrevious,
																									this.tbAccountGatherQueryNext,
																									this.tbAccountGatherQueryLast,
																									this.tbAccountGatherQueryPrint,
																									this.tbAccountGatherQueryExit});
			this.tbAccountGatherQuery.DropDownArrows = true;
			this.tbAccountGatherQuery.ImageList = this.ilAccountGatherQuery;
			this.tbAccountGatherQuery.Location = new System.Drawing.Point(0, 0);
			this.tbAccountGatherQuery.Name = "tbAccountGatherQuery";
			this.tbAccountGatherQuery.ShowToolTips = true;
			this.tbAccountGatherQuery.Size = new System.Drawing.Size(788, 42);
			this.tbAccountGatherQuery.TabIndex = 54;
			this.tbAccountGatherQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountGatherQuery_ButtonClick);
			// 
			// tbAccountGatherQuerySearch
			// 
			this.tbAccountGatherQuerySearch.ImageIndex = 10;
			this.tbAccountGatherQuerySearch.Tag = "tbAccountGatherQuerySearch";
			this.tbAccountGatherQuerySearch.Text = "查询";
			this.tbAccountGatherQuerySearch.ToolTipText = "查询";
			// 
			// tbAccountGatherQueryReSearch
			// 
			this.tbAccountGatherQueryReSearch.ImageIndex = 11;
			this.tbAccountGatherQueryReSearch.Tag = "tbAccountGatherQueryReSearch";
			this.tbAccountGatherQueryReSearch.Text = "重查";
			this.tbAccountGatherQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountGatherQueryFirst
			// 
			this.tbAccountGatherQueryFirst.ImageIndex = 0;
			this.tbAccountGatherQueryFirst.Tag = "tbAccountGatherQueryFirst";
			this.tbAccountGatherQueryFirst.Text = "首页";
			this.tbAccountGatherQueryFirst.ToolTipText = "第一页";
			// 
			// tbAccountGatherQueryPrevious
			// 
			this.tbAccountGatherQueryPrevious.ImageIndex = 1;
			this.tbAccountGatherQueryPrevious.Tag = "tbAccountGatherQueryPrevious";
			this.tbAccountGatherQueryPrevious.Text = "上页";
			this.tbAccountGatherQueryPrevious.ToolTipText = "上一页";
			// 
			// tbAccountGatherQueryNext
			// 
			this.tbAccountGatherQueryNext.ImageIndex = 2;
			this.tbAccountGatherQueryNext.Tag = "tbAccountGatherQueryNext";
			this.tbAccountGatherQueryNext.Text = "下页";
			this.tbAccountGatherQueryNext.ToolTipText = "下一页";
			// 
			// tbAccountGatherQueryLast
			// 
			this.tbAccountGatherQueryLast.ImageIndex = 3;
			this.tbAccountGatherQueryLast.Tag = "tbAccountGatherQueryLast";
			this.tbAccountGatherQueryLast.Text = "末页";
			this.tbAccountGatherQueryLast.ToolTipText = "最后一页";
			// 
			// tbAccountGatherQueryPrint
			// 
			this.tbAccountGatherQueryPrint.ImageIndex = 8;
			this.tbAccountGatherQueryPrint.Tag = "tbAccountGatherQueryPrint";
			this.tbAccountGatherQueryPrint.Text = "打印";
			this.tbAccountGatherQueryPrint.ToolTipText = "打印";
			// 
			// tbAccountGatherQueryExit
			// 
			this.tbAccountGatherQueryExit.ImageIndex = 9;
			this.tbAccountGatherQueryExit.Tag = "tbAccountGatherQueryExit";
			this.tbAccountGatherQueryExit.Text = "退出";
			this.tbAccountGatherQueryExit.ToolTipText = "退出";
			// 
			// ilAccountGatherQuery
			// 
			this.ilAccountGatherQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountGatherQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountGatherQuery.ImageStream")));
			this.ilAccountGatherQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(480, 424);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 62;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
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
			this.ttAccountGatherQuery.SetToolTip(this.txtDebit, "借方余额 = 贷方余额");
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
			this.ttAccountGatherQuery.SetToolTip(this.txtCredit, "借方余额 = 贷方余额");
			// 
			// lblDebit
			// 
			this.lblDebit.Location = new System.Drawing.Point(8, 19);
			this.lblDebit.Name = "lblDebit";
			this.lblDebit.Size = new System.Drawing.Size(96, 23);
			this.lblDebit.TabIndex = 97;
			this.lblDebit.Text = "借方余额";
			// 
			// lblCredit
			// 
			this.lblCredit.Location = new System.Drawing.Point(184, 19);
			this.lblCredit.Name = "lblCredit";
			this.lblCredit.TabIndex = 99;
			this.lblCredit.Text = "贷方余额";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtDebit);
			this.gbQuery.Controls.Add(this.txtCredit);
			this.gbQuery.Controls.Add(this.lblCredit);
			this.gbQuery.Controls.Add(this.lblDebit);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 101;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "科目金额汇总";
			// 
			// frmAccountGatherQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.dgAccountGatherQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tbAccountGatherQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountGatherQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "科目汇总表";
			this.Load += new System.EventHandler(this.frmAccountGatherQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountGatherQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The parent's menu stays disabled until the exit button re-enables it, and only search
		/// and exit are left clickable.
		/// </summary>
		private void frmAccountGatherQuery_Load(object sender, System.EventArgs e) {
			ClientAssist.UnableMenu(this.MdiParent);
			this.UnableButton();

			//初始化表格
			this.CreateStyles(this.dgAccountGatherQuery);
		}

		/// <summary>
		/// Position is one-based; for example, 3 and 40 give the text for account 3 of 40.
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount){
			this.txtNavigation.Text="第" + iPosition + "/" + iRecordCount + "个科目";
		}

		//初始化表格
		private void CreateStyles(DataGrid dg){
			// The style applies only while MappingName equals the bound table's name, the same
			// name the search code reads from the DataSet; each column's MappingName must likewise
			// match a column of that table.
			DataGridTableStyle ts1=new DataGridTableStyle();
			ts1.MappingName="StockSellStorage_Accounts";
			ts1.HeaderBackColor=System.Drawing.Color.Ivory;      
                    
			//科目编号
			DataGridTextBoxColumn dgAccountId=new DataGridTextBoxColumn();
			dgAccountId.HeaderText="科目编号";
			dgAccountId.MappingName="AccountId";
			dgAccountId.Width=80;
			dgAccountId.NullText="";
			dgAccountId.Alignment=HorizontalAlignment.Left;
                              
			//科目名称
			DataGridTextBoxColumn dgAccountName=new DataGridTextBoxColumn();
			dgAccountName.HeaderText="科目名称";
			dgAccountName.MappingName="AccountName";
			dgAccountName.Width=130;
			dgAccountName.NullText="";
			dgAccountName.Alignment=HorizontalAlignment.Left;
                              
			//科目类型
			DataGridTextBoxColumn dgAccountTypeName=new DataGridTextBoxColumn();
			dgAccountTypeName.HeaderText="科目类型";
			dgAccountTypeName.MappingName="AccountTypeName";
			dgAccountTypeName.Width=65;
			dgAccountTypeName.NullText="";
			dgAccountTypeName.Alignment=HorizontalAlignment.Left;

			//年初借方
			DataGridTextBoxColumn dgAccountBeginYearDebit=new DataGridTextBoxColumn();
			dgAccountBeginYearDebit.HeaderText="年初借方";
			dgAccountBeginYearDebit.MappingName="AccountBeginYearDebit";
			dgAccountBeginYearDebit.Width=65;
			dgAccountBeginYearDebit.NullText="";
			dgAccountBeginYearDebit.Alignment=HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, for example 1234.5 as 1,234.50 under a
			// culture that uses those separators; the other amount columns and the totals use the
			// same format.
			dgAccountBeginYearDebit.Format="N2";

			//年初贷方
			DataGridTextBoxColumn dgAccountBeginYearCredit=new DataGridTextBoxColumn();
			dgAccountBeginYearCredit.HeaderText="年初贷方";
			dgAccountBeginYearCredit.MappingName="AccountBeginYearCredit";
			dgAccountBeginYearCredit.Width=65;
			dgAccountBeginYearCredit.NullText="";
			dgAccountBeginYearCredit.Alignment=HorizontalAlignment.Right;
			dgAccountBeginYearCredit.Format="N2";

			//期初借方
			DataGridTextBoxColumn dgAccountBeginDebit=new DataGridTextBoxColumn();
			dgAccountBeginDebit.HeaderText="期初借方";
			dgAccountBeginDebit.MappingName="AccountBeginDebit";
			dgAccountBeginDebit.Width=65;
			dgAccountBeginDebit.NullText="";
			dgAccountBeginDebit.Alignment=HorizontalAlignment.Right;
			dgAccountBeginDebit.Format="N2";

			//期初贷方
			DataGridTextBoxColumn dgAccountBeginCredit=new DataGridTextBoxColumn();
			dgAccountBeginCredit.HeaderText="期初贷方";
			dgAccountBeginCredit.MappingName="AccountBeginCredit";
			dgAccountBeginCredit.Width=65;
			dgAccountBeginCredit.NullText="";
			dgAccountBeginCredit.Alignment=HorizontalAlignment.Right;
			dgAccountBeginCredit.Format="N2";

			//本期借方
			DataGridTextBoxColumn dgAccountDebit=new DataGridTextBoxColumn();
			dgAccountDebit.HeaderText="本期借方";
			dgAccountDebit.MappingName="AccountDebit";
			dgAccountDebit.Width=65;
			dgAccountDebit.NullText="";
			dgAccountDebit.Alignment=HorizontalAlignment.Right;
			dgAccountDebit.Format="N2";

			//本期贷方
			DataGridTextBoxColumn dgAccountCredit=new DataGridTextBoxColumn();
			dgAccountCredit.HeaderText="本期贷方";
			dgAccountCredit.MappingName="AccountCredit";
			dgAccountCredit.Width=65;
			dgAccountCredit.NullText="";
			dgAccountCredit.Alignment=HorizontalAlignment.Right;
			dgAccountCredit.Format="N2";

			//备注
			DataGridTextBoxColumn dgRemark=new DataGridTextBoxColumn();
			dgRemark.HeaderText="备注";
			dgRemark.MappingName="Remark";
			dgRemark.Width=150;
			dgRemark.NullText="";
			dgRemark.Alignment=HorizontalAlignment.Center;
                              
                                                   
			// The order in this array is the order of the columns in the grid.
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgAccountId,dgAccountName,dgAccountTypeName,dgAccountBeginYearDebit,dgAccountBeginYearCredit,dgAccountBeginDebit,dgAccountBeginCredit,dgAccountDebit,dgAccountCredit,dgRemark});
                                                                           
			dg.TableStyles.Add(ts1);
		}

		/// <summary>
		/// Disables indexes 1 to 6, re-search through print. Search at 0 and exit at 7 are not
		/// touched, so callers set search explicitly after calling this.
		/// </summary>
		private void UnableButton(){
			this.tbAccountGatherQuery.Buttons[1].Enabled=false;
			this.tbAccountGatherQuery.Buttons[2].Enabled=false;
			this.tbAccountGatherQuery.Buttons[3].Enabled=false;
			this.tbAccountGatherQuery.Buttons[4].Enabled=false;
			this.tbAccountGatherQuery.Buttons[5].Enabled=false;
			this.tbAccountGatherQuery.Buttons[6].Enabled=false;
		}

		/// <summary>
		/// Enables the same six buttons; the search paths then switch button 0 off, so a loaded
		/// result can only be queried again through re-search.
		/// </summary>
		private void EnableButton(){
			this.tbAccountGatherQuery.Buttons[1].Enabled=true;
			this.tbAccountGatherQuery.Buttons[2].Enabled=true;
			this.tbAccountGatherQuery.Buttons[3].Enabled=true;
			this.tbAccountGatherQuery.Buttons[4].Enabled=true;
			this.tbAccountGatherQuery.Buttons[5].Enabled=true;
			this.tbAccountGatherQuery.Buttons[6].Enabled=true;
		}

		private void dgAccountGatherQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// This condition holds only in the loaded state (search off, re-search on), so the
				// navigator is not rewritten before a search or after a failed one, when both
				// buttons are off. RowNumber is zero-based, hence the plus one.
				if(!this.tbAccountGatherQuery.Buttons[0].Enabled && this.tbAccountGatherQuery.Buttons[1].Enabled)
					this.UpdateNavigator(this.dgAccountGatherQuery.CurrentCell.RowNumber + 1,this.recordCount);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//计算总计
		private void CaluSum(){
			try{
				double vAccountBeginDebit=0.0;
				double vAccountBeginCredit=0.0;
				for(int i=0;i<this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;i++){
					DataRow dr=this.accounts.Tables["StockSellStorage_Accounts"].Rows[i];
					vAccountBeginDebit=vAccountBeginDebit+Convert.ToDouble(dr["AccountBeginDebit"])+Convert.ToDouble(dr["AccountDebit"]);
					vAccountBeginCredit=vAccountBeginCredit+Convert.ToDouble(dr["AccountBeginCredit"])+Convert.ToDouble(dr["AccountCredit"]);
				}
				this.txtDebit.Text=string.Format("{0:N2}",vAccountBeginDebit);
				this.txtCredit.Text=string.Format("{0:N2}",vAccountBeginCredit);
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清空
		private void ClearText(){
			this.txtCredit.Text="";
			this.txtDebit.Text="";
		}

		/// <summary>
		/// The button's position in the toolbar's collection selects the case, not its Tag.
		/// </summary>
		private void tbAccountGatherQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			string vCurDir;
			switch(this.tbAccountGatherQuery.Buttons.IndexOf(e.Button)){
				case 0:
				try{
					this.Cursor=Cursors.WaitCursor;
					// Queries from the accounting month date up to the same date one month later,
					// for the current company id.
					this.accounts=this.account.GetAccountsGather(this.assist.CompanyAccountMonthDate,this.assist.CompanyAccountMonthDate.AddMonths(1),this.assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception ex){
					// After a failure only exit stays usable. Search is disabled too, and so is
					// the Enter path, which checks button 0.
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
					break;
				}
				// A null result is handled the same way as a thrown error.
				if(this.accounts==null){
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
					break;
				}

				try{
					this.recordCount=this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;
					// With no rows, the grid binding and the buttons are left as they were, so
					// search remains available.
					if(this.recordCount==0){
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.ClearText();
					}else{
						this.dv=new DataView(this.accounts.Tables["StockSellStorage_Accounts"]);
						this.dgAccountGatherQuery.DataSource=this.dv;
						this.dgAccountGatherQuery.ReadOnly=true;
						this.UpdateNavigator(1,this.recordCount);
						this.EnableButton();
						// EnableButton does not touch search, so search is switched off here after
						// the others are on, and CaluSum runs last on the loaded table.
						this.tbAccountGatherQuery.Buttons[0].Enabled=false;
						CaluSum();
					}
				}
				catch(Exception ex){
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
					break;
				}
				break;
		
				case 1:
				//重新查询
				try{
					this.ClearText();
					this.txtNavigation.Text="";
					// Clear empties the rows of every table in the DataSet but keeps the object,
					// so the bound view and the grid show no rows after the refresh.
					this.accounts.Clear();
					this.dgAccountGatherQuery.Refresh();
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=true;
				}
				catch(Exception ex){
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
		
				case 2:
				try{
					// Keeps the current column and moves to row 0.
					this.dgAccountGatherQuery.CurrentCell=new DataGridCell(0,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
				}
				catch(Exception ex){
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
		
				case 3:
				try{
					// Moves up pageCount rows, stopping at row 0: from row 20 it goes to 3, and
					// from row 10 it goes to 0.
					if(this.dgAccountGatherQuery.CurrentCell.RowNumber<this.pageCount)
						this.dgAccountGatherQuery.CurrentCell=new DataGridCell(0,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
					else
						this.dgAccountGatherQuery.CurrentCell=new DataGridCell(this.dgAccountGatherQuery.CurrentCell.RowNumber-this.pageCount,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
				}
				catch(Exception ex){
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
		
				case 4:
				try{
					// With 30 rows and the cursor at row 0, this first jump lands on row 16; the
					// check below then finds 29 - 16 = 13, not above pageCount, and moves to the
					// last row, 29. With 50 rows the jump also lands on 16, and 49 - 16 = 33 then
					// moves it to row 33. With fewer than 17 rows this step is skipped and the
					// move goes straight to the last row.
					if(this.dgAccountGatherQuery.CurrentCell.RowNumber<this.pageCount && this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count>=this.pageCount)
						this.dgAccountGatherQuery.CurrentCell=new DataGridCell(this.pageCount-1,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
					// Uses the row after any first jump. It moves to the last row when pageCount
					// or fewer rows remain below, otherwise it steps down pageCount rows.
					if(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1-this.dgAccountGatherQuery.CurrentCell.RowNumber<=this.pageCount)
						this.dgAccountGatherQuery.CurrentCell=new DataGridCell(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
					else
						this.dgAccountGatherQuery.CurrentCell=new DataGridCell(this.dgAccountGatherQuery.CurrentCell.RowNumber+this.pageCount,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
				}
				catch(Exception ex){
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
		
				case 5:
				try{
					// Row count minus one is the last zero-based row; it uses the DataSet table,
					// which is the same table the view shows.
					this.dgAccountGatherQuery.CurrentCell=new DataGridCell(this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count-1,this.dgAccountGatherQuery.CurrentCell.ColumnNumber);
				}
				catch(Exception ex){
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				break;
		
				case 6:
				//打印
				vCurDir=System.IO.Directory.GetCurrentDirectory();
						try{
							string rptURL="";
							
							// The report file is looked up relative to the working directory,
							// first directly below it and then two levels up; if neither exists,
							// the action stops with a warning.
							if (System.IO.File.Exists(@"CrystalReport/crtAccountGatherQuery.rpt")==true) 
								rptURL =@"CrystalReport/crtAccountGatherQuery.rpt";
							else if (System.IO.File.Exists(@"../../CrystalReport/crtAccountGatherQuery.rpt")==true)
								rptURL =@"../../CrystalReport/crtAccountGatherQuery.rpt";
							else
							{
								rptURL ="";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
			
							if(this.accounts == null){
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// The report receives the whole DataSet, not the grid's view, and its
							// title is the company report header followed by the fixed table
							// title. ShowDialog blocks until the report form closes.
							frmCrystalReport report=new frmCrystalReport(this.accounts,rptURL,this.assist.CompanyReportHeader + "科目汇总表");
							report.ShowDialog();
						}
						catch(Exception ex){
							MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						finally{
							System.IO.Directory.SetCurrentDirectory(vCurDir);
						}
						break;
		
				case 7:
				// Re-enables the parent's menu before closing, undoing the load handler's disable.
				ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
						break;
			}
		}

		/// <summary>
		/// Runs when Enter is pressed, because this zero-size button is the form's AcceptButton. It
		/// repeats the toolbar search only while search is enabled, so Enter does nothing once data
		/// is loaded or after a failure. It returns at the points where the toolbar case breaks.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e) {
			if(this.tbAccountGatherQuery.Buttons[0].Enabled){
				try{
					this.Cursor=Cursors.WaitCursor;
					this.accounts=this.account.GetAccountsGather(this.assist.CompanyAccountMonthDate,this.assist.CompanyAccountMonthDate.AddMonths(1),this.assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception ex){
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
					return;
				}
				if(this.accounts==null){
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
					return;
				}

				try{
					this.recordCount=this.accounts.Tables["StockSellStorage_Accounts"].Rows.Count;
					if(this.recordCount==0){
						MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.ClearText();
					}else{
						this.dv=new DataView(this.accounts.Tables["StockSellStorage_Accounts"]);
						this.dgAccountGatherQuery.DataSource=this.dv;
						this.dgAccountGatherQuery.ReadOnly=true;
						this.UpdateNavigator(1,this.recordCount);
						this.EnableButton();
						this.tbAccountGatherQuery.Buttons[0].Enabled=false;
						CaluSum();
					}
				}
				catch(Exception ex){
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.UnableButton();
					this.tbAccountGatherQuery.Buttons[0].Enabled=false;
				}
			}
		}


	}
}
