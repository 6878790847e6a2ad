/*
 * A read-only detail dialog for one customer record. The caller passes a DataRow and an Assist
 * object to the constructor. When the form loads, BindData copies each column of the row into
 * read-only text boxes and sets the status check box. If binding throws, for example on a missing
 * column or a date that won't convert, the error is shown in a message box and the fields after
 * the failing one keep their designer defaults. The exit button is both the accept and the cancel
 * button, so Enter, Escape or a click closes the form.
 */
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;

	public class frmCustomerDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtCustomerName;
		private System.Windows.Forms.TextBox txtCustomerId;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Label lblCustomerId;
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.TextBox txtEndDate;
		private System.Windows.Forms.TextBox txtStartDate;
		private System.Windows.Forms.Label lblCustomerZipcode;
		private System.Windows.Forms.CheckBox chkCustomerStatus;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtCustomerRegistCount;
		private System.Windows.Forms.Label lblCustomerRegistCount;
		private System.Windows.Forms.TextBox txtCustomerMan;
		private System.Windows.Forms.Label lblCustomerMan;
		private System.Windows.Forms.TextBox txtCustomerTaxAccounts;
		private System.Windows.Forms.Label lblCustomerTaxAccounts;
		private System.Windows.Forms.TextBox txtCustomerBankAccounts;
		private System.Windows.Forms.Label lblCustomerBankAccount;
		private System.Windows.Forms.TextBox txtCustomerBank;
		private System.Windows.Forms.Label lblCustomerBank;
		private System.Windows.Forms.TextBox txtCustomerShortName;
		private System.Windows.Forms.TextBox txtCustomerWebSite;
		private System.Windows.Forms.TextBox txtCustomerLinkman;
		private System.Windows.Forms.TextBox txtCustomerLinkmanPhone;
		private System.Windows.Forms.TextBox txtCustomerPhone;
		private System.Windows.Forms.TextBox txtCustomerEmail;
		private System.Windows.Forms.TextBox txtCustomerAddress;
		private System.Windows.Forms.TextBox txtCustomerFax;
		private System.Windows.Forms.Label lblCustomerShortName;
		private System.Windows.Forms.Label lblCustomerLinkmanPhone;
		private System.Windows.Forms.Label lblCustomerLinkman;
		private System.Windows.Forms.Label lblCustomerAddress;
		private System.Windows.Forms.Label lblCustomerFax;
		private System.Windows.Forms.Label lblCustomerPhone;
		private System.Windows.Forms.Label lblCustomerEmail;
		private System.Windows.Forms.Label lblCustomerWebSite;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtCustomerZipcode;
		private System.Windows.Forms.ToolTip ttCustomer;
		private System.ComponentModel.IContainer components;
		private Assist assist = null;
		/// <summary>
		/// The row being displayed, read only by BindData; it must be non-null and hold every
		/// column named there before the form loads.
		/// </summary>
		private DataRow dr = null;

		/// <summary>
		/// InitializeComponent has to run first because it creates the text boxes; they stay empty
		/// until the Load event fills them.
		/// </summary>
		public frmCustomerDetail(DataRow iDr, Assist iAssist)
		{
			InitializeComponent();
			this.dr = iDr;
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On the finalizer path (disposing false) only the base class is released; the
			// components container, which owns the tooltip, is disposed only on an explicit
			// Dispose.
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCustomerDetail));
			this.btnExit = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.txtCustomerId = new System.Windows.Forms.TextBox();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.lblCustomerId = new System.Windows.Forms.Label();
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.txtEndDate = new System.Windows.Forms.TextBox();
			this.txtStartDate = new System.Windows.Forms.TextBox();
			this.txtCustomerZipcode = new System.Windows.Forms.TextBox();
			this.lblCustomerZipcode = new System.Windows.Forms.Label();
			this.chkCustomerStatus = new System.Windows.Forms.CheckBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtCustomerRegistCount = new System.Windows.Forms.TextBox();
			this.lblCustomerRegistCount = new System.Windows.Forms.Label();
			this.txtCustomerMan = new System.Windows.Forms.TextBox();
			this.lblCustomerMan = new System.Windows.Forms.Label();
			this.txtCustomerTaxAccounts = new System.Windows.Forms.TextBox();
			this.lblCustomerTaxAccounts = new System.Windows.Forms.Label();
			this.txtCustomerBankAccounts = new System.Windows.Forms.TextBox();
			this.lblCustomerBankAccount = new System.Windows.Forms.Label();
			this.txtCustomerBank = new System.Windows.Forms.TextBox();
			this.lblCustomerBank = new System.Windows.Forms.Label();
			this.txtCustomerShortName = new System.Windows.Forms.TextBox();
			this.txtCustomerWebSite = new System.Windows.Forms.TextBox();
			this.txtCustomerLinkman = new System.Windows.Forms.TextBox();
			this.txtCustomerLinkmanPhone = new System.Windows.Forms.TextBox();
			this.txtCustomerPhone = new System.Windows.Forms.TextBox();
			this.txtCustomerEmail = new System.Windows.Forms.TextBox();
			this.txtCustomerAddress = new System.Windows.Forms.TextBox();
			this.txtCustomerFax = new System.Windows.Forms.TextBox();
			this.lblCustomerShortName = new System.Windows.Forms.Label();
			this.lblCustomerLinkmanPhone = new System.Windows.Forms.Label();
			this.lblCustomerLinkman = new System.Windows.Forms.Label();
			this.lblCustomerAddress = new System.Windows.Forms.Label();
			this.lblCustomerFax = new System.Windows.Forms.Label();
			this.lblCustomerPhone = new System.Windows.Forms.Label();
			this.lblCustomerEmail = new System.Windows.Forms.Label();
			this.lblCustomerWebSite = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.ttCustomer = new System.Windows.Forms.ToolTip(this.components);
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
			this.btnExit.TabIndex = 55;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtCustomerName);
			this.gbBasicInfo.Controls.Add(this.txtCustomerId);
			this.gbBasicInfo.Controls.Add(this.lblCustomerName);
			this.gbBasicInfo.Controls.Add(this.lblCustomerId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 7);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(696, 48);
			this.gbBasicInfo.TabIndex = 54;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtCustomerName
			// 
			this.txtCustomerName.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerName.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerName.MaxLength = 50;
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.ReadOnly = true;
			this.txtCustomerName.Size = new System.Drawing.Size(432, 21);
			this.txtCustomerName.TabIndex = 3;
			this.txtCustomerName.Text = "";
			// 
			// txtCustomerId
			// 
			this.txtCustomerId.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerId.Location = new System.Drawing.Point(64, 16);
			this.txtCustomerId.MaxLength = 16;
			this.txtCustomerId.Name = "txtCustomerId";
			this.txtCustomerId.ReadOnly = true;
			this.txtCustomerId.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerId.TabIndex = 20;
			this.txtCustomerId.Text = "";
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Location = new System.Drawing.Point(200, 19);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.TabIndex = 1;
			this.lblCustomerName.Text = "单位名称";
			// 
			// lblCustomerId
			// 
			this.lblCustomerId.Location = new System.Drawing.Point(8, 19);
			this.lblCustomerId.Name = "lblCustomerId";
			this.lblCustomerId.TabIndex = 0;
			this.lblCustomerId.Text = "单位编号";
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.Add(this.txtEndDate);
			this.gbSetInfo.Controls.Add(this.txtStartDate);
			this.gbSetInfo.Controls.Add(this.txtCustomerZipcode);
			this.gbSetInfo.Controls.Add(this.lblCustomerZipcode);
			this.gbSetInfo.Controls.Add(this.chkCustomerStatus);
			this.gbSetInfo.Controls.Add(this.lblEndDate);
			this.gbSetInfo.Controls.Add(this.lblStartDate);
			this.gbSetInfo.Controls.Add(this.txtCustomerRegistCount);
			this.gbSetInfo.Controls.Add(this.lblCustomerRegistCount);
			this.gbSetInfo.Controls.Add(this.txtCustomerMan);
			this.gbSetInfo.Controls.Add(this.lblCustomerMan);
			this.gbSetInfo.Controls.Add(this.txtCustomerTaxAccounts);
			this.gbSetInfo.Controls.Add(this.lblCustomerTaxAccounts);
			this.gbSetInfo.Controls.Add(this.txtCustomerBankAccounts);
			this.gbSetInfo.Controls.Add(this.lblCustomerBankAccount);
			this.gbSetInfo.Controls.Add(this.txtCustomerBank);
			this.gbSetInfo.Controls.Add(this.lblCustomerBank);
			this.gbSetInfo.Controls.Add(this.txtCustomerShortName);
			this.gbSetInfo.Controls.Add(this.txtCustomerWebSite);
			this.gbSetInfo.Controls.Add(this.txtCustomerLinkman);
			this.gbSetInfo.Controls.Add(this.txtCustomerLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.txtCustomerPhone);
			this.gbSetInfo.Controls.Add(this.txtCustomerEmail);
			this.gbSetInfo.Controls.Add(this.txtCustomerAddress);
			this.gbSetInfo.Controls.Add(this.txtCustomerFax);
			this.gbSetInfo.Controls.Add(this.lblCustomerShortName);
			this.gbSetInfo.Controls.Add(this.lblCustomerLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.lblCustomerLinkman);
			this.gbSetInfo.Controls.Add(this.lblCustomerAddress);
			this.gbSetInfo.Controls.Add(this.lblCustomerFax);
			this.gbSetInfo.Controls.Add(this.lblCustomerPhone);
			this.gbSetInfo.Controls.Add(this.lblCustomerEmail);
			this.gbSetInfo.Controls.Add(this.lblCustomerWebSite);
			this.gbSetInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbSetInfo.Location = new System.Drawing.Point(8, 63);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(696, 209);
			this.gbSetInfo.TabIndex = 53;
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
			// txtCustomerZipcode
			// 
			this.txtCustomerZipcode.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerZipcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerZipcode.Location = new System.Drawing.Point(448, 144);
			this.txtCustomerZipcode.MaxLength = 6;
			this.txtCustomerZipcode.Name = "txtCustomerZipcode";
			this.txtCustomerZipcode.ReadOnly = true;
			this.txtCustomerZipcode.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerZipcode.TabIndex = 51;
			this.txtCustomerZipcode.Text = "";
			// 
			// lblCustomerZipcode
			// 
			this.lblCustomerZipcode.Location = new System.Drawing.Point(392, 147);
			this.lblCustomerZipcode.Name = "lblCustomerZipcode";
			this.lblCustomerZipcode.Size = new System.Drawing.Size(64, 16);
			this.lblCustomerZipcode.TabIndex = 50;
			this.lblCustomerZipcode.Text = "邮政编码";
			// 
			// chkCustomerStatus
			// 
			this.chkCustomerStatus.Checked = true;
			this.chkCustomerStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCustomerStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCustomerStatus.ForeColor = System.Drawing.Color.Blue;
			this.chkCustomerStatus.Location = new System.Drawing.Point(584, 144);
			this.chkCustomerStatus.Name = "chkCustomerStatus";
			this.chkCustomerStatus.TabIndex = 47;
			this.chkCustomerStatus.Text = "启用";
			this.ttCustomer.SetToolTip(this.chkCustomerStatus, "说明客户是否正在联系");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(200, 147);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 23);
			this.lblEndDate.TabIndex = 43;
			this.lblEndDate.Text = "结束日期";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 147);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStartDate.TabIndex = 41;
			this.lblStartDate.Text = "开始日期";
			// 
			// txtCustomerRegistCount
			// 
			this.txtCustomerRegistCount.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerRegistCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerRegistCount.Location = new System.Drawing.Point(448, 112);
			this.txtCustomerRegistCount.MaxLength = 30;
			this.txtCustomerRegistCount.Name = "txtCustomerRegistCount";
			this.txtCustomerRegistCount.ReadOnly = true;
			this.txtCustomerRegistCount.Size = new System.Drawing.Size(240, 21);
			this.txtCustomerRegistCount.TabIndex = 39;
			this.txtCustomerRegistCount.Text = "";
			// 
			// lblCustomerRegistCount
			// 
			this.lblCustomerRegistCount.Location = new System.Drawing.Point(392, 115);
			this.lblCustomerRegistCount.Name = "lblCustomerRegistCount";
			this.lblCustomerRegistCount.TabIndex = 38;
			this.lblCustomerRegistCount.Text = "注册资金";
			// 
			// txtCustomerMan
			// 
			this.txtCustomerMan.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerMan.Location = new System.Drawing.Point(64, 16);
			this.txtCustomerMan.MaxLength = 8;
			this.txtCustomerMan.Name = "txtCustomerMan";
			this.txtCustomerMan.ReadOnly = true;
			this.txtCustomerMan.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerMan.TabIndex = 34;
			this.txtCustomerMan.Text = "";
			// 
			// lblCustomerMan
			// 
			this.lblCustomerMan.Location = new System.Drawing.Point(8, 19);
			this.lblCustomerMan.Name = "lblCustomerMan";
			this.lblCustomerMan.Size = new System.Drawing.Size(64, 19);
			this.lblCustomerMan.TabIndex = 33;
			this.lblCustomerMan.Text = "单位法人";
			// 
			// txtCustomerTaxAccounts
			// 
			this.txtCustomerTaxAccounts.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerTaxAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerTaxAccounts.Location = new System.Drawing.Point(448, 80);
			this.txtCustomerTaxAccounts.MaxLength = 50;
			this.txtCustomerTaxAccounts.Name = "txtCustomerTaxAccounts";
			this.txtCustomerTaxAccounts.ReadOnly = true;
			this.txtCustomerTaxAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCustomerTaxAccounts.TabIndex = 32;
			this.txtCustomerTaxAccounts.Text = "";
			// 
			// lblCustomerTaxAccounts
			// 
			this.lblCustomerTaxAccounts.Location = new System.Drawing.Point(392, 83);
			this.lblCustomerTaxAccounts.Name = "lblCustomerTaxAccounts";
			this.lblCustomerTaxAccounts.TabIndex = 31;
			this.lblCustomerTaxAccounts.Text = "单位税号";
			// 
			// txtCustomerBankAccounts
			// 
			this.txtCustomerBankAccounts.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerBankAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerBankAccounts.Location = new System.Drawing.Point(448, 48);
			this.txtCustomerBankAccounts.MaxLength = 50;
			this.txtCustomerBankAccounts.Name = "txtCustomerBankAccounts";
			this.txtCustomerBankAccounts.ReadOnly = true;
			this.txtCustomerBankAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCustomerBankAccounts.TabIndex = 30;
			this.txtCustomerBankAccounts.Text = "";
			// 
			// lblCustomerBankAccount
			// 
			this.lblCustomerBankAccount.Location = new System.Drawing.Point(392, 51);
			this.lblCustomerBankAccount.Name = "lblCustomerBankAccount";
			this.lblCustomerBankAccount.TabIndex = 29;
			this.lblCustomerBankAccount.Text = "单位帐号";
			// 
			// txtCustomerBank
			// 
			this.txtCustomerBank.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerBank.Location = new System.Drawing.Point(448, 16);
			this.txtCustomerBank.MaxLength = 50;
			this.txtCustomerBank.Name = "txtCustomerBank";
			this.txtCustomerBank.ReadOnly = true;
			this.txtCustomerBank.Size = new System.Drawing.Size(240, 21);
			this.txtCustomerBank.TabIndex = 28;
			this.txtCustomerBank.Text = "";
			// 
			// lblCustomerBank
			// 
			this.lblCustomerBank.Location = new System.Drawing.Point(392, 19);
			this.lblCustomerBank.Name = "lblCustomerBank";
			this.lblCustomerBank.TabIndex = 27;
			this.lblCustomerBank.Text = "开户银行";
			// 
			// txtCustomerShortName
			// 
			this.txtCustomerShortName.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerShortName.Location = new System.Drawing.Point(256, 80);
			this.txtCustomerShortName.MaxLength = 30;
			this.txtCustomerShortName.Name = "txtCustomerShortName";
			this.txtCustomerShortName.ReadOnly = true;
			this.txtCustomerShortName.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerShortName.TabIndex = 25;
			this.txtCustomerShortName.Text = "";
			// 
			// txtCustomerWebSite
			// 
			this.txtCustomerWebSite.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerWebSite.Location = new System.Drawing.Point(256, 112);
			this.txtCustomerWebSite.MaxLength = 150;
			this.txtCustomerWebSite.Name = "txtCustomerWebSite";
			this.txtCustomerWebSite.ReadOnly = true;
			this.txtCustomerWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerWebSite.TabIndex = 24;
			this.txtCustomerWebSite.Text = "";
			// 
			// txtCustomerLinkman
			// 
			this.txtCustomerLinkman.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerLinkman.Location = new System.Drawing.Point(256, 16);
			this.txtCustomerLinkman.MaxLength = 8;
			this.txtCustomerLinkman.Name = "txtCustomerLinkman";
			this.txtCustomerLinkman.ReadOnly = true;
			this.txtCustomerLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerLinkman.TabIndex = 23;
			this.txtCustomerLinkman.Text = "";
			// 
			// txtCustomerLinkmanPhone
			// 
			this.txtCustomerLinkmanPhone.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerLinkmanPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerLinkmanPhone.Location = new System.Drawing.Point(256, 48);
			this.txtCustomerLinkmanPhone.MaxLength = 20;
			this.txtCustomerLinkmanPhone.Name = "txtCustomerLinkmanPhone";
			this.txtCustomerLinkmanPhone.ReadOnly = true;
			this.txtCustomerLinkmanPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerLinkmanPhone.TabIndex = 22;
			this.txtCustomerLinkmanPhone.Text = "";
			// 
			// txtCustomerPhone
			// 
			this.txtCustomerPhone.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerPhone.Location = new System.Drawing.Point(64, 48);
			this.txtCustomerPhone.MaxLength = 20;
			this.txtCustomerPhone.Name = "txtCustomerPhone";
			this.txtCustomerPhone.ReadOnly = true;
			this.txtCustomerPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerPhone.TabIndex = 21;
			this.txtCustomerPhone.Text = "";
			// 
			// txtCustomerEmail
			// 
			this.txtCustomerEmail.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerEmail.Location = new System.Drawing.Point(64, 112);
			this.txtCustomerEmail.MaxLength = 50;
			this.txtCustomerEmail.Name = "txtCustomerEmail";
			this.txtCustomerEmail.ReadOnly = true;
			this.txtCustomerEmail.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerEmail.TabIndex = 19;
			this.txtCustomerEmail.Text = "";
			// 
			// txtCustomerAddress
			// 
			this.txtCustomerAddress.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerAddress.Location = new System.Drawing.Point(64, 176);
			this.txtCustomerAddress.MaxLength = 75;
			this.txtCustomerAddress.Name = "txtCustomerAddress";
			this.txtCustomerAddress.ReadOnly = true;
			this.txtCustomerAddress.Size = new System.Drawing.Size(624, 21);
			this.txtCustomerAddress.TabIndex = 18;
			this.txtCustomerAddress.Text = "";
			// 
			// txtCustomerFax
			// 
			this.txtCustomerFax.BackColor = System.Drawing.Color.Ivory;
			this.txtCustomerFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerFax.Location = new System.Drawing.Point(64, 80);
			this.txtCustomerFax.MaxLength = 20;
			this.txtCustomerFax.Name = "txtCustomerFax";
			this.txtCustomerFax.ReadOnly = true;
			this.txtCustomerFax.Size = new System.Drawing.Size(120, 21);
			this.txtCustomerFax.TabIndex = 15;
			this.txtCustomerFax.Text = "";
			// 
			// lblCustomerShortName
			// 
			this.lblCustomerShortName.Location = new System.Drawing.Point(200, 83);
			this.lblCustomerShortName.Name = "lblCustomerShortName";
			this.lblCustomerShortName.Size = new System.Drawing.Size(72, 16);
			this.lblCustomerShortName.TabIndex = 11;
			this.lblCustomerShortName.Text = "单位简称";
			// 
			// lblCustomerLinkmanPhone
			// 
			this.lblCustomerLinkmanPhone.Location = new System.Drawing.Point(200, 51);
			this.lblCustomerLinkmanPhone.Name = "lblCustomerLinkmanPhone";
			this.lblCustomerLinkmanPhone.Size = new System.Drawing.Size(56, 16);
			this.lblCustomerLinkmanPhone.TabIndex = 6;
			this.lblCustomerLinkmanPhone.Text = "联系电话";
			// 
			// lblCustomerLinkman
			// 
			this.lblCustomerLinkman.Location = new System.Drawing.Point(200, 19);
			this.lblCustomerLinkman.Name = "lblCustomerLinkman";
			this.lblCustomerLinkman.Size = new System.Drawing.Size(56, 16);
			this.lblCustomerLinkman.TabIndex = 5;
			this.lblCustomerLinkman.Text = "联系人员";
			// 
			// lblCustomerAddress
			// 
			this.lblCustomerAddress.Location = new System.Drawing.Point(8, 179);
			this.lblCustomerAddress.Name = "lblCustomerAddress";
			this.lblCustomerAddress.Size = new System.Drawing.Size(64, 16);
			this.lblCustomerAddress.TabIndex = 4;
			this.lblCustomerAddress.Text = "单位地址";
			// 
			// lblCustomerFax
			// 
			this.lblCustomerFax.Location = new System.Drawing.Point(8, 83);
			this.lblCustomerFax.Name = "lblCustomerFax";
			this.lblCustomerFax.Size = new System.Drawing.Size(56, 16);
			this.lblCustomerFax.TabIndex = 3;
			this.lblCustomerFax.Text = "单位传真";
			// 
			// lblCustomerPhone
			// 
			this.lblCustomerPhone.Location = new System.Drawing.Point(8, 51);
			this.lblCustomerPhone.Name = "lblCustomerPhone";
			this.lblCustomerPhone.Size = new System.Drawing.Size(64, 16);
			this.lblCustomerPhone.TabIndex = 2;
			this.lblCustomerPhone.Text = "单位电话";
			// 
			// lblCustomerEmail
			// 
			this.lblCustomerEmail.Location = new System.Drawing.Point(8, 115);
			this.lblCustomerEmail.Name = "lblCustomerEmail";
			this.lblCustomerEmail.Size = new System.Drawing.Size(64, 16);
			this.lblCustomerEmail.TabIndex = 1;
			this.lblCustomerEmail.Text = "电子邮箱";
			// 
			// lblCustomerWebSite
			// 
			this.lblCustomerWebSite.Location = new System.Drawing.Point(200, 115);
			this.lblCustomerWebSite.Name = "lblCustomerWebSite";
			this.lblCustomerWebSite.Size = new System.Drawing.Size(120, 16);
			this.lblCustomerWebSite.TabIndex = 0;
			this.lblCustomerWebSite.Text = "单位网址";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 280);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(696, 80);
			this.gbRemark.TabIndex = 52;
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
			// frmCustomerDetail
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(712, 397);
			this.ControlBox = false;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gbBasicInfo);
			this.Controls.Add(this.gbSetInfo);
			this.Controls.Add(this.gbRemark);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCustomerDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户详细资料";
			this.Load += new System.EventHandler(this.frmCustomerDetail_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbSetInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Because btnExit has DialogResult Cancel, a modal ShowDialog call returns Cancel after
		/// this closes the form.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void BindData()
		{
			try
			{
				// 设置信息
				this.txtCustomerId.Text = dr["CustomerId"].ToString();
				this.txtCustomerName.Text = dr["CustomerName"].ToString();
				this.txtCustomerShortName.Text = dr["CustomerShortName"].ToString();
				this.txtCustomerLinkman.Text = dr["CustomerLinkman"].ToString();
				this.txtCustomerLinkmanPhone.Text = dr["CustomerLinkmanPhone"].ToString();
				this.txtCustomerMan.Text = dr["CustomerMan"].ToString();
				this.txtCustomerPhone.Text = dr["CustomerPhone"].ToString();
				this.txtCustomerFax.Text = dr["CustomerFax"].ToString();
				this.txtCustomerZipcode.Text = dr["CustomerZipcode"].ToString();
				this.txtCustomerEmail.Text = dr["CustomerEmail"].ToString();
				this.txtCustomerWebSite.Text = dr["CustomerWebSite"].ToString();
				this.txtCustomerAddress.Text = dr["CustomerAddress"].ToString();
				this.txtCustomerBank.Text = dr["CustomerBank"].ToString();
				this.txtCustomerBankAccounts.Text = dr["CustomerBankAccounts"].ToString();
				this.txtCustomerTaxAccounts.Text = dr["CustomerTaxAccounts"].ToString();
				// N2 gives two decimals with culture-specific grouping: for example, 1234.5 shows
				// as "1,234.50" under a culture that groups with commas.
				this.txtCustomerRegistCount.Text = string.Format("{0:N2}", dr["CustomerRegistCount"]);
				this.txtRemark.Text = dr["Remark"].ToString();
				// Convert.ToDateTime throws InvalidCastException on DBNull, so a null start date
				// jumps to the catch and leaves the end date and status at their defaults.
				this.txtStartDate.Text = Convert.ToDateTime(dr["CustomerStartDate"]).ToLongDateString();
				this.txtEndDate.Text = Convert.ToDateTime(dr["CustomerEndDate"]).ToLongDateString();
				// Both branches set the checked state, caption and color explicitly, so the result
				// doesn't rely on the designer defaults (checked and blue).
				if (Convert.ToBoolean(dr["CustomerStatus"]))
				{
					this.chkCustomerStatus.Checked = true;
					this.chkCustomerStatus.Text = "启用";
					this.chkCustomerStatus.ForeColor = Color.Blue;
				}
				else
				{
					this.chkCustomerStatus.Checked = false;
					this.chkCustomerStatus.Text = "禁用";
					this.chkCustomerStatus.ForeColor = Color.Red;
				}

			}
			catch(Exception ex)
			{
				// Only the exception message is shown; assignments made before the failing line
				// remain visible.
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Binding runs on Load rather than in the constructor, so it happens each time the form is
		/// loaded from this instance.
		/// </summary>
		private void frmCustomerDetail_Load(object sender, System.EventArgs e)
		{
			this.BindData();
		}
	}
}
