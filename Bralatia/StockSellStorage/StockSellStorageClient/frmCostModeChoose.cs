/*
 * Shows the cost-mode table handed in by the caller in a read-only grid and lets the user pick a
 * row by double-clicking it. Load wraps the table in a DataView, adds a two-column table style
 * keyed on the table name, and then binds the grid. Double-click writes the row's id and name to
 * the static Assist.costModeId and Assist.costModeName and closes the form, and the caller reads
 * those fields afterwards. Enter or Esc closes through the zero-size button and leaves both fields
 * unchanged.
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
	/// 选择费用
	/// </summary>
	public class frmCostModeChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgCostMode;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttCostMode;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_CostModes=null;
		/// <summary>
		/// Null until Load succeeds; double-click ignores input while it is null.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.costModeId、Assist.costModeName，由调用窗体读取
		/// </summary>
		public frmCostModeChoose(DataTable iStockSellStorage_CostModes)
		{
			InitializeComponent();
			// Stored only; it is bound in Load after the style is added.
			stockSellStorage_CostModes=iStockSellStorage_CostModes;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostModeChoose));
			this.dgCostMode = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttCostMode = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgCostMode)).BeginInit();
			this.SuspendLayout();
			// 
			// dgCostMode
			// 
			this.dgCostMode.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgCostMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgCostMode.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgCostMode.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgCostMode.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCostMode.CaptionText = "               费用列表";
			this.dgCostMode.DataMember = "";
			this.dgCostMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCostMode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCostMode.Location = new System.Drawing.Point(0, 0);
			this.dgCostMode.Name = "dgCostMode";
			this.dgCostMode.Size = new System.Drawing.Size(288, 253);
			this.dgCostMode.TabIndex = 26;
			this.ttCostMode.SetToolTip(this.dgCostMode, "双击选择费用");
			this.dgCostMode.DoubleClick += new System.EventHandler(this.dgCostMode_DoubleClick);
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
			// frmCostModeChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgCostMode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCostModeChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择费用";
			this.Load += new System.EventHandler(this.frmCostModeChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCostMode)).EndInit();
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
			DataGridTableStyle StockSellStorage_CostModesTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_CostModesTable.MappingName="StockSellStorage_CostModes";
			StockSellStorage_CostModesTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtCostModeId=new DataGridTextBoxColumn();
			dgTxtCostModeId.HeaderText="费用编号";
			// Column names must exist in the passed table, or the column does not show.
			dgTxtCostModeId.MappingName="CostModeId";
			dgTxtCostModeId.Width=105;
			dgTxtCostModeId.NullText="";
			dgTxtCostModeId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtCostModeName=new DataGridTextBoxColumn();
			dgTxtCostModeName.HeaderText="费用名称";
			dgTxtCostModeName.MappingName="CostModeName";
			dgTxtCostModeName.Width=125;
			dgTxtCostModeName.NullText="";
			dgTxtCostModeName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取）
			StockSellStorage_CostModesTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtCostModeId,dgTxtCostModeName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_CostModesTable);
		}

		private void frmCostModeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_CostModes);
				CreateStyles(dgCostMode);
				// Binding after the style is added makes only the id and name columns appear, at
				// grid indexes 0 and 1.
				dgCostMode.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgCostMode.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The grid indexer reads displayed columns, so indexes 0 and 1 follow the style order
		/// above. With 4 rows, RowNumber 0–3 is accepted.
		/// </summary>
		private void dgCostMode_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgCostMode.CurrentCell.RowNumber<dv.Count)
				{
					// Id and name are both set before closing; if reading the name throws, the id
					// has already changed.
					Assist.costModeId=dgCostMode[dgCostMode.CurrentCell.RowNumber,0].ToString();
					Assist.costModeName=dgCostMode[dgCostMode.CurrentCell.RowNumber,1].ToString();
					this.Close();
				}
			}
			catch(Exception ex)
			{
				// On error the form stays open.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
