using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmAbout 的摘要说明。
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pbCompany;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblSupport;
		private System.Windows.Forms.Label lblMail;
		private System.Windows.Forms.Label lblWebSite;
		private System.Windows.Forms.Label lblVersion1;
		private System.Windows.Forms.ImageList ilAbout;
		#region 全局变量

		Assist assist=null;		//辅助

		#endregion

		#region 构造函数

		public frmAbout(frmMain parent,Assist iAssist)
		{
			InitializeComponent();

			// Set before Load fires, because frmAbout_Load passes MdiParent to
			// ClientAssist.UnableMenu.
			this.MdiParent = parent;
			assist = iAssist;
		}

		#endregion

		#region 重载方法

		/// <summary>
		/// 释放所有正在使用的资源。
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

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.ilAbout = new System.Windows.Forms.ImageList(this.components);
			this.pbCompany = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblSupport = new System.Windows.Forms.Label();
			this.lblMail = new System.Windows.Forms.Label();
			this.lblWebSite = new System.Windows.Forms.Label();
			this.lblVersion1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ilAbout
			// 
			this.ilAbout.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAbout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAbout.ImageStream")));
			this.ilAbout.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pbCompany
			// 
			this.pbCompany.Image = ((System.Drawing.Image)(resources.GetObject("pbCompany.Image")));
			this.pbCompany.Location = new System.Drawing.Point(0, 0);
			this.pbCompany.Name = "pbCompany";
			this.pbCompany.Size = new System.Drawing.Size(536, 304);
			this.pbCompany.TabIndex = 22;
			this.pbCompany.TabStop = false;
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblVersion.ForeColor = System.Drawing.Color.Black;
			this.lblVersion.Location = new System.Drawing.Point(8, 312);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(240, 23);
			this.lblVersion.TabIndex = 26;
			this.lblVersion.Text = "版本信息: v6.01.11";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(432, 344);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 27;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblSupport
			// 
			this.lblSupport.Location = new System.Drawing.Point(8, 328);
			this.lblSupport.Name = "lblSupport";
			this.lblSupport.Size = new System.Drawing.Size(208, 23);
			this.lblSupport.TabIndex = 28;
			this.lblSupport.Text = "技术支持: 0000-00000000 转 0000";
			// 
			// lblMail
			// 
			this.lblMail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblMail.Location = new System.Drawing.Point(8, 344);
			this.lblMail.Name = "lblMail";
			this.lblMail.Size = new System.Drawing.Size(208, 23);
			this.lblMail.TabIndex = 29;
			this.lblMail.Text = "电子邮件: service@company.example";
			this.lblMail.Click += new System.EventHandler(this.lblMail_Click);
			// 
			// lblWebSite
			// 
			this.lblWebSite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblWebSite.Location = new System.Drawing.Point(8, 360);
			this.lblWebSite.Name = "lblWebSite";
			this.lblWebSite.Size = new System.Drawing.Size(192, 23);
			this.lblWebSite.TabIndex = 30;
			this.lblWebSite.Text = "官方网站: http://www.company.example";
			this.lblWebSite.Click += new System.EventHandler(this.lblWebSite_Click);
			// 
			// lblVersion1
			// 
			this.lblVersion1.Location = new System.Drawing.Point(8, 376);
			this.lblVersion1.Name = "lblVersion1";
			this.lblVersion1.Size = new System.Drawing.Size(344, 23);
			this.lblVersion1.TabIndex = 31;
			this.lblVersion1.Text = "版权所有(C) 2003-2006 示例软件有限公司";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(534, 405);
			this.ControlBox = false;
			this.Controls.Add(this.lblVersion1);
			this.Controls.Add(this.lblWebSite);
			this.Controls.Add(this.lblMail);
			this.Controls.Add(this.lblSupport);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.pbCompany);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "关于";
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.ResumeLayout(false);

		}
		#endregion 

		#region 事件方法

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled until btnOk_Click calls EnableMenu.
			ClientAssist.UnableMenu(this.MdiParent);
		}

		private void lblWebSite_Click(object sender, System.EventArgs e)
		{
			// Process.Start passes the URL to the shell, which opens the default browser.
			System.Diagnostics.Process.Start("http://www.company.example");
		}

		private void lblMail_Click(object sender, System.EventArgs e)
		{
			// The mailto: scheme makes the shell open the default mail client.
			System.Diagnostics.Process.Start("mailto:service@company.example");
		}

		#region Form按钮事件 btnOk_Click(object sender, System.EventArgs e)
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Re-enabled before Close, while MdiParent is still set.
			ClientAssist.EnableMenu(this.MdiParent);
			this.Close();
		}
		#endregion
		#endregion
	}
}
