/*
 * Lets the logged-in employee change their password from a child window inside the main MDI
 * window. Load disables the parent's menu, shows the employee id from the Assist object and
 * focuses the old-password box. OK checks the three password boxes in a fixed order, then hands
 * the change to Employees.UpdateEmployeePassword and judges its outcome from the returned text.
 * Cancel, the toolbar exit button and a successful update re-enable the parent menu before
 * closing, because Load disabled it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmEmployeePassword 的摘要说明。
	/// </summary>
	public class frmEmployeePassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ImageList ilEmployeePassword;
		private System.Windows.Forms.ToolBar tbEmployeePassword;
		private System.Windows.Forms.ToolBarButton tbEmployeePasswordExit;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtConfirmEmployeePassword;
		private System.Windows.Forms.TextBox txtNewEmployeePassword;
		private System.Windows.Forms.TextBox txtOldEmployeePassword;
		private System.Windows.Forms.Label lblConfirmEmployeePassword;
		private System.Windows.Forms.Label lblNewEmployeePassword;
		private System.Windows.Forms.Label lblOldEmployeePassword;
		/// <summary>
		/// Supplies the company and employee ids; it is set in the constructor and must be non-null
		/// before Load reads EmployeeId.
		/// </summary>
		private Assist assist=null;
		/// <summary>
		/// Business object that performs the password update in btnOk_Click.
		/// </summary>
		private Employees employee=new Employees();
		/// <summary>
		/// Setting MdiParent places the form inside the parent window; the ClientAssist menu calls
		/// later act on that same MdiParent.
		/// </summary>
		public frmEmployeePassword(frmMain parent,Assist iAssist)
		{
			//
			// windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			//
			MdiParent=parent;
			this.assist=iAssist;
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeePassword));
			this.txtConfirmEmployeePassword = new System.Windows.Forms.TextBox();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.lblLine = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.txtNewEmployeePassword = new System.Windows.Forms.TextBox();
			this.txtOldEmployeePassword = new System.Windows.Forms.TextBox();
			this.lblConfirmEmployeePassword = new System.Windows.Forms.Label();
			this.lblNewEmployeePassword = new System.Windows.Forms.Label();
			this.lblOldEmployeePassword = new System.Windows.Forms.Label();
			this.tbEmployeePassword = new System.Windows.Forms.ToolBar();
			this.tbEmployeePasswordExit = new System.Windows.Forms.ToolBarButton();
			this.ilEmployeePassword = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// txtConfirmEmployeePassword
			// 
			this.txtConfirmEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfirmEmployeePassword.Location = new System.Drawing.Point(112, 159);
			this.txtConfirmEmployeePassword.MaxLength = 100;
			this.txtConfirmEmployeePassword.Name = "txtConfirmEmployeePassword";
			this.txtConfirmEmployeePassword.PasswordChar = '*';
			this.txtConfirmEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtConfirmEmployeePassword.TabIndex = 29;
			this.txtConfirmEmployeePassword.Text = "";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(112, 63);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.ReadOnly = true;
			this.txtEmployeeId.Size = new System.Drawing.Size(128, 21);
			this.txtEmployeeId.TabIndex = 33;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(56, 67);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.TabIndex = 32;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// lblLine
			// 
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine.ForeColor = System.Drawing.Color.Gray;
			this.lblLine.Location = new System.Drawing.Point(18, 188);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(256, 3);
			this.lblLine.TabIndex = 31;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(152, 199);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(56, 199);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 30;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// txtNewEmployeePassword
			// 
			this.txtNewEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNewEmployeePassword.Location = new System.Drawing.Point(112, 127);
			this.txtNewEmployeePassword.MaxLength = 100;
			this.txtNewEmployeePassword.Name = "txtNewEmployeePassword";
			this.txtNewEmployeePassword.PasswordChar = '*';
			this.txtNewEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtNewEmployeePassword.TabIndex = 28;
			this.txtNewEmployeePassword.Text = "";
			// 
			// txtOldEmployeePassword
			// 
			this.txtOldEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOldEmployeePassword.Location = new System.Drawing.Point(112, 96);
			this.txtOldEmployeePassword.MaxLength = 100;
			this.txtOldEmployeePassword.Name = "txtOldEmployeePassword";
			this.txtOldEmployeePassword.PasswordChar = '*';
			this.txtOldEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtOldEmployeePassword.TabIndex = 27;
			this.txtOldEmployeePassword.Text = "";
			// 
			// lblConfirmEmployeePassword
			// 
			this.lblConfirmEmployeePassword.Location = new System.Drawing.Point(56, 163);
			this.lblConfirmEmployeePassword.Name = "lblConfirmEmployeePassword";
			this.lblConfirmEmployeePassword.TabIndex = 26;
			this.lblConfirmEmployeePassword.Text = "确认密码";
			// 
			// lblNewEmployeePassword
			// 
			this.lblNewEmployeePassword.Location = new System.Drawing.Point(56, 131);
			this.lblNewEmployeePassword.Name = "lblNewEmployeePassword";
			this.lblNewEmployeePassword.TabIndex = 25;
			this.lblNewEmployeePassword.Text = "新的密码";
			// 
			// lblOldEmployeePassword
			// 
			this.lblOldEmployeePassword.Location = new System.Drawing.Point(56, 99);
			this.lblOldEmployeePassword.Name = "lblOldEmployeePassword";
			this.lblOldEmployeePassword.TabIndex = 24;
			this.lblOldEmployeePassword.Text = "旧的密码";
			// 
			// tbEmployeePassword
			// 
			this.tbEmployeePassword.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbEmployeePassword.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								  this.tbEmployeePasswordExit});
			this.tbEmployeePassword.DropDownArrows = true;
			this.tbEmployeePassword.ImageList = this.ilEmployeePassword;
			this.tbEmployeePassword.Location = new System.Drawing.Point(0, 0);
			this.tbEmployeePassword.Name = "tbEmployeePassword";
			this.tbEmployeePassword.ShowToolTips = true;
			this.tbEmployeePassword.Size = new System.Drawing.Size(292, 42);
			this.tbEmployeePassword.TabIndex = 23;
			this.tbEmployeePassword.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEmployeePassword_ButtonClick);
			// 
			// tbEmployeePasswordExit
			// 
			this.tbEmployeePasswordExit.ImageIndex = 9;
			this.tbEmployeePasswordExit.Tag = "tbEmployeePasswordExit";
			this.tbEmployeePasswordExit.Text = "退出";
			this.tbEmployeePasswordExit.ToolTipText = "退出";
			// 
			// ilEmployeePassword
			// 
			this.ilEmployeePassword.ImageSize = new System.Drawing.Size(16, 16);
			this.ilEmployeePassword.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEmployeePassword.ImageStream")));
			this.ilEmployeePassword.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmEmployeePassword
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(292, 237);
			this.ControlBox = false;
			this.Controls.Add(this.txtConfirmEmployeePassword);
			this.Controls.Add(this.txtEmployeeId);
			this.Controls.Add(this.lblEmployeeId);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtNewEmployeePassword);
			this.Controls.Add(this.txtOldEmployeePassword);
			this.Controls.Add(this.lblConfirmEmployeePassword);
			this.Controls.Add(this.lblNewEmployeePassword);
			this.Controls.Add(this.lblOldEmployeePassword);
			this.Controls.Add(this.tbEmployeePassword);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmployeePassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "修改密码";
			this.Load += new System.EventHandler(this.frmEmployeePassword_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#region	"事件区"
		private void frmEmployeePassword_Load(object sender, System.EventArgs e)
		{
			//禁用菜单
			ClientAssist.UnableMenu(MdiParent);
			//初始化界面控件
			this.txtEmployeeId.Text=assist.EmployeeId;
			this.txtOldEmployeePassword.Focus();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ClientAssist.EnableMenu(MdiParent);
			this.Close();
		}

		private void tbEmployeePassword_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The toolbar holds only the exit button, so index 0 is the only case acted on.
			int i=this.tbEmployeePassword.Buttons.IndexOf(e.Button);
			switch (i)
			{
				case 0:
					ClientAssist.EnableMenu(MdiParent);
					this.Close();
					break;
				default:
					break;
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only the first failing check shows a warning and moves focus; the later checks are
			// skipped until OK is pressed again.
			if(this.txtOldEmployeePassword.Text=="")
			{
				MessageBox.Show("旧的密码不能为空!","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtOldEmployeePassword.Focus();
			}
				
			else if(this.txtNewEmployeePassword.Text=="")
			{
				MessageBox.Show("新的密码不能为空!","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtNewEmployeePassword.Focus();
			}
			else if(this.txtConfirmEmployeePassword.Text=="")
			{
				MessageBox.Show("确认密码不能为空!","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtConfirmEmployeePassword.Focus();
			}
			else if(this.txtNewEmployeePassword.Text!=this.txtConfirmEmployeePassword.Text)
		    {	
				// Only the confirm box is cleared here, keeping the old and new passwords.
				MessageBox.Show("确认密码错误，请重新输入确认密码！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
				this.txtConfirmEmployeePassword.Text="";
				this.txtConfirmEmployeePassword.Focus();
			}
			else if(this.txtConfirmEmployeePassword.Text.Length<6)
			{
				MessageBox.Show("为了确保安全，密码不能少于6位！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
				this.txtNewEmployeePassword.Text="";
				this.txtConfirmEmployeePassword.Text="";
				this.txtNewEmployeePassword.Focus();				
			}
			else if((this.txtConfirmEmployeePassword.Text.IndexOf("'")!=-1)||(this.txtConfirmEmployeePassword.Text.IndexOf("\"")!=-1))
			{
				MessageBox.Show("密码不能含有单引号(')和双引号(\")！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
				this.txtNewEmployeePassword.Text="";
				this.txtConfirmEmployeePassword.Text="";
				this.txtNewEmployeePassword.Focus();				
			}

			else
			{
				try 
				{
					string strMsg = "";
					// assist.EmployeeId is passed twice, once before the two passwords and once
					// just before the current time.
					strMsg = employee.UpdateEmployeePassword(assist.CompanyId,assist.EmployeeId,this.txtOldEmployeePassword.Text,this.txtNewEmployeePassword.Text,assist.EmployeeId,System.DateTime.Now);
					// Success is judged only by the reply lacking the text 失败; any other reply
					// closes the form, while a reply containing it clears all three boxes.
					if(strMsg.IndexOf("失败") ==-1)
					{
						MessageBox.Show(strMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);	
						ClientAssist.EnableMenu(MdiParent);
						this.Close();
					}
					else
					{
						MessageBox.Show(strMsg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
						this.txtOldEmployeePassword.Text="";
						this.txtNewEmployeePassword.Text="";
						this.txtConfirmEmployeePassword.Text="";
						this.txtOldEmployeePassword.Focus();
					}
				}
				catch(Exception ce)
				{
					// After an exception the form stays open with its input kept and the menu
					// still disabled.
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ce.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
				}
			}
		}
		#endregion
	}
}
