/*
 * Shows one warehouse record as read-only details. The caller passes a DataRow and an Assist
 * object to the constructor, which keeps both after InitializeComponent builds the controls. On
 * Load, BindData copies each column of the row into read-only text boxes, writes the two date
 * columns as long date strings, and sets the status check box's state, caption and colour from a
 * boolean column. An error while binding is shown in a message box instead of being thrown, and
 * any fields after the failing one keep their designer defaults. The exit button is both the
 * accept and the cancel button, so Enter and Escape close the form as well.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 窗体：仓库详细资料
	/// </summary>
	public class frmStoreHouseDetail : System.Windows.Forms.Form
	{
		//===========================控件对象==============================
		private System.Windows.Forms.Button btnExit;
		/// <summary>
		/// Holds the contact, date and status controls; every text box in it is ReadOnly, so the
		/// form only displays data and never edits the row.
		/// </summary>
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.TextBox txtStoreHouseEndDate;
		private System.Windows.Forms.TextBox txtStoreHouseStartDate;
		private System.Windows.Forms.CheckBox chkStoreHouseStatus;
		private System.Windows.Forms.Label lblStoreHouseEndDate;
		private System.Windows.Forms.Label lblStoreHouseStartDate;
		private System.Windows.Forms.TextBox txtStoreHouseZipcode;
		private System.Windows.Forms.TextBox txtStoreHouseLinkman;
		private System.Windows.Forms.TextBox txtStoreHouseLinkmanPhone;
		private System.Windows.Forms.TextBox txtStoreHousePhone;
		private System.Windows.Forms.TextBox txtStoreHouseAddress;
		private System.Windows.Forms.TextBox txtStoreHouseFax;
		private System.Windows.Forms.Label lblStoreHouseZipCode;
		private System.Windows.Forms.Label lblStoreHouseLinkmanPhone;
		private System.Windows.Forms.Label lblStoreHouseLinkman;
		private System.Windows.Forms.Label lblStoreHouseAddress;
		private System.Windows.Forms.Label lblStoreHouseFax;
		private System.Windows.Forms.Label lblStoreHousePhone;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtStoreHouseId;
		private System.Windows.Forms.Label lblStoreHouseId;
		/// <summary>
		///	ToolTip对象
		/// </summary>
		private System.Windows.Forms.ToolTip ttStoreHouse;
		/// <summary>
		/// Owns the ToolTip created in InitializeComponent, which is why Dispose releases this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//===========================全局变量==============================
		/// <summary>
		/// Assist业务对象
		/// </summary>
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		/// <summary>
		///	DataRow对象
		/// </summary>
		private System.Data.DataRow dr = null; 
 
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="iDr">从父窗体中传递过来的DataRow对象</param>
		/// <param name="iAssist">Assist业务对象</param>
		public frmStoreHouseDetail(System.Data.DataRow iDr, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			// 必需的设计器支持
			InitializeComponent();
			//获得从父窗体传递过来的参数
			dr = iDr;
			assist = iAssist;
		}

		#region 清理所有正在使用的资源
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, when disposing is true,
			// and not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 窗体设计器生成的代码
		/// <summary>
		/// Each group box has its layout suspended until all its children are added and resumed at
		/// the end, so the controls are positioned once instead of after every Add.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseDetail));
			this.btnExit = new System.Windows.Forms.Button();
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.txtStoreHouseEndDate = new System.Windows.Forms.TextBox();
			this.txtStoreHouseStartDate = new System.Windows.Forms.TextBox();
			this.chkStoreHouseStatus = new System.Windows.Forms.CheckBox();
			this.lblStoreHouseEndDate = new System.Windows.Forms.Label();
			this.lblStoreHouseStartDate = new System.Windows.Forms.Label();
			this.txtStoreHouseZipcode = new System.Windows.Forms.TextBox();
			this.txtStoreHouseLinkman = new System.Windows.Forms.TextBox();
			this.txtStoreHouseLinkmanPhone = new System.Windows.Forms.TextBox();
			this.txtStoreHousePhone = new System.Windows.Forms.TextBox();
			this.txtStoreHouseAddress = new System.Windows.Forms.TextBox();
			this.txtStoreHouseFax = new System.Windows.Forms.TextBox();
			this.lblStoreHouseZipCode = new System.Windows.Forms.Label();
			this.lblStoreHouseLinkmanPhone = new System.Windows.Forms.Label();
			this.lblStoreHouseLinkman = new System.Windows.Forms.Label();
			this.lblStoreHouseAddress = new System.Windows.Forms.Label();
			this.lblStoreHouseFax = new System.Windows.Forms.Label();
			this.lblStoreHousePhone = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtStoreHouseId = new System.Windows.Forms.TextBox();
			this.lblStoreHouseId = new System.Windows.Forms.Label();
			this.ttStoreHouse = new System.Windows.Forms.ToolTip(this.components);
			this.gbSetInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(163, 351);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 58;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.Add(this.txtStoreHouseEndDate);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseStartDate);
			this.gbSetInfo.Controls.Add(this.chkStoreHouseStatus);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseEndDate);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseStartDate);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseZipcode);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseLinkman);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.txtStoreHousePhone);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseAddress);
			this.gbSetInfo.Controls.Add(this.txtStoreHouseFax);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseZipCode);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseLinkman);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseAddress);
			this.gbSetInfo.Controls.Add(this.lblStoreHouseFax);
			this.gbSetInfo.Controls.Add(this.lblStoreHousePhone);
			this.gbSetInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbSetInfo.Location = new System.Drawing.Point(8, 63);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(384, 176);
			this.gbSetInfo.TabIndex = 57;
			this.gbSetInfo.TabStop = false;
			this.gbSetInfo.Text = "设置信息";
			// 
			// txtStoreHouseEndDate
			// 
			this.txtStoreHouseEndDate.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseEndDate.Location = new System.Drawing.Point(256, 80);
			this.txtStoreHouseEndDate.MaxLength = 50;
			this.txtStoreHouseEndDate.Name = "txtStoreHouseEndDate";
			this.txtStoreHouseEndDate.ReadOnly = true;
			this.txtStoreHouseEndDate.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseEndDate.TabIndex = 48;
			this.txtStoreHouseEndDate.Text = "";
			// 
			// txtStoreHouseStartDate
			// 
			this.txtStoreHouseStartDate.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseStartDate.Location = new System.Drawing.Point(64, 80);
			this.txtStoreHouseStartDate.MaxLength = 50;
			this.txtStoreHouseStartDate.Name = "txtStoreHouseStartDate";
			this.txtStoreHouseStartDate.ReadOnly = true;
			this.txtStoreHouseStartDate.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseStartDate.TabIndex = 47;
			this.txtStoreHouseStartDate.Text = "";
			// 
			// chkStoreHouseStatus
			// 
			this.chkStoreHouseStatus.AccessibleName = "说明仓库是否正在使用";
			this.chkStoreHouseStatus.BackColor = System.Drawing.Color.Ivory;
			this.chkStoreHouseStatus.Checked = true;
			this.chkStoreHouseStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStoreHouseStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseStatus.ForeColor = System.Drawing.Color.Blue;
			this.chkStoreHouseStatus.Location = new System.Drawing.Point(256, 112);
			this.chkStoreHouseStatus.Name = "chkStoreHouseStatus";
			this.chkStoreHouseStatus.TabIndex = 46;
			this.chkStoreHouseStatus.Text = "启用";
			// 
			// lblStoreHouseEndDate
			// 
			this.lblStoreHouseEndDate.Location = new System.Drawing.Point(200, 83);
			this.lblStoreHouseEndDate.Name = "lblStoreHouseEndDate";
			this.lblStoreHouseEndDate.Size = new System.Drawing.Size(72, 23);
			this.lblStoreHouseEndDate.TabIndex = 43;
			this.lblStoreHouseEndDate.Text = "结束日期";
			// 
			// lblStoreHouseStartDate
			// 
			this.lblStoreHouseStartDate.Location = new System.Drawing.Point(8, 83);
			this.lblStoreHouseStartDate.Name = "lblStoreHouseStartDate";
			this.lblStoreHouseStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStoreHouseStartDate.TabIndex = 41;
			this.lblStoreHouseStartDate.Text = "开始日期";
			// 
			// txtStoreHouseZipcode
			// 
			this.txtStoreHouseZipcode.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseZipcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseZipcode.Location = new System.Drawing.Point(64, 112);
			this.txtStoreHouseZipcode.MaxLength = 6;
			this.txtStoreHouseZipcode.Name = "txtStoreHouseZipcode";
			this.txtStoreHouseZipcode.ReadOnly = true;
			this.txtStoreHouseZipcode.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseZipcode.TabIndex = 25;
			this.txtStoreHouseZipcode.Text = "";
			// 
			// txtStoreHouseLinkman
			// 
			this.txtStoreHouseLinkman.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseLinkman.Location = new System.Drawing.Point(256, 16);
			this.txtStoreHouseLinkman.MaxLength = 8;
			this.txtStoreHouseLinkman.Name = "txtStoreHouseLinkman";
			this.txtStoreHouseLinkman.ReadOnly = true;
			this.txtStoreHouseLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseLinkman.TabIndex = 23;
			this.txtStoreHouseLinkman.Text = "";
			// 
			// txtStoreHouseLinkmanPhone
			// 
			this.txtStoreHouseLinkmanPhone.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseLinkmanPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseLinkmanPhone.Location = new System.Drawing.Point(256, 48);
			this.txtStoreHouseLinkmanPhone.MaxLength = 20;
			this.txtStoreHouseLinkmanPhone.Name = "txtStoreHouseLinkmanPhone";
			this.txtStoreHouseLinkmanPhone.ReadOnly = true;
			this.txtStoreHouseLinkmanPhone.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseLinkmanPhone.TabIndex = 22;
			this.txtStoreHouseLinkmanPhone.Text = "";
			// 
			// txtStoreHousePhone
			// 
			this.txtStoreHousePhone.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHousePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHousePhone.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHousePhone.MaxLength = 20;
			this.txtStoreHousePhone.Name = "txtStoreHousePhone";
			this.txtStoreHousePhone.ReadOnly = true;
			this.txtStoreHousePhone.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHousePhone.TabIndex = 21;
			this.txtStoreHousePhone.Text = "";
			// 
			// txtStoreHouseAddress
			// 
			this.txtStoreHouseAddress.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseAddress.Location = new System.Drawing.Point(64, 144);
			this.txtStoreHouseAddress.MaxLength = 75;
			this.txtStoreHouseAddress.Name = "txtStoreHouseAddress";
			this.txtStoreHouseAddress.ReadOnly = true;
			this.txtStoreHouseAddress.Size = new System.Drawing.Size(312, 21);
			this.txtStoreHouseAddress.TabIndex = 18;
			this.txtStoreHouseAddress.Text = "";
			// 
			// txtStoreHouseFax
			// 
			this.txtStoreHouseFax.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseFax.Location = new System.Drawing.Point(64, 48);
			this.txtStoreHouseFax.MaxLength = 20;
			this.txtStoreHouseFax.Name = "txtStoreHouseFax";
			this.txtStoreHouseFax.ReadOnly = true;
			this.txtStoreHouseFax.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseFax.TabIndex = 15;
			this.txtStoreHouseFax.Text = "";
			// 
			// lblStoreHouseZipCode
			// 
			this.lblStoreHouseZipCode.Location = new System.Drawing.Point(8, 115);
			this.lblStoreHouseZipCode.Name = "lblStoreHouseZipCode";
			this.lblStoreHouseZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseZipCode.TabIndex = 11;
			this.lblStoreHouseZipCode.Text = "邮政编码";
			// 
			// lblStoreHouseLinkmanPhone
			// 
			this.lblStoreHouseLinkmanPhone.Location = new System.Drawing.Point(200, 51);
			this.lblStoreHouseLinkmanPhone.Name = "lblStoreHouseLinkmanPhone";
			this.lblStoreHouseLinkmanPhone.Size = new System.Drawing.Size(56, 16);
			this.lblStoreHouseLinkmanPhone.TabIndex = 6;
			this.lblStoreHouseLinkmanPhone.Text = "联系电话";
			// 
			// lblStoreHouseLinkman
			// 
			this.lblStoreHouseLinkman.Location = new System.Drawing.Point(200, 19);
			this.lblStoreHouseLinkman.Name = "lblStoreHouseLinkman";
			this.lblStoreHouseLinkman.Size = new System.Drawing.Size(56, 16);
			this.lblStoreHouseLinkman.TabIndex = 5;
			this.lblStoreHouseLinkman.Text = "联系人员";
			// 
			// lblStoreHouseAddress
			// 
			this.lblStoreHouseAddress.Location = new System.Drawing.Point(8, 147);
			this.lblStoreHouseAddress.Name = "lblStoreHouseAddress";
			this.lblStoreHouseAddress.Size = new System.Drawing.Size(64, 16);
			this.lblStoreHouseAddress.TabIndex = 4;
			this.lblStoreHouseAddress.Text = "单位地址";
			// 
			// lblStoreHouseFax
			// 
			this.lblStoreHouseFax.Location = new System.Drawing.Point(8, 51);
			this.lblStoreHouseFax.Name = "lblStoreHouseFax";
			this.lblStoreHouseFax.Size = new System.Drawing.Size(56, 16);
			this.lblStoreHouseFax.TabIndex = 3;
			this.lblStoreHouseFax.Text = "单位传真";
			// 
			// lblStoreHousePhone
			// 
			this.lblStoreHousePhone.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHousePhone.Name = "lblStoreHousePhone";
			this.lblStoreHousePhone.Size = new System.Drawing.Size(64, 16);
			this.lblStoreHousePhone.TabIndex = 2;
			this.lblStoreHousePhone.Text = "单位电话";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 247);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(384, 96);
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
			this.txtRemark.Size = new System.Drawing.Size(368, 72);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtStoreHouseName);
			this.gbBasicInfo.Controls.Add(this.lblStoreHouseName);
			this.gbBasicInfo.Controls.Add(this.txtStoreHouseId);
			this.gbBasicInfo.Controls.Add(this.lblStoreHouseId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 7);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(384, 48);
			this.gbBasicInfo.TabIndex = 55;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(256, 14);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseName.TabIndex = 5;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(200, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 4;
			this.lblStoreHouseName.Text = "单位名称";
			// 
			// txtStoreHouseId
			// 
			this.txtStoreHouseId.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseId.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseId.MaxLength = 16;
			this.txtStoreHouseId.Name = "txtStoreHouseId";
			this.txtStoreHouseId.ReadOnly = true;
			this.txtStoreHouseId.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseId.TabIndex = 3;
			this.txtStoreHouseId.Text = "";
			// 
			// lblStoreHouseId
			// 
			this.lblStoreHouseId.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseId.Name = "lblStoreHouseId";
			this.lblStoreHouseId.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseId.TabIndex = 2;
			this.lblStoreHouseId.Text = "单位编号";
			// 
			// frmStoreHouseDetail
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(400, 381);
			this.ControlBox = false;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gbSetInfo);
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbBasicInfo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "仓库详细资料";
			this.Load += new System.EventHandler(this.frmStoreHouseDetail_Load);
			this.gbSetInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 关闭窗体
		/// <summary>
		///	关闭窗体
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">事件附加参数</param>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			//关闭窗体
			this.Close();
		}
		#endregion

		#region 数据绑定至控件
		/// <summary>
		/// 将数据绑定至控件
		/// </summary>
		private void BindData()
		{
			// Each column named below must exist in dr, or the indexer throws. A DBNull in a date
			// column makes Convert.ToDateTime throw InvalidCastException, and Convert.ToBoolean
			// does the same for the status column; the catch then shows the message, and later
			// fields stay empty or at the checked default.
			try
			{
				//绑定编号
				this.txtStoreHouseId.Text = dr["StoreHouseId"].ToString();
				//绑定单位名称
				this.txtStoreHouseName.Text = dr["StoreHouseName"].ToString();
				//绑定单位电话
				this.txtStoreHousePhone.Text = dr["StoreHousePhone"].ToString();
				//绑定单位传真
				this.txtStoreHouseFax.Text = dr["StoreHouseFax"].ToString();
				//绑定单位邮政编码
				this.txtStoreHouseZipcode.Text = dr["StoreHouseZipcode"].ToString();
				//绑定单位联系人
				this.txtStoreHouseLinkman.Text = dr["StoreHouseLinkman"].ToString();
				//绑定单位联系人电话
				this.txtStoreHouseLinkmanPhone.Text = dr["StoreHouseLinkmanPhone"].ToString();
				//绑定单位地址
				this.txtStoreHouseAddress.Text = dr["StoreHouseAddress"].ToString();
				//绑定备注
				this.txtRemark.Text = dr["Remark"].ToString();
				//绑定开始日期
				this.txtStoreHouseStartDate.Text = Convert.ToDateTime(dr["StoreHouseStartDate"]).ToLongDateString();
				//绑定结束日期
				this.txtStoreHouseEndDate.Text = Convert.ToDateTime(dr["StoreHouseEndDate"]).ToLongDateString();
				//绑定单位是否启用
				if(Convert.ToBoolean(dr["StoreHouseStatus"]))
				{
					// Matches the designer's default of checked, blue text and the caption 启用.
					this.chkStoreHouseStatus.Checked = true;
					this.chkStoreHouseStatus.Text = "启用";
					this.chkStoreHouseStatus.ForeColor = Color.Blue;
				}
				else
				{
					// For a false value, the colour and the caption 禁用 change together so the
					// disabled state stands out.
					this.chkStoreHouseStatus.Checked = false;
					this.chkStoreHouseStatus.Text = "禁用";
					this.chkStoreHouseStatus.ForeColor = Color.Red;
				}
			}
			catch(Exception ex)
			{
				//提示捕获到的异常信息
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region 窗体载入时初始化操作
		/// <summary>
		/// 窗体载入时初始化操作
		/// </summary>
		/// <param name="sender">触发事件的对象</param>
		/// <param name="e">事件附加参数</param>
		private void frmStoreHouseDetail_Load(object sender, System.EventArgs e)
		{
			//调用将数据绑定至控件的函数
			this.BindData();
		}
		#endregion
	}
}
