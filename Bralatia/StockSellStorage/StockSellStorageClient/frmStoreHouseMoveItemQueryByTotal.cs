/*
 * An MDI child form that collects filters for a summary query of store-house move items and shows
 * the result as a Crystal report. The filters are a move slip number, a date range that can be
 * ignored, and a grouping type. The Search button fetches a DataSet through StoreHouseMoveItems.
 * The grouping type then picks which .rpt file is opened. Loading the form disables the parent's
 * menus, and only the Exit button re-enables them before closing, so those two calls must stay
 * paired.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStoreHouseMoveItemQueryByTotal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilStoreHouseMoveItemQueryByTotal;
		private System.Windows.Forms.ToolBar tbStoreHouseMoveItemQueryByTotal;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByTotalSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByTotalReSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseMoveItemQueryByTotalExit;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblStoreHouseMoveIdSearch;
		private System.Windows.Forms.TextBox txtStoreHouseMoveId;
		private System.Windows.Forms.ComboBox cboChooseType;
		private System.Windows.Forms.Label lblChooseType;

		//变量定义区
		private StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		/// Business object reused for every search from this form.
		/// </summary>
		private StockSellStorageBusiness.StoreHouseMoveItems storeHouseMoveItem = new StockSellStorageBusiness.StoreHouseMoveItems();
		/// <summary>
		/// Result of the latest search; null until the first one and replaced each time Search
		/// runs.
		/// </summary>
		private System.Data.DataSet storeHouseMoveItems = null;
		/// <summary>
		/// Row count of the view table from the latest search that returned data.
		/// </summary>
		private int recordCount = 0;

		/// <summary>
		/// iAssist supplies the CompanyId passed to the query and the CompanyReportHeader used in
		/// the report title.
		/// </summary>
		public frmStoreHouseMoveItemQueryByTotal(frmMain parent,StockSellStorageBusiness.Assist iAssist)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseMoveItemQueryByTotal));
			this.ilStoreHouseMoveItemQueryByTotal = new System.Windows.Forms.ImageList(this.components);
			this.tbStoreHouseMoveItemQueryByTotal = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseMoveItemQueryByTotalSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByTotalReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseMoveItemQueryByTotalExit = new System.Windows.Forms.ToolBarButton();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboChooseType = new System.Windows.Forms.ComboBox();
			this.lblChooseType = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.txtStoreHouseMoveId = new System.Windows.Forms.TextBox();
			this.lblStoreHouseMoveIdSearch = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStoreHouseMoveItemQueryByTotal
			// 
			this.ilStoreHouseMoveItemQueryByTotal.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStoreHouseMoveItemQueryByTotal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStoreHouseMoveItemQueryByTotal.ImageStream")));
			this.ilStoreHouseMoveItemQueryByTotal.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbStoreHouseMoveItemQueryByTotal
			// 
			this.tbStoreHouseMoveItemQueryByTotal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStoreHouseMoveItemQueryByTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStoreHouseMoveItemQueryByTotal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																											   this.tbStoreHouseMoveItemQueryByTotalSearch,
																											   this.tbStoreHouseMoveItemQueryByTotalReSearch,
																											   this.tbStoreHouseMoveItemQueryByTotalExit});
			this.tbStoreHouseMoveItemQueryByTotal.DropDownArrows = true;
			this.tbStoreHouseMoveItemQueryByTotal.ImageList = this.ilStoreHouseMoveItemQueryByTotal;
			this.tbStoreHouseMoveItemQueryByTotal.Location = new System.Drawing.Point(0, 0);
			this.tbStoreHouseMoveItemQueryByTotal.Name = "tbStoreHouseMoveItemQueryByTotal";
			this.tbStoreHouseMoveItemQueryByTotal.ShowToolTips = true;
			this.tbStoreHouseMoveItemQueryByTotal.Size = new System.Drawing.Size(408, 42);
			this.tbStoreHouseMoveItemQueryByTotal.TabIndex = 31;
			this.tbStoreHouseMoveItemQueryByTotal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStoreHouseMoveItemQueryByTotal_ButtonClick);
			// 
			// tbStoreHouseMoveItemQueryByTotalSearch
			// 
			this.tbStoreHouseMoveItemQueryByTotalSearch.ImageIndex = 10;
			this.tbStoreHouseMoveItemQueryByTotalSearch.Tag = "tbStoreHouseMoveItemQueryByTotalSearch";
			this.tbStoreHouseMoveItemQueryByTotalSearch.Text = "查询";
			this.tbStoreHouseMoveItemQueryByTotalSearch.ToolTipText = "查询";
			// 
			// tbStoreHouseMoveItemQueryByTotalReSearch
			// 
			this.tbStoreHouseMoveItemQueryByTotalReSearch.ImageIndex = 11;
			this.tbStoreHouseMoveItemQueryByTotalReSearch.Tag = "tbStoreHouseMoveItemQueryByTotalReSearch";
			this.tbStoreHouseMoveItemQueryByTotalReSearch.Text = "重查";
			this.tbStoreHouseMoveItemQueryByTotalReSearch.ToolTipText = "重新查询";
			// 
			// tbStoreHouseMoveItemQueryByTotalExit
			// 
			this.tbStoreHouseMoveItemQueryByTotalExit.ImageIndex = 9;
			this.tbStoreHouseMoveItemQueryByTotalExit.Tag = "tbStoreHouseMoveItemQueryByTotalExit";
			this.tbStoreHouseMoveItemQueryByTotalExit.Text = "退出";
			this.tbStoreHouseMoveItemQueryByTotalExit.ToolTipText = "退出";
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
																				  this.lblTo,
																				  this.txtStoreHouseMoveId,
																				  this.lblStoreHouseMoveIdSearch});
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
			this.cboChooseType.Location = new System.Drawing.Point(256, 16);
			this.cboChooseType.Name = "cboChooseType";
			this.cboChooseType.Size = new System.Drawing.Size(121, 20);
			this.cboChooseType.TabIndex = 98;
			// 
			// lblChooseType
			// 
			this.lblChooseType.Location = new System.Drawing.Point(200, 19);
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
			// txtStoreHouseMoveId
			// 
			this.txtStoreHouseMoveId.BackColor = System.Drawing.Color.White;
			this.txtStoreHouseMoveId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseMoveId.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseMoveId.MaxLength = 20;
			this.txtStoreHouseMoveId.Name = "txtStoreHouseMoveId";
			this.txtStoreHouseMoveId.Size = new System.Drawing.Size(128, 21);
			this.txtStoreHouseMoveId.TabIndex = 3;
			this.txtStoreHouseMoveId.Text = "";
			// 
			// lblStoreHouseMoveIdSearch
			// 
			this.lblStoreHouseMoveIdSearch.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseMoveIdSearch.Name = "lblStoreHouseMoveIdSearch";
			this.lblStoreHouseMoveIdSearch.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseMoveIdSearch.TabIndex = 2;
			this.lblStoreHouseMoveIdSearch.Text = "调库单号";
			// 
			// frmStoreHouseMoveItemQueryByTotal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(408, 133);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbQuery,
																		  this.tbStoreHouseMoveItemQueryByTotal});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseMoveItemQueryByTotal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "调库单汇总查询";
			this.Load += new System.EventHandler(this.frmStoreHouseMoveItemQueryByTotal_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStoreHouseMoveItemQueryByTotal_Load(object sender, System.EventArgs e)
		{
			// Pairs with ClientAssist.EnableMenu in the Exit case; without that the parent menus
			// stay disabled.
			ClientAssist.UnableMenu(this.MdiParent);
			this.cboChooseType.Items.Add("按调库单号");
			this.cboChooseType.Items.Add("按商品");
			this.cboChooseType.Items.Add("按仓库");
			// The selection is matched by text in the search and in ClearText, so these three
			// strings must stay identical everywhere.
			this.cboChooseType.SelectedItem = "按调库单号";
		}

		//禁用按钮
		private void UnableButton()
		{
			// Index 1 is the ReSearch button, following the Search, ReSearch, Exit order given to
			// Buttons.AddRange.
			tbStoreHouseMoveItemQueryByTotal.Buttons[1].Enabled = false;
		}
		//启用按钮
		private void EnableButton()
		{
			tbStoreHouseMoveItemQueryByTotal.Buttons[1].Enabled = true;
		}
		//恢复文本框空白
		private void ClearText()
		{
			this.txtStoreHouseMoveId.Text = "";
			this.dtpStartDate1.Value = DateTime.Now;
			this.dtpStartDate2.Value = DateTime.Now;
			this.chkDateIgnore.Checked = true;
			this.cboChooseType.SelectedItem = "按调库单号";
		}
		//载入工具栏相应按钮事件处理
		private void tbStoreHouseMoveItemQueryByTotal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the button's position in Buttons, so reordering the toolbar changes
			// which case runs.
			switch(tbStoreHouseMoveItemQueryByTotal.Buttons.IndexOf(e.Button))
			{
				case 0:
					string rptFileName = "";
					string iStoreHouseMoveId = "" ;				//当前的调库单号
					DateTime iStartDate = DateTime.Now;		//起始日期
					DateTime iEndDate  = DateTime.Now;			//截止日期

					// An empty text box leaves the slip number as an empty string, not null.
					if(txtStoreHouseMoveId.Text != "") iStoreHouseMoveId = txtStoreHouseMoveId.Text;
					iStartDate = dtpStartDate1.Value;
					// The end bound is pushed one day past the picked date, e.g. picking the 7th
					// passes the 8th, with the time of day from the picker kept; both dates are
					// passed even when the ignore box is checked.
					iEndDate = dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// SelectedItem is not null here because Load selects an item and the list
						// style forbids free text.
						storeHouseMoveItems = storeHouseMoveItem.GetStoreHouseMoveItemsByTotalChoose(iStoreHouseMoveId,iStartDate,iEndDate,this.chkDateIgnore.Checked,assist.CompanyId,this.cboChooseType.SelectedItem.ToString());
						this.Cursor = Cursors.Default;
					}
					catch(Exception exp)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStoreHouseMoveItemQueryByTotal.Buttons[0].Enabled = false;
						// Leaves the switch, skipping the result check and the report; with both
						// Search and ReSearch disabled, only Exit stays usable.
						break;
					}
					if(storeHouseMoveItems == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStoreHouseMoveItemQueryByTotal.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// If the DataSet lacks this table name, the indexer yields null and
							// the Rows access throws into the outer catch below.
							recordCount = storeHouseMoveItems.Tables["view_StoreHouseMoveItems_StoreHouses_Products"].Rows.Count;
							if(recordCount==0)  //如果没有资料,提示信息
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								// An empty result resets every filter to its default, not just the
								// slip number.
								this.ClearText();
								txtStoreHouseMoveId.Focus();
							}
							else
							{
								//报表
								System.String curDir = System.IO.Directory.GetCurrentDirectory();
								// The finally block restores the working directory saved just
								// above, whatever happens while the report is chosen or shown.
								try
								{
									rptFileName = "";
									if(cboChooseType.SelectedItem.ToString()=="按调库单号")
									{
										// A relative path from the working directory is tried
										// first, then the same path two folders up.
										if(System.IO.File.Exists("CrystalReport/crtStoreHouseMoveItemQueryByTotalCheck.rpt"))
											rptFileName = "CrystalReport/crtStoreHouseMoveItemQueryByTotalCheck.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtStoreHouseMoveItemQueryByTotalCheck.rpt"))
											rptFileName = "../../CrystalReport/crtStoreHouseMoveItemQueryByTotalCheck.rpt";
										else
										{
											rptFileName = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
											// This break exits the switch from inside the try, so
											// the finally block still restores the directory.
											break;
										}
									}
									else if(cboChooseType.SelectedItem.ToString()=="按商品")
									{
										if(System.IO.File.Exists("CrystalReport/crtStoreHouseMoveItemQueryByTotalProduct.rpt"))
											rptFileName = "CrystalReport/crtStoreHouseMoveItemQueryByTotalProduct.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtStoreHouseMoveItemQueryByTotalProduct.rpt"))
											rptFileName = "../../CrystalReport/crtStoreHouseMoveItemQueryByTotalProduct.rpt";
										else
										{
											rptFileName = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
											break;
										}
									}
									else if(cboChooseType.SelectedItem.ToString()=="按仓库")
									{
										if(System.IO.File.Exists("CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt"))
											rptFileName = "CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt";
										else if(System.IO.File.Exists("../../CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt"))
											rptFileName = "../../CrystalReport/crtStoreHouseMoveItemQueryByTotalStoreHouse.rpt";
										else
										{
											rptFileName = "";
											MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
											break;
										}
									}
									
									if(storeHouseMoveItems==null)
									{
										MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
										break;
									}

									// ShowDialog blocks until the report window closes; the title
									// is the company header followed by a fixed caption.
									frmCrystalReport frmReport = new frmCrystalReport(storeHouseMoveItems,rptFileName,assist.CompanyReportHeader+"调库单汇总列表");
									frmReport.ShowDialog();
								}
								catch (Exception reportErr)
								{
									// Report errors are only shown; unlike fetch errors, they
									// leave the toolbar buttons enabled.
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
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbStoreHouseMoveItemQueryByTotal.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				case 1:
					try
					{
						this.ClearText();
						// Re-enables Search after a failed fetch disabled it.
						tbStoreHouseMoveItemQueryByTotal.Buttons[0].Enabled = true;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						break;
					}
					break;
				case 2:
					// Menus are restored before Close so the parent is usable again once this form
					// is gone.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
	}
}
