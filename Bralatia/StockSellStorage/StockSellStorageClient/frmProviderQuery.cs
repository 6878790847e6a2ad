/*
 * Provides an MDI child form for searching supplier records and browsing them in a read-only grid.
 * A search reads the ID, name, contact and status filters, passes them to Providers.GetProviders
 * together with the company ID from Assist, and binds the returned "StockSellStorage_Providers"
 * table to the grid through a DataView. Which toolbar buttons are enabled is the form's state:
 * after a successful search, Search is disabled and buttons 1–6 are enabled, and the grid handlers
 * use that pattern to tell whether results are shown. Navigation buttons move the grid's current
 * cell. Print hands the dataset to a report form, double-click opens one supplier's detail form,
 * and Exit re-enables the parent menu that Load disabled.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient 
{
	/// <summary>
	/// frmProviderQuery 的摘要说明。
	/// </summary>
	public class frmProviderQuery : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the CompanyId passed to every search and the CompanyReportHeader used in the
		/// printed report title; it is also forwarded to the detail form.
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		private System.Windows.Forms.ImageList ilProviderQuery;
		private System.Windows.Forms.ToolBar tbProviderQuery;
		private System.Windows.Forms.ToolBarButton tbProviderQuerySearch;
		private System.Windows.Forms.ToolBarButton tbProviderQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbProviderQueryFirst;
		private System.Windows.Forms.ToolBarButton tbProviderQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbProviderQueryNext;
		private System.Windows.Forms.ToolBarButton tbProviderQueryLast;
		private System.Windows.Forms.ToolBarButton tbProviderQueryPrint;
		private System.Windows.Forms.ToolBarButton tbProviderQueryExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgProviderQuery;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ComboBox cboProviderStatus;
		private System.Windows.Forms.Label lblProviderStatus;
		private System.Windows.Forms.TextBox txtProviderLinkman;
		private System.Windows.Forms.Label lblProviderLinkman;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.TextBox txtProviderId;
		private System.Windows.Forms.Label lblProviderId;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the view over the last non-empty result table; the grid is bound to it, so
		/// clearing the underlying DataSet also empties the grid.
		/// </summary>
		private DataView	dv = null;
		private Providers provider = new Providers();
		/// <summary>
		/// Holds the last search result. It stays null until a search returns, and the Print and
		/// double-click paths check for that.
		/// </summary>
		private DataSet		providers = null;
		/// <summary>
		/// Row count of the last non-empty search, shown as the denominator in the navigation box.
		/// </summary>
		private int recordCount = 0;
		/// <summary>
		/// Number of rows the Previous and Next buttons step the current cell by.
		/// </summary>
		private int pageCount = 17;
		/// <summary>
		/// Sized 0x0 and set as the form's AcceptButton, so pressing Enter in a filter box runs a
		/// search without a visible button.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolTip ttProviderQuery;
		
		/// <summary>
		/// Takes the main window as MDI parent so that Load and Exit can disable and re-enable its
		/// menu through ClientAssist.
		/// </summary>
		public frmProviderQuery(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的

			InitializeComponent();
			// Must be set here, before Load runs, because Load passes MdiParent to
			// ClientAssist.UnableMenu.
			this.MdiParent = parent;
			assist = iAssist;
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProviderQuery));
			this.ttProviderQuery = new System.Windows.Forms.ToolTip(this.components);
			this.dgProviderQuery = new System.Windows.Forms.DataGrid();
			this.ilProviderQuery = new System.Windows.Forms.ImageList(this.components);
			this.tbProviderQuery = new System.Windows.Forms.ToolBar();
			this.tbProviderQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbProviderQueryExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboProviderStatus = new System.Windows.Forms.ComboBox();
			this.lblProviderStatus = new System.Windows.Forms.Label();
			this.txtProviderLinkman = new System.Windows.Forms.TextBox();
			this.lblProviderLinkman = new System.Windows.Forms.Label();
			this.txtProviderName = new System.Windows.Forms.TextBox();
			this.lblProviderName = new System.Windows.Forms.Label();
			this.txtProviderId = new System.Windows.Forms.TextBox();
			this.lblProviderId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgProviderQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgProviderQuery
			// 
			this.dgProviderQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProviderQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProviderQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProviderQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((System.Byte)(134)));
			this.dgProviderQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProviderQuery.CaptionText = "                                                          供货商列表";
			this.dgProviderQuery.DataMember = "";
			this.dgProviderQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProviderQuery.Location = new System.Drawing.Point(6, 104);
			this.dgProviderQuery.Name = "dgProviderQuery";
			this.dgProviderQuery.Size = new System.Drawing.Size(776, 368);
			this.dgProviderQuery.TabIndex = 36;
			this.ttProviderQuery.SetToolTip(this.dgProviderQuery, "双击查看客户详细资料");
			this.dgProviderQuery.CurrentCellChanged += new System.EventHandler(this.dgProviderQuery_CurrentCellChanged);
			this.dgProviderQuery.DoubleClick += new System.EventHandler(this.dgProviderQuery_DoubleClick);
			// 
			// ilProviderQuery
			// 
			this.ilProviderQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProviderQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProviderQuery.ImageStream")));
			this.ilProviderQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbProviderQuery
			// 
			this.tbProviderQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbProviderQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProviderQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbProviderQuerySearch,
																								this.tbProviderQueryReSearch,
																								this.tbProviderQueryFirst,
																								this.tbProviderQueryPrevious,
																								this.tbProviderQueryNext,
																								this.tbProviderQueryLast,
																								this.tbProviderQueryPrint,
																								this.tbProviderQueryExit});
			this.tbProviderQuery.DropDownArrows = true;
			this.tbProviderQuery.ImageList = this.ilProviderQuery;
			this.tbProviderQuery.Location = new System.Drawing.Point(0, 0);
			this.tbProviderQuery.Name = "tbProviderQuery";
			this.tbProviderQuery.ShowToolTips = true;
			this.tbProviderQuery.Size = new System.Drawing.Size(788, 42);
			this.tbProviderQuery.TabIndex = 6;
			this.tbProviderQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProviderQuery_ButtonClick);
			// 
			// tbProviderQuerySearch
			// 
			this.tbProviderQuerySearch.ImageIndex = 10;
			this.tbProviderQuerySearch.Tag = "tbProviderQuerySearch";
			this.tbProviderQuerySearch.Text = "查询";
			this.tbProviderQuerySearch.ToolTipText = "查询";
			// 
			// tbProviderQueryReSearch
			// 
			this.tbProviderQueryReSearch.ImageIndex = 11;
			this.tbProviderQueryReSearch.Tag = "tbProviderQueryReSearch";
			this.tbProviderQueryReSearch.Text = "重查";
			this.tbProviderQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbProviderQueryFirst
			// 
			this.tbProviderQueryFirst.ImageIndex = 0;
			this.tbProviderQueryFirst.Tag = "tbProviderQueryFirst";
			this.tbProviderQueryFirst.Text = "首页";
			this.tbProviderQueryFirst.ToolTipText = "第一页";
			// 
			// tbProviderQueryPrevious
			// 
			this.tbProviderQueryPrevious.ImageIndex = 1;
			this.tbProviderQueryPrevious.Tag = "tbProviderQueryPrevious";
			this.tbProviderQueryPrevious.Text = "上页";
			this.tbProviderQueryPrevious.ToolTipText = "上一页";
			// 
			// tbProviderQueryNext
			// 
			this.tbProviderQueryNext.ImageIndex = 2;
			this.tbProviderQueryNext.Tag = "tbProviderQueryNext";
			this.tbProviderQueryNext.Text = "下页";
			this.tbProviderQueryNext.ToolTipText = "下一页";
			// 
			// tbProviderQueryLast
			// 
			this.tbProviderQueryLast.ImageIndex = 3;
			this.tbProviderQueryLast.Tag = "tbProviderQueryLast";
			this.tbProviderQueryLast.Text = "末行";
			this.tbProviderQueryLast.ToolTipText = "最后一行";
			// 
			// tbProviderQueryPrint
			// 
			this.tbProviderQueryPrint.ImageIndex = 8;
			this.tbProviderQueryPrint.Tag = "tbProviderQueryPrint";
			this.tbProviderQueryPrint.Text = "打印";
			this.tbProviderQueryPrint.ToolTipText = "打印";
			// 
			// tbProviderQueryExit
			// 
			this.tbProviderQueryExit.ImageIndex = 9;
			this.tbProviderQueryExit.Tag = "tbProviderQueryExit";
			this.tbProviderQueryExit.Text = "退出";
			this.tbProviderQueryExit.ToolTipText = "退出";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 480);
			this.txtNavigation.MaxLength = 50;
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 38;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 37;
			this.lblNavigation.Text = "纪录导航";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cboProviderStatus,
																				  this.lblProviderStatus,
																				  this.txtProviderLinkman,
																				  this.lblProviderLinkman,
																				  this.txtProviderName,
																				  this.lblProviderName,
																				  this.txtProviderId,
																				  this.lblProviderId});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbQuery.Location = new System.Drawing.Point(6, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 35;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// cboProviderStatus
			// 
			this.cboProviderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProviderStatus.Location = new System.Drawing.Point(648, 16);
			this.cboProviderStatus.Name = "cboProviderStatus";
			this.cboProviderStatus.Size = new System.Drawing.Size(121, 20);
			this.cboProviderStatus.TabIndex = 9;
			this.ttProviderQuery.SetToolTip(this.cboProviderStatus, "说明供货商是否正在联系");
			// 
			// lblProviderStatus
			// 
			this.lblProviderStatus.Location = new System.Drawing.Point(592, 19);
			this.lblProviderStatus.Name = "lblProviderStatus";
			this.lblProviderStatus.Size = new System.Drawing.Size(72, 16);
			this.lblProviderStatus.TabIndex = 8;
			this.lblProviderStatus.Text = "货商状态";
			// 
			// txtProviderLinkman
			// 
			this.txtProviderLinkman.BackColor = System.Drawing.Color.White;
			this.txtProviderLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderLinkman.Location = new System.Drawing.Point(448, 16);
			this.txtProviderLinkman.MaxLength = 8;
			this.txtProviderLinkman.Name = "txtProviderLinkman";
			this.txtProviderLinkman.Size = new System.Drawing.Size(128, 21);
			this.txtProviderLinkman.TabIndex = 7;
			this.txtProviderLinkman.Text = "";
			// 
			// lblProviderLinkman
			// 
			this.lblProviderLinkman.Location = new System.Drawing.Point(392, 19);
			this.lblProviderLinkman.Name = "lblProviderLinkman";
			this.lblProviderLinkman.Size = new System.Drawing.Size(72, 16);
			this.lblProviderLinkman.TabIndex = 6;
			this.lblProviderLinkman.Text = "联系人员";
			// 
			// txtProviderName
			// 
			this.txtProviderName.BackColor = System.Drawing.Color.White;
			this.txtProviderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderName.Location = new System.Drawing.Point(256, 14);
			this.txtProviderName.MaxLength = 50;
			this.txtProviderName.Name = "txtProviderName";
			this.txtProviderName.Size = new System.Drawing.Size(120, 21);
			this.txtProviderName.TabIndex = 5;
			this.txtProviderName.Text = "";
			// 
			// lblProviderName
			// 
			this.lblProviderName.Location = new System.Drawing.Point(200, 19);
			this.lblProviderName.Name = "lblProviderName";
			this.lblProviderName.Size = new System.Drawing.Size(72, 16);
			this.lblProviderName.TabIndex = 4;
			this.lblProviderName.Text = "货商名称";
			// 
			// txtProviderId
			// 
			this.txtProviderId.BackColor = System.Drawing.Color.White;
			this.txtProviderId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderId.Location = new System.Drawing.Point(64, 16);
			this.txtProviderId.MaxLength = 16;
			this.txtProviderId.Name = "txtProviderId";
			this.txtProviderId.Size = new System.Drawing.Size(120, 21);
			this.txtProviderId.TabIndex = 3;
			this.txtProviderId.Text = "";
			// 
			// lblProviderId
			// 
			this.lblProviderId.Location = new System.Drawing.Point(8, 19);
			this.lblProviderId.Name = "lblProviderId";
			this.lblProviderId.Size = new System.Drawing.Size(72, 16);
			this.lblProviderId.TabIndex = 2;
			this.lblProviderId.Text = "货商编号";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(64, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 39;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmProviderQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnHidden,
																		  this.txtNavigation,
																		  this.lblNavigation,
																		  this.dgProviderQuery,
																		  this.gbQuery,
																		  this.tbProviderQuery});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProviderQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "供货商资料查询";
			this.Load += new System.EventHandler(this.frmProviderQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProviderQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables the parent menu while this form is open. ControlBox is false, so the Exit
		/// button, which calls EnableMenu, is the way back.
		/// </summary>
		private void frmProviderQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent);
			// The three status choices are matched by their exact text in the search code ("全部"
			// all, "启用" enabled, "禁用" disabled), so renaming an item here breaks the status
			// filter.
			this.cboProviderStatus.Items.Add("全部");
			this.cboProviderStatus.Items.Add("启用");
			this.cboProviderStatus.Items.Add("禁用");
			this.cboProviderStatus.SelectedItem = "全部";
			// Before any search only Search (0) and Exit (7) are usable.
			UnableButton();
			// The table style must be added before data is bound so the grid shows these headers,
			// widths and formats instead of raw column names.
			CreateStyles(this.dgProviderQuery);
		}

		/// <summary>
		/// Builds the navigation text from a 1-based position and a total; for example, position 3
		/// of 50 gives "第3/50个供货商".
		/// </summary>
		private void UpdateNavigator(int iPosition, int iRecordCount)
		{
			this.txtNavigation.Text = "第" + iPosition + "/" + iRecordCount + "个供货商";
		}

		/// <summary>
		/// Defines one column style per field in display order. Column 0 must stay ProviderId,
		/// because the double-click handler reads the ID from grid column 0.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle providersTableStyle = new DataGridTableStyle();

			//Ivory
			providersTableStyle.MappingName = "StockSellStorage_Providers";
			providersTableStyle.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn providerId = new DataGridTextBoxColumn();
			providerId.HeaderText = "货商编号";
			providerId.MappingName = "ProviderId";
			providerId.Width = 105;
			// An empty NullText makes DBNull values show as blank rather than the grid's default
			// null marker; every column here does the same.
			providerId.NullText = "";
			providerId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerName = new DataGridTextBoxColumn();
			providerName.HeaderText = "货商名称";
			providerName.MappingName = "ProviderName";
			providerName.Width = 100;
			providerName.NullText = "";
			providerName.Alignment = HorizontalAlignment.Left;

			// ProviderStatus is shown as a check box, so the column is expected to hold boolean
			// values, matching the "true"/"false" strings sent as the status filter.
			DataGridBoolColumn providerStatus = new DataGridBoolColumn();
			providerStatus.HeaderText  = "是否启用";
			providerStatus.MappingName = "ProviderStatus";
			providerStatus.Width       = 60;
			providerStatus.NullText    = "";
			providerStatus.Alignment   = HorizontalAlignment.Center;

			DataGridTextBoxColumn providerLinkman = new DataGridTextBoxColumn();
			providerLinkman.HeaderText = "联系人";
			providerLinkman.MappingName = "ProviderLinkman";
			providerLinkman.Width = 45;
			providerLinkman.NullText = "";
			providerLinkman.Alignment = HorizontalAlignment.Left;
	
			DataGridTextBoxColumn providerLinkmanPhone = new DataGridTextBoxColumn();
			providerLinkmanPhone.HeaderText = "联系电话";
			providerLinkmanPhone.MappingName = "ProviderLinkmanPhone";
			providerLinkmanPhone.Width = 80;
			providerLinkmanPhone.NullText = "";
			providerLinkmanPhone.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerMan = new DataGridTextBoxColumn();
			providerMan.HeaderText = "法人";
			providerMan.MappingName = "ProviderMan";
			providerMan.Width = 45;
			providerMan.NullText = "";
			providerMan.Alignment = HorizontalAlignment.Left;
	
			DataGridTextBoxColumn providerPhone = new DataGridTextBoxColumn();
			providerPhone.HeaderText = "货商电话";
			providerPhone.MappingName = "ProviderPhone";
			providerPhone.Width = 80;
			providerPhone.NullText = "";
			providerPhone.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerFax = new DataGridTextBoxColumn();
			providerFax.HeaderText = "货商传真";
			providerFax.MappingName = "ProviderFax";
			providerFax.Width = 80;
			providerFax.NullText = "";
			providerFax.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerZipcode = new DataGridTextBoxColumn();
			providerZipcode.HeaderText = "邮政编码";
			providerZipcode.MappingName = "ProviderZipcode";
			providerZipcode.Width = 80;
			providerZipcode.NullText = "";
			providerZipcode.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerShortName = new DataGridTextBoxColumn();
			providerShortName.HeaderText = "货商简称";
			providerShortName.MappingName = "ProviderShortName";
			providerShortName.Width = 100;
			providerShortName.NullText = "";
			providerShortName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerEmail = new DataGridTextBoxColumn();
			providerEmail.HeaderText = "电子邮件";
			providerEmail.MappingName = "ProviderEmail";
			providerEmail.Width = 150;
			providerEmail.NullText = "";
			providerEmail.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerWebSite = new DataGridTextBoxColumn();
			providerWebSite.HeaderText = "货商网址";
			providerWebSite.MappingName = "ProviderWebSite";
			providerWebSite.Width = 150;
			providerWebSite.NullText = "";
			providerWebSite.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerAddress = new DataGridTextBoxColumn();
			providerAddress.HeaderText = "货商地址";
			providerAddress.MappingName = "ProviderAddress";
			providerAddress.Width = 200;
			providerAddress.NullText = "";
			providerAddress.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerBank = new DataGridTextBoxColumn();
			providerBank.HeaderText = "开户银行";
			providerBank.MappingName = "ProviderBank";
			providerBank.Width = 150;
			providerBank.NullText = "";
			providerBank.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerBankAccounts = new DataGridTextBoxColumn();
			providerBankAccounts.HeaderText = "货商账号";
			providerBankAccounts.MappingName = "ProviderBankAccounts";
			providerBankAccounts.Width = 150;
			providerBankAccounts.NullText = "";
			providerBankAccounts.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerTaxAccounts = new DataGridTextBoxColumn();
			providerTaxAccounts.HeaderText = "货商税号";
			providerTaxAccounts.MappingName = "ProviderTaxAccounts";
			providerTaxAccounts.Width = 150;
			providerTaxAccounts.NullText = "";
			providerTaxAccounts.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn providerRegistCount = new DataGridTextBoxColumn();
			providerRegistCount.HeaderText = "注册资金";
			providerRegistCount.MappingName = "ProviderRegistCount";
			providerRegistCount.Width = 100;
			providerRegistCount.NullText = "";
			providerRegistCount.Alignment = HorizontalAlignment.Right;
			// "N2" shows the registered capital with thousands separators and two decimals, for
			// example 1000000 as 1,000,000.00.
			providerRegistCount.Format = "N2";

			DataGridTextBoxColumn providerStartDate = new DataGridTextBoxColumn();
			providerStartDate.HeaderText = "起始日期";
			providerStartDate.MappingName = "ProviderStartDate";
			providerStartDate.Width = 80;
			providerStartDate.NullText = "";
			providerStartDate.Alignment = HorizontalAlignment.Center;
			// Dates are shown without a time part; the end-date column below uses the same format.
			providerStartDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn providerEndDate = new DataGridTextBoxColumn();
			providerEndDate.HeaderText = "结束日期";
			providerEndDate.MappingName = "ProviderEndDate";
			providerEndDate.Width = 80;
			providerEndDate.NullText = "";
			providerEndDate.Alignment = HorizontalAlignment.Center;
			providerEndDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn remark = new DataGridTextBoxColumn();
			remark.HeaderText = "备注信息";
			remark.MappingName = "Remark";
			remark.Width = 200;
			remark.NullText = "";
			remark.Alignment = HorizontalAlignment.Left;

			providersTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{providerId,providerName,
																	providerStatus,providerLinkman,providerLinkmanPhone,
																	providerMan,providerPhone,providerFax,providerZipcode,
																	providerShortName,providerEmail,providerWebSite,
																	providerAddress,providerBank,providerBankAccounts,
																	providerTaxAccounts,providerRegistCount,providerStartDate,
																	providerEndDate,remark});
			// Added to the grid's TableStyles; calling this method twice would try to add a second
			// style with the same mapping name.
			dg.TableStyles.Add(providersTableStyle);

		}

		/// <summary>
		/// Disables toolbar positions 1–6 (re-search, first, previous, next, last, print). Search
		/// (0) and Exit (7) are set separately by callers.
		/// </summary>
		private void UnableButton()
		{
			this.tbProviderQuery.Buttons[1].Enabled = false;
			this.tbProviderQuery.Buttons[2].Enabled = false;
			this.tbProviderQuery.Buttons[3].Enabled = false;
			this.tbProviderQuery.Buttons[4].Enabled = false;
			this.tbProviderQuery.Buttons[5].Enabled = false;
			this.tbProviderQuery.Buttons[6].Enabled = false;
		}

		/// <summary>
		/// Enables positions 1–6; callers then disable Search so that the "Search off, Re-search
		/// on" pattern marks a loaded result.
		/// </summary>
		private void EnableButton()
		{
			this.tbProviderQuery.Buttons[1].Enabled = true;
			this.tbProviderQuery.Buttons[2].Enabled = true;
			this.tbProviderQuery.Buttons[3].Enabled = true;
			this.tbProviderQuery.Buttons[4].Enabled = true;
			this.tbProviderQuery.Buttons[5].Enabled = true;
			this.tbProviderQuery.Buttons[6].Enabled = true;
		}

		/// <summary>
		/// Keeps the navigation box in step with the row the user clicks or moves to.
		/// </summary>
		private void dgProviderQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Updates only while a result is loaded. RowNumber is 0-based, so row 0 is shown
				// as position 1.
				if(this.tbProviderQuery.Buttons[0].Enabled == false && this.tbProviderQuery.Buttons[1].Enabled == true) 
					UpdateNavigator(this.dgProviderQuery.CurrentCell.RowNumber + 1,recordCount);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Resets the filters to their empty state; the status box goes back to "all", which maps
		/// to "-1" in the search.
		/// </summary>
		private void ClearText()
		{
			this.txtProviderId.Text = "";
			this.txtProviderName.Text = "";
			this.txtProviderLinkman.Text = "";
			this.cboProviderStatus.SelectedItem = "全部";
		}

		/// <summary>
		/// Dispatches on the button's position in the toolbar, not its Tag. Reordering the AddRange
		/// list in InitializeComponent changes which action each button runs.
		/// </summary>
		private void tbProviderQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tbProviderQuery.Buttons.IndexOf(e.Button)) 
			{
				case 0: 
					//查询
					string id = "";
					string name = "";
					string linkman = "";
					// "-1" means no status filter; the combo text picks "true" or "false" below.
					// Empty text boxes pass empty strings.
					string status = "-1";
					if(this.txtProviderId.Text != "") id = this.txtProviderId.Text;
					if(this.txtProviderName.Text != "") name = this.txtProviderName.Text;
					if(this.txtProviderLinkman.Text != "") linkman = this.txtProviderLinkman.Text;
					if(this.cboProviderStatus.SelectedItem.ToString() == "启用") status = "true";
					else if(this.cboProviderStatus.SelectedItem.ToString() == "禁用") status = "false";
					else status = "-1";
					try 
					{
						this.Cursor = Cursors.WaitCursor;
						// The cursor is reset on both the success and the exception path, so a
						// failed call does not leave the wait cursor showing.
						providers = provider.GetProviders(id,name,linkman,status,assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch (Exception exp)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.UnableButton();
						// After a failure, UnableButton plus this line leave only Exit enabled.
						this.tbProviderQuery.Buttons[0].Enabled = false;
						break;
					}
					// A null result is reported as a database error and ends in the same Exit-only
					// state as an exception.
					if(providers == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.UnableButton();
						this.tbProviderQuery.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							recordCount = providers.Tables["StockSellStorage_Providers"].Rows.Count;
							// An empty result shows a message, clears the filters and keeps the
							// previous button state, so Search stays available. The grid keeps
							// whatever it was bound to before.
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
								this.txtProviderId.Focus();
								break;
							}
							else
							{
								// A new view is created on each successful search, so the grid
								// never shows a view from an earlier DataSet.
								dv = new DataView(providers.Tables["StockSellStorage_Providers"]);
								this.dgProviderQuery.DataSource = dv;
								this.dgProviderQuery.ReadOnly = true;
								this.UpdateNavigator(1,recordCount);
								this.EnableButton();
								// Disabling Search after enabling 1–6 produces the state the grid
								// handlers test for.
								this.tbProviderQuery.Buttons[0].Enabled = false;
							}
						}
						catch (Exception exp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							this.UnableButton();
							this.tbProviderQuery.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
				// Re-search clears the filters and the rows of the current DataSet, which also
				// empties the bound grid, then returns to the pre-search button state.
				case 1:
					//重查
					try
					{
						this.ClearText();
						this.txtNavigation.Text = "";
						// The whole DataSet is cleared in place rather than replaced, so dv stays
						// bound but shows no rows.
						this.providers.Clear();
						this.dgProviderQuery.Refresh();
						this.UnableButton();
						this.tbProviderQuery.Buttons[0].Enabled = true;
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 2:
					//首页
					try
					{
						// Moves to row 0 and keeps the current column.
						this.dgProviderQuery.CurrentCell = new DataGridCell(0,this.dgProviderQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 3:
					//上页
					try
					{
						// Steps back pageCount rows, clamping to row 0. With pageCount 17, row 30
						// moves to row 13 and row 10 moves to row 0.
						if(this.dgProviderQuery.CurrentCell.RowNumber < this.pageCount) 
							this.dgProviderQuery.CurrentCell = new DataGridCell(0,this.dgProviderQuery.CurrentCell.ColumnNumber);
						else this.dgProviderQuery.CurrentCell = new DataGridCell(this.dgProviderQuery.CurrentCell.RowNumber - this.pageCount,this.dgProviderQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 4:
					//下页
					try
					{
						// When the cell is in the first pageCount rows and the table holds at
						// least pageCount rows, it first moves to row pageCount-1; the next line
						// then steps from that row.
						if(this.dgProviderQuery.CurrentCell.RowNumber < this.pageCount && this.providers.Tables["StockSellStorage_Providers"].Rows.Count >= this.pageCount) this.dgProviderQuery.CurrentCell = new DataGridCell(this.pageCount - 1,this.dgProviderQuery.CurrentCell.ColumnNumber);
						// If no more than pageCount rows remain after the current row, it jumps to
						// the last row; otherwise it steps forward pageCount rows. With 50 rows,
						// row 20 goes to 37 (49-20=29 > 17), and row 37 goes to 49 (49-37=12 ≤
						// 17).
						if((this.providers.Tables["StockSellStorage_Providers"].Rows.Count - 1) - this.dgProviderQuery.CurrentCell.RowNumber <= this.pageCount) this.dgProviderQuery.CurrentCell = new DataGridCell(this.providers.Tables["StockSellStorage_Providers"].Rows.Count - 1,this.dgProviderQuery.CurrentCell.ColumnNumber);
						else this.dgProviderQuery.CurrentCell = new DataGridCell(this.dgProviderQuery.CurrentCell.RowNumber + this.pageCount,this.dgProviderQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 5:
					//末页
					try
					{
						// Moves to the last row (count - 1) and keeps the current column.
						this.dgProviderQuery.CurrentCell = new DataGridCell(this.providers.Tables["StockSellStorage_Providers"].Rows.Count - 1,this.dgProviderQuery.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				// The working directory is saved before the report form runs and restored in
				// finally, so any change made to it during printing does not outlast this handler.
				case 6:
					//打印
					string tempDir = Directory.GetCurrentDirectory();
					try
					{
						string path = "";
						// The report file is looked up relative to the working directory, first in
						// a CrystalReport subfolder and then two levels up; if neither exists,
						// printing stops with a warning.
						if(File.Exists("CrystalReport/crtProviderQuery.rpt")) 
							path = "CrystalReport/crtProviderQuery.rpt";
						else if(File.Exists("../../CrystalReport/crtProviderQuery.rpt")) 
							path = "../../CrystalReport/crtProviderQuery.rpt";
						else
						{
							path = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break still runs the finally block, so the working directory is
							// restored on this path too.
							break;
						}
						// Prints the whole DataSet from the last search, not only the rows the
						// grid shows.
						if(providers == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The report title is the company header from Assist followed by the fixed
						// "供货商列表" suffix.
						frmCrystalReport f = new frmCrystalReport(providers,path,assist.CompanyReportHeader+"供货商列表");
						f.ShowDialog();
					}
					catch (Exception exp)
					{
						MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(tempDir);
					}
					break;
				case 7:
					//退出
					ClientAssist.EnableMenu(this.MdiParent);
					// The parent menu is re-enabled before closing because Load disabled it.
					this.Close();
					break;
			}	
		}

		/// <summary>
		/// Opens the detail form for the supplier in the current grid row, but only while a search
		/// result is loaded.
		/// </summary>
		private void dgProviderQuery_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(providers != null && this.tbProviderQuery.Buttons[0].Enabled == false && this.tbProviderQuery.Buttons[1].Enabled == true)
				{
					// Reads grid column 0, which CreateStyles maps to ProviderId, and converts it
					// to a string for comparison.
					string providerId = this.dgProviderQuery[this.dgProviderQuery.CurrentCell.RowNumber,0].ToString();
					// Scans the table for the first row whose ProviderId text matches, so a
					// duplicate ID opens only the first match.
					for(int i=0;i<this.providers.Tables["StockSellStorage_Providers"].Rows.Count;i++) 
					{
						DataRow dr = providers.Tables["StockSellStorage_Providers"].Rows[i];
						if(dr["ProviderId"].ToString() == providerId) 
						{
							// Passes the DataRow from the result table, not a copy of the grid
							// values, to the modal detail form.
							frmProviderDetail f = new frmProviderDetail(dr,assist);
							f.ShowDialog();
							break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs when Enter is pressed, through AcceptButton. It repeats the Search button's steps
		/// using return instead of break, and does nothing while a result is loaded, because Search
		/// is then disabled.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tbProviderQuery.Buttons[0].Enabled == true)
			{
				string id = "";
				string name = "";
				string linkman = "";
				string status = "-1";
				if(this.txtProviderId.Text != "") id = this.txtProviderId.Text;
				if(this.txtProviderName.Text != "") name = this.txtProviderName.Text;
				if(this.txtProviderLinkman.Text != "") linkman = this.txtProviderLinkman.Text;
				if(this.cboProviderStatus.SelectedItem.ToString() == "启用") status = "true";
				else if(this.cboProviderStatus.SelectedItem.ToString() == "禁用") status = "false";
				else status = "-1";
				try 
				{
					this.Cursor = Cursors.WaitCursor;
					providers = provider.GetProviders(id,name,linkman,status,assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch (Exception exp)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.UnableButton();
					this.tbProviderQuery.Buttons[0].Enabled = false;
					// Ends in the same Exit-only state as a failed toolbar search.
					return;
				}
				if(providers == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.UnableButton();
					this.tbProviderQuery.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						recordCount = providers.Tables["StockSellStorage_Providers"].Rows.Count;
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							this.txtProviderId.Focus();
							// An empty result keeps Search enabled so the user can edit the
							// filters and press Enter again.
							return;
						}
						else
						{
							dv = new DataView(providers.Tables["StockSellStorage_Providers"]);
							this.dgProviderQuery.DataSource = dv;
							this.dgProviderQuery.ReadOnly = true;
							this.UpdateNavigator(1,recordCount);
							this.EnableButton();
							this.tbProviderQuery.Buttons[0].Enabled = false;
						}
					}
					catch (Exception exp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.UnableButton();
						this.tbProviderQuery.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
