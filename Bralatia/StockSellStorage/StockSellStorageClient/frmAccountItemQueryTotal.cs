/*
 * Lets the user pick a bookkeeping date range and fetch grouped debit and credit rows keyed by
 * AccountId, plus the company's account list. It copies account names into the grouped table and
 * shows the result in a read-only grid. On Load the form disables the parent menu, sets the
 * default range and styles the grid. Toolbar buttons, chosen by their position, run query, reset,
 * print and exit. The accountItems field is shared by these actions: it is null until a query
 * returns rows, and ClearText sets it back to null. Print refuses to run while it is null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 记帐凭证汇总查询：按记帐日期统计已审核凭证各科目的借方、贷方金额
	/// </summary>
	public class frmAccountItemQueryTotal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccountItemQueryTotal;
		private System.Windows.Forms.ImageList ilAccountItemQueryTotal;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.ToolBar tbAccountItemQueryTotal;
		private System.Windows.Forms.ToolBarButton tbAccountItemQueryTotalSearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemQueryTotalReSearch;
		private System.Windows.Forms.ToolBarButton tbAccountItemQueryTotalPrint;
		private System.Windows.Forms.ToolBarButton tbAccountItemQueryTotalExit;
		/// <summary>
		/// Supplies the company id, the current accounting month date and the report header; it is
		/// set in the constructor and must be non-null before Load calls ClearText.
		/// </summary>
		private Assist assist = null;
		private AccountItems accountItem = new AccountItems();
		private Accounts account = new Accounts();
		/// <summary>
		/// Holds the last successful query result; the grid and the print dialog both read it.
		/// </summary>
		private DataSet accountItems = null;
		private DataSet accounts = null;
		private int recordCount = 0;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The form becomes an MDI child of the given main form, so Load and Exit can disable and
		/// re-enable that parent's menu.
		/// </summary>
		public frmAccountItemQueryTotal(frmMain parent, Assist iAssist)
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountItemQueryTotal));
			this.dgAccountItemQueryTotal = new System.Windows.Forms.DataGrid();
			this.ilAccountItemQueryTotal = new System.Windows.Forms.ImageList(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.tbAccountItemQueryTotal = new System.Windows.Forms.ToolBar();
			this.tbAccountItemQueryTotalSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemQueryTotalReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemQueryTotalPrint = new System.Windows.Forms.ToolBarButton();
			this.tbAccountItemQueryTotalExit = new System.Windows.Forms.ToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemQueryTotal)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgAccountItemQueryTotal
			// 
			this.dgAccountItemQueryTotal.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountItemQueryTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountItemQueryTotal.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountItemQueryTotal.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgAccountItemQueryTotal.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAccountItemQueryTotal.CaptionText = "                                      记帐凭证汇总";
			this.dgAccountItemQueryTotal.DataMember = "";
			this.dgAccountItemQueryTotal.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountItemQueryTotal.Location = new System.Drawing.Point(8, 105);
			this.dgAccountItemQueryTotal.Name = "dgAccountItemQueryTotal";
			this.dgAccountItemQueryTotal.ReadOnly = true;
			this.dgAccountItemQueryTotal.Size = new System.Drawing.Size(584, 200);
			this.dgAccountItemQueryTotal.TabIndex = 75;
			// 
			// ilAccountItemQueryTotal
			// 
			this.ilAccountItemQueryTotal.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAccountItemQueryTotal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAccountItemQueryTotal.ImageStream")));
			this.ilAccountItemQueryTotal.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTo);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(584, 51);
			this.gbQuery.TabIndex = 70;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "记帐凭证汇总查询";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(192, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate2.TabIndex = 94;
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(112, 21);
			this.dtpStartDate1.TabIndex = 92;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 91;
			this.lblStartDate.Text = "记帐日期";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(176, 19);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 23);
			this.lblTo.TabIndex = 95;
			this.lblTo.Text = "至";
			// 
			// tbAccountItemQueryTotal
			// 
			this.tbAccountItemQueryTotal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbAccountItemQueryTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAccountItemQueryTotal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbAccountItemQueryTotalSearch,
																									   this.tbAccountItemQueryTotalReSearch,
																									   this.tbAccountItemQueryTotalPrint,
																									   this.tbAccountItemQueryTotalExit});
			this.tbAccountItemQueryTotal.DropDownArrows = true;
			this.tbAccountItemQueryTotal.ImageList = this.ilAccountItemQueryTotal;
			this.tbAccountItemQueryTotal.Location = new System.Drawing.Point(0, 0);
			this.tbAccountItemQueryTotal.Name = "tbAccountItemQueryTotal";
			this.tbAccountItemQueryTotal.ShowToolTips = true;
			this.tbAccountItemQueryTotal.Size = new System.Drawing.Size(600, 42);
			this.tbAccountItemQueryTotal.TabIndex = 78;
			this.tbAccountItemQueryTotal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbAccountItemQueryTotal_ButtonClick);
			// 
			// tbAccountItemQueryTotalSearch
			// 
			this.tbAccountItemQueryTotalSearch.ImageIndex = 10;
			this.tbAccountItemQueryTotalSearch.Tag = "tbAccountItemQueryTotalSearch";
			this.tbAccountItemQueryTotalSearch.Text = "查询";
			this.tbAccountItemQueryTotalSearch.ToolTipText = "查询";
			// 
			// tbAccountItemQueryTotalReSearch
			// 
			this.tbAccountItemQueryTotalReSearch.ImageIndex = 11;
			this.tbAccountItemQueryTotalReSearch.Tag = "tbAccountItemQueryTotalReSearch";
			this.tbAccountItemQueryTotalReSearch.Text = "重查";
			this.tbAccountItemQueryTotalReSearch.ToolTipText = "重新查询";
			// 
			// tbAccountItemQueryTotalPrint
			// 
			this.tbAccountItemQueryTotalPrint.ImageIndex = 8;
			this.tbAccountItemQueryTotalPrint.Tag = "tbAccountItemQueryTotalPrint";
			this.tbAccountItemQueryTotalPrint.Text = "打印";
			this.tbAccountItemQueryTotalPrint.ToolTipText = "打印";
			// 
			// tbAccountItemQueryTotalExit
			// 
			this.tbAccountItemQueryTotalExit.ImageIndex = 9;
			this.tbAccountItemQueryTotalExit.Tag = "tbAccountItemQueryTotalExit";
			this.tbAccountItemQueryTotalExit.Text = "退出";
			this.tbAccountItemQueryTotalExit.ToolTipText = "退出";
			// 
			// frmAccountItemQueryTotal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(600, 313);
			this.ControlBox = false;
			this.Controls.Add(this.tbAccountItemQueryTotal);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.dgAccountItemQueryTotal);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAccountItemQueryTotal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "记帐凭证汇总查询";
			this.Load += new System.EventHandler(this.frmAccountItemQueryTotal_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountItemQueryTotal)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAccountItemQueryTotal_Load(object sender, System.EventArgs e)
		{
			// The parent menu stays disabled while this form is open; only the Exit button (case
			// 3) enables it again.
			ClientAssist.UnableMenu(this.MdiParent);
			ClearText();
			CreateStyles(dgAccountItemQueryTotal);
		}

		#region 表格风格及表格内容设置
		private void CreateStyles(DataGrid dg)
		{	
			DataGridTableStyle dgTableStyle = new DataGridTableStyle();
			// This must equal the table name the query returns, otherwise binding that table shows
			// default columns instead of this style.
			dgTableStyle.MappingName = "StockSellStorage_AccountItems";
			dgTableStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn accountId = new DataGridTextBoxColumn();
			accountId.HeaderText = "科目编号";
			accountId.MappingName = "AccountId";
			accountId.Width = 105;
			// An empty NullText shows a blank cell instead of "(null)", for example when
			// FillAccountName finds no matching account.
			accountId.NullText = "";
			accountId.Alignment = HorizontalAlignment.Left;
			accountId.ReadOnly = true;

			DataGridTextBoxColumn accountName = new DataGridTextBoxColumn();
			accountName.HeaderText = "科目名称";
			accountName.MappingName = "AccountName";
			accountName.Width = 220;
			accountName.NullText = "";
			accountName.Alignment = HorizontalAlignment.Left;
			accountName.ReadOnly = true;

			DataGridTextBoxColumn accountItemDebit = new DataGridTextBoxColumn();
			accountItemDebit.HeaderText = "借方金额";
			accountItemDebit.MappingName = "AccountItemDebit";
			accountItemDebit.Width = 100;
			accountItemDebit.NullText = "";
			accountItemDebit.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, so 1234.5 appears as 1,234.50.
			accountItemDebit.Format = "N2";

			DataGridTextBoxColumn accountItemCredit = new DataGridTextBoxColumn();
			accountItemCredit.HeaderText = "贷方金额";
			accountItemCredit.MappingName = "AccountItemCredit";
			accountItemCredit.Width = 100;
			accountItemCredit.NullText = "";
			accountItemCredit.Alignment = HorizontalAlignment.Right;
			accountItemCredit.Format = "N2";

			dgTableStyle.GridColumnStyles.AddRange(new
				DataGridColumnStyle[]{accountId,accountName,accountItemDebit,accountItemCredit});
			dg.TableStyles.Add(dgTableStyle);
		}
		#endregion
		#region 工具栏操作
		/// <summary>
		/// Buttons[1] and Buttons[2] are Reset and Print in AddRange order; Search at index 0 is
		/// left as it is.
		/// </summary>
		private void UnableButton()
		{
			tbAccountItemQueryTotal.Buttons[1].Enabled = false;
			tbAccountItemQueryTotal.Buttons[2].Enabled = false;
		}
		private void EnableButton()
		{
			tbAccountItemQueryTotal.Buttons[1].Enabled = true;
			tbAccountItemQueryTotal.Buttons[2].Enabled = true;
		}
		#endregion
		#region 科目名称
		//汇总结果只有科目编号，从会计科目表补上科目名称
		private void FillAccountName()
		{
			DataTable dt = accountItems.Tables["StockSellStorage_AccountItems"];
			// Each query replaces accountItems with a newly fetched DataSet, so this column is
			// added once per result.
			dt.Columns.Add("AccountName", typeof(string));
			foreach (DataRow dr in dt.Rows)
			{
				// Builds a filter such as AccountId='1001' from the row's id and uses the first
				// match; if nothing matches, the name stays DBNull and shows blank.
				DataRow[] rows = accounts.Tables["StockSellStorage_Accounts"].Select("AccountId='" + dr["AccountId"].ToString() + "'");
				if (rows.Length > 0)
				{
					dr["AccountName"] = rows[0]["AccountName"];
				}
			}
			// Marks the copied names as unchanged, so the bound table has no pending edits.
			dt.AcceptChanges();
		}
		#endregion

		//默认查询本会计月
		private void ClearText()
		{
			dtpStartDate1.Value = assist.CompanyAccountMonthDate;
			// Adding a month and then subtracting a day gives the last day of the month when the
			// month date is on day 1, e.g. day 1 of a 30-day month gives day 30.
			dtpStartDate2.Value = assist.CompanyAccountMonthDate.AddMonths(1).AddDays(-1);
			// The grid source and accountItems are cleared together, so Print cannot use stale
			// data.
			dgAccountItemQueryTotal.DataSource = null;
			accountItems = null;
			UnableButton();
		}

		private void tbAccountItemQueryTotal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{			
			// Cases depend on button order, so reordering the AddRange list in InitializeComponent
			// changes which action each button runs.
			switch(tbAccountItemQueryTotal.Buttons.IndexOf(e.Button))
			{
				case 0:
					DateTime iStartDate = dtpStartDate1.Value;
					//截止日期加一天，使所选当天的凭证也包括在内
					DateTime iEndDate = dtpStartDate2.Value.AddDays(1);
					try
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						accountItems = this.accountItem.GetAccountItemsByGroup("",iStartDate,iEndDate,assist.CompanyId);
						// The account list is fetched again on every query, because
						// FillAccountName looks names up in it.
						accounts = this.account.GetShortAccounts(assist.CompanyId);
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch(System.Exception ee)
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						// Search is disabled as well, and EnableButton only turns on buttons 1 and
						// 2, so after this the form can only be exited.
						tbAccountItemQueryTotal.Buttons[0].Enabled=false;
						break;
					}
					if(accountItems==null || accounts==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbAccountItemQueryTotal.Buttons[0].Enabled=false;
						break;
					}
					else
					{
						try
						{
							this.recordCount = accountItems.Tables["StockSellStorage_AccountItems"].Rows.Count;
							if (this.recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								// When no rows are found, the dates go back to the default month
								// and the user's chosen range is dropped.
								ClearText();
							}
							else
							{
								// Names are filled before binding, so the grid's AccountName
								// column has data when the table is attached.
								FillAccountName();
								dgAccountItemQueryTotal.DataSource = accountItems.Tables["StockSellStorage_AccountItems"];
								EnableButton();
							}
						}
						catch(Exception ee)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbAccountItemQueryTotal.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
				case 1:
					ClearText();
					break;
				case 2:
					// The working directory is saved here and restored in finally, because the
					// report paths below are relative to it.
					string currentdirectory=Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";
						// Looks for the report under the working directory first, then two levels
						// up.
						if (File.Exists("CrystalReport/crtAccountItemQueryTotal.rpt"))
						{
							reportPath="CrystalReport/crtAccountItemQueryTotal.rpt";
						}
						else if (File.Exists("../../CrystalReport/crtAccountItemQueryTotal.rpt"))
						{
							reportPath="../../CrystalReport/crtAccountItemQueryTotal.rpt";
						}
						else
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside the try block; finally
							// still restores the directory.
							break;
						}
						if (accountItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						//报表参数为记帐日期范围
						frmCrystalReport frmCrystalReportDialog=new frmCrystalReport(accountItems,reportPath,assist.CompanyReportHeader + "记帐凭证汇总",dtpStartDate1.Value.ToShortDateString()+"至"+dtpStartDate2.Value.ToShortDateString());
						// The whole DataSet goes to the report, and the subtitle uses the picker
						// dates, not the query's end date plus one day.
						frmCrystalReportDialog.ShowDialog();
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentdirectory);
					}
					break;
				case 3:
					// Enables the menu again that Load disabled, before closing.
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
				default:
					break;
			}
		}
	}
}
