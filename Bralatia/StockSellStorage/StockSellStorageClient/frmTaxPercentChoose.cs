/*
 * Offers a fixed pick-list of three tax percentages in a read-only grid and hands the chosen one
 * back through the static Assist.taxPercent. The Load handler builds an in-memory table, attaches
 * a column style keyed on that table's name and binds a view of it to the grid. A double-click
 * then reads the first column of the current row, stores it and closes the form. The double-click
 * does nothing until Load has succeeded, because it checks the view that Load assigns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmTaxPercentChoose 的摘要说明。
	/// </summary>
	public class frmTaxPercentChoose : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null unless the Load handler gets as far as creating the view; the double-click
		/// handler uses this as its sign that the grid holds data.
		/// </summary>
		private DataView dataView = null;
		private System.Windows.Forms.DataGrid dgTaxPercent;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttTaxPercent;
		private System.ComponentModel.IContainer components;

		public frmTaxPercentChoose()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTaxPercentChoose));
			this.dgTaxPercent = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttTaxPercent = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxPercent)).BeginInit();
			this.SuspendLayout();
			// 
			// dgTaxPercent
			// 
			this.dgTaxPercent.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgTaxPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTaxPercent.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgTaxPercent.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgTaxPercent.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxPercent.CaptionText = "                           增值税率";
			this.dgTaxPercent.DataMember = "";
			this.dgTaxPercent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgTaxPercent.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxPercent.Location = new System.Drawing.Point(0, 0);
			this.dgTaxPercent.Name = "dgTaxPercent";
			this.dgTaxPercent.Size = new System.Drawing.Size(400, 221);
			this.dgTaxPercent.TabIndex = 23;
			this.ttTaxPercent.SetToolTip(this.dgTaxPercent, "双击选择增值税率");
			this.dgTaxPercent.DoubleClick += new System.EventHandler(this.dgTaxPercent_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(32, 64);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 24;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmTaxPercentChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(400, 221);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgTaxPercent);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTaxPercentChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择增值税率";
			this.Load += new System.EventHandler(this.frmTaxPercentChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxPercent)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		/// <summary>
		/// The table style's MappingName must equal the DataTable name "TaxPercents" built in Load,
		/// or the grid ignores the style and shows default columns. The order of the two column
		/// styles decides which one is column 0 in the double-click handler.
		/// </summary>
		private void CreateStyles( DataGrid	dg )
		{
			DataGridTableStyle myTableStyle = new DataGridTableStyle();
			myTableStyle.MappingName			  = "TaxPercents";
			myTableStyle.HeaderBackColor			  = Color.Ivory;

			DataGridTextBoxColumn myColumnStyle1	  = new DataGridTextBoxColumn();
			myColumnStyle1.HeaderText		  = "增值税率";
			myColumnStyle1.MappingName    = "TaxPercent";
			myColumnStyle1.Width			  = 100;
			myColumnStyle1.NullText			  = "";
			myColumnStyle1.Alignment		  = HorizontalAlignment.Left;

			DataGridTextBoxColumn myColumnStyle2	  = new DataGridTextBoxColumn();
			myColumnStyle2.HeaderText  = "税率说明";
			myColumnStyle2.MappingName = "Remark";
			myColumnStyle2.Width	   = 250;
			myColumnStyle2.NullText	   = "";
			myColumnStyle2.Alignment   = HorizontalAlignment.Left;

			myTableStyle.GridColumnStyles.AddRange( new DataGridColumnStyle[] 
			{myColumnStyle1, myColumnStyle2} );
			dg.TableStyles.Add( myTableStyle );
		}

		private void dgTaxPercent_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (dataView != null)
				{
					// Column 0 is TaxPercent because of the style order. For example,
					// double-clicking the third row gives RowNumber 2 and cell value 17, so
					// Assist.taxPercent becomes 17. Any exception, such as having no current row,
					// is shown below and the form stays open.
					Assist.taxPercent = Convert.ToInt32(dgTaxPercent[dgTaxPercent.CurrentCell.RowNumber,0]);
					this.Close();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void frmTaxPercentChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				//创建表结构
				DataTable dataTable = new DataTable("TaxPercents");
				dataTable.Columns.Add( "TaxPercent", 
					System.Type.GetType("System.Int32") );
				dataTable.Columns.Add( "Remark", 
					System.Type.GetType("System.String") );

				DataRow dataRow = dataTable.NewRow();
				dataRow["TaxPercent"] = 0;
				dataRow["Remark"] = "适用年销售额不满180万的普通企业"; 
				dataTable.Rows.Add( dataRow );

				dataRow = dataTable.NewRow();
				dataRow["TaxPercent"] = 13;
				dataRow["Remark"] = "适用年销售额满180万的特殊企业"; 
				dataTable.Rows.Add( dataRow );

				dataRow = dataTable.NewRow();
				dataRow["TaxPercent"] = 17;
				dataRow["Remark"] = "适用年销售额满180万的普通企业"; 
				dataTable.Rows.Add( dataRow );

				dataView = new DataView(dataTable);

				CreateStyles(dgTaxPercent);
				dgTaxPercent.DataSource = dataView ;
				dgTaxPercent.ReadOnly = true ;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}        
		}
	}
}
