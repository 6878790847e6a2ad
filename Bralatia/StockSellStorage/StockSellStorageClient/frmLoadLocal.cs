/*
 * Restores the database by copying a backup file over the live one, from a small MDI child form
 * with a restore button and an exit button. Loading the form calls ClientAssist.UnableMenu on the
 * parent. The exit button calls ClientAssist.EnableMenu before closing, and with the control box
 * off, that button is the form's way to close. After the user confirms, the data folder is found
 * relative to the current directory, and the checked list ticks off its three steps as the copy
 * goes ahead.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 本地恢复
	/// </summary>
	public class frmLoadLocal : System.Windows.Forms.Form
  {
		private System.Windows.Forms.ImageList ilLoadLocal;
		private System.Windows.Forms.ToolBar tbLoadLocal;
		private System.Windows.Forms.ToolBarButton tbLoadLocalLoad;
		private System.Windows.Forms.ToolBarButton tbLoadLocalExit;
    private System.Windows.Forms.CheckedListBox clstProcess;
    private IContainer components;
    private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="parent">父窗体</param>
		public frmLoadLocal(frmMain parent,Assist iAssist)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLoadLocal));
			this.ilLoadLocal = new System.Windows.Forms.ImageList(this.components);
			this.tbLoadLocal = new System.Windows.Forms.ToolBar();
			this.tbLoadLocalLoad = new System.Windows.Forms.ToolBarButton();
			this.tbLoadLocalExit = new System.Windows.Forms.ToolBarButton();
			this.clstProcess = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// ilLoadLocal
			// 
			this.ilLoadLocal.ImageSize = new System.Drawing.Size(16, 16);
			this.ilLoadLocal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLoadLocal.ImageStream")));
			this.ilLoadLocal.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbLoadLocal
			// 
			this.tbLoadLocal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbLoadLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbLoadLocal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                          this.tbLoadLocalLoad,
                                                                                          this.tbLoadLocalExit});
			this.tbLoadLocal.DropDownArrows = true;
			this.tbLoadLocal.ImageList = this.ilLoadLocal;
			this.tbLoadLocal.Location = new System.Drawing.Point(0, 0);
			this.tbLoadLocal.Name = "tbLoadLocal";
			this.tbLoadLocal.ShowToolTips = true;
			this.tbLoadLocal.Size = new System.Drawing.Size(192, 42);
			this.tbLoadLocal.TabIndex = 2;
			this.tbLoadLocal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbLoadLocal_ButtonClick);
			// 
			// tbLoadLocalLoad
			// 
			this.tbLoadLocalLoad.ImageIndex = 17;
			this.tbLoadLocalLoad.Tag = "tbLoadLocalLoad";
			this.tbLoadLocalLoad.Text = "恢复";
			this.tbLoadLocalLoad.ToolTipText = "数据恢复";
			// 
			// tbLoadLocalExit
			// 
			this.tbLoadLocalExit.ImageIndex = 9;
			this.tbLoadLocalExit.Tag = "tbLoadLocalExit";
			this.tbLoadLocalExit.Text = "退出";
			this.tbLoadLocalExit.ToolTipText = "退出";
			// 
			// clstProcess
			// 
			this.clstProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clstProcess.Items.AddRange(new object[] {
                                                       "正在检测目录",
                                                       "正在恢复数据",
                                                       "恢复数据结束"});
			this.clstProcess.Location = new System.Drawing.Point(8, 48);
			this.clstProcess.Name = "clstProcess";
			this.clstProcess.Size = new System.Drawing.Size(176, 114);
			this.clstProcess.TabIndex = 3;
			// 
			// frmLoadLocal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(192, 165);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                    this.clstProcess,
                                                                    this.tbLoadLocal});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLoadLocal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "本地恢复";
			this.Load += new System.EventHandler(this.frmLoadLocal_Load);
			this.ResumeLayout(false);

		}
		#endregion
    /// <summary>
    /// 窗体装入事件处理程序
    /// </summary>
		private void frmLoadLocal_Load(object sender, System.EventArgs e)
		{
			//设置菜单可用与否
			ClientAssist.UnableMenu(this.MdiParent);
		}
    /// <summary>
    /// 工具栏按钮事件处理程序
    /// </summary>
		private void tbLoadLocal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by their position in the toolbar's collection, so 0 is
			// restore and 1 is exit, as added in InitializeComponent; reordering that AddRange
			// changes which action runs.
			switch (this.tbLoadLocal.Buttons.IndexOf(e.Button))
			{
        //数据恢复
        case 0:
        {
          
          //判断要恢复的数据库文件是否存在
         
          if(MessageBox.Show("你确认要恢复数据吗，备份数据将覆盖现有数据，操作是否继续？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
          {
            try
            {
              string BackUpFileUrl="";
              string currentFileUrl="";
              // Paths are relative to the current directory: the data folder is looked for
              // directly below it first, then two levels up, and the backup is taken from the
              // Backup subfolder of whichever folder matched.
              if(File.Exists("Data/StockSellStorage.mdb"))
              {
                BackUpFileUrl="Data/Backup/StockSellStorage.mdb";
                currentFileUrl="Data/StockSellStorage.mdb";
              }
              else
                if(File.Exists("../../Data/StockSellStorage.mdb"))
              {
                BackUpFileUrl="../../Data/Backup/StockSellStorage.mdb";
                currentFileUrl="../../Data/StockSellStorage.mdb";
              }
              else
              {
                MessageBox.Show("数据文件找不到！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                // Leaves the switch with no progress item checked and nothing copied.
                break;
              }
              this.clstProcess.SetItemChecked(0,true);
              // Overwrites the live database; if the copy throws, only the first step stays
              // checked and the catch shows the exception message.
              File.Copy(BackUpFileUrl,currentFileUrl,true);
              this.clstProcess.SetItemChecked(1,true);
              this.clstProcess.SetItemChecked(2,true);
              MessageBox.Show("恢复数据完毕","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
              MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
              break;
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
