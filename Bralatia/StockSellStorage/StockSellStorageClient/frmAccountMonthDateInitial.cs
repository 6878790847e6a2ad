/*
 * Lets the user pick the session's working date inside the account month held by the Assist object
 * passed in, then opens the main window. Load shows that month's year and month. OK checks the
 * picked date against the month, writes an entry log, stores the date back into Assist, and hides
 * this form before showing frmMain. Closing this form while it is still visible ends the
 * application, and the exiting flag stops the exit from being started twice.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	using CrystalDecisions.Windows.Forms;

	// 记帐日期初始化
	public class frmAccountMonthDateInitial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAccountMonthDate;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.Label lblAccountYear;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtAccountYear;
		private System.Windows.Forms.TextBox txtAccountMonth;
		private System.Windows.Forms.TextBox txtHelp;
		private System.Windows.Forms.DateTimePicker dtpAccountMonthDate;
		private System.Windows.Forms.Button btnExit;

		// 需要的设计器变量。
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared with frmMain: it is read on load and by the date check, and the chosen date is
		/// written to it once OK succeeds.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null; // 辅助信息变量
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Logs log = new Bralatia.StockSellStorage.StockSellStorageBusiness.Logs(); // 业务对象
		private bool exiting = false; // 已在退出，Application.Exit 再次引发 Closing 时不再调用

		public frmAccountMonthDateInitial(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			this.InitializeComponent();

			// 获取辅助信息变量
			this.assist = iAssist;
		}

		// 清理所有正在使用的资源。
		protected override void Dispose(bool disposing) 
		{
			if (disposing)
			{
				if(components != null)
				{ components.Dispose(); }
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码    ///////////////////////////////////////////////////////////////////////////////////////////
		// 设计器支持所需的方法 - 不要使用代码编辑器修改
		// 此方法的内容。

		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountMonthDateInitial)); 
			this.dtpAccountMonthDate = new System.Windows.Forms.DateTimePicker();
			this.lblAccountMonthDate = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtHelp = new System.Windows.Forms.TextBox();
			this.txtAccountMonth = new System.Windows.Forms.TextBox();
			this.txtAccountYear = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblAccountYear = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtpAccountMonthDate
			// 
			this.dtpAccountMonthDate.Location = new System.Drawing.Point(64, 48);
			this.dtpAccountMonthDate.Name = "dtpAccountMonthDate";
			this.dtpAccountMonthDate.Size = new System.Drawing.Size(136, 21);
			this.dtpAccountMonthDate.TabIndex = 15;
			// 
			// lblAccountMonthDate
			// 
			this.lblAccountMonthDate.Location = new System.Drawing.Point(8, 51);
			this.lblAccountMonthDate.Name = "lblAccountMonthDate";
			this.lblAccountMonthDate.TabIndex = 16;
			this.lblAccountMonthDate.Text = "记帐日期";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(87, 96);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 15;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.BackColor = System.Drawing.Color.Ivory;
			this.gbBasicInfo.Controls.Add(this.txtHelp);
			this.gbBasicInfo.Controls.Add(this.txtAccountMonth);
			this.gbBasicInfo.Controls.Add(this.txtAccountYear);
			this.gbBasicInfo.Controls.Add(this.label2);
			this.gbBasicInfo.Controls.Add(this.lblAccountYear);
			this.gbBasicInfo.Controls.Add(this.dtpAccountMonthDate);
			this.gbBasicInfo.Controls.Add(this.lblAccountMonthDate);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(328, 80);
			this.gbBasicInfo.TabIndex = 14;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "记帐日期";
			// 
			// txtHelp
			// 
			this.txtHelp.BackColor = System.Drawing.Color.White;
			this.txtHelp.Location = new System.Drawing.Point(216, 16);
			this.txtHelp.Multiline = true;
			this.txtHelp.Name = "txtHelp";
			this.txtHelp.ReadOnly = true;
			this.txtHelp.Size = new System.Drawing.Size(104, 56);
			this.txtHelp.TabIndex = 22;
			this.txtHelp.Text = "提示：               记帐日期必须在记帐月份之内。";
			// 
			// txtAccountMonth
			// 
			this.txtAccountMonth.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonth.Location = new System.Drawing.Point(176, 16);
			this.txtAccountMonth.Name = "txtAccountMonth";
			this.txtAccountMonth.ReadOnly = true;
			this.txtAccountMonth.Size = new System.Drawing.Size(24, 21);
			this.txtAccountMonth.TabIndex = 20;
			this.txtAccountMonth.Text = "";
			this.txtAccountMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAccountYear
			// 
			this.txtAccountYear.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountYear.Location = new System.Drawing.Point(64, 16);
			this.txtAccountYear.Name = "txtAccountYear";
			this.txtAccountYear.ReadOnly = true;
			this.txtAccountYear.Size = new System.Drawing.Size(48, 21);
			this.txtAccountYear.TabIndex = 19;
			this.txtAccountYear.Text = "";
			this.txtAccountYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(120, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 18;
			this.label2.Text = "记帐月份";
			// 
			// lblAccountYear
			// 
			this.lblAccountYear.Location = new System.Drawing.Point(8, 19);
			this.lblAccountYear.Name = "lblAccountYear";
			this.lblAccountYear.TabIndex = 17;
			this.lblAccountYear.Text = "记帐年份";
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(183, 96);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 16;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmAccountMonthDateInitial
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(344, 125);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gbBasicInfo);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccountMonthDateInitial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "记帐日期设置";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAccountMonthDateInitial_Closing);
			this.Load += new System.EventHandler(this.frmAccountMonthDateInitial_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion  ////////////////////////////////////////////////////////////////////////////////////////////////////////////////

		// 加载事件
		private void frmAccountMonthDateInitial_Load(object sender, System.EventArgs e)
		{	
			this.txtAccountYear.Text = assist.CompanyAccountMonthDate.ToString("yyyy");
			this.txtAccountMonth.Text = assist.CompanyAccountMonthDate.ToString("MM");
		}

		// 检测记账日期
		public bool CheckAccountMonthDate()
		{
			// Valid dates run from CompanyAccountMonthDate up to, but not including, one month
			// later; the picker value carries a time of day, so the comparison uses full
			// date-times.
			if (dtpAccountMonthDate.Value < assist.CompanyAccountMonthDate)
			{
				MessageBox.Show("记帐日期不能早于 " + assist.CompanyAccountMonthDate.ToLongDateString() + " ！",
					"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			

			if (dtpAccountMonthDate.Value >= assist.CompanyAccountMonthDate.AddMonths(1))
			{
				// The message names the last day of the month by going one month forward and one
				// day back, so a month starting on the 1st of a 30-day month shows the 30th.
				MessageBox.Show("记帐日期不能晚于 " + assist.CompanyAccountMonthDate.AddMonths(1).AddDays(-1).ToLongDateString()+"！",
					"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		// 退出
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Set before Application.Exit because that call raises Closing on this form, and the
			// handler must then return at once.
			exiting = true;
			Application.Exit();
		}

		// 窗体关闭
		private void frmAccountMonthDateInitial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing this dialog in any way ends the program, since no main window exists yet. Once
			// hidden (the main window is open) or once the exit is under way, the exit is not
			// started again.
			if (exiting || !this.Visible) return;
			exiting = true;
			Application.Exit();
		}

		// 确定
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				if (!this.CheckAccountMonthDate()) return;

				//业务处理
				string strMessageLog = log.InsertLog(this.assist.EmployeeId + this.assist.GetPrimaryKeyByDate(),
					this.assist.CompanyId,"进入清风进销存管理系统",this.assist.EmployeeId,DateTime.Now);
				// The log call reports through its returned text; any text containing 失败 counts as
				// a failure and keeps this form open.
				if (strMessageLog.IndexOf("失败")!=-1)
				{
					MessageBox.Show(strMessageLog,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				// 界面业务处理完成之后要做的工作
				this.assist.CompanyAccountMonthDateToday = this.dtpAccountMonthDate.Value;
				// The form is hidden, not closed, so it stays alive while frmMain runs, and from
				// now on the Closing handler ignores it.
				this.Visible=false;
				frmMain frmMain = new frmMain(this.assist);
				frmMain.Show();
			}
			catch(Exception exp)
			{ 
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
