/*
 * Shows one employee record in a read-only Windows Forms dialog. The constructor only stores the
 * given row. Filling happens when the form loads: BindData copies each named column into its
 * read-only text box, and three date columns are written as long dates. If any step throws, the
 * exception is caught and shown in an error box. The exit button, which is also the form's accept
 * and cancel button, closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmEmployeeDetail 的摘要说明。
	/// </summary>
	public class frmEmployeeDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtPositionName;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtEmployeeWorkingDate;
		private System.Windows.Forms.TextBox txtEmployeeStartDate;
		private System.Windows.Forms.TextBox txtEmployeeBirthday;
		private System.Windows.Forms.TextBox txtEmployeeAddress;
		private System.Windows.Forms.Label lblEmployeeAddress;
		private System.Windows.Forms.TextBox txtEmployeeWebSite;
		private System.Windows.Forms.Label lblEmployeeWebSite;
		private System.Windows.Forms.TextBox txtEmployeeEmail;
		private System.Windows.Forms.Label lblEmployeeEmail;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblWorkingDate;
		private System.Windows.Forms.TextBox txtEmployeePolitical;
		private System.Windows.Forms.Label lblEmployeePolitical;
		private System.Windows.Forms.TextBox txtEmployeeTechnical;
		private System.Windows.Forms.Label lblEmployeeTechnical;
		private System.Windows.Forms.TextBox txtEmployeeDiploma;
		private System.Windows.Forms.Label lblEmployeeDiploma;
		private System.Windows.Forms.TextBox txtEmployeeZipcode;
		private System.Windows.Forms.Label lblEmployeeZipcode;
		private System.Windows.Forms.TextBox txtEmployeeHandset;
		private System.Windows.Forms.Label lblEmployeeHandset;
		private System.Windows.Forms.TextBox txtEmployeePhone;
		private System.Windows.Forms.Label lblEmployeePhone;
		private System.Windows.Forms.Label lblEmployeeBirthday;
		private System.Windows.Forms.TextBox txtEmployeeIdentity;
		private System.Windows.Forms.Label lblEmployeeIdentity;
		private System.Windows.Forms.TextBox txtEmployeeNation;
		private System.Windows.Forms.Label lblEmployeeNation;
		private System.Windows.Forms.TextBox txtEmployeeSex;
		private System.Windows.Forms.Label lblEmployeeSex;
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.Label lblDepartmentName;
		private System.Windows.Forms.TextBox txtRoleName;
		private System.Windows.Forms.Label lblRoleName;
		private Assist assist = null;
		/// <summary>
		/// Row whose columns BindData reads by name. It must contain every column named there, or
		/// the indexer throws and BindData stops at that field.
		/// </summary>
		private System.Data.DataRow dr = null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent runs first so the text boxes exist. The row is only stored here and
		/// is not read until the form's Load event.
		/// </summary>
		public frmEmployeeDetail(System.Data.DataRow iDr, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			dr = iDr;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so the designer container is
			// released on that path and not during finalization.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeDetail));
			this.btnExit = new System.Windows.Forms.Button();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtPositionName = new System.Windows.Forms.TextBox();
			this.lblPosition = new System.Windows.Forms.Label();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtRoleName = new System.Windows.Forms.TextBox();
			this.lblRoleName = new System.Windows.Forms.Label();
			this.txtDepartmentName = new System.Windows.Forms.TextBox();
			this.lblDepartmentName = new System.Windows.Forms.Label();
			this.txtEmployeeWorkingDate = new System.Windows.Forms.TextBox();
			this.txtEmployeeStartDate = new System.Windows.Forms.TextBox();
			this.txtEmployeeBirthday = new System.Windows.Forms.TextBox();
			this.txtEmployeeAddress = new System.Windows.Forms.TextBox();
			this.lblEmployeeAddress = new System.Windows.Forms.Label();
			this.txtEmployeeWebSite = new System.Windows.Forms.TextBox();
			this.lblEmployeeWebSite = new System.Windows.Forms.Label();
			this.txtEmployeeEmail = new System.Windows.Forms.TextBox();
			this.lblEmployeeEmail = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblWorkingDate = new System.Windows.Forms.Label();
			this.txtEmployeePolitical = new System.Windows.Forms.TextBox();
			this.lblEmployeePolitical = new System.Windows.Forms.Label();
			this.txtEmployeeTechnical = new System.Windows.Forms.TextBox();
			this.lblEmployeeTechnical = new System.Windows.Forms.Label();
			this.txtEmployeeDiploma = new System.Windows.Forms.TextBox();
			this.lblEmployeeDiploma = new System.Windows.Forms.Label();
			this.txtEmployeeZipcode = new System.Windows.Forms.TextBox();
			this.lblEmployeeZipcode = new System.Windows.Forms.Label();
			this.txtEmployeeHandset = new System.Windows.Forms.TextBox();
			this.lblEmployeeHandset = new System.Windows.Forms.Label();
			this.txtEmployeePhone = new System.Windows.Forms.TextBox();
			this.lblEmployeePhone = new System.Windows.Forms.Label();
			this.lblEmployeeBirthday = new System.Windows.Forms.Label();
			this.txtEmployeeIdentity = new System.Windows.Forms.TextBox();
			this.lblEmployeeIdentity = new System.Windows.Forms.Label();
			this.txtEmployeeNation = new System.Windows.Forms.TextBox();
			this.lblEmployeeNation = new System.Windows.Forms.Label();
			this.txtEmployeeSex = new System.Windows.Forms.TextBox();
			this.lblEmployeeSex = new System.Windows.Forms.Label();
			this.gbRemark.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(259, 383);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 44;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbRemark.Location = new System.Drawing.Point(8, 279);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(576, 96);
			this.gbRemark.TabIndex = 43;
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
			this.txtRemark.Size = new System.Drawing.Size(560, 72);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtPositionName);
			this.gbBasicInfo.Controls.Add(this.lblPosition);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeName);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeName);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeId);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 7);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(576, 48);
			this.gbBasicInfo.TabIndex = 41;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtPositionName
			// 
			this.txtPositionName.BackColor = System.Drawing.Color.Ivory;
			this.txtPositionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionName.Location = new System.Drawing.Point(448, 16);
			this.txtPositionName.MaxLength = 50;
			this.txtPositionName.Name = "txtPositionName";
			this.txtPositionName.ReadOnly = true;
			this.txtPositionName.Size = new System.Drawing.Size(120, 21);
			this.txtPositionName.TabIndex = 7;
			this.txtPositionName.Text = "";
			// 
			// lblPosition
			// 
			this.lblPosition.Location = new System.Drawing.Point(392, 19);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(72, 16);
			this.lblPosition.TabIndex = 6;
			this.lblPosition.Text = "员工职务";
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName.Location = new System.Drawing.Point(256, 14);
			this.txtEmployeeName.MaxLength = 8;
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.ReadOnly = true;
			this.txtEmployeeName.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeName.TabIndex = 5;
			this.txtEmployeeName.Text = "";
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.Location = new System.Drawing.Point(200, 19);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeName.TabIndex = 4;
			this.lblEmployeeName.Text = "员工姓名";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(64, 16);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.ReadOnly = true;
			this.txtEmployeeId.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeId.TabIndex = 3;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeId.TabIndex = 2;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtRoleName);
			this.gbInfo.Controls.Add(this.lblRoleName);
			this.gbInfo.Controls.Add(this.txtDepartmentName);
			this.gbInfo.Controls.Add(this.lblDepartmentName);
			this.gbInfo.Controls.Add(this.txtEmployeeWorkingDate);
			this.gbInfo.Controls.Add(this.txtEmployeeStartDate);
			this.gbInfo.Controls.Add(this.txtEmployeeBirthday);
			this.gbInfo.Controls.Add(this.txtEmployeeAddress);
			this.gbInfo.Controls.Add(this.lblEmployeeAddress);
			this.gbInfo.Controls.Add(this.txtEmployeeWebSite);
			this.gbInfo.Controls.Add(this.lblEmployeeWebSite);
			this.gbInfo.Controls.Add(this.txtEmployeeEmail);
			this.gbInfo.Controls.Add(this.lblEmployeeEmail);
			this.gbInfo.Controls.Add(this.lblStartDate);
			this.gbInfo.Controls.Add(this.lblWorkingDate);
			this.gbInfo.Controls.Add(this.txtEmployeePolitical);
			this.gbInfo.Controls.Add(this.lblEmployeePolitical);
			this.gbInfo.Controls.Add(this.txtEmployeeTechnical);
			this.gbInfo.Controls.Add(this.lblEmployeeTechnical);
			this.gbInfo.Controls.Add(this.txtEmployeeDiploma);
			this.gbInfo.Controls.Add(this.lblEmployeeDiploma);
			this.gbInfo.Controls.Add(this.txtEmployeeZipcode);
			this.gbInfo.Controls.Add(this.lblEmployeeZipcode);
			this.gbInfo.Controls.Add(this.txtEmployeeHandset);
			this.gbInfo.Controls.Add(this.lblEmployeeHandset);
			this.gbInfo.Controls.Add(this.txtEmployeePhone);
			this.gbInfo.Controls.Add(this.lblEmployeePhone);
			this.gbInfo.Controls.Add(this.lblEmployeeBirthday);
			this.gbInfo.Controls.Add(this.txtEmployeeIdentity);
			this.gbInfo.Controls.Add(this.lblEmployeeIdentity);
			this.gbInfo.Controls.Add(this.txtEmployeeNation);
			this.gbInfo.Controls.Add(this.lblEmployeeNation);
			this.gbInfo.Controls.Add(this.txtEmployeeSex);
			this.gbInfo.Controls.Add(this.lblEmployeeSex);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbInfo.Location = new System.Drawing.Point(8, 63);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(576, 208);
			this.gbInfo.TabIndex = 42;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtRoleName
			// 
			this.txtRoleName.BackColor = System.Drawing.Color.Ivory;
			this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleName.Location = new System.Drawing.Point(448, 176);
			this.txtRoleName.MaxLength = 50;
			this.txtRoleName.Name = "txtRoleName";
			this.txtRoleName.ReadOnly = true;
			this.txtRoleName.Size = new System.Drawing.Size(120, 21);
			this.txtRoleName.TabIndex = 65;
			this.txtRoleName.Text = "";
			// 
			// lblRoleName
			// 
			this.lblRoleName.Location = new System.Drawing.Point(392, 179);
			this.lblRoleName.Name = "lblRoleName";
			this.lblRoleName.Size = new System.Drawing.Size(72, 16);
			this.lblRoleName.TabIndex = 64;
			this.lblRoleName.Text = "所属角色";
			// 
			// txtDepartmentName
			// 
			this.txtDepartmentName.BackColor = System.Drawing.Color.Ivory;
			this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName.Location = new System.Drawing.Point(64, 16);
			this.txtDepartmentName.MaxLength = 50;
			this.txtDepartmentName.Name = "txtDepartmentName";
			this.txtDepartmentName.ReadOnly = true;
			this.txtDepartmentName.Size = new System.Drawing.Size(120, 21);
			this.txtDepartmentName.TabIndex = 63;
			this.txtDepartmentName.Text = "";
			// 
			// lblDepartmentName
			// 
			this.lblDepartmentName.Location = new System.Drawing.Point(8, 19);
			this.lblDepartmentName.Name = "lblDepartmentName";
			this.lblDepartmentName.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentName.TabIndex = 62;
			this.lblDepartmentName.Text = "所属部门";
			// 
			// txtEmployeeWorkingDate
			// 
			this.txtEmployeeWorkingDate.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeWorkingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeWorkingDate.Location = new System.Drawing.Point(256, 112);
			this.txtEmployeeWorkingDate.MaxLength = 30;
			this.txtEmployeeWorkingDate.Name = "txtEmployeeWorkingDate";
			this.txtEmployeeWorkingDate.ReadOnly = true;
			this.txtEmployeeWorkingDate.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeWorkingDate.TabIndex = 61;
			this.txtEmployeeWorkingDate.Text = "";
			// 
			// txtEmployeeStartDate
			// 
			this.txtEmployeeStartDate.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeStartDate.Location = new System.Drawing.Point(448, 112);
			this.txtEmployeeStartDate.MaxLength = 30;
			this.txtEmployeeStartDate.Name = "txtEmployeeStartDate";
			this.txtEmployeeStartDate.ReadOnly = true;
			this.txtEmployeeStartDate.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeStartDate.TabIndex = 60;
			this.txtEmployeeStartDate.Text = "";
			// 
			// txtEmployeeBirthday
			// 
			this.txtEmployeeBirthday.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeBirthday.Location = new System.Drawing.Point(448, 80);
			this.txtEmployeeBirthday.MaxLength = 30;
			this.txtEmployeeBirthday.Name = "txtEmployeeBirthday";
			this.txtEmployeeBirthday.ReadOnly = true;
			this.txtEmployeeBirthday.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeBirthday.TabIndex = 59;
			this.txtEmployeeBirthday.Text = "";
			// 
			// txtEmployeeAddress
			// 
			this.txtEmployeeAddress.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeAddress.Location = new System.Drawing.Point(64, 176);
			this.txtEmployeeAddress.MaxLength = 75;
			this.txtEmployeeAddress.Name = "txtEmployeeAddress";
			this.txtEmployeeAddress.ReadOnly = true;
			this.txtEmployeeAddress.Size = new System.Drawing.Size(312, 21);
			this.txtEmployeeAddress.TabIndex = 58;
			this.txtEmployeeAddress.Text = "";
			// 
			// lblEmployeeAddress
			// 
			this.lblEmployeeAddress.Location = new System.Drawing.Point(8, 179);
			this.lblEmployeeAddress.Name = "lblEmployeeAddress";
			this.lblEmployeeAddress.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeAddress.TabIndex = 57;
			this.lblEmployeeAddress.Text = "员工地址";
			// 
			// txtEmployeeWebSite
			// 
			this.txtEmployeeWebSite.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeWebSite.Location = new System.Drawing.Point(256, 144);
			this.txtEmployeeWebSite.MaxLength = 50;
			this.txtEmployeeWebSite.Name = "txtEmployeeWebSite";
			this.txtEmployeeWebSite.ReadOnly = true;
			this.txtEmployeeWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeWebSite.TabIndex = 56;
			this.txtEmployeeWebSite.Text = "";
			// 
			// lblEmployeeWebSite
			// 
			this.lblEmployeeWebSite.Location = new System.Drawing.Point(200, 147);
			this.lblEmployeeWebSite.Name = "lblEmployeeWebSite";
			this.lblEmployeeWebSite.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeWebSite.TabIndex = 55;
			this.lblEmployeeWebSite.Text = "个人网址";
			// 
			// txtEmployeeEmail
			// 
			this.txtEmployeeEmail.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeEmail.Location = new System.Drawing.Point(448, 144);
			this.txtEmployeeEmail.MaxLength = 50;
			this.txtEmployeeEmail.Name = "txtEmployeeEmail";
			this.txtEmployeeEmail.ReadOnly = true;
			this.txtEmployeeEmail.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeEmail.TabIndex = 54;
			this.txtEmployeeEmail.Text = "";
			// 
			// lblEmployeeEmail
			// 
			this.lblEmployeeEmail.Location = new System.Drawing.Point(392, 147);
			this.lblEmployeeEmail.Name = "lblEmployeeEmail";
			this.lblEmployeeEmail.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeEmail.TabIndex = 53;
			this.lblEmployeeEmail.Text = "电子邮件";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(392, 115);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblStartDate.TabIndex = 51;
			this.lblStartDate.Text = "进厂时间";
			// 
			// lblWorkingDate
			// 
			this.lblWorkingDate.Location = new System.Drawing.Point(200, 115);
			this.lblWorkingDate.Name = "lblWorkingDate";
			this.lblWorkingDate.Size = new System.Drawing.Size(72, 16);
			this.lblWorkingDate.TabIndex = 49;
			this.lblWorkingDate.Text = "工作时间";
			// 
			// txtEmployeePolitical
			// 
			this.txtEmployeePolitical.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeePolitical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePolitical.Location = new System.Drawing.Point(64, 144);
			this.txtEmployeePolitical.MaxLength = 50;
			this.txtEmployeePolitical.Name = "txtEmployeePolitical";
			this.txtEmployeePolitical.ReadOnly = true;
			this.txtEmployeePolitical.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePolitical.TabIndex = 48;
			this.txtEmployeePolitical.Text = "";
			// 
			// lblEmployeePolitical
			// 
			this.lblEmployeePolitical.Location = new System.Drawing.Point(8, 147);
			this.lblEmployeePolitical.Name = "lblEmployeePolitical";
			this.lblEmployeePolitical.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePolitical.TabIndex = 47;
			this.lblEmployeePolitical.Text = "政治面貌";
			// 
			// txtEmployeeTechnical
			// 
			this.txtEmployeeTechnical.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeTechnical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeTechnical.Location = new System.Drawing.Point(256, 80);
			this.txtEmployeeTechnical.MaxLength = 50;
			this.txtEmployeeTechnical.Name = "txtEmployeeTechnical";
			this.txtEmployeeTechnical.ReadOnly = true;
			this.txtEmployeeTechnical.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeTechnical.TabIndex = 46;
			this.txtEmployeeTechnical.Text = "";
			// 
			// lblEmployeeTechnical
			// 
			this.lblEmployeeTechnical.Location = new System.Drawing.Point(200, 83);
			this.lblEmployeeTechnical.Name = "lblEmployeeTechnical";
			this.lblEmployeeTechnical.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeTechnical.TabIndex = 45;
			this.lblEmployeeTechnical.Text = "技术职称";
			// 
			// txtEmployeeDiploma
			// 
			this.txtEmployeeDiploma.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeDiploma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeDiploma.Location = new System.Drawing.Point(64, 112);
			this.txtEmployeeDiploma.MaxLength = 50;
			this.txtEmployeeDiploma.Name = "txtEmployeeDiploma";
			this.txtEmployeeDiploma.ReadOnly = true;
			this.txtEmployeeDiploma.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeDiploma.TabIndex = 44;
			this.txtEmployeeDiploma.Text = "";
			// 
			// lblEmployeeDiploma
			// 
			this.lblEmployeeDiploma.Location = new System.Drawing.Point(8, 115);
			this.lblEmployeeDiploma.Name = "lblEmployeeDiploma";
			this.lblEmployeeDiploma.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeDiploma.TabIndex = 43;
			this.lblEmployeeDiploma.Text = "员工学历";
			// 
			// txtEmployeeZipcode
			// 
			this.txtEmployeeZipcode.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeZipcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeZipcode.Location = new System.Drawing.Point(448, 48);
			this.txtEmployeeZipcode.MaxLength = 6;
			this.txtEmployeeZipcode.Name = "txtEmployeeZipcode";
			this.txtEmployeeZipcode.ReadOnly = true;
			this.txtEmployeeZipcode.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeZipcode.TabIndex = 42;
			this.txtEmployeeZipcode.Text = "";
			// 
			// lblEmployeeZipcode
			// 
			this.lblEmployeeZipcode.Location = new System.Drawing.Point(392, 51);
			this.lblEmployeeZipcode.Name = "lblEmployeeZipcode";
			this.lblEmployeeZipcode.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeZipcode.TabIndex = 41;
			this.lblEmployeeZipcode.Text = "邮政编码";
			// 
			// txtEmployeeHandset
			// 
			this.txtEmployeeHandset.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeHandset.Location = new System.Drawing.Point(256, 48);
			this.txtEmployeeHandset.MaxLength = 20;
			this.txtEmployeeHandset.Name = "txtEmployeeHandset";
			this.txtEmployeeHandset.ReadOnly = true;
			this.txtEmployeeHandset.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeHandset.TabIndex = 40;
			this.txtEmployeeHandset.Text = "";
			// 
			// lblEmployeeHandset
			// 
			this.lblEmployeeHandset.Location = new System.Drawing.Point(200, 51);
			this.lblEmployeeHandset.Name = "lblEmployeeHandset";
			this.lblEmployeeHandset.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeHandset.TabIndex = 39;
			this.lblEmployeeHandset.Text = "员工手机";
			// 
			// txtEmployeePhone
			// 
			this.txtEmployeePhone.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePhone.Location = new System.Drawing.Point(64, 80);
			this.txtEmployeePhone.MaxLength = 20;
			this.txtEmployeePhone.Name = "txtEmployeePhone";
			this.txtEmployeePhone.ReadOnly = true;
			this.txtEmployeePhone.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePhone.TabIndex = 38;
			this.txtEmployeePhone.Text = "";
			// 
			// lblEmployeePhone
			// 
			this.lblEmployeePhone.Location = new System.Drawing.Point(8, 83);
			this.lblEmployeePhone.Name = "lblEmployeePhone";
			this.lblEmployeePhone.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePhone.TabIndex = 37;
			this.lblEmployeePhone.Text = "员工电话";
			// 
			// lblEmployeeBirthday
			// 
			this.lblEmployeeBirthday.Location = new System.Drawing.Point(392, 83);
			this.lblEmployeeBirthday.Name = "lblEmployeeBirthday";
			this.lblEmployeeBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeBirthday.TabIndex = 35;
			this.lblEmployeeBirthday.Text = "出生日期";
			// 
			// txtEmployeeIdentity
			// 
			this.txtEmployeeIdentity.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeIdentity.Location = new System.Drawing.Point(448, 16);
			this.txtEmployeeIdentity.MaxLength = 18;
			this.txtEmployeeIdentity.Name = "txtEmployeeIdentity";
			this.txtEmployeeIdentity.ReadOnly = true;
			this.txtEmployeeIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeIdentity.TabIndex = 34;
			this.txtEmployeeIdentity.Text = "";
			// 
			// lblEmployeeIdentity
			// 
			this.lblEmployeeIdentity.Location = new System.Drawing.Point(392, 19);
			this.lblEmployeeIdentity.Name = "lblEmployeeIdentity";
			this.lblEmployeeIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeIdentity.TabIndex = 33;
			this.lblEmployeeIdentity.Text = "身份证号";
			// 
			// txtEmployeeNation
			// 
			this.txtEmployeeNation.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeNation.Location = new System.Drawing.Point(256, 16);
			this.txtEmployeeNation.MaxLength = 10;
			this.txtEmployeeNation.Name = "txtEmployeeNation";
			this.txtEmployeeNation.ReadOnly = true;
			this.txtEmployeeNation.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeNation.TabIndex = 32;
			this.txtEmployeeNation.Text = "";
			// 
			// lblEmployeeNation
			// 
			this.lblEmployeeNation.Location = new System.Drawing.Point(200, 19);
			this.lblEmployeeNation.Name = "lblEmployeeNation";
			this.lblEmployeeNation.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeNation.TabIndex = 31;
			this.lblEmployeeNation.Text = "员工民族";
			// 
			// txtEmployeeSex
			// 
			this.txtEmployeeSex.BackColor = System.Drawing.Color.Ivory;
			this.txtEmployeeSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeSex.Location = new System.Drawing.Point(64, 48);
			this.txtEmployeeSex.MaxLength = 2;
			this.txtEmployeeSex.Name = "txtEmployeeSex";
			this.txtEmployeeSex.ReadOnly = true;
			this.txtEmployeeSex.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeSex.TabIndex = 5;
			this.txtEmployeeSex.Text = "";
			// 
			// lblEmployeeSex
			// 
			this.lblEmployeeSex.Location = new System.Drawing.Point(8, 51);
			this.lblEmployeeSex.Name = "lblEmployeeSex";
			this.lblEmployeeSex.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeSex.TabIndex = 4;
			this.lblEmployeeSex.Text = "员工性别";
			// 
			// frmEmployeeDetail
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(592, 413);
			this.ControlBox = false;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbBasicInfo);
			this.Controls.Add(this.gbInfo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmployeeDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "员工详细资料";
			this.Load += new System.EventHandler(this.frmEmployeeDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Because btnExit's DialogResult is Cancel, a caller using ShowDialog gets Cancel back
		/// when the dialog closes this way.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 绑定数据
		/// </summary>
		private void BindData()
		{
			// Boxes are filled in this order. If one column fails, every box before it keeps its
			// value and every box after it stays empty.
			try
			{
				txtEmployeeId.Text = dr["EmployeeId"].ToString();
				txtEmployeeName.Text = dr["EmployeeName"].ToString();
				txtPositionName.Text = dr["PositionName"].ToString();
				txtDepartmentName.Text = dr["DepartmentName"].ToString();
				txtEmployeeSex.Text = dr["EmployeeSex"].ToString();
				txtEmployeeNation.Text = dr["EmployeeNation"].ToString();
				txtEmployeeIdentity.Text = dr["EmployeeIdentity"].ToString();
				txtEmployeePhone.Text = dr["EmployeePhone"].ToString();
				txtEmployeeHandset.Text = dr["EmployeeHandset"].ToString();
				txtEmployeeZipcode.Text = dr["EmployeeZipcode"].ToString();
				txtEmployeeDiploma.Text = dr["EmployeeDiploma"].ToString();
				txtEmployeeTechnical.Text = dr["EmployeeTechnical"].ToString();
				// Convert.ToDateTime throws InvalidCastException on DBNull, so a null date ends
				// binding here and falls through to the catch. ToLongDateString formats with the
				// current culture.
				txtEmployeeBirthday.Text = Convert.ToDateTime(dr["EmployeeBirthday"]).ToLongDateString();
				txtEmployeePolitical.Text = dr["EmployeePolitical"].ToString();
				txtEmployeeWorkingDate.Text = Convert.ToDateTime(dr["EmployeeWorkingDate"]).ToLongDateString();
				txtEmployeeStartDate.Text = Convert.ToDateTime(dr["EmployeeStartDate"]).ToLongDateString();
				txtEmployeeEmail.Text = dr["EmployeeEmail"].ToString();
				txtEmployeeWebSite.Text = dr["EmployeeWebSite"].ToString();
				txtRoleName.Text = dr["RoleName"].ToString();
				txtEmployeeAddress.Text = dr["EmployeeAddress"].ToString();
				txtRemark.Text = dr["Remark"].ToString();
			}
			catch(Exception ex)
			{
				// Only the exception message is shown. The form stays open with whatever fields
				// were filled before the failure.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Load fires once, before the form is first shown, so the row is read after all controls
		/// have been created.
		/// </summary>
		private void frmEmployeeDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
		}
	}
}
