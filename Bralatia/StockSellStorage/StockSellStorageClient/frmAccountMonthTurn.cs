/*
 * Runs the month-end transfer for the company's current accounting month after the user confirms.
 * It gathers each account's debit and credit totals from the month date to the same day a month
 * later and saves them. It then records account history, rolls the totals into the opening
 * balances and clears them, saves again, and moves the company's accounting month forward. Each
 * step runs only if the message returned by the step before does not contain "失败". Only after
 * every step succeeds does the form write the new month into assist and the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;//(1)导入资料层命名空间
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 账户月末转帐
	/// </summary>
	public class frmAccountMonthTurn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilAccountMonthTurn;
		private System.Windows.Forms.ToolBar tbAccountMonthTurn;
		private System.Windows.Forms.ToolBarButton tbAccountMonthTurnTurn;
		private System.Windows.Forms.ToolBarButton tbAccountMonthTurnExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtAccountMonth;
		private System.Windows.Forms.Label lblProductId;
		//定义需要的变量
		private System.ComponentModel.IContainer components;
		//声明使用函数资料层类
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts account=new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
		/// <summary>
		/// Used only to move the company's accounting month forward in the last step.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Companys company=new Bralatia.StockSellStorage.StockSellStorageBusiness.Companys();
		//声明使用变量
		private DataSet accounts=null;
		/// <summary>
		/// Provides the month date, company id and employee id; after a successful transfer the
		/// form writes the new month back into it.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;
		private System.Windows.Forms.Label lblWarming;
		public frmAccountMonthTurn(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			assist=iAssist;
		}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountMonthTurn));
			this.ilAccountMonthTurn = new System.Windows.Forms.ImageList(this.components);
			this.tbAccountMonthTurn = new System.Windows.Forms.ToolBar();
			this.tbAccountMonthTurnTurn = new System.Windows.Forms.ToolBarButton();
			this.tbAccountMonthTurnExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountMonth = new System.Windows.Forms.TextBox();
			this.lblProductId = new System.Windows.Forms.Label();
			this.lblWarming = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilAccountMonthTurn
			// 
			this.ilAccountMonthTurn.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountMonthTurn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountMonthTurn.ImageStream")));
			this.ilAccountMonthTurn.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAccountMonthTurn
			// 
			this.tbAccountMonthTurn.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountMonthTurn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountMonthTurn.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.tbAccountMonthTurnTurn,
			this.tbAccountMonthTurnExit});
			this.tbAccountMonthTurn.DropDownArrows = true;
			this.tbAccountMonthTurn.ImageList = this.ilAccountMonthTurn;
			this.tbAccountMonthTurn.Location = new System.Drawing.Point(0, 0);
			this.tbAccountMonthTurn.Name = "tbAccountMonthTurn";
			this.tbAccountMonthTurn.ShowToolTips = true;
			this.tbAccountMonthTurn.Size = new System.Drawing.Size(216, 42);
			this.tbAccountMonthTurn.TabIndex = 55;
			this.tbAccountMonthTurn.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountMonthTurn_ButtonClick);
			// 
			// tbAccountMonthTurnTurn
			// 
			this.tbAccountMonthTurnTurn.ImageIndex = 11;
			this.tbAccountMonthTurnTurn.Tag = "tbAccountMonthTurnTurn";
			this.tbAccountMonthTurnTurn.Text = "转帐";
			this.tbAccountMonthTurnTurn.ToolTipText = "月末转帐";
			// 
			// tbAccountMonthTurnExit
			// 
			this.tbAccountMonthTurnExit.ImageIndex = 9;
			this.tbAccountMonthTurnExit.Tag = "tbAccountMonthTurnExit";
			this.tbAccountMonthTurnExit.Text = "退出";
			this.tbAccountMonthTurnExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtAccountMonth);
			this.gbQuery.Controls.Add(this.lblProductId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(200, 48);
			this.gbQuery.TabIndex = 63;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "月末转帐";
			// 
			// txtAccountMonth
			// 
			this.txtAccountMonth.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonth.Location = new System.Drawing.Point(64, 16);
			this.txtAccountMonth.Name = "txtAccountMonth";
			this.txtAccountMonth.ReadOnly = true;
			this.txtAccountMonth.Size = new System.Drawing.Size(121, 21);
			this.txtAccountMonth.TabIndex = 66;
			this.txtAccountMonth.Text = "";
			this.txtAccountMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblProductId
			// 
			this.lblProductId.Location = new System.Drawing.Point(8, 19);
			this.lblProductId.Name = "lblProductId";
			this.lblProductId.Size = new System.Drawing.Size(72, 16);
			this.lblProductId.TabIndex = 2;
			this.lblProductId.Text = "转帐月份";
			// 
			// lblWarming
			// 
			this.lblWarming.Location = new System.Drawing.Point(16, 104);
			this.lblWarming.Name = "lblWarming";
			this.lblWarming.Size = new System.Drawing.Size(200, 23);
			this.lblWarming.TabIndex = 64;
			this.lblWarming.Text = "警告: 请保证本月凭证已全部审核";
			// 
			// frmAccountMonthTurn
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(216, 125);
			this.ControlBox = false;
			this.Controls.Add(this.lblWarming);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbAccountMonthTurn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountMonthTurn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "月末转帐";
			this.Load += new System.EventHandler(this.frmAccountMonthTurn_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//定义窗体事件
		#region load

		private void frmAccountMonthTurn_Load(object sender, System.EventArgs e)
		{
			// The parent menu stays disabled until the Exit button runs.
			ClientAssist.UnableMenu(this.MdiParent);
			//当前会计月份
			txtAccountMonth.Text=assist.CompanyAccountMonthDate.ToString("yyyy-MM");
		}
		#endregion

		#region 工具栏事件
		private void tbAccountMonthTurn_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbAccountMonthTurn.Buttons.IndexOf(e.Button))
			{
				case 0:
					if(MessageBox.Show("你真的要进行月末转帐吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						DateTime monthDate=assist.CompanyAccountMonthDate;
						//统计本月各科目的借贷发生额
						try
						{
							this.Cursor=Cursors.WaitCursor;
							// The range is the month date up to the same day one month later, the
							// same span that is then archived and rolled over.
							accounts=account.GetAccountsGather(monthDate,monthDate.AddMonths(1),assist.CompanyId);
							this.Cursor=Cursors.Default;
						}
						catch(Exception ex)
						{
							this.Cursor=Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
						if(accounts==null)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
						try
						{
							this.Cursor=Cursors.WaitCursor;
							//保存本月发生额，再备份本月科目（期初余额和本月发生额）
							string flag=account.UpdateAccounts(accounts);
							// Business calls report their outcome as text, and any text containing
							// "失败" stops every later step.
							if(flag.IndexOf("失败")==-1)
							{
								// Marks the saved rows unchanged, so the rollover edits below are
								// the only pending changes in the DataSet.
								accounts.AcceptChanges();
								flag=account.InsertAccountsHistory(monthDate,assist.EmployeeId,DateTime.Now,assist.CompanyId);
							}
							//期初余额加本月发生额作为下月期初余额
							if(flag.IndexOf("失败")==-1)
							{
								foreach(DataRow dr in accounts.Tables["StockSellStorage_Accounts"].Rows)
								{
									// For example, an opening debit of 500 plus a month debit of
									// 120 gives a new opening debit of 620, and the month debit
									// becomes 0.
									dr["AccountBeginDebit"]=Convert.ToDouble(dr["AccountBeginDebit"])+Convert.ToDouble(dr["AccountDebit"]);
									dr["AccountBeginCredit"]=Convert.ToDouble(dr["AccountBeginCredit"])+Convert.ToDouble(dr["AccountCredit"]);
									dr["AccountDebit"]=0;
									dr["AccountCredit"]=0;
								}
								flag=account.UpdateAccounts(accounts);
							}
							//会计月份进入下月
							if(flag.IndexOf("失败")==-1)
								flag=company.UpdateCompanyAccountMonthDate(monthDate.AddMonths(1),assist.CompanyId,assist.EmployeeId,DateTime.Now);
							// The cursor is reset before either message box, so it goes back to
							// normal whether the steps succeeded or failed.
							this.Cursor=Cursors.Default;
							if(flag.IndexOf("失败")==-1)
							{
								// In-memory state moves forward only after the server update
								// succeeds; the "today" value is the new month date plus the
								// current time of day.
								assist.CompanyAccountMonthDate=monthDate.AddMonths(1);
								assist.CompanyAccountMonthDateToday=assist.CompanyAccountMonthDate.Add(DateTime.Now.TimeOfDay);
								txtAccountMonth.Text=assist.CompanyAccountMonthDate.ToString("yyyy-MM");
								MessageBox.Show(flag,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{
								// On failure, assist and the text box still show the old month.
								MessageBox.Show(flag,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
					break;
				case 1:	//退出
					// Enables the menu again that Load disabled, before closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion	
	}
}
