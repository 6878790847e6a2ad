/*
 * Sets the company's initial account month and working date from an MDI child of frmMain. Load
 * disables the parent's menus, fills the year and month lists, and preselects the current year and
 * month. The first toolbar button checks the picked date against the chosen month, saves the month
 * through Companys and, on success, copies the month and date into the shared Assist. The second
 * button re-enables the menus and closes the form. CheckAccountMonthDate must run before the save,
 * because it is what fills companyAccountMonthDate.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	using CrystalDecisions.Windows.Forms;
 
	// 会计月份初始化
	public partial class frmAccountMonthInitial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilAccountMonthInitial;
		private System.Windows.Forms.ToolBar tbAccountMonthInitial;
		private System.Windows.Forms.ToolBarButton tbAccountMonthInitialOk;
		private System.Windows.Forms.ToolBarButton tbAccountMonthInitialExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ComboBox cboAccountYear;
		private System.Windows.Forms.ComboBox cboAccountMonth;
		private System.Windows.Forms.Label lblAccountYear;
		private System.Windows.Forms.Label lblAccountMonth;
		private System.Windows.Forms.Label label1;
		// 需要的设计器变量。
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DateTimePicker dtpAccountMonthDate;
		private System.Windows.Forms.Label lblAccountMonthDate;
		private System.Windows.Forms.ToolTip ttAccountMonthInitial;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null; // 辅助信息变量
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Companys company = new Bralatia.StockSellStorage.StockSellStorageBusiness.Companys();
		/// <summary>
		/// This starting value is replaced by CheckAccountMonthDate with the first day of the
		/// chosen month, and the save only runs after that check has passed.
		/// </summary>
		private DateTime companyAccountMonthDate = DateTime.Now;

		public frmAccountMonthInitial(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist) // 辅助信息变量
		{
			this.InitializeComponent();
			this.MdiParent = parent;

			// 获取辅助信息变量
			this.assist = iAssist;		
		}

		// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码    ///////////////////////////////////////////////////////////////////////////////////////
		// 设计器支持所需的方法 - 不要使用代码编辑器修改
		// 此方法的内容。
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountMonthInitial));
			this.ilAccountMonthInitial = new System.Windows.Forms.ImageList(this.components);
			this.tbAccountMonthInitial = new System.Windows.Forms.ToolBar();
			this.tbAccountMonthInitialOk = new System.Windows.Forms.ToolBarButton();
			this.tbAccountMonthInitialExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.dtpAccountMonthDate = new System.Windows.Forms.DateTimePicker();
			this.lblAccountMonthDate = new System.Windows.Forms.Label();
			this.cboAccountMonth = new System.Windows.Forms.ComboBox();
			this.cboAccountYear = new System.Windows.Forms.ComboBox();
			this.lblAccountMonth = new System.Windows.Forms.Label();
			this.lblAccountYear = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ttAccountMonthInitial = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilAccountMonthInitial
			// 
			this.ilAccountMonthInitial.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountMonthInitial.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountMonthInitial.ImageStream")));
			this.ilAccountMonthInitial.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbAccountMonthInitial
			// 
			this.tbAccountMonthInitial.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountMonthInitial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountMonthInitial.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									  this.tbAccountMonthInitialOk,
																									  this.tbAccountMonthInitialExit});
			this.tbAccountMonthInitial.DropDownArrows = true;
			this.tbAccountMonthInitial.ImageList = this.ilAccountMonthInitial;
			this.tbAccountMonthInitial.Location = new System.Drawing.Point(0, 0);
			this.tbAccountMonthInitial.Name = "tbAccountMonthInitial";
			this.tbAccountMonthInitial.ShowToolTips = true;
			this.tbAccountMonthInitial.Size = new System.Drawing.Size(376, 42);
			this.tbAccountMonthInitial.TabIndex = 7;
			this.tbAccountMonthInitial.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountMonthInitial_ButtonClick);
			// 
			// tbAccountMonthInitialOk
			// 
			this.tbAccountMonthInitialOk.ImageIndex = 15;
			this.tbAccountMonthInitialOk.Tag = "tbAccountMonthInitialOk";
			this.tbAccountMonthInitialOk.Text = "确定";
			this.tbAccountMonthInitialOk.ToolTipText = "确定记帐日期";
			// 
			// tbAccountMonthInitialExit
			// 
			this.tbAccountMonthInitialExit.ImageIndex = 9;
			this.tbAccountMonthInitialExit.Tag = "tbAccountMonthInitialExit";
			this.tbAccountMonthInitialExit.Text = "退出";
			this.tbAccountMonthInitialExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.dtpAccountMonthDate);
			this.gbQuery.Controls.Add(this.lblAccountMonthDate);
			this.gbQuery.Controls.Add(this.cboAccountMonth);
			this.gbQuery.Controls.Add(this.cboAccountYear);
			this.gbQuery.Controls.Add(this.lblAccountMonth);
			this.gbQuery.Controls.Add(this.lblAccountYear);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(360, 80);
			this.gbQuery.TabIndex = 31;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "设置初始会计月份";
			// 
			// dtpAccountMonthDate
			// 
			this.dtpAccountMonthDate.Location = new System.Drawing.Point(64, 48);
			this.dtpAccountMonthDate.Name = "dtpAccountMonthDate";
			this.dtpAccountMonthDate.Size = new System.Drawing.Size(112, 21);
			this.dtpAccountMonthDate.TabIndex = 4;
			this.ttAccountMonthInitial.SetToolTip(this.dtpAccountMonthDate, "记帐日期必须在记帐月份之内");
			// 
			// lblAccountMonthDate
			// 
			this.lblAccountMonthDate.Location = new System.Drawing.Point(8, 51);
			this.lblAccountMonthDate.Name = "lblAccountMonthDate";
			this.lblAccountMonthDate.TabIndex = 5;
			this.lblAccountMonthDate.Text = "记帐日期";
			// 
			// cboAccountMonth
			// 
			this.cboAccountMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAccountMonth.Location = new System.Drawing.Point(240, 16);
			this.cboAccountMonth.Name = "cboAccountMonth";
			this.cboAccountMonth.Size = new System.Drawing.Size(112, 20);
			this.cboAccountMonth.TabIndex = 1;
			// 
			// cboAccountYear
			// 
			this.cboAccountYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAccountYear.Location = new System.Drawing.Point(64, 16);
			this.cboAccountYear.Name = "cboAccountYear";
			this.cboAccountYear.Size = new System.Drawing.Size(112, 20);
			this.cboAccountYear.TabIndex = 0;
			// 
			// lblAccountMonth
			// 
			this.lblAccountMonth.Location = new System.Drawing.Point(184, 19);
			this.lblAccountMonth.Name = "lblAccountMonth";
			this.lblAccountMonth.TabIndex = 3;
			this.lblAccountMonth.Text = "记帐月份";
			// 
			// lblAccountYear
			// 
			this.lblAccountYear.Location = new System.Drawing.Point(8, 19);
			this.lblAccountYear.Name = "lblAccountYear";
			this.lblAccountYear.TabIndex = 2;
			this.lblAccountYear.Text = "记帐年份";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 23);
			this.label1.TabIndex = 32;
			this.label1.Text = "警告：初始月份设置只能于系统启用时设置！！！";
			// 
			// frmAccountMonthInitial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(376, 157);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbAccountMonthInitial);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountMonthInitial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "初始月份设置";
			this.Load += new System.EventHandler(this.frmAccountMonthInitial_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion  /////////////////////////////////////////////////////////////////////////////////////////////////////////////

		// 事件处理
		private void frmAccountMonthInitial_Load(object sender, System.EventArgs e)
		{
			// 使系统菜单不可用
			ClientAssist.UnableMenu(this.MdiParent); 

			// 添加会计年份
			for(int year = 2000; year < 3000; year++)
				this.cboAccountYear.Items.Add(year);
			// 添加会计月份
			for(int month = 1; month < 13; month++)				
				this.cboAccountMonth.Items.Add(month.ToString().PadLeft(2,'0'));

			// 获取系统日期
			this.cboAccountYear.Text = DateTime.Now.ToString("yyyy");
			// On a drop-down list, setting Text selects the matching item; the month list is
			// zero-padded so that the two-digit MM text finds its entry.
			this.cboAccountMonth.Text = DateTime.Now.ToString("MM");

		}

		private void tbAccountMonthInitial_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by position, 0 for OK and 1 for exit, not by Tag, so
			// reordering them changes which branch runs.
			switch(this.tbAccountMonthInitial.Buttons.IndexOf(e.Button))
			{
					#region 确定   ////////////////////////////////////////////////////////////////////////////////////////////
				case 0: // 确定
					try
					{
						// 检查日期
						if (!this.CheckAccountMonthDate()) 
						{
							// Only the picker is reset to the current date; the chosen year and
							// month stay as they were.
							this.dtpAccountMonthDate.Value  = DateTime.Now;// 恢复原来的设置
							break;
						}	
						
						// 业务处理
						try
						{
							this.Cursor = Cursors.WaitCursor;
							string strMessage = this.company.UpdateCompanyAccountMonthDate(this.companyAccountMonthDate,
								this.assist.CompanyId,this.assist.EmployeeId,DateTime.Now);
							this.Cursor = Cursors.Default;
							// Success is judged by the returned message: text without 失败 means the
							// month was saved, and only then is Assist updated.
							if (strMessage.IndexOf("失败")==-1)
							{
								// 界面业务处理完成之后要做的工作
								this.assist.CompanyAccountMonthDate = this.companyAccountMonthDate; // 记账月份变量
								this.assist.CompanyAccountMonthDateToday = this.dtpAccountMonthDate.Value; // 当天日期
								MessageBox.Show(strMessage,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{ 
								MessageBox.Show(strMessage,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}	
						}
						catch(System.Exception exp)
						{
							// Restores the default cursor that the failed call left as a wait
							// cursor.
							this.Cursor = Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						}
					}
					catch(Exception exp)
					{ 
						// Also reached when CheckAccountMonthDate throws, for example when a
						// combo's text is not a number and Convert.ToInt32 fails.
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

					break; // 确定
					#endregion   //////////////////////////////////////////////////////////////////////////////////////////

					#region 退出   ////////////////////////////////////////////////////////////////////////////////////////////
				case 1: // 退出
					// The form has no control box, so this button is the way out that undoes the
					// menu lock set on load.
					ClientAssist.EnableMenu(this.MdiParent); 
					this.Close();
						
					break; // 退出
					#endregion   //////////////////////////////////////////////////////////////////////////////////////////
			}	
		}

		// 检测记账日期：记账月份取自年份、月份，记账日期必须在该月之内
		public bool CheckAccountMonthDate()
		{
			// Month text such as "02" converts to 2, and the result is midnight on the 1st.
			// Choosing month 02 of a leap year allows dates from the 1st of month 02 up to, but
			// not including, the 1st of month 03, and the upper-bound message names the 29th.
			this.companyAccountMonthDate = new DateTime(Convert.ToInt32(this.cboAccountYear.Text),Convert.ToInt32(this.cboAccountMonth.Text),1);
			if (dtpAccountMonthDate.Value < this.companyAccountMonthDate)
			{
				MessageBox.Show("记帐日期不能早于 " + this.companyAccountMonthDate.ToLongDateString() + " ！",
					"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			if (dtpAccountMonthDate.Value >= this.companyAccountMonthDate.AddMonths(1))
			{
				MessageBox.Show("记帐日期不能晚于 " + this.companyAccountMonthDate.AddMonths(1).AddDays(-1).ToLongDateString()+"！",
					"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

	}
}
