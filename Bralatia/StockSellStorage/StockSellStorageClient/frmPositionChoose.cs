/*
 * Shows a read-only grid of positions from the table passed to the constructor and lets the user
 * pick one by double-clicking a row. The Load handler wraps that table in a DataView, installs a
 * table style mapped to StockSellStorage_Positions and binds the view. The double-click handler
 * reads grid columns 0 and 1 of the current row into Assist.positionId and Assist.positionName and
 * closes the form. Closing with Enter or Esc writes nothing to Assist.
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
	/// 选择职务
	/// </summary>
	public class frmPositionChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgPosition;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttPosition;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_Positions=null;
		/// <summary>
		/// Created in the Load handler; if that handler fails before the assignment it stays null
		/// and double-clicking writes nothing.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.positionId、Assist.positionName，由调用窗体读取
		/// </summary>
		public frmPositionChoose(DataTable iStockSellStorage_Positions)
		{
			InitializeComponent();
			// Only stored here; the view and the binding are built in the Load handler, after
			// InitializeComponent has created the grid.
			stockSellStorage_Positions=iStockSellStorage_Positions;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPositionChoose));
			this.dgPosition = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttPosition = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgPosition)).BeginInit();
			this.SuspendLayout();
			// 
			// dgPosition
			// 
			this.dgPosition.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgPosition.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgPosition.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgPosition.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPosition.CaptionText = "               职务列表";
			this.dgPosition.DataMember = "";
			this.dgPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgPosition.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPosition.Location = new System.Drawing.Point(0, 0);
			this.dgPosition.Name = "dgPosition";
			this.dgPosition.Size = new System.Drawing.Size(288, 253);
			this.dgPosition.TabIndex = 26;
			this.ttPosition.SetToolTip(this.dgPosition, "双击选择职务");
			this.dgPosition.DoubleClick += new System.EventHandler(this.dgPosition_DoubleClick);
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
			// frmPositionChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgPosition);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPositionChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择职务";
			this.Load += new System.EventHandler(this.frmPositionChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgPosition)).EndInit();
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
			DataGridTableStyle StockSellStorage_PositionsTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_PositionsTable.MappingName="StockSellStorage_Positions";
			StockSellStorage_PositionsTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtPositionId=new DataGridTextBoxColumn();
			dgTxtPositionId.HeaderText="职务编号";
			dgTxtPositionId.MappingName="PositionId";
			dgTxtPositionId.Width=105;
			dgTxtPositionId.NullText="";
			dgTxtPositionId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtPositionName=new DataGridTextBoxColumn();
			dgTxtPositionName.HeaderText="职务名称";
			dgTxtPositionName.MappingName="PositionName";
			dgTxtPositionName.Width=125;
			dgTxtPositionName.NullText="";
			dgTxtPositionName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取）
			StockSellStorage_PositionsTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtPositionId,dgTxtPositionName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_PositionsTable);
		}

		private void frmPositionChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_Positions);
				CreateStyles(dgPosition);
				dgPosition.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgPosition.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// Errors are only shown; the form stays open and the user can still close it with
				// Enter or Esc.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgPosition_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgPosition.CurrentCell.RowNumber<dv.Count)
				{
					// The indexer reads through the table style, so column 0 is PositionId and
					// column 1 is PositionName; ToString turns a DBNull cell into an empty string.
					Assist.positionId=dgPosition[dgPosition.CurrentCell.RowNumber,0].ToString();
					Assist.positionName=dgPosition[dgPosition.CurrentCell.RowNumber,1].ToString();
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
