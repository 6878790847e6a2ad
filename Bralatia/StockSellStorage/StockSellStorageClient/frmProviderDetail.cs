/*
 * Shows one supplier record in a read-only window. The constructor stores the DataRow. The Load
 * event then calls BindData, which copies each column into a read-only text box, formats the
 * registered capital and the two dates, and sets the status check box's text and colour. If any
 * step of binding throws, a single error box appears and the remaining fields stay blank. The exit
 * button closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmProviderDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.TextBox txtProviderId;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.Label lblProviderId;
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.TextBox txtEndDate;
		private System.Windows.Forms.TextBox txtStartDate;
		private System.Windows.Forms.TextBox txtProviderZipcode;
		private System.Windows.Forms.Label lblProviderZipcode;
		private System.Windows.Forms.CheckBox chkProviderStatus;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtProviderRegistCount;
		private System.Windows.Forms.Label lblProviderRegistCount;
		private System.Windows.Forms.TextBox txtProviderMan;
		private System.Windows.Forms.Label lblProviderMan;
		private System.Windows.Forms.TextBox txtProviderTaxAccounts;
		private System.Windows.Forms.Label lblProviderTaxAccounts;
		private System.Windows.Forms.TextBox txtProviderBankAccounts;
		private System.Windows.Forms.Label lblProviderBankAccount;
		private System.Windows.Forms.TextBox txtProviderBank;
		private System.Windows.Forms.Label lblProviderBank;
		private System.Windows.Forms.TextBox txtProviderShortName;
		private System.Windows.Forms.TextBox txtProviderWebSite;
		private System.Windows.Forms.TextBox txtProviderLinkman;
		private System.Windows.Forms.TextBox txtProviderLinkmanPhone;
		private System.Windows.Forms.TextBox txtProviderPhone;
		private System.Windows.Forms.TextBox txtProviderAddress;
		private System.Windows.Forms.TextBox txtProviderFax;
		private System.Windows.Forms.Label lblProviderShortName;
		private System.Windows.Forms.Label lblProviderLinkmanPhone;
		private System.Windows.Forms.Label lblProviderLinkman;
		private System.Windows.Forms.Label lblProviderAddress;
		private System.Windows.Forms.Label lblProviderFax;
		private System.Windows.Forms.Label lblProviderPhone;
		private System.Windows.Forms.Label lblProviderEmail;
		private System.Windows.Forms.Label lblProviderWebSite;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtProviderEmail;
		private System.Windows.Forms.ToolTip ttProvider;
		private System.ComponentModel.IContainer components;

		private Assist assist = null;
		/// <summary>
		/// Row read by BindData. It must carry every column name used there, or the indexer throws
		/// and binding stops at that field.
		/// </summary>
		private DataRow dr = null;

		/// <summary>
		/// Only stores the arguments. The row is not read until the Load event, by which time
		/// InitializeComponent has already created every control.
		/// </summary>
		public frmProviderDetail(DataRow iDr, Assist iAssist)
		{
			InitializeComponent();
			dr = iDr;
			assist = iAssist;
		}
		/// <summary>
		/// The components container owns the tooltip, so disposing it releases the tooltip along
		/// with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProviderDetail));
			this.btnExit = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtProviderName = new System.Windows.Forms.TextBox();
			this.txtProviderId = new System.Windows.Forms.TextBox();
			this.lblProviderName = new System.Windows.Forms.Label();
			this.lblProviderId = new System.Windows.Forms.Label();
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.txtEndDate = new System.Windows.Forms.TextBox();
			this.txtStartDate = new System.Windows.Forms.TextBox();
			this.txtProviderZipcode = new System.Windows.Forms.TextBox();
			this.lblProviderZipcode = new System.Windows.Forms.Label();
			this.chkProviderStatus = new System.Windows.Forms.CheckBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtProviderRegistCount = new System.Windows.Forms.TextBox();
			this.lblProviderRegistCount = new System.Windows.Forms.Label();
			this.txtProviderMan = new System.Windows.Forms.TextBox();
			this.lblProviderMan = new System.Windows.Forms.Label();
			this.txtProviderTaxAccounts = new System.Windows.Forms.TextBox();
			this.lblProviderTaxAccounts = new System.Windows.Forms.Label();
			this.txtProviderBankAccounts = new System.Windows.Forms.TextBox();
			this.lblProviderBankAccount = new System.Windows.Forms.Label();
			this.txtProviderBank = new System.Windows.Forms.TextBox();
			this.lblProviderBank = new System.Windows.Forms.Label();
			this.txtProviderShortName = new System.Windows.Forms.TextBox();
			this.txtProviderWebSite = new System.Windows.Forms.TextBox();
			this.txtProviderLinkman = new System.Windows.Forms.TextBox();
			this.txtProviderLinkmanPhone = new System.Windows.Forms.TextBox();
			this.txtProviderPhone = new System.Windows.Forms.TextBox();
			this.txtProviderEmail = new System.Windows.Forms.TextBox();
			this.txtProviderAddress = new System.Windows.Forms.TextBox();
			this.txtProviderFax = new System.Windows.Forms.TextBox();
			this.lblProviderShortName = new System.Windows.Forms.Label();
			this.lblProviderLinkmanPhone = new System.Windows.Forms.Label();
			this.lblProviderLinkman = new System.Windows.Forms.Label();
			this.lblProviderAddress = new System.Windows.Forms.Label();
			this.lblProviderFax = new System.Windows.Forms.Label();
			this.lblProviderPhone = new System.Windows.Forms.Label();
			this.lblProviderEmail = new System.Windows.Forms.Label();
			this.lblProviderWebSite = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.ttProvider = new System.Windows.Forms.ToolTip(this.components);
			this.gbBasicInfo.SuspendLayout();
			this.gbSetInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(319, 368);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 59;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.txtProviderName,
																					   this.txtProviderId,
																					   this.lblProviderName,
																					   this.lblProviderId});
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 7);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(696, 48);
			this.gbBasicInfo.TabIndex = 58;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtProviderName
			// 
			this.txtProviderName.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderName.Location = new System.Drawing.Point(256, 16);
			this.txtProviderName.MaxLength = 50;
			this.txtProviderName.Name = "txtProviderName";
			this.txtProviderName.ReadOnly = true;
			this.txtProviderName.Size = new System.Drawing.Size(432, 21);
			this.txtProviderName.TabIndex = 3;
			this.txtProviderName.Text = "";
			// 
			// txtProviderId
			// 
			this.txtProviderId.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderId.Location = new System.Drawing.Point(64, 16);
			this.txtProviderId.MaxLength = 16;
			this.txtProviderId.Name = "txtProviderId";
			this.txtProviderId.ReadOnly = true;
			this.txtProviderId.Size = new System.Drawing.Size(120, 21);
			this.txtProviderId.TabIndex = 20;
			this.txtProviderId.Text = "";
			// 
			// lblProviderName
			// 
			this.lblProviderName.Location = new System.Drawing.Point(200, 19);
			this.lblProviderName.Name = "lblProviderName";
			this.lblProviderName.TabIndex = 1;
			this.lblProviderName.Text = "货商名称";
			// 
			// lblProviderId
			// 
			this.lblProviderId.Location = new System.Drawing.Point(8, 19);
			this.lblProviderId.Name = "lblProviderId";
			this.lblProviderId.TabIndex = 0;
			this.lblProviderId.Text = "货商编号";
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtEndDate,
																					this.txtStartDate,
																					this.txtProviderZipcode,
																					this.lblProviderZipcode,
																					this.chkProviderStatus,
																					this.lblEndDate,
																					this.lblStartDate,
																					this.txtProviderRegistCount,
																					this.lblProviderRegistCount,
																					this.txtProviderMan,
																					this.lblProviderMan,
																					this.txtProviderTaxAccounts,
																					this.lblProviderTaxAccounts,
																					this.txtProviderBankAccounts,
																					this.lblProviderBankAccount,
																					this.txtProviderBank,
																					this.lblProviderBank,
																					this.txtProviderShortName,
																					this.txtProviderWebSite,
																					this.txtProviderLinkman,
																					this.txtProviderLinkmanPhone,
																					this.txtProviderPhone,
																					this.txtProviderEmail,
																					this.txtProviderAddress,
																					this.txtProviderFax,
																					this.lblProviderShortName,
																					this.lblProviderLinkmanPhone,
																					this.lblProviderLinkman,
																					this.lblProviderAddress,
																					this.lblProviderFax,
																					this.lblProviderPhone,
																					this.lblProviderEmail,
																					this.lblProviderWebSite});
			this.gbSetInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbSetInfo.Location = new System.Drawing.Point(8, 63);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(696, 209);
			this.gbSetInfo.TabIndex = 57;
			this.gbSetInfo.TabStop = false;
			this.gbSetInfo.Text = "设置信息";
			// 
			// txtEndDate
			// 
			this.txtEndDate.BackColor = System.Drawing.Color.Ivory;
			this.txtEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEndDate.Location = new System.Drawing.Point(256, 144);
			this.txtEndDate.MaxLength = 50;
			this.txtEndDate.Name = "txtEndDate";
			this.txtEndDate.ReadOnly = true;
			this.txtEndDate.Size = new System.Drawing.Size(120, 21);
			this.txtEndDate.TabIndex = 53;
			this.txtEndDate.Text = "";
			// 
			// txtStartDate
			// 
			this.txtStartDate.BackColor = System.Drawing.Color.Ivory;
			this.txtStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStartDate.Location = new System.Drawing.Point(64, 144);
			this.txtStartDate.MaxLength = 50;
			this.txtStartDate.Name = "txtStartDate";
			this.txtStartDate.ReadOnly = true;
			this.txtStartDate.Size = new System.Drawing.Size(120, 21);
			this.txtStartDate.TabIndex = 52;
			this.txtStartDate.Text = "";
			// 
			// txtProviderZipcode
			// 
			this.txtProviderZipcode.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderZipcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderZipcode.Location = new System.Drawing.Point(448, 144);
			this.txtProviderZipcode.MaxLength = 6;
			this.txtProviderZipcode.Name = "txtProviderZipcode";
			this.txtProviderZipcode.ReadOnly = true;
			this.txtProviderZipcode.Size = new System.Drawing.Size(120, 21);
			this.txtProviderZipcode.TabIndex = 51;
			this.txtProviderZipcode.Text = "";
			// 
			// lblProviderZipcode
			// 
			this.lblProviderZipcode.Location = new System.Drawing.Point(392, 147);
			this.lblProviderZipcode.Name = "lblProviderZipcode";
			this.lblProviderZipcode.Size = new System.Drawing.Size(64, 16);
			this.lblProviderZipcode.TabIndex = 50;
			this.lblProviderZipcode.Text = "邮政编码";
			// 
			// chkProviderStatus
			// 
			this.chkProviderStatus.Checked = true;
			this.chkProviderStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkProviderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProviderStatus.ForeColor = System.Drawing.Color.Blue;
			this.chkProviderStatus.Location = new System.Drawing.Point(584, 144);
			this.chkProviderStatus.Name = "chkProviderStatus";
			this.chkProviderStatus.TabIndex = 47;
			this.chkProviderStatus.Text = "启用";
			this.ttProvider.SetToolTip(this.chkProviderStatus, "说明供货商是否正在联系");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(200, 147);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(56, 23);
			this.lblEndDate.TabIndex = 43;
			this.lblEndDate.Text = "结束日期";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 147);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStartDate.TabIndex = 41;
			this.lblStartDate.Text = "起始日期";
			// 
			// txtProviderRegistCount
			// 
			this.txtProviderRegistCount.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderRegistCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderRegistCount.Location = new System.Drawing.Point(448, 112);
			this.txtProviderRegistCount.MaxLength = 30;
			this.txtProviderRegistCount.Name = "txtProviderRegistCount";
			this.txtProviderRegistCount.ReadOnly = true;
			this.txtProviderRegistCount.Size = new System.Drawing.Size(240, 21);
			this.txtProviderRegistCount.TabIndex = 39;
			this.txtProviderRegistCount.Text = "";
			// 
			// lblProviderRegistCount
			// 
			this.lblProviderRegistCount.Location = new System.Drawing.Point(392, 115);
			this.lblProviderRegistCount.Name = "lblProviderRegistCount";
			this.lblProviderRegistCount.TabIndex = 38;
			this.lblProviderRegistCount.Text = "注册资金";
			// 
			// txtProviderMan
			// 
			this.txtProviderMan.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderMan.Location = new System.Drawing.Point(64, 16);
			this.txtProviderMan.MaxLength = 8;
			this.txtProviderMan.Name = "txtProviderMan";
			this.txtProviderMan.ReadOnly = true;
			this.txtProviderMan.Size = new System.Drawing.Size(120, 21);
			this.txtProviderMan.TabIndex = 34;
			this.txtProviderMan.Text = "";
			// 
			// lblProviderMan
			// 
			this.lblProviderMan.Location = new System.Drawing.Point(8, 19);
			this.lblProviderMan.Name = "lblProviderMan";
			this.lblProviderMan.Size = new System.Drawing.Size(64, 19);
			this.lblProviderMan.TabIndex = 33;
			this.lblProviderMan.Text = "货商法人";
			// 
			// txtProviderTaxAccounts
			// 
			this.txtProviderTaxAccounts.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderTaxAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderTaxAccounts.Location = new System.Drawing.Point(448, 80);
			this.txtProviderTaxAccounts.MaxLength = 50;
			this.txtProviderTaxAccounts.Name = "txtProviderTaxAccounts";
			this.txtProviderTaxAccounts.ReadOnly = true;
			this.txtProviderTaxAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtProviderTaxAccounts.TabIndex = 32;
			this.txtProviderTaxAccounts.Text = "";
			// 
			// lblProviderTaxAccounts
			// 
			this.lblProviderTaxAccounts.Location = new System.Drawing.Point(392, 83);
			this.lblProviderTaxAccounts.Name = "lblProviderTaxAccounts";
			this.lblProviderTaxAccounts.TabIndex = 31;
			this.lblProviderTaxAccounts.Text = "货商税号";
			// 
			// txtProviderBankAccounts
			// 
			this.txtProviderBankAccounts.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderBankAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderBankAccounts.Location = new System.Drawing.Point(448, 48);
			this.txtProviderBankAccounts.MaxLength = 50;
			this.txtProviderBankAccounts.Name = "txtProviderBankAccounts";
			this.txtProviderBankAccounts.ReadOnly = true;
			this.txtProviderBankAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtProviderBankAccounts.TabIndex = 30;
			this.txtProviderBankAccounts.Text = "";
			// 
			// lblProviderBankAccount
			// 
			this.lblProviderBankAccount.Location = new System.Drawing.Point(392, 51);
			this.lblProviderBankAccount.Name = "lblProviderBankAccount";
			this.lblProviderBankAccount.TabIndex = 29;
			this.lblProviderBankAccount.Text = "货商帐号";
			// 
			// txtProviderBank
			// 
			this.txtProviderBank.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderBank.Location = new System.Drawing.Point(448, 16);
			this.txtProviderBank.MaxLength = 50;
			this.txtProviderBank.Name = "txtProviderBank";
			this.txtProviderBank.ReadOnly = true;
			this.txtProviderBank.Size = new System.Drawing.Size(240, 21);
			this.txtProviderBank.TabIndex = 28;
			this.txtProviderBank.Text = "";
			// 
			// lblProviderBank
			// 
			this.lblProviderBank.Location = new System.Drawing.Point(392, 19);
			this.lblProviderBank.Name = "lblProviderBank";
			this.lblProviderBank.TabIndex = 27;
			this.lblProviderBank.Text = "开户银行";
			// 
			// txtProviderShortName
			// 
			this.txtProviderShortName.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderShortName.Location = new System.Drawing.Point(256, 80);
			this.txtProviderShortName.MaxLength = 30;
			this.txtProviderShortName.Name = "txtProviderShortName";
			this.txtProviderShortName.ReadOnly = true;
			this.txtProviderShortName.Size = new System.Drawing.Size(120, 21);
			this.txtProviderShortName.TabIndex = 25;
			this.txtProviderShortName.Text = "";
			// 
			// txtProviderWebSite
			// 
			this.txtProviderWebSite.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderWebSite.Location = new System.Drawing.Point(256, 112);
			this.txtProviderWebSite.MaxLength = 150;
			this.txtProviderWebSite.Name = "txtProviderWebSite";
			this.txtProviderWebSite.ReadOnly = true;
			this.txtProviderWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtProviderWebSite.TabIndex = 24;
			this.txtProviderWebSite.Text = "";
			// 
			// txtProviderLinkman
			// 
			this.txtProviderLinkman.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderLinkman.Location = new System.Drawing.Point(256, 16);
			this.txtProviderLinkman.MaxLength = 8;
			this.txtProviderLinkman.Name = "txtProviderLinkman";
			this.txtProviderLinkman.ReadOnly = true;
			this.txtProviderLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtProviderLinkman.TabIndex = 23;
			this.txtProviderLinkman.Text = "";
			// 
			// txtProviderLinkmanPhone
			// 
			this.txtProviderLinkmanPhone.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderLinkmanPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderLinkmanPhone.Location = new System.Drawing.Point(256, 48);
			this.txtProviderLinkmanPhone.MaxLength = 20;
			this.txtProviderLinkmanPhone.Name = "txtProviderLinkmanPhone";
			this.txtProviderLinkmanPhone.ReadOnly = true;
			this.txtProviderLinkmanPhone.Size = new System.Drawing.Size(120, 21);
			this.txtProviderLinkmanPhone.TabIndex = 22;
			this.txtProviderLinkmanPhone.Text = "";
			// 
			// txtProviderPhone
			// 
			this.txtProviderPhone.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderPhone.Location = new System.Drawing.Point(64, 48);
			this.txtProviderPhone.MaxLength = 20;
			this.txtProviderPhone.Name = "txtProviderPhone";
			this.txtProviderPhone.ReadOnly = true;
			this.txtProviderPhone.Size = new System.Drawing.Size(120, 21);
			this.txtProviderPhone.TabIndex = 21;
			this.txtProviderPhone.Text = "";
			// 
			// txtProviderEmail
			// 
			this.txtProviderEmail.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderEmail.Location = new System.Drawing.Point(64, 112);
			this.txtProviderEmail.MaxLength = 50;
			this.txtProviderEmail.Name = "txtProviderEmail";
			this.txtProviderEmail.ReadOnly = true;
			this.txtProviderEmail.Size = new System.Drawing.Size(120, 21);
			this.txtProviderEmail.TabIndex = 19;
			this.txtProviderEmail.Text = "";
			// 
			// txtProviderAddress
			// 
			this.txtProviderAddress.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderAddress.Location = new System.Drawing.Point(64, 176);
			this.txtProviderAddress.MaxLength = 75;
			this.txtProviderAddress.Name = "txtProviderAddress";
			this.txtProviderAddress.ReadOnly = true;
			this.txtProviderAddress.Size = new System.Drawing.Size(624, 21);
			this.txtProviderAddress.TabIndex = 18;
			this.txtProviderAddress.Text = "";
			// 
			// txtProviderFax
			// 
			this.txtProviderFax.BackColor = System.Drawing.Color.Ivory;
			this.txtProviderFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProviderFax.Location = new System.Drawing.Point(64, 80);
			this.txtProviderFax.MaxLength = 20;
			this.txtProviderFax.Name = "txtProviderFax";
			this.txtProviderFax.ReadOnly = true;
			this.txtProviderFax.Size = new System.Drawing.Size(120, 21);
			this.txtProviderFax.TabIndex = 15;
			this.txtProviderFax.Text = "";
			// 
			// lblProviderShortName
			// 
			this.lblProviderShortName.Location = new System.Drawing.Point(200, 83);
			this.lblProviderShortName.Name = "lblProviderShortName";
			this.lblProviderShortName.Size = new System.Drawing.Size(72, 16);
			this.lblProviderShortName.TabIndex = 11;
			this.lblProviderShortName.Text = "货商简称";
			// 
			// lblProviderLinkmanPhone
			// 
			this.lblProviderLinkmanPhone.Location = new System.Drawing.Point(200, 51);
			this.lblProviderLinkmanPhone.Name = "lblProviderLinkmanPhone";
			this.lblProviderLinkmanPhone.Size = new System.Drawing.Size(56, 16);
			this.lblProviderLinkmanPhone.TabIndex = 6;
			this.lblProviderLinkmanPhone.Text = "联系电话";
			// 
			// lblProviderLinkman
			// 
			this.lblProviderLinkman.Location = new System.Drawing.Point(200, 19);
			this.lblProviderLinkman.Name = "lblProviderLinkman";
			this.lblProviderLinkman.Size = new System.Drawing.Size(56, 16);
			this.lblProviderLinkman.TabIndex = 5;
			this.lblProviderLinkman.Text = "联系人员";
			// 
			// lblProviderAddress
			// 
			this.lblProviderAddress.Location = new System.Drawing.Point(8, 179);
			this.lblProviderAddress.Name = "lblProviderAddress";
			this.lblProviderAddress.Size = new System.Drawing.Size(64, 16);
			this.lblProviderAddress.TabIndex = 4;
			this.lblProviderAddress.Text = "货商地址";
			// 
			// lblProviderFax
			// 
			this.lblProviderFax.Location = new System.Drawing.Point(8, 83);
			this.lblProviderFax.Name = "lblProviderFax";
			this.lblProviderFax.Size = new System.Drawing.Size(56, 16);
			this.lblProviderFax.TabIndex = 3;
			this.lblProviderFax.Text = "货商传真";
			// 
			// lblProviderPhone
			// 
			this.lblProviderPhone.Location = new System.Drawing.Point(8, 51);
			this.lblProviderPhone.Name = "lblProviderPhone";
			this.lblProviderPhone.Size = new System.Drawing.Size(64, 16);
			this.lblProviderPhone.TabIndex = 2;
			this.lblProviderPhone.Text = "货商电话";
			// 
			// lblProviderEmail
			// 
			this.lblProviderEmail.Location = new System.Drawing.Point(8, 115);
			this.lblProviderEmail.Name = "lblProviderEmail";
			this.lblProviderEmail.Size = new System.Drawing.Size(64, 16);
			this.lblProviderEmail.TabIndex = 1;
			this.lblProviderEmail.Text = "电子邮箱";
			// 
			// lblProviderWebSite
			// 
			this.lblProviderWebSite.Location = new System.Drawing.Point(200, 115);
			this.lblProviderWebSite.Name = "lblProviderWebSite";
			this.lblProviderWebSite.Size = new System.Drawing.Size(64, 16);
			this.lblProviderWebSite.TabIndex = 0;
			this.lblProviderWebSite.Text = "货商网址";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtRemark});
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 280);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(696, 80);
			this.gbRemark.TabIndex = 56;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.Ivory;
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(680, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// frmProviderDetail
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(712, 397);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnExit,
																		  this.gbBasicInfo,
																		  this.gbSetInfo,
																		  this.gbRemark});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProviderDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "供货商详细资料";
			this.Load += new System.EventHandler(this.frmProviderDetail_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbSetInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// btnExit is both AcceptButton and CancelButton, so Enter and Esc also reach this handler.
		/// Close covers a modeless form, where the button's DialogResult alone would not close it.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void BindData()
		{
			try
			{	
				txtProviderId.Text = dr["ProviderId"].ToString();
				txtProviderName.Text = dr["ProviderName"].ToString();				
				txtProviderShortName.Text = dr["ProviderShortName"].ToString();
				txtProviderLinkman.Text = dr["ProviderLinkman"].ToString();
				txtProviderLinkmanPhone.Text = dr["ProviderLinkmanPhone"].ToString();
				txtProviderMan.Text = dr["ProviderMan"].ToString();
				txtProviderPhone.Text = dr["ProviderPhone"].ToString();
				txtProviderFax.Text = dr["ProviderFax"].ToString();
				txtProviderZipcode.Text = dr["ProviderZipcode"].ToString();
				txtProviderEmail.Text = dr["ProviderEmail"].ToString();
				txtProviderWebSite.Text = dr["ProviderWebSite"].ToString();
				txtProviderAddress.Text = dr["ProviderAddress"].ToString();
				txtProviderBank.Text = dr["ProviderBank"].ToString();
				txtProviderBankAccounts.Text = dr["ProviderBankAccounts"].ToString();
				txtProviderTaxAccounts.Text = dr["ProviderTaxAccounts"].ToString();
				// N2 gives group separators and two decimals in the current culture, e.g.
				// 1234567.5 becomes 1,234,567.50 under en-US.
				txtProviderRegistCount.Text = string.Format("{0:N2}", dr["ProviderRegistCount"]);
				txtRemark.Text = dr["Remark"].ToString();
				// Convert.ToDateTime throws on DBNull or on text it cannot parse. The catch then
				// leaves the end date and status untouched. The long date form follows the current
				// culture.
				txtStartDate.Text = System.Convert.ToDateTime(dr["ProviderStartDate"]).ToLongDateString();
				txtEndDate.Text = System.Convert.ToDateTime(dr["ProviderEndDate"]).ToLongDateString();
				// The designer starts the box checked and blue. Both branches set Checked, Text
				// and ForeColor together so they always agree.
				if (System.Convert.ToBoolean(dr["ProviderStatus"]))
				{
					chkProviderStatus.Checked = true;
					chkProviderStatus.Text = "启用";
					chkProviderStatus.ForeColor = System.Drawing.Color.Blue;
				}
				else
				{
					chkProviderStatus.Checked = false;
					chkProviderStatus.Text = "禁用";
					chkProviderStatus.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch (Exception ex)
			{
				// One catch guards the whole sequence. Fields bound before the failure keep their
				// values; later ones remain empty.
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Load fires before the form is first shown, so the fields are filled before the user sees
		/// them.
		/// </summary>
		private void frmProviderDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
		}
	}
}
