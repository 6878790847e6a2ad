/*
 * Shows the passed department table in a read-only grid as a modal picker. Load wraps the table in
 * a DataView, applies a two-column style and binds the view to the grid. Double-clicking a row
 * writes that row's id and name into the static Assist fields and closes the form. Closing by
 * Enter or Esc leaves those fields untouched, so the caller can tell a pick from a cancel.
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
	/// 选择部门
	/// </summary>
	public class frmDepartmentChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgDepartment;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttDepartment;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_Departments=null;
		/// <summary>
		/// Created in Load and null until then, which is why the double-click handler tests it
		/// before using dv.Count.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.departmentId、Assist.departmentName，由调用窗体读取
		/// </summary>
		public frmDepartmentChoose(DataTable iStockSellStorage_Departments)
		{
			InitializeComponent();
			stockSellStorage_Departments=iStockSellStorage_Departments;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDepartmentChoose));
			this.dgDepartment = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttDepartment = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgDepartment)).BeginInit();
			this.SuspendLayout();
			// 
			// dgDepartment
			// 
			this.dgDepartment.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDepartment.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgDepartment.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgDepartment.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDepartment.CaptionText = "               部门列表";
			this.dgDepartment.DataMember = "";
			this.dgDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDepartment.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDepartment.Location = new System.Drawing.Point(0, 0);
			this.dgDepartment.Name = "dgDepartment";
			this.dgDepartment.Size = new System.Drawing.Size(288, 253);
			this.dgDepartment.TabIndex = 26;
			this.ttDepartment.SetToolTip(this.dgDepartment, "双击选择部门");
			this.dgDepartment.DoubleClick += new System.EventHandler(this.dgDepartment_DoubleClick);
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
			// frmDepartmentChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgDepartment);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDepartmentChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择部门";
			this.Load += new System.EventHandler(this.frmDepartmentChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDepartment)).EndInit();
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
			DataGridTableStyle StockSellStorage_DepartmentsTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_DepartmentsTable.MappingName="StockSellStorage_Departments";
			StockSellStorage_DepartmentsTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtDepartmentId=new DataGridTextBoxColumn();
			dgTxtDepartmentId.HeaderText="部门编号";
			dgTxtDepartmentId.MappingName="DepartmentId";
			dgTxtDepartmentId.Width=105;
			dgTxtDepartmentId.NullText="";
			dgTxtDepartmentId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtDepartmentName=new DataGridTextBoxColumn();
			dgTxtDepartmentName.HeaderText="部门名称";
			dgTxtDepartmentName.MappingName="DepartmentName";
			dgTxtDepartmentName.Width=125;
			dgTxtDepartmentName.NullText="";
			dgTxtDepartmentName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取）
			StockSellStorage_DepartmentsTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtDepartmentId,dgTxtDepartmentName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_DepartmentsTable);
		}

		private void frmDepartmentChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Binding a view rather than the table lets the double-click handler compare the
				// grid row number with dv.Count.
				dv=new DataView(stockSellStorage_Departments);
				CreateStyles(dgDepartment);
				dgDepartment.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgDepartment.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// A failure here leaves the grid unbound, so dv.Count stays 0 and double-clicking
				// selects nothing.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgDepartment_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgDepartment.CurrentCell.RowNumber<dv.Count)
				{
					// The grid indexer reads by displayed column position, so this depends on the
					// style putting DepartmentId at column 0 and DepartmentName at column 1.
					Assist.departmentId=dgDepartment[dgDepartment.CurrentCell.RowNumber,0].ToString();
					Assist.departmentName=dgDepartment[dgDepartment.CurrentCell.RowNumber,1].ToString();
					// No DialogResult is set. The caller checks whether Assist.departmentId is
					// non-empty to know that a department was picked.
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
