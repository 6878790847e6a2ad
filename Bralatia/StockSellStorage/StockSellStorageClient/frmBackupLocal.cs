/*
 * Copies the Access data file StockSellStorage.mdb to a fixed Backup folder beside it. This runs
 * inside the main MDI window. Loading the form calls ClientAssist.UnableMenu on the parent, and
 * the exit button calls ClientAssist.EnableMenu before closing. The backup button asks for
 * confirmation, finds the data file, copies it and ticks the progress list step by step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmBackupLocal.
	/// </summary>
	public class frmBackupLocal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilBackupLocal;
		private System.Windows.Forms.ToolBar tbBackupLocal;
		private System.Windows.Forms.ToolBarButton tbBackupLocalBackup;
		private System.Windows.Forms.ToolBarButton tbBackupLocalExit;
		/// <summary>
		/// Holds three progress steps that the backup handler ticks by index 0, 1 and 2, so the
		/// item order in InitializeComponent must match those indices.
		/// </summary>
		private System.Windows.Forms.CheckedListBox clstProcess;
		private System.ComponentModel.IContainer components;

		private Assist assist = null;

		public frmBackupLocal(frmMain parent, Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Makes this an MDI child of the main form, which the load and exit handlers then pass
			// to ClientAssist.
			this.MdiParent = parent;

			this.assist = iAssist;
		}


		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBackupLocal));
			this.ilBackupLocal = new System.Windows.Forms.ImageList(this.components);
			this.tbBackupLocal = new System.Windows.Forms.ToolBar();
			this.tbBackupLocalBackup = new System.Windows.Forms.ToolBarButton();
			this.tbBackupLocalExit = new System.Windows.Forms.ToolBarButton();
			this.clstProcess = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// ilBackupLocal
			// 
			this.ilBackupLocal.ImageSize = new System.Drawing.Size(16, 16);
			this.ilBackupLocal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBackupLocal.ImageStream")));
			this.ilBackupLocal.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbBackupLocal
			// 
			this.tbBackupLocal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbBackupLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbBackupLocal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.tbBackupLocalBackup,
																							 this.tbBackupLocalExit});
			this.tbBackupLocal.DropDownArrows = true;
			this.tbBackupLocal.ImageList = this.ilBackupLocal;
			this.tbBackupLocal.Location = new System.Drawing.Point(0, 0);
			this.tbBackupLocal.Name = "tbBackupLocal";
			this.tbBackupLocal.ShowToolTips = true;
			this.tbBackupLocal.Size = new System.Drawing.Size(192, 42);
			this.tbBackupLocal.TabIndex = 1;
			this.tbBackupLocal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbBackupLocal_ButtonClick);
			// 
			// tbBackupLocalBackup
			// 
			this.tbBackupLocalBackup.ImageIndex = 16;
			this.tbBackupLocalBackup.Tag = "tbBackupLocalBackup";
			this.tbBackupLocalBackup.Text = "备份";
			this.tbBackupLocalBackup.ToolTipText = "数据备份";
			// 
			// tbBackupLocalExit
			// 
			this.tbBackupLocalExit.ImageIndex = 9;
			this.tbBackupLocalExit.Tag = "tbBackupLocalExit";
			this.tbBackupLocalExit.Text = "退出";
			this.tbBackupLocalExit.ToolTipText = "退出";
			// 
			// clstProcess
			// 
			this.clstProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clstProcess.Items.AddRange(new object[] {
															 "正在检测目录",
															 "正在备份数据",
															 "备份数据结束"});
			this.clstProcess.Location = new System.Drawing.Point(8, 48);
			this.clstProcess.Name = "clstProcess";
			this.clstProcess.Size = new System.Drawing.Size(176, 114);
			this.clstProcess.TabIndex = 2;
			// 
			// frmBackupLocal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(192, 165);
			this.ControlBox = false;
			this.Controls.Add(this.clstProcess);
			this.Controls.Add(this.tbBackupLocal);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBackupLocal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "本地备份";
			this.Load += new System.EventHandler(this.frmBackupLocal_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region	窗体事件
		private void frmBackupLocal_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);
		}
			
		private void tbBackupLocal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The index follows the order of Buttons.AddRange, so case 0 is the backup button and
			// case 1 the exit button; reordering the buttons swaps their actions.
			switch(this.tbBackupLocal.Buttons.IndexOf(e.Button))
			{
				case 0 : //备份
					DialogResult dr = MessageBox.Show("你确认要备份数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(dr == DialogResult.OK)
					{
						try
						{
							string srcFilename = "";
							string backupFilename = "";

							// Both candidate paths are relative to the current directory: the Data
							// folder under it is tried first, then one two levels up.
							if(File.Exists("Data/StockSellStorage.mdb"))
							{
								srcFilename = "Data/StockSellStorage.mdb";
								backupFilename = "Data/Backup/StockSellStorage.mdb";
							}
							else if(File.Exists("../../Data/StockSellStorage.mdb"))
							{
								srcFilename = "../../Data/StockSellStorage.mdb";
								backupFilename = "../../Data/Backup/StockSellStorage.mdb";
							}
							else
							{
								MessageBox.Show("数据文件找不到！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}

							this.clstProcess.SetItemChecked(0, true);
							// Overwrites any earlier backup; if the Backup folder is missing the
							// copy throws, the catch shows the message, and only the first step
							// stays ticked.
							File.Copy(srcFilename, backupFilename, true);

							this.clstProcess.SetItemChecked(1, true);
							this.clstProcess.SetItemChecked(2, true);
							MessageBox.Show("备份数据完毕", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					break;
				case 1 : //退出
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion
	}
}
