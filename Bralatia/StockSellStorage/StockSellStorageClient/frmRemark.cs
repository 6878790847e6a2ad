/*
 * Lets the user edit, or only view, a remark in a multi-line box of at most 250 characters. The
 * two constructors differ only in the read-only flag. The text goes back to the caller through the
 * shared Assist.remark, not through a return value or property.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 填写或查看备注
	/// </summary>
	public class frmRemark : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 编辑备注：调用窗体关闭后总是取回 Assist.remark，
		/// 所以先放入原备注，只有按“确定”才换成修改后的备注
		/// </summary>
		public frmRemark(string iRemark) : this(iRemark,false)
		{
		}
		/// <summary>
		/// iReadOnly 为 true 时只查看备注，不改动 Assist
		/// </summary>
		public frmRemark(string iRemark,bool iReadOnly)
		{
			InitializeComponent();
			txtRemark.Text=iRemark;
			if(iReadOnly)
			{
				txtRemark.ReadOnly=true;
				btnOk.Visible=false;
				// With OK hidden, Enter closes the form through Exit.
				this.AcceptButton=btnExit;
				this.Text="查看备注";
			}
			else
			{
				Assist.remark=iRemark;
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRemark));
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 8);
			this.txtRemark.MaxLength = 250;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(328, 136);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(87, 152);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(183, 152);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmRemark
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(344, 181);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtRemark);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRemark";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "备注信息";
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体事件
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The text is taken exactly as typed, so an empty box replaces the remark with an
			// empty string.
			Assist.remark=txtRemark.Text;
			this.Close();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
