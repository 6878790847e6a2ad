/*
 * Copies the Access data file StockSellStorage.mdb into a folder the user picks with a save
 * dialog. The form runs as an MDI child. Load calls ClientAssist.UnableMenu on the parent, and the
 * exit button calls EnableMenu before closing. The source path is made absolute before the dialog
 * opens. The process's current directory is saved and restored around the whole backup so the
 * relative data paths keep resolving.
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
	/// Summary description for frmBackupPath.
	/// </summary>
	public class frmBackupPath : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox clstProcess;
		private System.Windows.Forms.ToolBar tbBackupPath;
		private System.Windows.Forms.ToolBarButton tbBackupPathBackup;
		private System.Windows.Forms.ToolBarButton tbBackupPathExit;
		private System.Windows.Forms.ImageList ilBackupPath;
		private System.ComponentModel.IContainer components;

		private Assist assist = null;

		public frmBackupPath(frmMain parent, Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBackupPath));
			this.clstProcess = new System.Windows.Forms.CheckedListBox();
			this.tbBackupPath = new System.Windows.Forms.ToolBar();
			this.tbBackupPathBackup = new System.Windows.Forms.ToolBarButton();
			this.tbBackupPathExit = new System.Windows.Forms.ToolBarButton();
			this.ilBackupPath = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// clstProcess
			// 
			this.clstProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clstProcess.Items.AddRange(new object[] {
															 "正在检测目录",
															 "正在备份数据",
															 "备份数据结束"});
			this.clstProcess.Location = new System.Drawing.Point(8, 49);
			this.clstProcess.Name = "clstProcess";
			this.clstProcess.Size = new System.Drawing.Size(176, 114);
			this.clstProcess.TabIndex = 4;
			// 
			// tbBackupPath
			// 
			this.tbBackupPath.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbBackupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbBackupPath.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.tbBackupPathBackup,
																							 this.tbBackupPathExit});
			this.tbBackupPath.DropDownArrows = true;
			this.tbBackupPath.ImageList = this.ilBackupPath;
			this.tbBackupPath.Location = new System.Drawing.Point(0, 0);
			this.tbBackupPath.Name = "tbBackupPath";
			this.tbBackupPath.ShowToolTips = true;
			this.tbBackupPath.Size = new System.Drawing.Size(192, 42);
			this.tbBackupPath.TabIndex = 3;
			this.tbBackupPath.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbBackupPath_ButtonClick);
			// 
			// tbBackupPathBackup
			// 
			this.tbBackupPathBackup.ImageIndex = 16;
			this.tbBackupPathBackup.Tag = "tbBackupPathBackup";
			this.tbBackupPathBackup.Text = "备份";
			this.tbBackupPathBackup.ToolTipText = "备份";
			// 
			// tbBackupPathExit
			// 
			this.tbBackupPathExit.ImageIndex = 9;
			this.tbBackupPathExit.Tag = "tbBackupPathExit";
			this.tbBackupPathExit.Text = "退出";
			this.tbBackupPathExit.ToolTipText = "退出";
			// 
			// ilBackupPath
			// 
			this.ilBackupPath.ImageSize = new System.Drawing.Size(16, 16);
			this.ilBackupPath.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilBackupPath.ImageStream")));
			this.ilBackupPath.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmBackupPath
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(192, 165);
			this.ControlBox = false;
			this.Controls.Add(this.clstProcess);
			this.Controls.Add(this.tbBackupPath);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBackupPath";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "异地备份";
			this.Load += new System.EventHandler(this.frmBackupPath_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region	窗体事件
		private void frmBackupPath_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);
		}

		private void tbBackupPath_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(this.tbBackupPath.Buttons.IndexOf(e.Button))
			{
				case 0 : //备份
					DialogResult dr = MessageBox.Show("你确认要备份数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(dr == DialogResult.OK)
					{
						// Saved because the save dialog can change the current directory; the
						// finally block, which also runs on the early return, restores it.
						string CurDir = Directory.GetCurrentDirectory();
						string srcFilename = "";
						string backupFilename = "";
						try
						{
							SaveFileDialog sfd = new SaveFileDialog();
							sfd.Title = "数据文件备份";
							sfd.FileName = "StockSellStorage.mdb";
							sfd.Filter = "(*.mdb)|*.mdb";

							if(File.Exists("Data/StockSellStorage.mdb"))
							{
								// GetParent gives the folder that holds the file, so appending the
								// name yields an absolute path that no later directory change can
								// break.
								srcFilename = Directory.GetParent("Data/StockSellStorage.mdb").FullName;
								srcFilename += "/StockSellStorage.mdb";
							}
							else if(File.Exists("../../Data/StockSellStorage.mdb"))
							{
								srcFilename = Directory.GetParent("../../Data/StockSellStorage.mdb").FullName;
								srcFilename += "/StockSellStorage.mdb";
							}
							else
							{
								MessageBox.Show("数据文件找不到！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								Directory.SetCurrentDirectory(CurDir);
								return;
							}

							// Cancelling the dialog skips the copy and shows no message.
							if(sfd.ShowDialog() == DialogResult.OK)
							{
								// Only the folder of the chosen file is kept and the name is
								// forced, so picking D:\Bak\old.mdb writes
								// D:\Bak/StockSellStorage.mdb.
								backupFilename = Directory.GetParent(sfd.FileName).FullName;
								backupFilename += "/StockSellStorage.mdb";

								this.clstProcess.SetItemChecked(0, true);
								// Overwrites an existing file of that name; on failure the catch
								// shows the error and only the first step stays ticked.
								File.Copy(srcFilename, backupFilename, true);

								this.clstProcess.SetItemChecked(1, true);
								this.clstProcess.SetItemChecked(2, true);
								MessageBox.Show("备份数据完毕", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						finally
						{
							Directory.SetCurrentDirectory(CurDir);
						}
					}
					break;
				case 1 : //退出
					// Paired with the UnableMenu call made on load, and made before the form
					// closes.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		#endregion
	}
}
