/*
 * Edits one company record inside an MDI parent. On load it disables the parent's menu, fetches a
 * DataSet for assist.CompanyId and binds every input control to the current row of its
 * StockSellStorage_Companys table. The toolbar then drives the rest: save and exit push control
 * values into the row, stamp modified rows with operator and time, and send only the changed rows
 * to UpdateCompanys. After a successful save the changes are accepted and a few values are copied
 * into the shared Assist. If loading fails, isError is set and only Exit stays usable; closing
 * through Exit re-enables the parent's menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
//引用自己的组件
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	//公司资料设置
	public class frmCompanyInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilCompanyInput;
		private System.Windows.Forms.ToolBar tbCompanyInput;
		private System.Windows.Forms.ToolBarButton tbCompanyInputSave;
		private System.Windows.Forms.ToolBarButton tbCompanyInputCancel;
		private System.Windows.Forms.ToolBarButton tbCompanyInputPrint;
		private System.Windows.Forms.ToolBarButton tbCompanyInputExit;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.TextBox txtCompanyId;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblCompanyId;
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtCompanyRegistCount;
		private System.Windows.Forms.Label lblCompanyRegistCount;
		private System.Windows.Forms.TextBox txtCompanyMan;
		private System.Windows.Forms.Label lblCompanyMan;
		private System.Windows.Forms.TextBox txtCompanyTaxAccounts;
		private System.Windows.Forms.Label lblCompanyTaxAccounts;
		private System.Windows.Forms.TextBox txtCompanyBankAccounts;
		private System.Windows.Forms.Label lblCompanyBankAccount;
		private System.Windows.Forms.TextBox txtCompanyBank;
		private System.Windows.Forms.Label lblCompanyBank;
		private System.Windows.Forms.TextBox txtCompanyReportHeader;
		private System.Windows.Forms.TextBox txtCompanyShortName;
		private System.Windows.Forms.TextBox txtCompanyWebSite;
		private System.Windows.Forms.TextBox txtCompanyLinkman;
		private System.Windows.Forms.TextBox txtCompanyLinkmanPhone;
		private System.Windows.Forms.TextBox txtCompanyPhone;
		private System.Windows.Forms.TextBox txtCompanyEmail;
		private System.Windows.Forms.TextBox txtCompanyAddress;
		private System.Windows.Forms.TextBox txtCompanyFax;
		private System.Windows.Forms.Label lblCompanyShortName;
		private System.Windows.Forms.Label lblCompanyLinkmanPhone;
		private System.Windows.Forms.Label lblCompanyLinkman;
		private System.Windows.Forms.Label lblCompanyAddress;
		private System.Windows.Forms.Label lblCompanyFax;
		private System.Windows.Forms.Label lblCompanyPhone;
		private System.Windows.Forms.Label lblCompanyEmail;
		private System.Windows.Forms.Label lblCompanyWebSite;
		private System.Windows.Forms.Label lblCompanyReportHeader;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblCompanyTaxPercent;
		private System.Windows.Forms.Button btnTaxPercentSearch;
		private System.Windows.Forms.TextBox txtCompanyTaxPercent;
		private System.Windows.Forms.CheckBox chkIsUseAccount;

		/// <summary>
		/// Session object from the caller: it supplies CompanyId for loading and EmployeeId for
		/// trace stamps, and SetInitial writes the saved header, tax rate and auto-transfer flag
		/// back into it.
		/// </summary>
		private Assist assist = null;

		/// <summary>
		/// Set when loading or binding fails; Exit then closes without calling CheckChanged, since
		/// companys may be null or unbound.
		/// </summary>
		private bool isError = false;

		private Companys company = new Companys();
		/// <summary>
		/// Stays null until GetCompanys returns; the Print and tax-rate paths test for null before
		/// using it.
		/// </summary>
		private DataSet companys = null;

		/// <summary>
		/// The parent and assist are stored here, so both are available when the Load handler runs
		/// on first show.
		/// </summary>
		public frmCompanyInput(frmMain parent, Assist iAssist )
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}

		//清除正在使用的资源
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
		/// Used only to attach the hover text of the tax-rate button.
		/// </summary>
		private System.Windows.Forms.ToolTip ttCompanyInput;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCompanyInput));
			this.ilCompanyInput = new System.Windows.Forms.ImageList(this.components);
			this.tbCompanyInput = new System.Windows.Forms.ToolBar();
			this.tbCompanyInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbCompanyInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbCompanyInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbCompanyInputExit = new System.Windows.Forms.ToolBarButton();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.txtCompanyId = new System.Windows.Forms.TextBox();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.lblCompanyId = new System.Windows.Forms.Label();
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.chkIsUseAccount = new System.Windows.Forms.CheckBox();
			this.txtCompanyTaxPercent = new System.Windows.Forms.TextBox();
			this.btnTaxPercentSearch = new System.Windows.Forms.Button();
			this.lblCompanyTaxPercent = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtCompanyRegistCount = new System.Windows.Forms.TextBox();
			this.lblCompanyRegistCount = new System.Windows.Forms.Label();
			this.txtCompanyMan = new System.Windows.Forms.TextBox();
			this.lblCompanyMan = new System.Windows.Forms.Label();
			this.txtCompanyTaxAccounts = new System.Windows.Forms.TextBox();
			this.lblCompanyTaxAccounts = new System.Windows.Forms.Label();
			this.txtCompanyBankAccounts = new System.Windows.Forms.TextBox();
			this.lblCompanyBankAccount = new System.Windows.Forms.Label();
			this.txtCompanyBank = new System.Windows.Forms.TextBox();
			this.lblCompanyBank = new System.Windows.Forms.Label();
			this.txtCompanyReportHeader = new System.Windows.Forms.TextBox();
			this.txtCompanyShortName = new System.Windows.Forms.TextBox();
			this.txtCompanyWebSite = new System.Windows.Forms.TextBox();
			this.txtCompanyLinkman = new System.Windows.Forms.TextBox();
			this.txtCompanyLinkmanPhone = new System.Windows.Forms.TextBox();
			this.txtCompanyPhone = new System.Windows.Forms.TextBox();
			this.txtCompanyEmail = new System.Windows.Forms.TextBox();
			this.txtCompanyAddress = new System.Windows.Forms.TextBox();
			this.txtCompanyFax = new System.Windows.Forms.TextBox();
			this.lblCompanyShortName = new System.Windows.Forms.Label();
			this.lblCompanyLinkmanPhone = new System.Windows.Forms.Label();
			this.lblCompanyLinkman = new System.Windows.Forms.Label();
			this.lblCompanyAddress = new System.Windows.Forms.Label();
			this.lblCompanyFax = new System.Windows.Forms.Label();
			this.lblCompanyPhone = new System.Windows.Forms.Label();
			this.lblCompanyEmail = new System.Windows.Forms.Label();
			this.lblCompanyWebSite = new System.Windows.Forms.Label();
			this.lblCompanyReportHeader = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.ttCompanyInput = new System.Windows.Forms.ToolTip(this.components);
			this.gbBasicInfo.SuspendLayout();
			this.gbSetInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilCompanyInput
			// 
			this.ilCompanyInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilCompanyInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCompanyInput.ImageStream")));
			this.ilCompanyInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbCompanyInput
			// 
			this.tbCompanyInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCompanyInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCompanyInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbCompanyInputSave,
																							   this.tbCompanyInputCancel,
																							   this.tbCompanyInputPrint,
																							   this.tbCompanyInputExit});
			this.tbCompanyInput.DropDownArrows = true;
			this.tbCompanyInput.ImageList = this.ilCompanyInput;
			this.tbCompanyInput.Location = new System.Drawing.Point(0, 0);
			this.tbCompanyInput.Name = "tbCompanyInput";
			this.tbCompanyInput.ShowToolTips = true;
			this.tbCompanyInput.Size = new System.Drawing.Size(712, 42);
			this.tbCompanyInput.TabIndex = 2;
			this.tbCompanyInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCompanyInput_ButtonClick);
			// 
			// tbCompanyInputSave
			// 
			this.tbCompanyInputSave.ImageIndex = 6;
			this.tbCompanyInputSave.Tag = "tbCompanyInputSave";
			this.tbCompanyInputSave.Text = "保存";
			this.tbCompanyInputSave.ToolTipText = "保存";
			// 
			// tbCompanyInputCancel
			// 
			this.tbCompanyInputCancel.ImageIndex = 7;
			this.tbCompanyInputCancel.Tag = "tbCompanyInputCancel";
			this.tbCompanyInputCancel.Text = "取消";
			this.tbCompanyInputCancel.ToolTipText = "取消";
			// 
			// tbCompanyInputPrint
			// 
			this.tbCompanyInputPrint.ImageIndex = 8;
			this.tbCompanyInputPrint.Tag = "tbCompanyInputPrint";
			this.tbCompanyInputPrint.Text = "打印";
			this.tbCompanyInputPrint.ToolTipText = "打印";
			// 
			// tbCompanyInputExit
			// 
			this.tbCompanyInputExit.ImageIndex = 9;
			this.tbCompanyInputExit.Tag = "tbCompanyInputExit";
			this.tbCompanyInputExit.Text = "退出";
			this.tbCompanyInputExit.ToolTipText = "退出";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtCompanyName,
																					  this.txtCompanyId,
																					  this.lblCompanyName,
																					  this.lblCompanyId});
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 48);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(696, 48);
			this.gbBasicInfo.TabIndex = 13;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyName.Location = new System.Drawing.Point(256, 16);
			this.txtCompanyName.MaxLength = 50;
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(432, 21);
			this.txtCompanyName.TabIndex = 3;
			this.txtCompanyName.Text = "";
			// 
			// txtCompanyId
			// 
			this.txtCompanyId.BackColor = System.Drawing.Color.Ivory;
			this.txtCompanyId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyId.Location = new System.Drawing.Point(64, 16);
			this.txtCompanyId.MaxLength = 4;
			this.txtCompanyId.Name = "txtCompanyId";
			this.txtCompanyId.ReadOnly = true;
			this.txtCompanyId.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyId.TabIndex = 20;
			this.txtCompanyId.Text = "";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(200, 19);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.TabIndex = 1;
			this.lblCompanyName.Text = "公司名称";
			// 
			// lblCompanyId
			// 
			this.lblCompanyId.Location = new System.Drawing.Point(8, 19);
			this.lblCompanyId.Name = "lblCompanyId";
			this.lblCompanyId.TabIndex = 0;
			this.lblCompanyId.Text = "公司编号";
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkIsUseAccount,
																					this.txtCompanyTaxPercent,
																					this.btnTaxPercentSearch,
																					this.lblCompanyTaxPercent,
																					this.dtpStartDate,
																					this.dtpEndDate,
																					this.lblEndDate,
																					this.lblStartDate,
																					this.txtCompanyRegistCount,
																					this.lblCompanyRegistCount,
																					this.txtCompanyMan,
																					this.lblCompanyMan,
																					this.txtCompanyTaxAccounts,
																					this.lblCompanyTaxAccounts,
																					this.txtCompanyBankAccounts,
																					this.lblCompanyBankAccount,
																					this.txtCompanyBank,
																					this.lblCompanyBank,
																					this.txtCompanyReportHeader,
																					this.txtCompanyShortName,
																					this.txtCompanyWebSite,
																					this.txtCompanyLinkman,
																					this.txtCompanyLinkmanPhone,
																					this.txtCompanyPhone,
																					this.txtCompanyEmail,
																					this.txtCompanyAddress,
																					this.txtCompanyFax,
																					this.lblCompanyShortName,
																					this.lblCompanyLinkmanPhone,
																					this.lblCompanyLinkman,
																					this.lblCompanyAddress,
																					this.lblCompanyFax,
																					this.lblCompanyPhone,
																					this.lblCompanyEmail,
																					this.lblCompanyWebSite,
																					this.lblCompanyReportHeader});
			this.gbSetInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbSetInfo.Location = new System.Drawing.Point(8, 104);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(696, 248);
			this.gbSetInfo.TabIndex = 12;
			this.gbSetInfo.TabStop = false;
			this.gbSetInfo.Text = "设置信息";
			// 
			// chkIsUseAccount
			// 
			this.chkIsUseAccount.Checked = true;
			this.chkIsUseAccount.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIsUseAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIsUseAccount.Location = new System.Drawing.Point(584, 184);
			this.chkIsUseAccount.Name = "chkIsUseAccount";
			this.chkIsUseAccount.TabIndex = 72;
			this.chkIsUseAccount.Text = "是否自动转帐";
			// 
			// txtCompanyTaxPercent
			// 
			this.txtCompanyTaxPercent.BackColor = System.Drawing.Color.Ivory;
			this.txtCompanyTaxPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyTaxPercent.Location = new System.Drawing.Point(464, 184);
			this.txtCompanyTaxPercent.MaxLength = 30;
			this.txtCompanyTaxPercent.Name = "txtCompanyTaxPercent";
			this.txtCompanyTaxPercent.Size = new System.Drawing.Size(56, 21);
			this.txtCompanyTaxPercent.TabIndex = 71;
			this.txtCompanyTaxPercent.Text = "";
			this.txtCompanyTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnTaxPercentSearch
			// 
			this.btnTaxPercentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTaxPercentSearch.ImageIndex = 13;
			this.btnTaxPercentSearch.ImageList = this.ilCompanyInput;
			this.btnTaxPercentSearch.Location = new System.Drawing.Point(520, 184);
			this.btnTaxPercentSearch.Name = "btnTaxPercentSearch";
			this.btnTaxPercentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTaxPercentSearch.TabIndex = 70;
			this.ttCompanyInput.SetToolTip(this.btnTaxPercentSearch, "选择增值税率");
			this.btnTaxPercentSearch.Click += new System.EventHandler(this.btnTaxPercentSearch_Click);
			// 
			// lblCompanyTaxPercent
			// 
			this.lblCompanyTaxPercent.Location = new System.Drawing.Point(392, 187);
			this.lblCompanyTaxPercent.Name = "lblCompanyTaxPercent";
			this.lblCompanyTaxPercent.Size = new System.Drawing.Size(72, 23);
			this.lblCompanyTaxPercent.TabIndex = 46;
			this.lblCompanyTaxPercent.Text = "增值税率(%)";
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Location = new System.Drawing.Point(64, 184);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate.TabIndex = 45;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(256, 184);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEndDate.TabIndex = 44;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(200, 187);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 23);
			this.lblEndDate.TabIndex = 43;
			this.lblEndDate.Text = "结束日期";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 187);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStartDate.TabIndex = 41;
			this.lblStartDate.Text = "开始日期";
			// 
			// txtCompanyRegistCount
			// 
			this.txtCompanyRegistCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyRegistCount.Location = new System.Drawing.Point(448, 152);
			this.txtCompanyRegistCount.MaxLength = 30;
			this.txtCompanyRegistCount.Name = "txtCompanyRegistCount";
			this.txtCompanyRegistCount.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyRegistCount.TabIndex = 39;
			this.txtCompanyRegistCount.Text = "";
			// 
			// lblCompanyRegistCount
			// 
			this.lblCompanyRegistCount.Location = new System.Drawing.Point(392, 155);
			this.lblCompanyRegistCount.Name = "lblCompanyRegistCount";
			this.lblCompanyRegistCount.TabIndex = 38;
			this.lblCompanyRegistCount.Text = "注册资金";
			// 
			// txtCompanyMan
			// 
			this.txtCompanyMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyMan.Location = new System.Drawing.Point(64, 24);
			this.txtCompanyMan.MaxLength = 8;
			this.txtCompanyMan.Name = "txtCompanyMan";
			this.txtCompanyMan.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyMan.TabIndex = 34;
			this.txtCompanyMan.Text = "";
			// 
			// lblCompanyMan
			// 
			this.lblCompanyMan.Location = new System.Drawing.Point(8, 27);
			this.lblCompanyMan.Name = "lblCompanyMan";
			this.lblCompanyMan.Size = new System.Drawing.Size(64, 19);
			this.lblCompanyMan.TabIndex = 33;
			this.lblCompanyMan.Text = "公司法人";
			// 
			// txtCompanyTaxAccounts
			// 
			this.txtCompanyTaxAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyTaxAccounts.Location = new System.Drawing.Point(448, 120);
			this.txtCompanyTaxAccounts.MaxLength = 50;
			this.txtCompanyTaxAccounts.Name = "txtCompanyTaxAccounts";
			this.txtCompanyTaxAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyTaxAccounts.TabIndex = 32;
			this.txtCompanyTaxAccounts.Text = "";
			// 
			// lblCompanyTaxAccounts
			// 
			this.lblCompanyTaxAccounts.Location = new System.Drawing.Point(392, 123);
			this.lblCompanyTaxAccounts.Name = "lblCompanyTaxAccounts";
			this.lblCompanyTaxAccounts.TabIndex = 31;
			this.lblCompanyTaxAccounts.Text = "公司税号";
			// 
			// txtCompanyBankAccounts
			// 
			this.txtCompanyBankAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyBankAccounts.Location = new System.Drawing.Point(448, 88);
			this.txtCompanyBankAccounts.MaxLength = 50;
			this.txtCompanyBankAccounts.Name = "txtCompanyBankAccounts";
			this.txtCompanyBankAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyBankAccounts.TabIndex = 30;
			this.txtCompanyBankAccounts.Text = "";
			// 
			// lblCompanyBankAccount
			// 
			this.lblCompanyBankAccount.Location = new System.Drawing.Point(392, 91);
			this.lblCompanyBankAccount.Name = "lblCompanyBankAccount";
			this.lblCompanyBankAccount.TabIndex = 29;
			this.lblCompanyBankAccount.Text = "公司帐号";
			// 
			// txtCompanyBank
			// 
			this.txtCompanyBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyBank.Location = new System.Drawing.Point(448, 56);
			this.txtCompanyBank.MaxLength = 50;
			this.txtCompanyBank.Name = "txtCompanyBank";
			this.txtCompanyBank.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyBank.TabIndex = 28;
			this.txtCompanyBank.Text = "";
			// 
			// lblCompanyBank
			// 
			this.lblCompanyBank.Location = new System.Drawing.Point(392, 59);
			this.lblCompanyBank.Name = "lblCompanyBank";
			this.lblCompanyBank.TabIndex = 27;
			this.lblCompanyBank.Text = "开户银行";
			// 
			// txtCompanyReportHeader
			// 
			this.txtCompanyReportHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyReportHeader.Location = new System.Drawing.Point(448, 24);
			this.txtCompanyReportHeader.MaxLength = 50;
			this.txtCompanyReportHeader.Name = "txtCompanyReportHeader";
			this.txtCompanyReportHeader.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyReportHeader.TabIndex = 26;
			this.txtCompanyReportHeader.Text = "";
			// 
			// txtCompanyShortName
			// 
			this.txtCompanyShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyShortName.Location = new System.Drawing.Point(256, 88);
			this.txtCompanyShortName.MaxLength = 30;
			this.txtCompanyShortName.Name = "txtCompanyShortName";
			this.txtCompanyShortName.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyShortName.TabIndex = 25;
			this.txtCompanyShortName.Text = "";
			// 
			// txtCompanyWebSite
			// 
			this.txtCompanyWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyWebSite.Location = new System.Drawing.Point(64, 152);
			this.txtCompanyWebSite.MaxLength = 150;
			this.txtCompanyWebSite.Name = "txtCompanyWebSite";
			this.txtCompanyWebSite.Size = new System.Drawing.Size(312, 21);
			this.txtCompanyWebSite.TabIndex = 24;
			this.txtCompanyWebSite.Text = "";
			// 
			// txtCompanyLinkman
			// 
			this.txtCompanyLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyLinkman.Location = new System.Drawing.Point(256, 24);
			this.txtCompanyLinkman.MaxLength = 8;
			this.txtCompanyLinkman.Name = "txtCompanyLinkman";
			this.txtCompanyLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyLinkman.TabIndex = 23;
			this.txtCompanyLinkman.Text = "";
			// 
			// txtCompanyLinkmanPhone
			// 
			this.txtCompanyLinkmanPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyLinkmanPhone.Location = new System.Drawing.Point(256, 56);
			this.txtCompanyLinkmanPhone.MaxLength = 20;
			this.txtCompanyLinkmanPhone.Name = "txtCompanyLinkmanPhone";
			this.txtCompanyLinkmanPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyLinkmanPhone.TabIndex = 22;
			this.txtCompanyLinkmanPhone.Text = "";
			// 
			// txtCompanyPhone
			// 
			this.txtCompanyPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyPhone.Location = new System.Drawing.Point(64, 56);
			this.txtCompanyPhone.MaxLength = 20;
			this.txtCompanyPhone.Name = "txtCompanyPhone";
			this.txtCompanyPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyPhone.TabIndex = 21;
			this.txtCompanyPhone.Text = "";
			// 
			// txtCompanyEmail
			// 
			this.txtCompanyEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyEmail.Location = new System.Drawing.Point(64, 120);
			this.txtCompanyEmail.MaxLength = 50;
			this.txtCompanyEmail.Name = "txtCompanyEmail";
			this.txtCompanyEmail.Size = new System.Drawing.Size(312, 21);
			this.txtCompanyEmail.TabIndex = 19;
			this.txtCompanyEmail.Text = "";
			// 
			// txtCompanyAddress
			// 
			this.txtCompanyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyAddress.Location = new System.Drawing.Point(64, 216);
			this.txtCompanyAddress.MaxLength = 75;
			this.txtCompanyAddress.Name = "txtCompanyAddress";
			this.txtCompanyAddress.Size = new System.Drawing.Size(624, 21);
			this.txtCompanyAddress.TabIndex = 18;
			this.txtCompanyAddress.Text = "";
			// 
			// txtCompanyFax
			// 
			this.txtCompanyFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyFax.Location = new System.Drawing.Point(64, 88);
			this.txtCompanyFax.MaxLength = 20;
			this.txtCompanyFax.Name = "txtCompanyFax";
			this.txtCompanyFax.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyFax.TabIndex = 15;
			this.txtCompanyFax.Text = "";
			// 
			// lblCompanyShortName
			// 
			this.lblCompanyShortName.Location = new System.Drawing.Point(200, 91);
			this.lblCompanyShortName.Name = "lblCompanyShortName";
			this.lblCompanyShortName.Size = new System.Drawing.Size(72, 16);
			this.lblCompanyShortName.TabIndex = 11;
			this.lblCompanyShortName.Text = "公司简称";
			// 
			// lblCompanyLinkmanPhone
			// 
			this.lblCompanyLinkmanPhone.Location = new System.Drawing.Point(200, 59);
			this.lblCompanyLinkmanPhone.Name = "lblCompanyLinkmanPhone";
			this.lblCompanyLinkmanPhone.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyLinkmanPhone.TabIndex = 6;
			this.lblCompanyLinkmanPhone.Text = "联系电话";
			// 
			// lblCompanyLinkman
			// 
			this.lblCompanyLinkman.Location = new System.Drawing.Point(200, 27);
			this.lblCompanyLinkman.Name = "lblCompanyLinkman";
			this.lblCompanyLinkman.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyLinkman.TabIndex = 5;
			this.lblCompanyLinkman.Text = "联系人员";
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(8, 219);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyAddress.TabIndex = 4;
			this.lblCompanyAddress.Text = "公司地址";
			// 
			// lblCompanyFax
			// 
			this.lblCompanyFax.Location = new System.Drawing.Point(8, 91);
			this.lblCompanyFax.Name = "lblCompanyFax";
			this.lblCompanyFax.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyFax.TabIndex = 3;
			this.lblCompanyFax.Text = "公司传真";
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(8, 59);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyPhone.TabIndex = 2;
			this.lblCompanyPhone.Text = "公司电话";
			// 
			// lblCompanyEmail
			// 
			this.lblCompanyEmail.Location = new System.Drawing.Point(8, 123);
			this.lblCompanyEmail.Name = "lblCompanyEmail";
			this.lblCompanyEmail.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyEmail.TabIndex = 1;
			this.lblCompanyEmail.Text = "电子邮箱";
			// 
			// lblCompanyWebSite
			// 
			this.lblCompanyWebSite.Location = new System.Drawing.Point(8, 155);
			this.lblCompanyWebSite.Name = "lblCompanyWebSite";
			this.lblCompanyWebSite.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyWebSite.TabIndex = 0;
			this.lblCompanyWebSite.Text = "公司网址";
			// 
			// lblCompanyReportHeader
			// 
			this.lblCompanyReportHeader.Location = new System.Drawing.Point(392, 27);
			this.lblCompanyReportHeader.Name = "lblCompanyReportHeader";
			this.lblCompanyReportHeader.TabIndex = 9;
			this.lblCompanyReportHeader.Text = "报表标题";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtRemark});
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbRemark.Location = new System.Drawing.Point(8, 360);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(696, 80);
			this.gbRemark.TabIndex = 11;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注";
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(680, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// frmCompanyInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(712, 453);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbBasicInfo,
																		  this.gbSetInfo,
																		  this.gbRemark,
																		  this.tbCompanyInput});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCompanyInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "公司资料设置";
			this.Load += new System.EventHandler(this.frmCompanyInput_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbSetInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		//载入事件
		private void frmCompanyInput_Load(object sender, System.EventArgs e)
		{
			//Lock MainForm
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The cursor is reset on both paths, because an exception skips the next line and
				// would otherwise leave the wait cursor showing.
				companys = company.GetCompanys(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch( Exception error)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
				ZeroButton();
				isError = true;
				return;
			}
			// A null DataSet without an exception gets its own message, and like the other
			// failures it disables the toolbar and marks isError.
			if( companys == null )
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error ); 
				ZeroButton();
				isError = true;
				return;
			}
			try
			{
				// Binding can throw, for example when a bound column is absent from the table, so
				// it has its own catch.
				BindData();
			}
			catch( Exception error )
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
				ZeroButton();
				isError = true;
				return;
			}
		}
	
		//公司资料设置更新追踪
		private void UpdateTrace()
		{
			try
			{
				// Only rows in the Modified state get stamped; Added, Unchanged and Deleted rows
				// keep their values.
				for( int i=0; i < companys.Tables["StockSellStorage_Companys"].Rows.Count; i++ )
				{
					//得到同一行记录的引用
					DataRow dr1 = companys.Tables["StockSellStorage_Companys"].Rows[i];
					if (dr1.RowState != DataRowState.Deleted )
					{
						if ( dr1.RowState == DataRowState.Modified )
						{
							// Writing these columns keeps the row Modified, so the stamps travel
							// with the rest of the row in GetChanges.
							dr1["Operator"] = assist.EmployeeId;
							dr1["OperationTime"] = DateTime.Now;
						}
					}
				}
			}
			catch( Exception error )
			{
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		//检查公司资料设置是否改变
		private bool CheckChanged()
		{
			try
			{
				//有绑定，先结束数据绑定（Mono 的 EndCurrentEdit 不取回控件的值，先写回）
				foreach (Binding binding in this.BindingContext[companys,"StockSellStorage_Companys"].Bindings) binding.WriteValue();
				this.BindingContext[companys,"StockSellStorage_Companys"].EndCurrentEdit();
				return ClientAssist.HasChanges(companys);
			}
			catch( Exception error)
			{
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
				// Returning false makes every caller behave as if nothing changed: Save sends
				// nothing, Cancel rejects nothing and Exit closes without asking.
				return false;
			}
		}
		
		//工具条按钮置零
		private void ZeroButton()
		{
			// Indexes 0 to 2 are Save, Cancel and Print, in the order they were added to the
			// toolbar; Exit at index 3 stays enabled so the form can still be closed.
			tbCompanyInput.Buttons[0].Enabled = false;
			tbCompanyInput.Buttons[1].Enabled = false;
			tbCompanyInput.Buttons[2].Enabled = false;
		}

		//绑定数据
		private void BindData()
		{
			// Each binding names the dataset plus a "table.column" path, so all controls follow
			// the same current row of StockSellStorage_Companys.
			txtCompanyId.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyId");
			txtCompanyName.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyName");
			txtCompanyMan.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyMan");
			txtCompanyPhone.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyPhone");
			txtCompanyFax.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyFax");
			txtCompanyLinkman.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyLinkman");
			txtCompanyLinkmanPhone.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyLinkmanPhone");
			txtCompanyShortName.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyShortName");
			txtCompanyEmail.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyEmail");
			txtCompanyWebSite.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyWebSite");
			dtpStartDate.DataBindings.Add("Value", companys, "StockSellStorage_Companys.CompanyStartDate");
			dtpEndDate.DataBindings.Add("Value", companys, "StockSellStorage_Companys.CompanyEndDate");
			txtCompanyAddress.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyAddress");
			txtCompanyReportHeader.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyReportHeader");
			txtCompanyBank.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyBank");
			txtCompanyBankAccounts.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyBankAccounts");
			txtCompanyTaxAccounts.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyTaxAccounts");
			txtCompanyRegistCount.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyRegistCount");
			txtCompanyTaxPercent.DataBindings.Add("Text", companys, "StockSellStorage_Companys.CompanyTaxPercent");
			chkIsUseAccount.DataBindings.Add("Checked", companys, "StockSellStorage_Companys.CompanyIsUseAccount");
			txtRemark.DataBindings.Add("Text", companys, "StockSellStorage_Companys.Remark");
		}

		//工具条事件响应
		private void tbCompanyInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers depend on the order of the buttons in the toolbar's AddRange call;
			// reordering the buttons changes which action runs.
			switch( tbCompanyInput.Buttons.IndexOf(e.Button) )
			{
				case 0:  //保存
					if( CheckChanged() )
					{
						UpdateTrace();
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// Success is judged only by text: a returned message containing "失败"
							// is shown as an error and the changes stay pending, so the user can
							// save again.
							string error = company.UpdateCompanys( companys.GetChanges() );
							this.Cursor = Cursors.Default;
							if( error.IndexOf("失败") == -1 )
							{
								// Accepting resets the row states, so the next CheckChanged
								// returns false and Exit does not prompt again.
								companys.AcceptChanges();
						
								SetInitial();
								MessageBox.Show( error ,"提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show( error ,"错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
						catch( Exception error )
						{
							this.Cursor = Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
					}
					break;
				case 1: //取消
					try
					{
						// CheckChanged first commits any pending control edit, so RejectChanges
						// also undoes text that was typed but not yet written to the row.
						if( CheckChanged() )
							companys.RejectChanges();
					}
					catch(Exception error )
					{
						MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					break;
				case 2: //打印
					// The starting directory is restored in finally on every path out of the try,
					// including the early breaks.
					string strDir = System.IO.Directory.GetCurrentDirectory();
					try
					{
						// The return value is ignored; the call only moves the on-screen values
						// into the dataset so the report prints what is displayed.
						CheckChanged();
						string reportName ="";
						//如果当前目录下不存在，则用上两级目录
						if( System.IO.File.Exists(@"CrystalReport/crtCompanyInput.rpt")  )
							reportName = @"CrystalReport/crtCompanyInput.rpt"; 
						else if( System.IO.File.Exists(@"../../CrystalReport/crtCompanyInput.rpt") )
							reportName = @"../../CrystalReport/crtCompanyInput.rpt";
						else  
						{
							reportName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch; the finally block still runs first.
							break;
						}
						//没有记录或还没查询不能打印
						if( companys == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole dataset is passed to the report, together with the company id
						// text from the form.
						frmCrystalReport crystalReportForm = new frmCrystalReport(companys,reportName,assist.CompanyReportHeader + "详细资料", txtCompanyId.Text);
						crystalReportForm.ShowDialog();
					}
					catch( Exception error )
					{
						MessageBox.Show(error.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(strDir);
					}
					break;
				case 3: //退出
					// When loading failed, this goes straight to the final else and closes without
					// checking for changes.
					if( !isError )
						if( CheckChanged() )
						{
							// Yes saves as in case 0 and closes only when the save succeeds; a
							// failed save or an exception leaves the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if( result == DialogResult.Yes )
							{
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string error = company.UpdateCompanys( companys.GetChanges() );
									this.Cursor = Cursors.Default;
									if( error.IndexOf("失败") == -1 )
									{
										companys.AcceptChanges();
						
										SetInitial();
										MessageBox.Show( error ,"提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show( error ,"错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
									}
								}
								catch( Exception error )
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
							else if (result == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else
							{
								// Cancel leaves the form open with its edits intact.
								break;
							}
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
			}
		}
		
		//初始化
		private void SetInitial()
		{
			// These values come from the controls rather than the dataset, so they match what was
			// just saved.
			assist.CompanyIsUseAccount = chkIsUseAccount.Checked ;
			assist.CompanyReportHeader = txtCompanyReportHeader.Text ;
			// The text must parse as a whole number, e.g. "17" gives 17. Empty text or "17.5"
			// keeps the previous value.
			try
			{
				assist.CompanyTaxPercent = Convert.ToInt32(txtCompanyTaxPercent.Text);
			}
			catch( FormatException )
			{
			}
			catch( OverflowException )
			{
			}
		}

		//选择增值税率
		private void btnTaxPercentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Commits pending edits before the row count is checked, so the dialog's result is
				// not mixed with an uncommitted edit.
				CheckChanged();
				if( companys != null && companys.Tables["StockSellStorage_Companys"].Rows.Count != 0 )
				{
					// The dialog returns its choice through the static Assist.taxPercent, where -1
					// means nothing was chosen.
					frmTaxPercentChoose taxpercent = new frmTaxPercentChoose ();
					taxpercent.ShowDialog();
					if( Assist.taxPercent != -1 )
					{					
						// Only the text box changes here; the dataset row picks up the value at
						// the next CheckChanged.
						txtCompanyTaxPercent.Text = Assist.taxPercent.ToString();
						// Resetting to -1 keeps a stale choice from being applied the next time
						// the dialog is closed without a selection.
						Assist.taxPercent = -1;
					}
				}
				else
					MessageBox.Show("没有公司可供选择，请先新增公司！", "提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch( Exception error )
			{
				MessageBox.Show(error.Message, "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
