/*
 * Shows a caller-supplied role table in a read-only grid. On double-click it copies the current
 * row's id and name into the shared Assist.roleId and Assist.roleName, then closes. The
 * constructor only stores the table; the DataView, column styles and binding are set up in Load.
 * The column order built there fixes grid column 0 as the id and column 1 as the name.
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
	/// 选择角色
	/// </summary>
	public class frmRoleChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgRole;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttRole;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_Roles=null;
		/// <summary>
		/// Created in Load over the stored table. It stays null if Load failed before that point,
		/// which the double-click handler checks.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.roleId、Assist.roleName，由调用窗体读取
		/// </summary>
		public frmRoleChoose(DataTable iStockSellStorage_Roles)
		{
			InitializeComponent();
			stockSellStorage_Roles=iStockSellStorage_Roles;
		}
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRoleChoose));
			this.dgRole = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttRole = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgRole)).BeginInit();
			this.SuspendLayout();
			// 
			// dgRole
			// 
			this.dgRole.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgRole.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgRole.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgRole.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRole.CaptionText = "               角色列表";
			this.dgRole.DataMember = "";
			this.dgRole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgRole.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRole.Location = new System.Drawing.Point(0, 0);
			this.dgRole.Name = "dgRole";
			this.dgRole.Size = new System.Drawing.Size(288, 253);
			this.dgRole.TabIndex = 26;
			this.ttRole.SetToolTip(this.dgRole, "双击选择角色");
			this.dgRole.DoubleClick += new System.EventHandler(this.dgRole_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(48, 152);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 27;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmRoleChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgRole);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRoleChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择角色";
			this.Load += new System.EventHandler(this.frmRoleChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgRole)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体事件
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// btnExit 大小为 0x0，既是 AcceptButton 又是 CancelButton：回车或 Esc 关闭窗口，不作选择
			this.Close();
		}

		//格式化数据网格的方法
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle StockSellStorage_RolesTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_RolesTable.MappingName="StockSellStorage_Roles";
			StockSellStorage_RolesTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtRoleId=new DataGridTextBoxColumn();
			dgTxtRoleId.HeaderText="角色编号";
			dgTxtRoleId.MappingName="RoleId";
			dgTxtRoleId.Width=105;
			dgTxtRoleId.NullText="";
			dgTxtRoleId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtRoleName=new DataGridTextBoxColumn();
			dgTxtRoleName.HeaderText="角色名称";
			dgTxtRoleName.MappingName="RoleName";
			dgTxtRoleName.Width=125;
			dgTxtRoleName.NullText="";
			dgTxtRoleName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取）
			StockSellStorage_RolesTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtRoleId,dgTxtRoleName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_RolesTable);
		}

		private void frmRoleChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_Roles);
				CreateStyles(dgRole);
				dgRole.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgRole.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// Errors are only reported, and the form stays open. A later double-click still
				// checks dv before reading anything.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgRole_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgRole.CurrentCell.RowNumber<dv.Count)
				{
					// The grid indexer reads through the bound view at the current row, so it
					// follows any sort applied in the grid. A DBNull value becomes an empty
					// string.
					Assist.roleId=dgRole[dgRole.CurrentCell.RowNumber,0].ToString();
					Assist.roleName=dgRole[dgRole.CurrentCell.RowNumber,1].ToString();
					// Closing any other way leaves Assist.roleId and Assist.roleName at whatever
					// they held before the form opened.
					this.Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
