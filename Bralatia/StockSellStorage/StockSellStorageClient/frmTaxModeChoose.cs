/*
 * Lets the user pick a tax mode from a table handed in by the calling form. The constructor only
 * keeps the table; on Load it is wrapped in a DataView, given its column styles and bound to a
 * read-only grid. Double-clicking a row copies its first two displayed cells into Assist.taxModeId
 * and Assist.taxModeName and closes the form. Enter or Esc closes the form without touching those
 * two fields.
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
	/// 选择税金类型
	/// </summary>
	public class frmTaxModeChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgTaxMode;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttTaxMode;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_TaxModes=null;
		/// <summary>
		/// Created in Load; it stays null if Load fails before creating it, and the double-click
		/// handler checks for that.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.taxModeId、Assist.taxModeName，由调用窗体读取
		/// </summary>
		public frmTaxModeChoose(DataTable iStockSellStorage_TaxModes)
		{
			InitializeComponent();
			stockSellStorage_TaxModes=iStockSellStorage_TaxModes;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTaxModeChoose));
			this.dgTaxMode = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttTaxMode = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxMode)).BeginInit();
			this.SuspendLayout();
			// 
			// dgTaxMode
			// 
			this.dgTaxMode.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgTaxMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTaxMode.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgTaxMode.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgTaxMode.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxMode.CaptionText = "               税金类型列表";
			this.dgTaxMode.DataMember = "";
			this.dgTaxMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgTaxMode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxMode.Location = new System.Drawing.Point(0, 0);
			this.dgTaxMode.Name = "dgTaxMode";
			this.dgTaxMode.Size = new System.Drawing.Size(288, 253);
			this.dgTaxMode.TabIndex = 26;
			this.ttTaxMode.SetToolTip(this.dgTaxMode, "双击选择税金类型");
			this.dgTaxMode.DoubleClick += new System.EventHandler(this.dgTaxMode_DoubleClick);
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
			// frmTaxModeChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgTaxMode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTaxModeChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择税金类型";
			this.Load += new System.EventHandler(this.frmTaxModeChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxMode)).EndInit();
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
			DataGridTableStyle StockSellStorage_TaxModesTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_TaxModesTable.MappingName="StockSellStorage_TaxModes";
			StockSellStorage_TaxModesTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtTaxModeId=new DataGridTextBoxColumn();
			dgTxtTaxModeId.HeaderText="税金类型编号";
			dgTxtTaxModeId.MappingName="TaxModeId";
			dgTxtTaxModeId.Width=105;
			dgTxtTaxModeId.NullText="";
			dgTxtTaxModeId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtTaxModeName=new DataGridTextBoxColumn();
			dgTxtTaxModeName.HeaderText="税金类型名称";
			dgTxtTaxModeName.MappingName="TaxModeName";
			dgTxtTaxModeName.Width=125;
			dgTxtTaxModeName.NullText="";
			dgTxtTaxModeName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取）
			StockSellStorage_TaxModesTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtTaxModeId,dgTxtTaxModeName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_TaxModesTable);
		}

		private void frmTaxModeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_TaxModes);
				CreateStyles(dgTaxMode);
				dgTaxMode.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgTaxMode.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// A failure during setup is reported and the form stays open; if it happened
				// before DataSource was set, the grid shows no rows.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgTaxMode_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgTaxMode.CurrentCell.RowNumber<dv.Count)
				{
					// Cells are read by displayed position: double-clicking the third row gives
					// RowNumber 2, so the id comes from cell (2,0) and the name from cell (2,1).
					Assist.taxModeId=dgTaxMode[dgTaxMode.CurrentCell.RowNumber,0].ToString();
					Assist.taxModeName=dgTaxMode[dgTaxMode.CurrentCell.RowNumber,1].ToString();
					// The choice reaches the caller through the two Assist fields, which this form
					// sets but never clears, so a later close without a choice leaves the earlier
					// values in place.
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
