/*
 * Shows the account-summary table handed in by the caller in a read-only grid and lets the user
 * pick one row by double-clicking it. Load wraps the table in a DataView, adds a table style keyed
 * on the table name, and then binds the grid. Double-click copies the Remark text of the current
 * row into the static Assist.accountSummary and closes the form, and the caller reads that field
 * afterwards. Enter or Esc closes through the zero-size button without writing anything, so the
 * field keeps whatever value it held before.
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
	/// 选择摘要
	/// </summary>
	public class frmAccountSummaryChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgAccountSummary;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttAccountSummary;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_AccountSummarys=null;
		/// <summary>
		/// Stays null until Load succeeds; the double-click handler checks for null so a failed
		/// load cannot be selected from.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的摘要文字放入 Assist.accountSummary，由调用窗体读取
		/// </summary>
		public frmAccountSummaryChoose(DataTable iStockSellStorage_AccountSummarys)
		{
			InitializeComponent();
			// Only stored here; the table is not bound until Load, after the grid's style has been
			// added.
			stockSellStorage_AccountSummarys=iStockSellStorage_AccountSummarys;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAccountSummaryChoose));
			this.dgAccountSummary = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttAccountSummary = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountSummary)).BeginInit();
			this.SuspendLayout();
			// 
			// dgAccountSummary
			// 
			this.dgAccountSummary.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgAccountSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgAccountSummary.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgAccountSummary.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgAccountSummary.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountSummary.CaptionText = "                       记帐凭证摘要列表";
			this.dgAccountSummary.DataMember = "";
			this.dgAccountSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgAccountSummary.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAccountSummary.Location = new System.Drawing.Point(0, 0);
			this.dgAccountSummary.Name = "dgAccountSummary";
			this.dgAccountSummary.Size = new System.Drawing.Size(408, 253);
			this.dgAccountSummary.TabIndex = 26;
			this.ttAccountSummary.SetToolTip(this.dgAccountSummary, "双击选择摘要");
			this.dgAccountSummary.DoubleClick += new System.EventHandler(this.dgAccountSummary_DoubleClick);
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
			// frmAccountSummaryChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(408, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgAccountSummary);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccountSummaryChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择摘要";
			this.Load += new System.EventHandler(this.frmAccountSummaryChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAccountSummary)).EndInit();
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
			DataGridTableStyle StockSellStorage_AccountSummarysTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_AccountSummarysTable.MappingName="StockSellStorage_AccountSummarys";
			StockSellStorage_AccountSummarysTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtAccountSummaryId=new DataGridTextBoxColumn();
			dgTxtAccountSummaryId.HeaderText="记帐凭证编号";
			// Must match a column name in the passed table, otherwise that column is not shown.
			dgTxtAccountSummaryId.MappingName="AccountSummaryId";
			dgTxtAccountSummaryId.Width=105;
			dgTxtAccountSummaryId.NullText="";
			dgTxtAccountSummaryId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtRemark=new DataGridTextBoxColumn();
			dgTxtRemark.HeaderText="记帐凭证摘要";
			dgTxtRemark.MappingName="Remark";
			dgTxtRemark.Width=250;
			dgTxtRemark.NullText="";
			dgTxtRemark.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为摘要，双击时按此位置读取）
			StockSellStorage_AccountSummarysTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtAccountSummaryId,dgTxtRemark});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_AccountSummarysTable);
		}

		private void frmAccountSummaryChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_AccountSummarys);
				CreateStyles(dgAccountSummary);
				// The style is added before binding, so the grid shows only these two columns in
				// this order.
				dgAccountSummary.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgAccountSummary.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// On failure the grid may stay unbound, and double-click then selects nothing or
				// is caught below.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The indexer reads through the grid's displayed columns, so index 1 means the second
		/// style column (Remark), whatever the table's own column order. With 3 rows, RowNumber 0–2
		/// passes the check and anything else is ignored.
		/// </summary>
		private void dgAccountSummary_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgAccountSummary.CurrentCell.RowNumber<dv.Count)
				{
					// 调用窗体只要摘要文字（Remark 列），不要编号
					Assist.accountSummary=dgAccountSummary[dgAccountSummary.CurrentCell.RowNumber,1].ToString();
					// Closed without setting DialogResult, so callers learn of a choice only
					// through the static field.
					this.Close();
				}
			}
			catch(Exception ex)
			{
				// Any error leaves Assist.accountSummary unchanged and keeps the form open.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
