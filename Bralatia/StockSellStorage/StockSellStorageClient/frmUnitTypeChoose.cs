/*
 * Lets the user pick a unit of measure from a DataTable supplied by the caller, shown read-only
 * through a fixed two-column style. With the one-argument constructor the choice goes to the
 * static Assist.unitTypeId and Assist.unitTypeName. With the two-argument constructor the id is
 * written straight into the given row's UnitTypeId column and only the name goes to Assist. The
 * table is bound in Load, and a double-click on a row records the choice and closes the form.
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
	/// frmUnitTypeChoose 的摘要说明。
	/// </summary>
	public class frmUnitTypeChoose : System.Windows.Forms.Form
	{		
		DataTable stockSellStorage_UnitTypes = null;
		/// <summary>
		/// When this is set, a selection writes the id into this row instead of into
		/// Assist.unitTypeId.
		/// </summary>
		DataRow dr = null; //用新加产品向导新加UnitType

		private System.Windows.Forms.DataGrid dgUnitType;	
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttUnitType;
		private System.ComponentModel.IContainer components;

		public frmUnitTypeChoose(DataTable iStockSellStorage_UnitTypes)
		{
			InitializeComponent();
            this.stockSellStorage_UnitTypes = iStockSellStorage_UnitTypes;
		}
		public frmUnitTypeChoose(DataTable iStockSellStorage_UnitTypes, DataRow iDr)
		{
			InitializeComponent();
			this.stockSellStorage_UnitTypes = iStockSellStorage_UnitTypes;
			this.dr = iDr;
		}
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmUnitTypeChoose));
			this.dgUnitType = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttUnitType = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgUnitType)).BeginInit();
			this.SuspendLayout();
			// 
			// dgUnitType
			// 
			this.dgUnitType.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgUnitType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgUnitType.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgUnitType.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgUnitType.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgUnitType.CaptionText = "             计量单位列表";
			this.dgUnitType.DataMember = "";
			this.dgUnitType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgUnitType.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgUnitType.Location = new System.Drawing.Point(0, 0);
			this.dgUnitType.Name = "dgUnitType";
			this.dgUnitType.Size = new System.Drawing.Size(288, 253);
			this.dgUnitType.TabIndex = 26;
			this.ttUnitType.SetToolTip(this.dgUnitType, "双击选择商品计量单位");
			this.dgUnitType.DoubleClick += new System.EventHandler(this.dgUnitType_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(40, 136);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 27;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmUnitTypeChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgUnitType);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUnitTypeChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择计量单位";
			this.Load += new System.EventHandler(this.frmUnitTypeChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgUnitType)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		/// <summary>
		/// The MappingName must match the TableName of the table passed to the constructor for
		/// these columns to be shown in this order. Otherwise the grid falls back to its default
		/// columns, and indices 0 and 1 in the double-click handler may point at other data.
		/// </summary>
		private void CreateStyles( DataGrid	dg )
		{
			DataGridTableStyle myTableStyle = new DataGridTableStyle();
			myTableStyle.MappingName			  = "StockSellStorage_UnitTypes";
			myTableStyle.HeaderBackColor			  = Color.Ivory;

			DataGridTextBoxColumn myColumnStyle1	  = new DataGridTextBoxColumn();
			myColumnStyle1.HeaderText		  = "计量单位编号";
			myColumnStyle1.MappingName    = "UnitTypeId";
			myColumnStyle1.Width			  = 105;
			myColumnStyle1.NullText			  = "";
			myColumnStyle1.Alignment		  = HorizontalAlignment.Left;

			DataGridTextBoxColumn myColumnStyle2	  = new DataGridTextBoxColumn();
			myColumnStyle2.HeaderText  = "计量单位名称";
			myColumnStyle2.MappingName = "UnitTypeName";
			myColumnStyle2.Width	   = 125;
			myColumnStyle2.NullText	   = "";
			myColumnStyle2.Alignment   = HorizontalAlignment.Left;

			myTableStyle.GridColumnStyles.AddRange( new DataGridColumnStyle[] 
			{myColumnStyle1, myColumnStyle2} );
			dg.TableStyles.Add( myTableStyle );
		}        

		private void frmUnitTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dataView = new DataView(stockSellStorage_UnitTypes);
				CreateStyles(dgUnitType);
				dgUnitType.DataSource = dataView ;
				dgUnitType.ReadOnly = true ;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgUnitType_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Cell indices 0 and 1 are the id and name columns set by CreateStyles, read as
				// strings from the current row. An error leaves the form open and shows a message.
				if(dr==null)
				{
					Assist.unitTypeId = dgUnitType[dgUnitType.CurrentCell.RowNumber,0].ToString();
					Assist.unitTypeName = dgUnitType[dgUnitType.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					dr["UnitTypeId"] = dgUnitType[dgUnitType.CurrentCell.RowNumber,0].ToString();
					Assist.unitTypeName = dgUnitType[dgUnitType.CurrentCell.RowNumber,1].ToString();							
				}
				this.Close();
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);						
			}        
		}
    }
} 
