/*
 * Lets the user choose a detail or total query and a date range, or ignore dates, then loads the
 * company's cost items and opens the matching report. The search button calls
 * CostItems.GetCostItems with the dates, the ignore flag, the company id and the chosen type text.
 * If rows come back, it picks crtCostItemQueryByDetail.rpt or crtCostItemQueryByTotal.rpt and
 * shows frmCrystalReport modally. Any load error disables both search and re-search, leaving only
 * exit. The parent's menu is disabled on Load and enabled again only by the exit button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 费用查询：按日期查询费用明细或按费用类别汇总，并打印相应报表
	/// </summary>
	public class frmCostItemQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilCostItemQuery;
		private System.Windows.Forms.ToolBar tbCostItemQuery;
		private System.Windows.Forms.ToolBarButton tbCostItemQuerySearch;
		private System.Windows.Forms.ToolBarButton tbCostItemQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbCostItemQueryExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboChooseType;
		private System.Windows.Forms.Label lblChooseType;

		//变量定义区
		private StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// One business object is used for every search made from this form.
		/// </summary>
		private StockSellStorageBusiness.CostItems costItem = new StockSellStorageBusiness.CostItems();
		private System.Data.DataSet costItems = null;
		/// <summary>
		/// Row count of the last result; only used to decide between the report and the no-data
		/// message.
		/// </summary>
		private int recordCount = 0;

		public frmCostItemQuery(frmMain parent,StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent = parent;
			assist = iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostItemQuery));
			this.ilCostItemQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbCostItemQuery = new System.Windows.Forms.ToolBar();
			this.tbCostItemQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemQueryExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboChooseType = new System.Windows.Forms.ComboBox();
			this.lblChooseType = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilCostItemQuery
			// 
			this.ilCostItemQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilCostItemQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCostItemQuery.ImageStream")));
			this.ilCostItemQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbCostItemQuery
			// 
			this.tbCostItemQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCostItemQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCostItemQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbCostItemQuerySearch,
																							   this.tbCostItemQueryReSearch,
																							   this.tbCostItemQueryExit});
			this.tbCostItemQuery.DropDownArrows = true;
			this.tbCostItemQuery.ImageList = this.ilCostItemQuery;
			this.tbCostItemQuery.Location = new System.Drawing.Point(0, 0);
			this.tbCostItemQuery.Name = "tbCostItemQuery";
			this.tbCostItemQuery.ShowToolTips = true;
			this.tbCostItemQuery.Size = new System.Drawing.Size(408, 42);
			this.tbCostItemQuery.TabIndex = 31;
			this.tbCostItemQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCostItemQuery_ButtonClick);
			// 
			// tbCostItemQuerySearch
			// 
			this.tbCostItemQuerySearch.ImageIndex = 10;
			this.tbCostItemQuerySearch.Tag = "tbCostItemQuerySearch";
			this.tbCostItemQuerySearch.Text = "查询";
			this.tbCostItemQuerySearch.ToolTipText = "查询";
			// 
			// tbCostItemQueryReSearch
			// 
			this.tbCostItemQueryReSearch.ImageIndex = 11;
			this.tbCostItemQueryReSearch.Tag = "tbCostItemQueryReSearch";
			this.tbCostItemQueryReSearch.Text = "重查";
			this.tbCostItemQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbCostItemQueryExit
			// 
			this.tbCostItemQueryExit.ImageIndex = 9;
			this.tbCostItemQueryExit.Tag = "tbCostItemQueryExit";
			this.tbCostItemQueryExit.Text = "退出";
			this.tbCostItemQueryExit.ToolTipText = "退出";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cboChooseType,
																				  this.lblChooseType,
																				  this.dtpStartDate2,
																				  this.chkDateIgnore,
																				  this.dtpStartDate1,
																				  this.lblStartDate,
																				  this.lblTo});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(392, 80);
			this.gbQuery.TabIndex = 82;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// cboChooseType
			// 
			this.cboChooseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChooseType.Location = new System.Drawing.Point(64, 16);
			this.cboChooseType.Name = "cboChooseType";
			this.cboChooseType.Size = new System.Drawing.Size(112, 20);
			this.cboChooseType.TabIndex = 98;
			// 
			// lblChooseType
			// 
			this.lblChooseType.Location = new System.Drawing.Point(8, 19);
			this.lblChooseType.Name = "lblChooseType";
			this.lblChooseType.Size = new System.Drawing.Size(72, 16);
			this.lblChooseType.TabIndex = 97;
			this.lblChooseType.Text = "查询类型";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(312, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 93;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 92;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 91;
			this.lblStartDate.Text = "起始日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 51);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// frmCostItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(408, 133);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbQuery,
																		  this.tbCostItemQuery});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCostItemQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "费用查询";
			this.Load += new System.EventHandler(this.frmCostItemQuery_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCostItemQuery_Load(object sender, System.EventArgs e)
		{
			//窗体打开期间禁用主菜单，退出时恢复
			ClientAssist.UnableMenu(this.MdiParent);
			// The type text is passed unchanged to GetCostItems and compared with "汇总" when
			// choosing the report, so these exact strings matter.
			this.cboChooseType.Items.Add("明细");
			this.cboChooseType.Items.Add("汇总");
			this.cboChooseType.SelectedItem = "明细";
		}

		//禁用按钮
		private void UnableButton()
		{
			// Disables only re-search; each error path also disables search itself, so only exit
			// remains usable.
			tbCostItemQuery.Buttons[1].Enabled = false;
		}
		//恢复文本框空白
		private void ClearText()
		{
			// Used after an empty result and by re-search; it does not touch the toolbar buttons.
			this.dtpStartDate1.Value = DateTime.Now;
			this.dtpStartDate2.Value = DateTime.Now;
			this.chkDateIgnore.Checked = true;
			this.cboChooseType.SelectedItem = "明细";
		}
		//载入工具栏相应按钮事件处理
		private void tbCostItemQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The cases rely on the order in which the buttons were added: 0 search, 1 re-search,
			// 2 exit.
			switch(tbCostItemQuery.Buttons.IndexOf(e.Button))
			{
				case 0:
					string rptFileName = "";
					DateTime iStartDate = DateTime.Now;		//起始日期
					DateTime iEndDate  = DateTime.Now;			//截止日期

					iStartDate = dtpStartDate1.Value;
					//截止日期加一天，使所选当天的费用也包括在内
					iEndDate = dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor = Cursors.WaitCursor;
						//"汇总"按费用类别合计，"明细"列出每笔费用
						costItems = costItem.GetCostItems(iStartDate,iEndDate,this.chkDateIgnore.Checked,assist.CompanyId,this.cboChooseType.SelectedItem.ToString());
						this.Cursor = Cursors.Default;
					}
					catch(Exception exp)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbCostItemQuery.Buttons[0].Enabled = false;
						break;
					}
					// A null DataSet is treated as a database failure and disables searching in
					// the same way as an exception.
					if(costItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbCostItemQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							//明细与汇总两种结果的表名相同
							recordCount = costItems.Tables["view_CostItems_CostModes"].Rows.Count;
							// No rows: the conditions are reset to their defaults and no report
							// opens.
							if(recordCount==0)  //如果没有资料,提示信息
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								this.ClearText();
								cboChooseType.Focus();
							}
							else
							{
								//报表
								System.String curDir = System.IO.Directory.GetCurrentDirectory();
								try
								{
									//按查询类型选择报表文件
									string rptName = "crtCostItemQueryByDetail.rpt";
									if(cboChooseType.SelectedItem.ToString()=="汇总")
										rptName = "crtCostItemQueryByTotal.rpt";

									// Looks for the report under CrystalReport in the working
									// directory first, then two levels up.
									if(System.IO.File.Exists("CrystalReport/"+rptName))
										rptFileName = "CrystalReport/"+rptName;
									else if(System.IO.File.Exists("../../CrystalReport/"+rptName))
										rptFileName = "../../CrystalReport/"+rptName;
									else
									{
										rptFileName = "";
										MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
										// Leaves the switch, but the finally block still restores
										// the working directory.
										break;
									}

									// Report title is the company header plus "费用", the type text
									// and "列表".
									frmCrystalReport frmReport = new frmCrystalReport(costItems,rptFileName,assist.CompanyReportHeader+"费用"+cboChooseType.SelectedItem.ToString()+"列表");
									frmReport.ShowDialog();
								}
								catch (Exception reportErr)
								{
									MessageBox.Show(reportErr.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
								finally
								{
									System.IO.Directory.SetCurrentDirectory(curDir);
								}
							}
						}
						catch(Exception exp)
						{
							// A failure here also disables searching, even though the data had
							// loaded.
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbCostItemQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				case 1:
					try
					{
						this.ClearText();
						// Re-search enables search again, but it is reachable only while it is
						// itself enabled.
						tbCostItemQuery.Buttons[0].Enabled = true;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						break;
					}
					break;
				case 2:
					// The menu disabled in Load is enabled only here, so closing this form any
					// other way leaves it disabled.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
	}
}
