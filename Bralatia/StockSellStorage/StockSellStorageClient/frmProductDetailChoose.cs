/*
 * Lets the user pick one product from a caller-supplied product table shown in a read-only grid.
 * On load the table is wrapped in a DataView, given a fixed column layout and bound to the grid.
 * Typing in the name box narrows the view with a LIKE filter. Double-clicking a row copies that
 * row's values into static fields on Assist, or writes its id into a caller-supplied DataRow, and
 * then closes the form. The double-click handler reads cells by column position, so it depends on
 * the column order built in CreateStyles.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using Bralatia.StockSellStorage.StockSellStorageClient;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmProductDetailChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgProduct ;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttProduct;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label lblProductName;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The caller's table, used as the source of the DataView built in Load.
		/// </summary>
		private System.Data.DataTable stockSellStorage_Products = null;
		/// <summary>
		/// When non-null, a double-click writes the product id into this row instead of
		/// Assist.productId; all the other values still go to Assist.
		/// </summary>
		private System.Data.DataRow dr = null;
		/// <summary>
		/// Stays null until Load runs, which is why the filter handler checks it first.
		/// </summary>
		private System.Data.DataView dv = null;

        public frmProductDetailChoose(System.Data.DataTable iStockSellStorage_Products)
		{
			InitializeComponent();
			stockSellStorage_Products = iStockSellStorage_Products;
		}
		public frmProductDetailChoose(System.Data.DataTable iStockSellStorage_Products,System.Data.DataRow iDr)
		{
			InitializeComponent();
			stockSellStorage_Products = iStockSellStorage_Products;
			dr = iDr;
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

		#region 初始化
		/// <summary>
		/// btnExit is sized 0x0 but is both AcceptButton and CancelButton, so Enter or Esc still
		/// clicks it and closes the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductDetailChoose));
			this.dgProduct = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttProduct = new System.Windows.Forms.ToolTip(this.components);
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblProductName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgProduct
			// 
			this.dgProduct.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProduct.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProduct.CaptionFont = new System.Drawing.Font("华文新魏", (float)15, System.Drawing.FontStyle.Bold);
			this.dgProduct.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProduct.CaptionText = "                                                         商品列表";
			this.dgProduct.DataMember = "";
			this.dgProduct.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProduct.Location = new System.Drawing.Point(0, 64);
			this.dgProduct.Name = "dgProduct";
			this.dgProduct.Size = new System.Drawing.Size(744, 360);
			this.dgProduct.TabIndex = 28;
			this.ttProduct.SetToolTip(this.dgProduct, "双击选择商品");
			this.dgProduct.DoubleClick += new System.EventHandler(this.dgProduct_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(80, 144);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 29;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtProductName);
			this.gbQuery.Controls.Add(this.lblProductName);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(0, 8);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(744, 48);
			this.gbQuery.TabIndex = 31;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// txtProductName
			// 
			this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductName.Location = new System.Drawing.Point(64, 16);
			this.txtProductName.MaxLength = 50;
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.Size = new System.Drawing.Size(216, 21);
			this.txtProductName.TabIndex = 0;
			this.txtProductName.Text = "";
			this.txtProductName.TextChanged += new System.EventHandler(this.txtProductName_TextChanged);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(8, 19);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.TabIndex = 1;
			this.lblProductName.Text = "商品名称";
			// 
			// frmProductDetailChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(744, 423);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.dgProduct);
			this.Controls.Add(this.btnExit);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProductDetailChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择商品";
			this.Load += new System.EventHandler(this.frmProductDetailChoose_Load_1);
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 退出
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		#region 建立表格头
		/// <summary>
		/// The table style only takes effect if the bound table's name equals its MappingName;
		/// otherwise the grid falls back to default columns and the positional reads no longer line
		/// up.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgt=new DataGridTableStyle();
			dgt.MappingName="StockSellStorage_Products";
			dgt.HeaderBackColor = Color.Ivory;

			DataGridTextBoxColumn cProductId=new DataGridTextBoxColumn();
			cProductId.HeaderText ="商品编号";
			cProductId.MappingName="ProductId";
			cProductId.Width =105;
			cProductId.NullText ="";
			cProductId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn cProductName=new DataGridTextBoxColumn();
			cProductName.HeaderText ="商品名称";
			cProductName.MappingName="ProductName";
			cProductName.Width =135;
			cProductName.NullText ="";
			cProductName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn cProductCategoryName=new DataGridTextBoxColumn();
			cProductCategoryName.HeaderText ="商品类别";
			cProductCategoryName.MappingName="ProductCategoryName";
			cProductCategoryName.Width =100;
			cProductCategoryName.NullText ="";
			cProductCategoryName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn cProductBatchPrice=new DataGridTextBoxColumn();
			cProductBatchPrice.HeaderText ="批发价格";
			cProductBatchPrice.MappingName="ProductBatchPrice";
			cProductBatchPrice.Width =80;
			cProductBatchPrice.NullText ="";
			cProductBatchPrice.Alignment = HorizontalAlignment.Right;
			cProductBatchPrice.Format = "N2";

			DataGridTextBoxColumn cProductGroceryPrice=new DataGridTextBoxColumn();
			cProductGroceryPrice.HeaderText ="零售价格";
			cProductGroceryPrice.MappingName="ProductGroceryPrice";
			cProductGroceryPrice.Width =80;
			cProductGroceryPrice.NullText ="";
			cProductGroceryPrice.Alignment = HorizontalAlignment.Right;
			cProductGroceryPrice.Format = "N2";

			DataGridTextBoxColumn cProductQuantity=new DataGridTextBoxColumn();
			cProductQuantity.HeaderText ="库存数量";
			cProductQuantity.MappingName="ProductQuantity";
			cProductQuantity.Width =80;
			cProductQuantity.NullText ="";
			cProductQuantity.Alignment = HorizontalAlignment.Right;

			// Zero width hides ProductPrice while keeping it at position 6, where the double-click
			// handler reads it.
			DataGridTextBoxColumn cProductPrice=new DataGridTextBoxColumn();
			cProductPrice.HeaderText ="";
			cProductPrice.MappingName="ProductPrice";
			cProductPrice.Width =0;
			cProductPrice.NullText ="";
			cProductPrice.Alignment = HorizontalAlignment.Right;
			cProductPrice.Format = "N2";

			DataGridTextBoxColumn cProductSum=new DataGridTextBoxColumn();
			cProductSum.HeaderText ="库存金额";
			cProductSum.MappingName="ProductSum";
			cProductSum.Width =80;
			cProductSum.NullText ="";
			cProductSum.Alignment = HorizontalAlignment.Right;
			cProductSum.Format = "N2";


			// This order fixes the column indices 0 to 7 used by dgProduct_DoubleClick.
			dgt.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cProductId,cProductName,cProductCategoryName,cProductBatchPrice,cProductGroceryPrice,cProductQuantity,cProductPrice,cProductSum});
			dg.TableStyles.Add(dgt);
		}
		#endregion

		#region 双击事件获得选中的行
		/// <summary>
		/// Reads the current row by grid position; column 2 (category) is not read. A DBNull or
		/// non-numeric cell makes a Convert call throw, so the error box is shown and the form
		/// stays open.
		/// </summary>
		private void dgProduct_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr == null)
				{
					Assist.productId=dgProduct[dgProduct.CurrentCell.RowNumber,0].ToString();
					Assist.productName=dgProduct[dgProduct.CurrentCell.RowNumber,1].ToString();
					Assist.productBatchPrice=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,3]);
					Assist.productGroceryPrice=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,4]);
					Assist.productQuantity=Convert.ToInt32(dgProduct[dgProduct.CurrentCell.RowNumber,5]);
					Assist.productCostPrice =Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,6]);
					Assist.productCost=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,7]);
				}
				else
				{
					dr["ProductId"]=dgProduct[dgProduct.CurrentCell.RowNumber,0].ToString();
					Assist.productName=dgProduct[dgProduct.CurrentCell.RowNumber,1].ToString();
					Assist.productBatchPrice=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,3]);
					Assist.productGroceryPrice=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,4]);
					Assist.productQuantity=Convert.ToInt32(dgProduct[dgProduct.CurrentCell.RowNumber,5]);
					Assist.productCostPrice =Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,6]);
					Assist.productCost=Convert.ToDouble(dgProduct[dgProduct.CurrentCell.RowNumber,7]);
				}
				// Reached only after every read succeeded, so a failed read leaves the form open.
				Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 窗体加载
		private void frmProductDetailChoose_Load_1(object sender, System.EventArgs e)
		{
			try
			{
				// The DataView is a filterable view over the caller's table, and the grid binds to
				// it.
				dv=new System.Data.DataView(stockSellStorage_Products);
				CreateStyles(dgProduct);
				dgProduct.DataSource= dv;
				dgProduct.ReadOnly =true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
		
		#region 按条件查询
		private void txtProductName_TextChanged(object sender, System.EventArgs e)
		{
			// An empty box clears the filter and shows every row again.
			if(dv != null)
				if(this.txtProductName.Text!="")
					dv.RowFilter="ProductName like '%"+EscapeLikeValue(this.txtProductName.Text)+"%'";
				else
					dv.RowFilter="";
		}

		/// <summary>
		/// Escapes user text so it can sit inside a quoted LIKE pattern. '[', ']', '*' and '%' are
		/// wrapped in brackets so they match literally, and a single quote is doubled so it cannot
		/// end the string literal. For example, "a%b'c" becomes "a[%]b''c".
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(char c in value)
			{
				if(c == '[' || c == ']' || c == '*' || c == '%')
					sb.Append('[').Append(c).Append(']');
				else if(c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
		#endregion

	}
}
