/*
 * Shows a read-only grid of products from the table passed to the constructor and lets the user
 * pick one by double-clicking a row. The Load handler wraps the table in a DataView, builds a
 * table style mapped to StockSellStorage_Products and binds the view. The style always shows
 * ProductId and ProductName, and adds price, quantity and sum columns only when the passed table
 * contains them, so the same form serves short and full product tables. The double-click handler
 * writes columns 0 and 1 of the current row into Assist.productId and Assist.productName and
 * closes; Enter or Esc closes without writing.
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
	/// 选择商品
	/// </summary>
	public class frmProductChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgProduct;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttProduct;
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_Products=null;
		/// <summary>
		/// Created in the Load handler; stays null if that handler fails first, and the
		/// double-click handler then makes no selection.
		/// </summary>
		private DataView dv=null;

		/// <summary>
		/// 选中的编号和名称放入 Assist.productId、Assist.productName，由调用窗体读取
		/// </summary>
		public frmProductChoose(DataTable iStockSellStorage_Products)
		{
			InitializeComponent();
			stockSellStorage_Products=iStockSellStorage_Products;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductChoose));
			this.dgProduct = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttProduct = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// dgProduct
			// 
			this.dgProduct.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProduct.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProduct.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgProduct.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProduct.CaptionText = "                               商品列表";
			this.dgProduct.DataMember = "";
			this.dgProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgProduct.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProduct.Location = new System.Drawing.Point(0, 0);
			this.dgProduct.Name = "dgProduct";
			this.dgProduct.Size = new System.Drawing.Size(552, 360);
			this.dgProduct.TabIndex = 26;
			this.ttProduct.SetToolTip(this.dgProduct, "双击选择商品");
			this.dgProduct.DoubleClick += new System.EventHandler(this.dgProduct_DoubleClick);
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
			// frmProductChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(552, 360);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgProduct);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProductChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择商品";
			this.Load += new System.EventHandler(this.frmProductChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).EndInit();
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
			DataGridTableStyle StockSellStorage_ProductsTable=new DataGridTableStyle();
			// 必须与传入数据表的表名相同，否则网格不用此样式
			StockSellStorage_ProductsTable.MappingName="StockSellStorage_Products";
			StockSellStorage_ProductsTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtProductId=new DataGridTextBoxColumn();
			dgTxtProductId.HeaderText="商品编号";
			dgTxtProductId.MappingName="ProductId";
			dgTxtProductId.Width=105;
			dgTxtProductId.NullText="";
			dgTxtProductId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtProductName=new DataGridTextBoxColumn();
			dgTxtProductName.HeaderText="商品名称";
			dgTxtProductName.MappingName="ProductName";
			dgTxtProductName.Width=135;
			dgTxtProductName.NullText="";
			dgTxtProductName.Alignment=HorizontalAlignment.Left;

			//添加到集合中（第 0 列为编号，第 1 列为名称，双击时按此位置读取；CompanyId 不显示）
			StockSellStorage_ProductsTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtProductId,dgTxtProductName});
			// 传入的数据表带有价格、库存时一并显示（GetShortProducts），否则只显示编号和名称
			AddColumnIfExists(StockSellStorage_ProductsTable,"ProductPrice","进货价格","N2");
			// The three optional columns follow in this order as grid columns 2 to 4 when present;
			// only columns 0 and 1 are read on double-click, so they can be added or removed
			// without changing the selection.
			AddColumnIfExists(StockSellStorage_ProductsTable,"ProductQuantity","库存数量","");
			AddColumnIfExists(StockSellStorage_ProductsTable,"ProductSum","库存金额","N2");
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_ProductsTable);
		}

		/// <summary>
		/// Checks the table stored by the constructor, not the style, so it can only run after the
		/// constructor. Each added column is 80 pixels wide and right-aligned, and the format
		/// string goes to the column as is: "N2" shows two decimals with group separators, e.g.
		/// 1234.5 as 1,234.50 in a culture using those separators, while "" leaves the default
		/// text.
		/// </summary>
		private void AddColumnIfExists(DataGridTableStyle dgts,string columnName,string headerText,string format)
		{
			if(stockSellStorage_Products.Columns.Contains(columnName))
			{
				DataGridTextBoxColumn dgTxtColumn=new DataGridTextBoxColumn();
				dgTxtColumn.HeaderText=headerText;
				dgTxtColumn.MappingName=columnName;
				dgTxtColumn.Width=80;
				dgTxtColumn.NullText="";
				dgTxtColumn.Alignment=HorizontalAlignment.Right;
				dgTxtColumn.Format=format;
				dgts.GridColumnStyles.Add(dgTxtColumn);
			}
		}

		private void frmProductChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv=new DataView(stockSellStorage_Products);
				CreateStyles(dgProduct);
				dgProduct.DataSource=dv;
				// 只读，双击时选中行而不是编辑单元格
				dgProduct.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				// Errors are only shown; the form stays open and can still be closed with Enter or
				// Esc.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgProduct_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 列表为空时不作选择
				if(dv!=null && dgProduct.CurrentCell.RowNumber<dv.Count)
				{
					// Column positions come from the table style, so 0 is ProductId and 1 is
					// ProductName whichever optional columns were added; a DBNull cell becomes an
					// empty string.
					Assist.productId=dgProduct[dgProduct.CurrentCell.RowNumber,0].ToString();
					Assist.productName=dgProduct[dgProduct.CurrentCell.RowNumber,1].ToString();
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
