/*
 * Shows a read-only grid of customers from a caller-supplied DataTable with a temporary "(无客户)"
 * row (id "-1") appended, and records the customer that is double-clicked. Without a target row,
 * the chosen id and name go to static fields of StockSellStorageBusiness.Assist. With a target
 * row, the id is written into that row's CustomerId, as DBNull for the placeholder, and only the
 * name goes to Assist. The table is the caller's own object, so the placeholder is added to it
 * directly and then undone with RejectChanges when the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmCustomerChoose 的摘要说明。
	/// </summary>
	public class frmCustomerChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgCustomer;
		private System.Windows.Forms.Button btnExit;
		private System.Data.DataTable stockSellStorage_Customers = null;
		private System.Data.DataRow dr = null;
		private System.Windows.Forms.ToolTip ttCustomer;
		private System.ComponentModel.IContainer components;

		public frmCustomerChoose(System.Data.DataTable iStockSellStorage_Customers)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			stockSellStorage_Customers = iStockSellStorage_Customers;
		}
		public frmCustomerChoose(System.Data.DataTable iStockSellStorage_Customers,System.Data.DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			stockSellStorage_Customers = iStockSellStorage_Customers;
			dr= iDr;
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCustomerChoose));
			this.dgCustomer = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttCustomer = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomer)).BeginInit();
			this.SuspendLayout();
			// 
			// dgCustomer
			// 
			this.dgCustomer.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgCustomer.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgCustomer.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgCustomer.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCustomer.CaptionText = "                 客户列表";
			this.dgCustomer.DataMember = "";
			this.dgCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCustomer.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCustomer.Location = new System.Drawing.Point(0, 0);
			this.dgCustomer.Name = "dgCustomer";
			this.dgCustomer.Size = new System.Drawing.Size(288, 253);
			this.dgCustomer.TabIndex = 28;
			this.ttCustomer.SetToolTip(this.dgCustomer, "双击选择客户");
			this.dgCustomer.DoubleClick += new System.EventHandler(this.dgCustomer_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(40, 120);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 29;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmCustomerChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgCustomer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCustomerChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择客户";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCustomerChoose_Closing);
			this.Load += new System.EventHandler(this.frmCustomerChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// btnExit is sized 0x0 and serves as both AcceptButton and CancelButton, so Enter or Esc
		/// closes the form through this handler without making a choice.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			RemoveRow();
			this.Close();
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			// MappingName must match the table's TableName for this style to apply. The
			// double-click handler reads cells by index 0 and 1, which relies on this id-then-name
			// column order.
			ts1.MappingName = "StockSellStorage_Customers";
			ts1.HeaderBackColor = System.Drawing.Color.Ivory; 
		
			DataGridTextBoxColumn column1 = new DataGridTextBoxColumn();
			column1.HeaderText = "客户编号";
			column1.MappingName = "CustomerId";  
			column1.Width = 105;  
			column1.NullText = "";
			column1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			DataGridTextBoxColumn column2 = new DataGridTextBoxColumn();
			column2.HeaderText = "客户名称";
			column2.MappingName = "CustomerName";  
			column2.Width = 125;  
			column2.NullText = "";
			column2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {column1,column2});
			dg.TableStyles.Add(ts1); 
		}

		private void frmCustomerChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// AddRow runs before the view is built, so the placeholder shows as the last row.
				// The table must have CustomerId and CustomerName columns that accept the string
				// values set there.
				AddRow();
				System.Data.DataView dv=new System.Data.DataView(this.stockSellStorage_Customers);
				CreateStyles(this.dgCustomer); 
				this.dgCustomer.DataSource = dv;
				this.dgCustomer.ReadOnly = true;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The current cell's row number picks the customer, and cells are read as strings by
		/// column index.
		/// </summary>
		private void dgCustomer_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr == null)
				{
					StockSellStorageBusiness.Assist.customerId=this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,0].ToString();
					StockSellStorageBusiness.Assist.customerName=this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					// "-1" is the placeholder's id, so choosing "(无客户)" clears the target's
					// CustomerId to DBNull instead of storing "-1".
					if(this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,0].ToString()=="-1")
					{
						dr["CustomerId"]=System.DBNull.Value;
						StockSellStorageBusiness.Assist.customerName=this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,1].ToString();
					}
					else
					{
						dr["CustomerId"]=this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,0].ToString();
						StockSellStorageBusiness.Assist.customerName=this.dgCustomer[this.dgCustomer.CurrentCell.RowNumber,1].ToString();
					}
				}
				// Closing runs RemoveRow again, and that second RejectChanges finds nothing left
				// to undo.
				RemoveRow();
				this.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void frmCustomerChoose_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RemoveRow();
		}
		private void AddRow()
		{
			System.Data.DataRow r = stockSellStorage_Customers.NewRow();
			r["CustomerId"] = "-1";
			r["CustomerName"] = "(无客户)";
			stockSellStorage_Customers.Rows.Add(r);
		}
		private void RemoveRow()
		{
			// RejectChanges undoes every uncommitted change in the table, not just the
			// placeholder: added rows are removed and modified rows go back to their original
			// values, including changes the caller made before opening this form.
			stockSellStorage_Customers.RejectChanges();
		}
	}
}
