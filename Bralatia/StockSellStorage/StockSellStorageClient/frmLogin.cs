/*
 * A login window that also holds the program entry point. Main routes unhandled UI-thread
 * exceptions to an error message box and then runs this form. On OK, the Employees business object
 * checks the company ID, employee ID and password. On a match, the employee's name, background and
 * powers, and the company's account month date, account flag, tax percent and report header, are
 * copied into one Assist object. That Assist is then handed to frmAccountMonthDateInitial, and the
 * login form is hidden rather than closed.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;

	// 登录界面
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.Label lblCompanyId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.Label lblEmployeePassword;
		private System.Windows.Forms.TextBox txtCompanyId;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.TextBox txtEmployeePassword;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnExit;

		// 需要的设计器变量。
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Filled in by btnOk_Click and passed to the next form, carrying the login session's
		/// company, employee and permission state.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = new Bralatia.StockSellStorage.StockSellStorageBusiness.Assist(); // 辅助信息变量
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Employees employee = new Bralatia.StockSellStorage.StockSellStorageBusiness.Employees(); // 业务对象
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Companys company = new Bralatia.StockSellStorage.StockSellStorageBusiness.Companys(); // 业务对象

		public frmLogin()
		{
			this.InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLogin)); 
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.lblCompanyId = new System.Windows.Forms.Label();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.lblEmployeePassword = new System.Windows.Forms.Label();
			this.txtCompanyId = new System.Windows.Forms.TextBox();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.txtEmployeePassword = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.BackColor = System.Drawing.Color.Ivory;
			this.gbBasicInfo.Controls.Add(this.txtEmployeePassword);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeId);
			this.gbBasicInfo.Controls.Add(this.txtCompanyId);
			this.gbBasicInfo.Controls.Add(this.lblEmployeePassword);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeId);
			this.gbBasicInfo.Controls.Add(this.lblCompanyId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(328, 112);
			this.gbBasicInfo.TabIndex = 0;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "职员登录";
			// 
			// lblCompanyId
			// 
			this.lblCompanyId.Location = new System.Drawing.Point(8, 19);
			this.lblCompanyId.Name = "lblCompanyId";
			this.lblCompanyId.TabIndex = 6;
			this.lblCompanyId.Text = "公司编号";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(8, 51);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.TabIndex = 7;
			this.lblEmployeeId.Text = "职员编号";
			// 
			// lblEmployeePassword
			// 
			this.lblEmployeePassword.Location = new System.Drawing.Point(8, 83);
			this.lblEmployeePassword.Name = "lblEmployeePassword";
			this.lblEmployeePassword.TabIndex = 8;
			this.lblEmployeePassword.Text = "职员密码";
			// 
			// txtCompanyId
			// 
			this.txtCompanyId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyId.Location = new System.Drawing.Point(112, 16);
			this.txtCompanyId.MaxLength = 4;
			this.txtCompanyId.Name = "txtCompanyId";
			this.txtCompanyId.Size = new System.Drawing.Size(200, 21);
			this.txtCompanyId.TabIndex = 0;
			this.txtCompanyId.Text = "";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(112, 48);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.Size = new System.Drawing.Size(200, 21);
			this.txtEmployeeId.TabIndex = 1;
			this.txtEmployeeId.Text = "";
			// 
			// txtEmployeePassword
			// 
			this.txtEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePassword.Location = new System.Drawing.Point(112, 80);
			this.txtEmployeePassword.Name = "txtEmployeePassword";
			this.txtEmployeePassword.PasswordChar = '*';
			this.txtEmployeePassword.Size = new System.Drawing.Size(200, 21);
			this.txtEmployeePassword.TabIndex = 2;
			this.txtEmployeePassword.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(87, 128);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(183, 128);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(344, 157);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gbBasicInfo);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "系统登录";
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion  ////////////////////////////////////////////////////////////////////////////////////////////////////////////////

		// 程序入口
		[STAThread]
		static void Main() 
		{
			// 与 .NET 一样，事件处理中未捕获的错误只提示，不结束程序
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			// This form becomes the main form, so closing it would end the message loop; a
			// successful login therefore hides it instead.
			Application.Run(new frmLogin());
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Only the exception message is shown, and the program keeps running afterwards.
			MessageBox.Show(e.Exception.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

		// 退出
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Ends the whole application, not just this window, so Escape or the exit button at
			// login quits the program.
			Application.Exit();
		}

		// 确定
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 检查密码
				DataSet dsEmployee = this.employee.GetEmployeeByIdPassword(this.txtCompanyId.Text,this.txtEmployeeId.Text,this.txtEmployeePassword.Text);
				// A null result or an empty StockSellStorage_Employees table counts as a failed
				// login; only the password is cleared, so the two IDs stay for a retry.
				if (dsEmployee == null || dsEmployee.Tables["StockSellStorage_Employees"].Rows.Count == 0)
				{
					MessageBox.Show("公司编号、职员编号或密码错误！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					this.txtEmployeePassword.Text = "";
					return;
				}

				// 职员、角色权限
				DataRow drEmployee = this.employee.GetEmployeeInitial(this.txtCompanyId.Text,this.txtEmployeeId.Text).Tables[0].Rows[0];
				// The IDs come from the text boxes as typed, not from the returned row.
				this.assist.CompanyId = this.txtCompanyId.Text;
				this.assist.EmployeeId = this.txtEmployeeId.Text;
				this.assist.EmployeeName = drEmployee["EmployeeName"].ToString();
				this.assist.BackgroundImageUrl = drEmployee["EmployeeBackground"].ToString();
				this.assist.SetPowers(drEmployee);

				// 公司信息
				DataRow drCompany = this.company.GetCompanys(this.assist.CompanyId).Tables["StockSellStorage_Companys"].Rows[0];
				// These conversions throw on DBNull or badly formatted values, and the catch below
				// reports the failure.
				this.assist.CompanyAccountMonthDate = Convert.ToDateTime(drCompany["CompanyAccountMonthDate"]);
				this.assist.CompanyIsUseAccount = Convert.ToBoolean(drCompany["CompanyIsUseAccount"]);
				this.assist.CompanyTaxPercent = Convert.ToInt32(drCompany["CompanyTaxPercent"]);
				this.assist.CompanyReportHeader = drCompany["CompanyReportHeader"].ToString();

				// 界面业务处理完成之后要做的工作
				this.Visible = false;
				// The filled Assist is handed on here; the hidden login form stays alive as the
				// application's main form.
				frmAccountMonthDateInitial frmAccountMonthDateInitial = new frmAccountMonthDateInitial(this.assist);
				frmAccountMonthDateInitial.Show();
			}
			catch(Exception exp)
			{ 
				// Every lookup runs before Visible is set to false, so a failed query or
				// conversion leaves the login form on screen for another try.
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
