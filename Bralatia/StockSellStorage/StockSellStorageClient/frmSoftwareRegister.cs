/*
 * A registration form shown as an MDI child. On load it disables the parent's menus and displays a
 * machine code from Registers. The user types a 16-character serial into four 4-character boxes,
 * and focus moves on as each box fills. On OK the serial is compared with the order code that
 * Registers derives from the machine code, and on a match it is written to a file found under
 * Files/ or ../../Files/. ControlBox is false, so the toolbar's single exit button is the way out;
 * it re-enables the menus and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSoftwareRegister.
	/// </summary>
	public class frmSoftwareRegister : System.Windows.Forms.Form
	{
		private Assist assist = null;
		/// <summary>
		/// Supplies both the displayed machine code and the expected serial checked in btnOk_Click.
		/// </summary>
		private Registers register = new Registers();
		private System.Windows.Forms.ImageList ilSoftwareRegister;
		private System.Windows.Forms.ToolBar tbSoftwareRegister;
		private System.Windows.Forms.ToolBarButton tbSoftwareRegisterExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblStockSellIdSearch;
		private System.Windows.Forms.TextBox txtMachine1;
		private System.Windows.Forms.TextBox txtOrder4;
		private System.Windows.Forms.TextBox txtOrder3;
		private System.Windows.Forms.TextBox txtOrder2;
		private System.Windows.Forms.TextBox txtOrder1;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.Label lblLine4;
		private System.Windows.Forms.Label lblLine5;
		private System.Windows.Forms.Label lblLine6;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;

		public frmSoftwareRegister(frmMain parent, Assist iAssist)
		{
			InitializeComponent();

			this.MdiParent = parent;
			this.assist = iAssist;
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSoftwareRegister));
			this.ilSoftwareRegister = new System.Windows.Forms.ImageList(this.components);
			this.tbSoftwareRegister = new System.Windows.Forms.ToolBar();
			this.tbSoftwareRegisterExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtOrder4 = new System.Windows.Forms.TextBox();
			this.txtOrder3 = new System.Windows.Forms.TextBox();
			this.txtOrder2 = new System.Windows.Forms.TextBox();
			this.lblLine6 = new System.Windows.Forms.Label();
			this.lblLine5 = new System.Windows.Forms.Label();
			this.lblLine4 = new System.Windows.Forms.Label();
			this.txtOrder1 = new System.Windows.Forms.TextBox();
			this.lblOrder = new System.Windows.Forms.Label();
			this.txtMachine1 = new System.Windows.Forms.TextBox();
			this.lblStockSellIdSearch = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilSoftwareRegister
			// 
			this.ilSoftwareRegister.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSoftwareRegister.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSoftwareRegister.ImageStream")));
			this.ilSoftwareRegister.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbSoftwareRegister
			// 
			this.tbSoftwareRegister.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbSoftwareRegister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSoftwareRegister.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								  this.tbSoftwareRegisterExit});
			this.tbSoftwareRegister.DropDownArrows = true;
			this.tbSoftwareRegister.ImageList = this.ilSoftwareRegister;
			this.tbSoftwareRegister.Location = new System.Drawing.Point(0, 0);
			this.tbSoftwareRegister.Name = "tbSoftwareRegister";
			this.tbSoftwareRegister.ShowToolTips = true;
			this.tbSoftwareRegister.Size = new System.Drawing.Size(240, 42);
			this.tbSoftwareRegister.TabIndex = 79;
			this.tbSoftwareRegister.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSoftwareRegister_ButtonClick);
			// 
			// tbSoftwareRegisterExit
			// 
			this.tbSoftwareRegisterExit.ImageIndex = 9;
			this.tbSoftwareRegisterExit.Tag = "tbSoftwareRegisterExit";
			this.tbSoftwareRegisterExit.Text = "退出";
			this.tbSoftwareRegisterExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtOrder4);
			this.gbQuery.Controls.Add(this.txtOrder3);
			this.gbQuery.Controls.Add(this.txtOrder2);
			this.gbQuery.Controls.Add(this.lblLine6);
			this.gbQuery.Controls.Add(this.lblLine5);
			this.gbQuery.Controls.Add(this.lblLine4);
			this.gbQuery.Controls.Add(this.txtOrder1);
			this.gbQuery.Controls.Add(this.lblOrder);
			this.gbQuery.Controls.Add(this.txtMachine1);
			this.gbQuery.Controls.Add(this.lblStockSellIdSearch);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(224, 80);
			this.gbQuery.TabIndex = 80;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "软件注册";
			// 
			// txtOrder4
			// 
			this.txtOrder4.BackColor = System.Drawing.Color.White;
			this.txtOrder4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrder4.Location = new System.Drawing.Point(184, 48);
			this.txtOrder4.MaxLength = 4;
			this.txtOrder4.Name = "txtOrder4";
			this.txtOrder4.Size = new System.Drawing.Size(32, 21);
			this.txtOrder4.TabIndex = 14;
			this.txtOrder4.Text = "";
			// 
			// txtOrder3
			// 
			this.txtOrder3.BackColor = System.Drawing.Color.White;
			this.txtOrder3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrder3.Location = new System.Drawing.Point(144, 48);
			this.txtOrder3.MaxLength = 4;
			this.txtOrder3.Name = "txtOrder3";
			this.txtOrder3.Size = new System.Drawing.Size(32, 21);
			this.txtOrder3.TabIndex = 13;
			this.txtOrder3.Text = "";
			this.txtOrder3.TextChanged += new System.EventHandler(this.txtOrder3_TextChanged);
			// 
			// txtOrder2
			// 
			this.txtOrder2.BackColor = System.Drawing.Color.White;
			this.txtOrder2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrder2.Location = new System.Drawing.Point(104, 48);
			this.txtOrder2.MaxLength = 4;
			this.txtOrder2.Name = "txtOrder2";
			this.txtOrder2.Size = new System.Drawing.Size(32, 21);
			this.txtOrder2.TabIndex = 12;
			this.txtOrder2.Text = "";
			this.txtOrder2.TextChanged += new System.EventHandler(this.txtOrder2_TextChanged);
			// 
			// lblLine6
			// 
			this.lblLine6.Location = new System.Drawing.Point(176, 51);
			this.lblLine6.Name = "lblLine6";
			this.lblLine6.Size = new System.Drawing.Size(16, 23);
			this.lblLine6.TabIndex = 17;
			this.lblLine6.Text = "-";
			// 
			// lblLine5
			// 
			this.lblLine5.Location = new System.Drawing.Point(136, 51);
			this.lblLine5.Name = "lblLine5";
			this.lblLine5.Size = new System.Drawing.Size(16, 23);
			this.lblLine5.TabIndex = 16;
			this.lblLine5.Text = "-";
			// 
			// lblLine4
			// 
			this.lblLine4.Location = new System.Drawing.Point(96, 51);
			this.lblLine4.Name = "lblLine4";
			this.lblLine4.Size = new System.Drawing.Size(16, 23);
			this.lblLine4.TabIndex = 15;
			this.lblLine4.Text = "-";
			// 
			// txtOrder1
			// 
			this.txtOrder1.BackColor = System.Drawing.Color.White;
			this.txtOrder1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrder1.Location = new System.Drawing.Point(64, 48);
			this.txtOrder1.MaxLength = 4;
			this.txtOrder1.Name = "txtOrder1";
			this.txtOrder1.Size = new System.Drawing.Size(32, 21);
			this.txtOrder1.TabIndex = 11;
			this.txtOrder1.Text = "";
			this.txtOrder1.TextChanged += new System.EventHandler(this.txtOrder1_TextChanged);
			// 
			// lblOrder
			// 
			this.lblOrder.Location = new System.Drawing.Point(8, 51);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(72, 16);
			this.lblOrder.TabIndex = 10;
			this.lblOrder.Text = "序列号";
			// 
			// txtMachine1
			// 
			this.txtMachine1.BackColor = System.Drawing.Color.Ivory;
			this.txtMachine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMachine1.Location = new System.Drawing.Point(64, 16);
			this.txtMachine1.MaxLength = 50;
			this.txtMachine1.Name = "txtMachine1";
			this.txtMachine1.ReadOnly = true;
			this.txtMachine1.Size = new System.Drawing.Size(152, 21);
			this.txtMachine1.TabIndex = 3;
			this.txtMachine1.Text = "";
			// 
			// lblStockSellIdSearch
			// 
			this.lblStockSellIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblStockSellIdSearch.Name = "lblStockSellIdSearch";
			this.lblStockSellIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStockSellIdSearch.TabIndex = 2;
			this.lblStockSellIdSearch.Text = "注册码";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(56, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(56, 23);
			this.btnOk.TabIndex = 81;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(128, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 23);
			this.btnCancel.TabIndex = 82;
			this.btnCancel.Text = "重写";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSoftwareRegister
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(240, 165);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbSoftwareRegister);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSoftwareRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "软件注册";
			this.Load += new System.EventHandler(this.frmSoftwareRegister_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSoftwareRegister_Load(object sender, System.EventArgs e)
		{
			// The menus come back only through the toolbar exit, so the parent stays locked while
			// this form is open.
			ClientAssist.UnableMenu(MdiParent);

			txtMachine1.Text = register.GetMachineCode0();
		}

		private void tbSoftwareRegister_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Index 0 is tbSoftwareRegisterExit, the toolbar's only button.
			int nIndex = tbSoftwareRegister.Buttons.IndexOf(e.Button);
			switch (nIndex)
			{
				case 0:
					ClientAssist.EnableMenu(MdiParent);

					Close();
					break;
			}
		}

		/// <summary>
		/// Clears only the serial boxes; the read-only machine code stays.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			txtOrder1.Text = "";
			txtOrder2.Text = "";
			txtOrder3.Text = "";
			txtOrder4.Text = "";
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Each box holds at most 4 characters, so a complete entry is 16, e.g.
			// "ABCD"+"EFGH"+"IJKL"+"MNOP".
			string strOrderCode = txtOrder1.Text + txtOrder2.Text + txtOrder3.Text + txtOrder4.Text;

			if (strOrderCode.Length!=16)
			{
				MessageBox.Show("序列号一共有16位！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			// With no machine code there is nothing to derive the expected serial from, so the
			// user is asked to retry.
			if (register.GetMachineCode0()=="")
			{
				MessageBox.Show("请重新点击注册，若还有问题请与本公司联系！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			// The machine code is fetched again here rather than taken from txtMachine1, and both
			// sides are trimmed before comparing.
			if (register.GetOrderCode0(register.GetMachineCode0()).Trim()!=strOrderCode.Trim())
			{
				MessageBox.Show("注册失败, 您输入的序列号无效！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			string strBralatia="";
			// Looks relative to the working directory first, then two levels up; if neither file
			// exists, nothing is written and no message is shown.
			if(File.Exists("Files/StockSellStorageBralatia.dll"))
			{
				strBralatia = "Files/StockSellStorageBralatia.dll";
			}
			else if(File.Exists("../../Files/StockSellStorageBralatia.dll"))
			{
				strBralatia = "../../Files/StockSellStorageBralatia.dll";
			}
			else
			{
				strBralatia = "";
			}
			if (strBralatia!="")
			{
				try
				{
					// StreamWriter on a path replaces the file's content, leaving only the serial
					// line.
					StreamWriter sw = new StreamWriter(strBralatia);
					sw.WriteLine(strOrderCode);
					sw.Close();

					MessageBox.Show("注册成功, 感谢您使用我们的软件。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Advances focus once 4 characters are entered; txtOrder4 has no such handler because it
		/// is the last box.
		/// </summary>
		private void txtOrder1_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder1.Text.Length==4)
			{
				txtOrder2.Focus();
			}
		}

		private void txtOrder2_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder2.Text.Length==4)
			{
				txtOrder3.Focus();
			}
		}

		private void txtOrder3_TextChanged(object sender, System.EventArgs e)
		{
			if (txtOrder3.Text.Length==4)
			{
				txtOrder4.Focus();
			}
		}
	}
}
