/*
 * Shows product categories from a caller-supplied DataTable in a read-only grid and lets the user
 * double-click a row to pick one. The load handler wraps the table in a DataView and attaches a
 * two-column style before binding. The double-click handler reads the current row's first two grid
 * cells. It writes the id and name to the static Assist fields, or, when a DataRow was given,
 * writes the id into that row and the name to Assist. The form then closes, and the caller reads
 * the choice from Assist or the row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


using Bralatia.StockSellStorage.StockSellStorageBusiness;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Summary description for frmProductCategoryChoose.
	/// </summary>
	public class frmProductCategoryChoose : System.Windows.Forms.Form
    {        
        private DataTable stockSellStorage_ProductCategorys = null;
        /// <summary>
        /// When not null, this is the row whose ProductCategoryId column receives the selected id.
        /// When null, the double-click handler takes the Assist-only path.
        /// </summary>
        private DataRow dr = null; 
        private System.Windows.Forms.DataGrid dgProductCategory;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip ttProductCategory;
        private System.ComponentModel.IContainer components;
		
		public frmProductCategoryChoose(DataTable iStockSellStorage_ProductCategorys)
		{
			InitializeComponent();
            this.stockSellStorage_ProductCategorys = iStockSellStorage_ProductCategorys;
         }
        
        public frmProductCategoryChoose(DataTable iStockSellStorage_ProductCategorys, DataRow iDr)
        {
            InitializeComponent();
            this.stockSellStorage_ProductCategorys = iStockSellStorage_ProductCategorys;
            this.dr = iDr;
        }

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductCategoryChoose));
            this.dgProductCategory = new System.Windows.Forms.DataGrid();
            this.btnExit = new System.Windows.Forms.Button();
            this.ttProductCategory = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgProductCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // dgProductCategory
            // 
            this.dgProductCategory.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgProductCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgProductCategory.CaptionBackColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(255)));
            this.dgProductCategory.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
            this.dgProductCategory.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProductCategory.CaptionText = "             商品类别列表";
            this.dgProductCategory.DataMember = "";
            this.dgProductCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProductCategory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProductCategory.Location = new System.Drawing.Point(0, 0);
            this.dgProductCategory.Name = "dgProductCategory";
            this.dgProductCategory.Size = new System.Drawing.Size(288, 253);
            this.dgProductCategory.TabIndex = 26;
            this.ttProductCategory.SetToolTip(this.dgProductCategory, "双击选择商品类别");
            this.dgProductCategory.DoubleClick += new System.EventHandler(this.dgProductCategory_DoubleClick);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(48, 104);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(0, 0);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmProductCategoryChoose
            // 
            this.AcceptButton = this.btnExit;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(288, 253);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgProductCategory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductCategoryChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择商品类别";
            this.Load += new System.EventHandler(this.frmProductCategoryChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProductCategory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// btnExit has zero size but is both AcceptButton and CancelButton, so Enter or Escape runs
        /// this handler and closes the form without making a selection.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void CreateStyles(System.Windows.Forms.DataGrid dg)
        {
            //创建DataGrid Table样式
            System.Windows.Forms.DataGridTableStyle dts = new System.Windows.Forms.DataGridTableStyle();
            // The style applies only if the DataView's table is named
            // "StockSellStorage_ProductCategorys". Otherwise the grid shows its default columns,
            // and the cell indexes 0 and 1 in the double-click handler then refer to the table's
            // own first two columns.
            dts.MappingName = "StockSellStorage_ProductCategorys";
            dts.HeaderBackColor = System.Drawing.Color.Ivory;

            //创建DataGrid Column样式
            System.Windows.Forms.DataGridTextBoxColumn cs1 = new System.Windows.Forms.DataGridTextBoxColumn();
            cs1.HeaderText = "商品类别编号";
            cs1.MappingName = "ProductCategoryId";
            cs1.Width = 105;
            cs1.NullText = "";
            cs1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

            System.Windows.Forms.DataGridTextBoxColumn cs2 = new System.Windows.Forms.DataGridTextBoxColumn();
            cs2.HeaderText = "商品类别名称";
            cs2.MappingName = "ProductCategoryName";
            cs2.Width = 125;
            cs2.NullText = "";
            cs2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;

            dts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {cs1,cs2});

            //添加to Grid
            dg.TableStyles.Add(dts);
        }

        private void frmProductCategoryChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataView dv = new DataView(this.stockSellStorage_ProductCategorys);

                CreateStyles(this.dgProductCategory);//创建DataGrid图形    
                this.dgProductCategory.DataSource = dv;
                // Makes the grid read-only so the bound rows cannot be edited through it.
                this.dgProductCategory.ReadOnly = true;
            }
            catch( Exception eError )
            {
               	MessageBox.Show( eError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
        }
        
        private void dgProductCategory_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dr == null)
                {
                    // Under the style from CreateStyles, column 0 is the category id and column 1
                    // is the name, both read from the current cell's row.
                    Assist.productCategoryId = this.dgProductCategory[this.dgProductCategory.CurrentCell.RowNumber, 0].ToString();   //存储（全局类Assist）商品类别编号
                    Assist.productCategoryName = this.dgProductCategory[this.dgProductCategory.CurrentCell.RowNumber, 1].ToString();   //存储（全局类Assist）商品类别名称
                }
                else
                {
                    // This branch leaves Assist.productCategoryId unchanged, so the id reaches the
                    // caller only through the row.
                    dr["ProductCategoryId"] = this.dgProductCategory[this.dgProductCategory.CurrentCell.RowNumber, 0].ToString();    //存储（对应Dr）商品类别编号
                    Assist.productCategoryName = this.dgProductCategory[this.dgProductCategory.CurrentCell.RowNumber, 1].ToString();    //存储（全局类Assist）商品类别名称
                }
                // The form closes only after both values are stored. If a read throws, the form
                // stays open, the error is shown and the user can pick again.
                this.Close();
            }
            catch (Exception eError)
            {
                MessageBox.Show(eError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
