/*
 * Runs the year-end transfer for the current company from a small MDI child window. On load it
 * disables the parent's menu and fills a year list, preselecting the year of the month before the
 * company's accounting month. The Transfer button asks for confirmation and looks up the December
 * records of the chosen year through the shared Accounts object. It refuses to go on when none
 * exist, and otherwise runs the year-opening update and shows the message it returns. The Exit
 * button re-enables the parent's menu before closing; with ControlBox off, it is the form's own
 * way out.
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
	/// 账户年末转帐
	/// </summary>
	public class frmAccountYearTurn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilAccountYearTurn;
        private System.Windows.Forms.ToolBar tbAccountYearTurn;
		private System.Windows.Forms.ToolBarButton tbAccountYearTurnTurn;
		private System.Windows.Forms.ToolBarButton tbAccountYearTurnExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.Label lblProductId;
		//定义需要的变量
		private System.ComponentModel.IContainer components;
		//声明使用函数资料层类
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts account=new Bralatia.StockSellStorage.StockSellStorageBusiness.Accounts();
		//声明使用变量
		private DataSet accounts=null;
		private int recordCount=0;
		/// <summary>
		/// Passed in by the caller; it supplies the company id and the current accounting month.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist=null;
        private System.Windows.Forms.Label lblWarming;
		public frmAccountYearTurn(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountYearTurn));
            this.ilAccountYearTurn = new System.Windows.Forms.ImageList(this.components);
            this.tbAccountYearTurn = new System.Windows.Forms.ToolBar();
            this.tbAccountYearTurnTurn = new System.Windows.Forms.ToolBarButton();
            this.tbAccountYearTurnExit = new System.Windows.Forms.ToolBarButton();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.lblWarming = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilAccountYearTurn
            // 
            this.ilAccountYearTurn.ImageSize = new System.Drawing.Size(16, 16);
            this.ilAccountYearTurn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountYearTurn.ImageStream")));
            this.ilAccountYearTurn.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbAccountYearTurn
            // 
            this.tbAccountYearTurn.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbAccountYearTurn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAccountYearTurn.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbAccountYearTurnTurn,
            this.tbAccountYearTurnExit});
            this.tbAccountYearTurn.DropDownArrows = true;
            this.tbAccountYearTurn.ImageList = this.ilAccountYearTurn;
            this.tbAccountYearTurn.Location = new System.Drawing.Point(0, 0);
            this.tbAccountYearTurn.Name = "tbAccountYearTurn";
            this.tbAccountYearTurn.ShowToolTips = true;
            this.tbAccountYearTurn.Size = new System.Drawing.Size(216, 42);
            this.tbAccountYearTurn.TabIndex = 55;
            this.tbAccountYearTurn.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountYearTurn_ButtonClick);
            // 
            // tbAccountYearTurnTurn
            // 
            this.tbAccountYearTurnTurn.ImageIndex = 11;
            this.tbAccountYearTurnTurn.Tag = "tbAccountYearTurnTurn";
            this.tbAccountYearTurnTurn.Text = "转帐";
            this.tbAccountYearTurnTurn.ToolTipText = "年末转帐";
            // 
            // tbAccountYearTurnExit
            // 
            this.tbAccountYearTurnExit.ImageIndex = 9;
            this.tbAccountYearTurnExit.Tag = "tbAccountYearTurnExit";
            this.tbAccountYearTurnExit.Text = "退出";
            this.tbAccountYearTurnExit.ToolTipText = "退出";
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.cboYear);
            this.gbQuery.Controls.Add(this.lblProductId);
            this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbQuery.Location = new System.Drawing.Point(8, 48);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(200, 48);
            this.gbQuery.TabIndex = 63;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "年末转帐";
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.Location = new System.Drawing.Point(64, 16);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(121, 20);
            this.cboYear.TabIndex = 66;
            // 
            // lblProductId
            // 
            this.lblProductId.Location = new System.Drawing.Point(8, 19);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(72, 16);
            this.lblProductId.TabIndex = 2;
            this.lblProductId.Text = "转帐年份";
            // 
            // lblWarming
            // 
            this.lblWarming.Location = new System.Drawing.Point(16, 104);
            this.lblWarming.Name = "lblWarming";
            this.lblWarming.Size = new System.Drawing.Size(200, 23);
            this.lblWarming.TabIndex = 64;
            this.lblWarming.Text = "警告: 请保证选择正确的会计年份";
            // 
            // frmAccountYearTurn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(216, 125);
            this.ControlBox = false;
            this.Controls.Add(this.lblWarming);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.tbAccountYearTurn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountYearTurn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "年末转帐";
            this.Load += new System.EventHandler(this.frmAccountYearTurn_Load);
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		//定义窗体事件
		#region load

		private void frmAccountYearTurn_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menu while this form is open; EnableMenu on Exit restores it.
			ClientAssist.UnableMenu(this.MdiParent);
			//初始化会计年份
			for(int i=2000;i<3000;i++)
				cboYear.Items.Add(i);
			// Example: an accounting month of January 2011 minus one month is December 2010, so
			// "2010" is preselected.
			cboYear.Text=assist.CompanyAccountMonthDate.AddMonths(-1).ToString("yyyy");//一月份等于年初，二月份计算全年
		}
		#endregion

		#region 工具栏事件
		private void tbAccountYearTurn_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Button position decides the action: 0 is Transfer, 1 is Exit.
			switch(this.tbAccountYearTurn.Buttons.IndexOf(e.Button))
			{
				case 0:
					if(MessageBox.Show("你真的要进行年末转帐吗？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						// Example: choosing 2010 gives 2010-12-01, the December whose month-end
						// records must already exist.
						DateTime yearDate=new DateTime(Convert.ToInt32(this.cboYear.Text),12,1);
						//判断当年是否进行了年末月份的转帐
						try
						{
							this.Cursor=Cursors.WaitCursor;
							accounts=account.GetAccountsBeginHistory("",yearDate,assist.CompanyId);//与期初月份是相关的，应该保持一致期初以年初作为判断条件
							this.Cursor=Cursors.Default;
						}
						catch(Exception ex)
						{
							this.Cursor=Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							// break leaves the whole switch, so nothing more runs after an error.
							break;
						}
						if(accounts==null)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
						try
						{
							// Zero rows in this table means December of that year has no records,
							// so the update is not run.
							recordCount=accounts.Tables["StockSellStorage_Accounts"].Rows.Count;//记录条数
							if(recordCount==0)
								MessageBox.Show(this.cboYear.Text+"年12月未进行月末转帐，请先转帐！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							else
							{
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string flag=account.UpdateBeginYearAccountByProc(assist.CompanyId);
									this.Cursor=Cursors.Default;
									// The returned text counts as success only if it does not
									// contain "失败".
									if(flag.IndexOf("失败")==-1)
										MessageBox.Show(flag,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									else
									{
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
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
					}
					break;
				case 1:	//退出
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion	
	}
}
