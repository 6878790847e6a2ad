/*
 * A dialog that builds a new child account under the parent account passed in as a DataRow. On
 * load it shows the parent's id, name and grade, sets the child grade to the parent grade plus
 * one, and fills the code list with zero-padded numbers. Picking a code or typing a name keeps the
 * read-only id and name boxes built from the parent's values. OK validates, copies the result into
 * ClientAccount and closes; Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 会计科目新增页面类
	/// </summary>
	public class frmAccountAddNew : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtAccountNamePrevious;
		private System.Windows.Forms.Label lblAccountNamePrevious;
		private System.Windows.Forms.TextBox txtAccountGradePrevious;
		private System.Windows.Forms.Label lblAccountGradePrevious;
		private System.Windows.Forms.TextBox txtAccountIdPrevious;
		private System.Windows.Forms.Label lblAccountIdPrevious;
		private System.Windows.Forms.Label lblAccountId;
		private System.Windows.Forms.ComboBox cboAccountIdNext;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblAccountName;
		private System.Windows.Forms.TextBox txtAccountGrade;
		private System.Windows.Forms.Label lblAccountGrade;
		private System.Windows.Forms.TextBox txtAccountId;
		private System.Windows.Forms.Label lblAccountIdNext;
		private System.Windows.Forms.TextBox txtAccountNameNext;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtAccountName;
		private System.Windows.Forms.ToolTip ttAccount;

		/// <summary>
		/// Parent account row. The load, OK and change handlers read its AccountId, AccountName,
		/// AccountGrade, AccountTypeName and AccountId1 to AccountId3 columns.
		/// </summary>
		private DataRow dr=null;

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="iDr">初始参数</param>		
		public frmAccountAddNew(DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			dr=iDr;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountAddNew));
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountNamePrevious = new System.Windows.Forms.TextBox();
			this.lblAccountNamePrevious = new System.Windows.Forms.Label();
			this.txtAccountGradePrevious = new System.Windows.Forms.TextBox();
			this.lblAccountGradePrevious = new System.Windows.Forms.Label();
			this.txtAccountIdPrevious = new System.Windows.Forms.TextBox();
			this.lblAccountIdPrevious = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtAccountNameNext = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboAccountIdNext = new System.Windows.Forms.ComboBox();
			this.lblAccountIdNext = new System.Windows.Forms.Label();
			this.txtAccountName = new System.Windows.Forms.TextBox();
			this.lblAccountName = new System.Windows.Forms.Label();
			this.txtAccountGrade = new System.Windows.Forms.TextBox();
			this.lblAccountGrade = new System.Windows.Forms.Label();
			this.txtAccountId = new System.Windows.Forms.TextBox();
			this.lblAccountId = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ttAccount = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtAccountNamePrevious);
			this.gbQuery.Controls.Add(this.lblAccountNamePrevious);
			this.gbQuery.Controls.Add(this.txtAccountGradePrevious);
			this.gbQuery.Controls.Add(this.lblAccountGradePrevious);
			this.gbQuery.Controls.Add(this.txtAccountIdPrevious);
			this.gbQuery.Controls.Add(this.lblAccountIdPrevious);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 8);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(232, 80);
			this.gbQuery.TabIndex = 29;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "上级会计科目";
			// 
			// txtAccountNamePrevious
			// 
			this.txtAccountNamePrevious.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountNamePrevious.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountNamePrevious.Location = new System.Drawing.Point(64, 48);
			this.txtAccountNamePrevious.MaxLength = 50;
			this.txtAccountNamePrevious.Name = "txtAccountNamePrevious";
			this.txtAccountNamePrevious.ReadOnly = true;
			this.txtAccountNamePrevious.Size = new System.Drawing.Size(160, 21);
			this.txtAccountNamePrevious.TabIndex = 65;
			this.txtAccountNamePrevious.Text = "";
			// 
			// lblAccountNamePrevious
			// 
			this.lblAccountNamePrevious.Location = new System.Drawing.Point(8, 51);
			this.lblAccountNamePrevious.Name = "lblAccountNamePrevious";
			this.lblAccountNamePrevious.Size = new System.Drawing.Size(72, 16);
			this.lblAccountNamePrevious.TabIndex = 64;
			this.lblAccountNamePrevious.Text = "科目名称";
			// 
			// txtAccountGradePrevious
			// 
			this.txtAccountGradePrevious.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountGradePrevious.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountGradePrevious.Location = new System.Drawing.Point(192, 16);
			this.txtAccountGradePrevious.MaxLength = 50;
			this.txtAccountGradePrevious.Name = "txtAccountGradePrevious";
			this.txtAccountGradePrevious.ReadOnly = true;
			this.txtAccountGradePrevious.Size = new System.Drawing.Size(32, 21);
			this.txtAccountGradePrevious.TabIndex = 62;
			this.txtAccountGradePrevious.Text = "";
			// 
			// lblAccountGradePrevious
			// 
			this.lblAccountGradePrevious.Location = new System.Drawing.Point(136, 19);
			this.lblAccountGradePrevious.Name = "lblAccountGradePrevious";
			this.lblAccountGradePrevious.Size = new System.Drawing.Size(72, 16);
			this.lblAccountGradePrevious.TabIndex = 61;
			this.lblAccountGradePrevious.Text = "科目等级";
			// 
			// txtAccountIdPrevious
			// 
			this.txtAccountIdPrevious.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountIdPrevious.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountIdPrevious.Location = new System.Drawing.Point(64, 16);
			this.txtAccountIdPrevious.MaxLength = 16;
			this.txtAccountIdPrevious.Name = "txtAccountIdPrevious";
			this.txtAccountIdPrevious.ReadOnly = true;
			this.txtAccountIdPrevious.Size = new System.Drawing.Size(64, 21);
			this.txtAccountIdPrevious.TabIndex = 3;
			this.txtAccountIdPrevious.Text = "";
			// 
			// lblAccountIdPrevious
			// 
			this.lblAccountIdPrevious.Location = new System.Drawing.Point(8, 19);
			this.lblAccountIdPrevious.Name = "lblAccountIdPrevious";
			this.lblAccountIdPrevious.Size = new System.Drawing.Size(72, 16);
			this.lblAccountIdPrevious.TabIndex = 2;
			this.lblAccountIdPrevious.Text = "科目编号";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtAccountNameNext);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cboAccountIdNext);
			this.groupBox1.Controls.Add(this.lblAccountIdNext);
			this.groupBox1.Controls.Add(this.txtAccountName);
			this.groupBox1.Controls.Add(this.lblAccountName);
			this.groupBox1.Controls.Add(this.txtAccountGrade);
			this.groupBox1.Controls.Add(this.lblAccountGrade);
			this.groupBox1.Controls.Add(this.txtAccountId);
			this.groupBox1.Controls.Add(this.lblAccountId);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(248, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(240, 144);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "新增会计科目";
			// 
			// txtAccountNameNext
			// 
			this.txtAccountNameNext.BackColor = System.Drawing.Color.White;
			this.txtAccountNameNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountNameNext.Location = new System.Drawing.Point(88, 112);
			this.txtAccountNameNext.MaxLength = 50;
			this.txtAccountNameNext.Name = "txtAccountNameNext";
			this.txtAccountNameNext.Size = new System.Drawing.Size(136, 21);
			this.txtAccountNameNext.TabIndex = 71;
			this.txtAccountNameNext.Text = "";
			this.ttAccount.SetToolTip(this.txtAccountNameNext, "设置本级会计科目名称");
			this.txtAccountNameNext.TextChanged += new System.EventHandler(this.txtAccountNameNext_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 115);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 70;
			this.label5.Text = "本级科目名称";
			// 
			// cboAccountIdNext
			// 
			this.cboAccountIdNext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAccountIdNext.Location = new System.Drawing.Point(88, 80);
			this.cboAccountIdNext.Name = "cboAccountIdNext";
			this.cboAccountIdNext.Size = new System.Drawing.Size(136, 20);
			this.cboAccountIdNext.TabIndex = 69;
			this.ttAccount.SetToolTip(this.cboAccountIdNext, "选择本级会计科目编号");
			this.cboAccountIdNext.SelectedIndexChanged += new System.EventHandler(this.cboAccountIdNext_SelectedIndexChanged);
			// 
			// lblAccountIdNext
			// 
			this.lblAccountIdNext.Location = new System.Drawing.Point(8, 83);
			this.lblAccountIdNext.Name = "lblAccountIdNext";
			this.lblAccountIdNext.Size = new System.Drawing.Size(80, 16);
			this.lblAccountIdNext.TabIndex = 67;
			this.lblAccountIdNext.Text = "本级科目编号";
			// 
			// txtAccountName
			// 
			this.txtAccountName.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountName.Location = new System.Drawing.Point(64, 48);
			this.txtAccountName.MaxLength = 50;
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.ReadOnly = true;
			this.txtAccountName.Size = new System.Drawing.Size(160, 21);
			this.txtAccountName.TabIndex = 65;
			this.txtAccountName.Text = "";
			// 
			// lblAccountName
			// 
			this.lblAccountName.Location = new System.Drawing.Point(8, 51);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(72, 16);
			this.lblAccountName.TabIndex = 64;
			this.lblAccountName.Text = "科目名称";
			// 
			// txtAccountGrade
			// 
			this.txtAccountGrade.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountGrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountGrade.Location = new System.Drawing.Point(192, 16);
			this.txtAccountGrade.MaxLength = 50;
			this.txtAccountGrade.Name = "txtAccountGrade";
			this.txtAccountGrade.ReadOnly = true;
			this.txtAccountGrade.Size = new System.Drawing.Size(32, 21);
			this.txtAccountGrade.TabIndex = 62;
			this.txtAccountGrade.Text = "";
			// 
			// lblAccountGrade
			// 
			this.lblAccountGrade.Location = new System.Drawing.Point(136, 19);
			this.lblAccountGrade.Name = "lblAccountGrade";
			this.lblAccountGrade.Size = new System.Drawing.Size(72, 16);
			this.lblAccountGrade.TabIndex = 61;
			this.lblAccountGrade.Text = "科目等级";
			// 
			// txtAccountId
			// 
			this.txtAccountId.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountId.Location = new System.Drawing.Point(64, 16);
			this.txtAccountId.MaxLength = 16;
			this.txtAccountId.Name = "txtAccountId";
			this.txtAccountId.ReadOnly = true;
			this.txtAccountId.Size = new System.Drawing.Size(64, 21);
			this.txtAccountId.TabIndex = 3;
			this.txtAccountId.Text = "";
			// 
			// lblAccountId
			// 
			this.lblAccountId.Location = new System.Drawing.Point(8, 19);
			this.lblAccountId.Name = "lblAccountId";
			this.lblAccountId.Size = new System.Drawing.Size(72, 16);
			this.lblAccountId.TabIndex = 2;
			this.lblAccountId.Text = "科目编号";
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(32, 128);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 72;
			this.btnOk.Tag = "";
			this.btnOk.Text = "确认";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(128, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 73;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmAccountAddNew
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(496, 165);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccountAddNew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新增会计科目";
			this.Load += new System.EventHandler(this.frmAccountAddNew_Load);
			this.gbQuery.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region 自定义方法和事件

		/// <summary>
		/// 初始化页面
		/// </summary>	
		private void frmAccountAddNew_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (dr!=null)
				{
					txtAccountIdPrevious.Text=dr["AccountId"].ToString();
					txtAccountNamePrevious.Text=dr["AccountName"].ToString();
					txtAccountGradePrevious.Text=dr["AccountGrade"].ToString();
					// The child grade is the parent grade plus one, so parent grade "2" gives "3".
					// A non-numeric grade throws, and the catch below reports it.
					txtAccountGrade.Text=(Convert.ToInt32(dr["AccountGrade"])+1).ToString();

					// A grade-3 child gets three-digit codes 001 to 999; any other grade gets
					// two-digit codes 01 to 99.
					if (txtAccountGrade.Text=="3")
					{
						for (int i = 1; i < 1000; i++)
						{
							// PadLeft keeps every code the same width, so 5 becomes "005" before
							// it is appended to the parent id.
							cboAccountIdNext.Items.Add(i.ToString().PadLeft(3,'0'));						
						}
					}
					else
					{
						for (int i = 1; i < 100; i++)
						{
							cboAccountIdNext.Items.Add(i.ToString().PadLeft(2,'0'));						
						}
					}
				}
			}
			catch(Exception err)
			{
				// Load errors are shown but not rethrown, so the form still opens with whatever
				// fields were already filled.
				MessageBox.Show (err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 取消新增动作
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without assigning anything to ClientAccount.
			this.Close();
		}

		/// <summary>
		/// 执行确认新增动作
		/// </summary>		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			//检查
			if (!CheckNew()) return;

			//确认
			ClientAccount.AccountId=txtAccountId.Text;
			// The id and name come from the built read-only boxes, not from the raw code and name
			// the user entered.
			ClientAccount.AccountName=txtAccountName.Text;
			ClientAccount.AccountGrade=txtAccountGrade.Text;
			ClientAccount.AccountTypeName=dr["AccountTypeName"].ToString();

			// The parent grade decides which segment the chosen code fills. Parent grade 1 puts it
			// in AccountId2, grade 2 in AccountId3, and any other grade in AccountId4, with the
			// higher segments copied from the parent row.
			if (dr["AccountGrade"].ToString()=="1")
			{
				ClientAccount.AccountId1=dr["AccountId1"].ToString();
				ClientAccount.AccountId2=cboAccountIdNext.SelectedItem.ToString();
			}
			else if (dr["AccountGrade"].ToString()=="2")
			{
				ClientAccount.AccountId1=dr["AccountId1"].ToString();
				ClientAccount.AccountId2=dr["AccountId2"].ToString();
				ClientAccount.AccountId3=cboAccountIdNext.SelectedItem.ToString();
			}
			else 
			{	
				ClientAccount.AccountId1=dr["AccountId1"].ToString();
				ClientAccount.AccountId2=dr["AccountId2"].ToString();
				ClientAccount.AccountId3=dr["AccountId3"].ToString();
				ClientAccount.AccountId4=cboAccountIdNext.SelectedItem.ToString();
			}

			this.Close();
		}

		/// <summary>
		/// 检查科目信息是否完整
		/// </summary>
		private bool CheckNew()
		{
			// In a DropDownList combo, Text is empty only while no code is selected, which
			// includes the case where the list was never filled.
			if (cboAccountIdNext.Text=="")
			{
				MessageBox.Show ("请选择科目编号","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			else if (txtAccountNameNext.Text=="")
			{
				MessageBox.Show ("请输入科目名称","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 设置科目名称
		/// </summary>		
		private void txtAccountNameNext_TextChanged(object sender, System.EventArgs e)
		{
			// Rebuilds the full name on every keystroke, so parent "Cash" and input "Petty" give
			// "Cash-Petty".
			txtAccountName.Text=dr["AccountName"].ToString()+"-"+txtAccountNameNext.Text;
		}

		/// <summary>
		/// 设置科目编号
		/// </summary>		
		private void cboAccountIdNext_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Appends the chosen code to the parent id, so "1001" and "005" give "1001005".
			txtAccountId.Text=dr["AccountId"].ToString()+cboAccountIdNext.SelectedItem.ToString();
		}

		#endregion

	}
}
