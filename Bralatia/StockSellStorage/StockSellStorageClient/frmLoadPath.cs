/*
 * Restores the database from a backup file the user picks anywhere on disk, in an MDI child form
 * laid out like the local restore form. After confirmation it finds the live database by the same
 * two relative paths and turns that into an absolute path. It then shows an open-file dialog and
 * copies the chosen file over the live database. The current directory is saved first and set back
 * on every way out of the restore branch, since the dialog can change it and the relative lookups
 * depend on it. Menus on the parent are disabled on load and re-enabled by the exit button.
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
	/// frmLoadPath 的摘要说明。
	/// </summary>
	public class frmLoadPath : System.Windows.Forms.Form
  {
		private System.Windows.Forms.CheckedListBox clstProcess;
		private System.Windows.Forms.ToolBar tbLoadPath;
		private System.Windows.Forms.ToolBarButton tbLoadPathLoad;
		private System.Windows.Forms.ToolBarButton tbLoadPathExit;
		private System.Windows.Forms.ImageList ilLoadPath;
    private IContainer components;
    private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="parent">父窗体</param>
		public frmLoadPath(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.MdiParent=parent;
      assist=iAssist;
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLoadPath));
			this.clstProcess = new System.Windows.Forms.CheckedListBox();
			this.tbLoadPath = new System.Windows.Forms.ToolBar();
			this.tbLoadPathLoad = new System.Windows.Forms.ToolBarButton();
			this.tbLoadPathExit = new System.Windows.Forms.ToolBarButton();
			this.ilLoadPath = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// clstProcess
			// 
			this.clstProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clstProcess.Items.AddRange(new object[] {
                                                       "正在检测目录",
                                                       "正在恢复数据",
                                                       "恢复数据结束"});
			this.clstProcess.Location = new System.Drawing.Point(8, 49);
			this.clstProcess.Name = "clstProcess";
			this.clstProcess.Size = new System.Drawing.Size(176, 114);
			this.clstProcess.TabIndex = 5;
			// 
			// tbLoadPath
			// 
			this.tbLoadPath.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbLoadPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbLoadPath.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.tbLoadPathLoad,
                                                                                        this.tbLoadPathExit});
			this.tbLoadPath.DropDownArrows = true;
			this.tbLoadPath.ImageList = this.ilLoadPath;
			this.tbLoadPath.Location = new System.Drawing.Point(0, 0);
			this.tbLoadPath.Name = "tbLoadPath";
			this.tbLoadPath.ShowToolTips = true;
			this.tbLoadPath.Size = new System.Drawing.Size(192, 42);
			this.tbLoadPath.TabIndex = 4;
			this.tbLoadPath.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbLoadPath_ButtonClick);
			// 
			// tbLoadPathLoad
			// 
			this.tbLoadPathLoad.ImageIndex = 17;
			this.tbLoadPathLoad.Tag = "tbLoadPathLoad";
			this.tbLoadPathLoad.Text = "恢复";
			this.tbLoadPathLoad.ToolTipText = "数据恢复";
			// 
			// tbLoadPathExit
			// 
			this.tbLoadPathExit.ImageIndex = 9;
			this.tbLoadPathExit.Tag = "tbLoadPathExit";
			this.tbLoadPathExit.Text = "退出";
			this.tbLoadPathExit.ToolTipText = "退出";
			// 
			// ilLoadPath
			// 
			this.ilLoadPath.ImageSize = new System.Drawing.Size(16, 16);
			this.ilLoadPath.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLoadPath.ImageStream")));
			this.ilLoadPath.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmLoadPath
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(192, 165);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                    this.clstProcess,
                                                                    this.tbLoadPath});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLoadPath";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "异地恢复";
			this.Load += new System.EventHandler(this.frmLoadPath_Load);
			this.ResumeLayout(false);

		}
		#endregion
    /// <summary>
    /// 窗体装入事件处理程序
    /// </summary>
		private void frmLoadPath_Load(object sender, System.EventArgs e)
		{
			//设置菜单可用与否
			ClientAssist.UnableMenu(this.MdiParent);
		}
    /// <summary>
    /// 工具栏按钮事件处理程序
    /// </summary>
		private void tbLoadPath_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tbLoadPath.Buttons.IndexOf(e.Button))
			{
        //数据恢复
        case 0:
        {
          //判断要恢复的数据库文件是否存在
          if(MessageBox.Show("你确认要恢复数据吗，备份数据将覆盖现有数据，操作是否继续？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
          {
            // Saved so the finally block, which also runs on the breaks inside try, can put the
            // working directory back after the dialog.
            string curDirectory=Directory.GetCurrentDirectory();
            string backupFile="";
            string currentFileUrl="";
            try
            {
              OpenFileDialog OpenFileDialog1=new OpenFileDialog();
              OpenFileDialog1.Title="数据文件恢复";
              OpenFileDialog1.Filter="(*.mdb)|*.mdb";
              if(File.Exists("Data/StockSellStorage.mdb"))
              {
                // GetParent gives the absolute folder, so the destination stays correct even if
                // the dialog later changes the current directory; for example,
                // Data/StockSellStorage.mdb yields the full path of Data, to which the file name
                // is appended.
                currentFileUrl=Directory.GetParent("Data/StockSellStorage.mdb").FullName;
                currentFileUrl+="/StockSellStorage.mdb";
              }
              else
                if(File.Exists("../../Data/StockSellStorage.mdb"))
              {
                currentFileUrl=Directory.GetParent("../../Data/StockSellStorage.mdb").FullName;
                currentFileUrl+="/StockSellStorage.mdb";
              }
              else
              {
                MessageBox.Show("数据文件找不到！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                Directory.SetCurrentDirectory(curDirectory);
                break;
              }
              //显示打开文件对话格
              if(OpenFileDialog1.ShowDialog()==DialogResult.OK)
              {
                backupFile=OpenFileDialog1.FileName;
                // EndsWith here is case-sensitive, so a backup whose name differs only in letter
                // case is rejected before anything is copied.
                if(!backupFile.EndsWith("StockSellStorage.mdb"))
                {
                  MessageBox.Show("数据库文件名必须是\"StockSellStorage.mdb\"！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                  Directory.SetCurrentDirectory(curDirectory);
                  break;
                }
                this.clstProcess.SetItemChecked(0,true);
                // Overwrites the live database; a failure here leaves only the first step checked
                // and reports the exception message.
                File.Copy(backupFile,currentFileUrl,true);
                this.clstProcess.SetItemChecked(1,true);
                this.clstProcess.SetItemChecked(2,true);
                MessageBox.Show("恢复数据完毕","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
              }
            }
            catch(Exception ex)
            {
              MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
              break;
            }
            finally
            {
              Directory.SetCurrentDirectory(curDirectory);
            }
          }
          break;
        }
        
        //退出
        case 1:
        {
          //设置菜单可用与否
          ClientAssist.EnableMenu(this.MdiParent);
          this.Close(); 
          break;
        }
      }		
    }
	}
}
