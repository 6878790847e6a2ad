/*
 * Shows the caller's storehouse table in a read-only grid as a pick list and records the row the
 * user double-clicks. On load, a placeholder row with id "-1" is added to that same table. A
 * double-click either fills the shared Assist fields or, when a row was passed in, writes the
 * chosen id into that row, using DBNull for the placeholder. Every exit path rolls the table back
 * with RejectChanges, so the placeholder does not stay in the caller's data.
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
	/// frmStoreHouseChoose 的摘要说明。
	/// </summary>
	public class frmStoreHouseChoose : System.Windows.Forms.Form
	{
		#region 变量
		private System.Windows.Forms.DataGrid dgStoreHouse;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttStoreHouse;
		private System.ComponentModel.IContainer components;

		private System.Data.DataTable stockSellStorage_StoreHouses=null;
		/// <summary>
		/// Target row for the choice. It is null when the one-argument constructor is used, and
		/// then a double-click writes to Assist.storeHouseId instead.
		/// </summary>
		private System.Data.DataRow dr=null;
		#endregion
		#region 构造函数
		public frmStoreHouseChoose(System.Data.DataTable iStockSellStorage_StoreHouses)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			stockSellStorage_StoreHouses=iStockSellStorage_StoreHouses;
		}

		public frmStoreHouseChoose(System.Data.DataTable iStockSellStorage_StoreHouses,System.Data.DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			stockSellStorage_StoreHouses=iStockSellStorage_StoreHouses;
			dr=iDr;
		}
		#endregion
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseChoose));
			this.dgStoreHouse = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttStoreHouse = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouse)).BeginInit();
			this.SuspendLayout();
			// 
			// dgStoreHouse
			// 
			this.dgStoreHouse.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStoreHouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStoreHouse.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStoreHouse.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgStoreHouse.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouse.CaptionText = "                  仓库列表";
			this.dgStoreHouse.DataMember = "";
			this.dgStoreHouse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgStoreHouse.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouse.Location = new System.Drawing.Point(0, 0);
			this.dgStoreHouse.Name = "dgStoreHouse";
			this.dgStoreHouse.Size = new System.Drawing.Size(288, 253);
			this.dgStoreHouse.TabIndex = 28;
			this.ttStoreHouse.SetToolTip(this.dgStoreHouse, "双击选择仓库");
			this.dgStoreHouse.DoubleClick += new System.EventHandler(this.dgStoreHouse_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(24, 144);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 29;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmStoreHouseChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgStoreHouse);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStoreHouseChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择仓库";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStoreHouseChoose_Closing);
			this.Load += new System.EventHandler(this.frmStoreHouseChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouse)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region 按钮事件

		/// <summary>
		/// Reached by Enter or Esc, because the zero-size button is both the form's accept button
		/// and its cancel button. No choice is recorded on this path.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			//退出
			RemoveRow();
			this.Close();
		}
		#endregion
		#region 列表样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle tableStyle=new DataGridTableStyle();
			// The style only applies if this matches the DataTable's TableName. The column order
			// set here is what the double-click handler's indexes 0 and 1 rely on.
			tableStyle.MappingName="StockSellStorage_StoreHouses";

			//设置表格外观
			tableStyle.HeaderBackColor = Color.Ivory;

			//创建列风格
			DataGridTextBoxColumn storeHouseIdStyle=new DataGridTextBoxColumn();
			storeHouseIdStyle.HeaderText = "仓库编号";
			storeHouseIdStyle.MappingName="StoreHouseId";
			storeHouseIdStyle.Width = 105;
			storeHouseIdStyle.NullText="";
			storeHouseIdStyle.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn storeHouseNameStyle=new DataGridTextBoxColumn();
			storeHouseNameStyle.HeaderText = "仓库名称";
			storeHouseNameStyle.MappingName="StoreHouseName";
			storeHouseNameStyle.Width = 125;
			storeHouseNameStyle.NullText="";
			storeHouseNameStyle.Alignment=HorizontalAlignment.Left;


			//将列风格添加到表格风格对象
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
																			   storeHouseIdStyle,
																			   storeHouseNameStyle
																		   });

			//将表格对象添加到 DataGrid
			dg.TableStyles.Add(tableStyle);
		}
		#endregion
		#region 窗体载入
		private void frmStoreHouseChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Adds the placeholder to the caller's table itself, not to a copy, and does so
				// before the view is bound so the placeholder shows as a choice.
				AddRow();
				DataView dv;
				dv=new DataView(stockSellStorage_StoreHouses);
				CreateStyles(dgStoreHouse);
				dgStoreHouse.DataSource=dv;
				dgStoreHouse.ReadOnly=true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		#endregion
		#region 双击事件
		private void dgStoreHouse_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr==null)
				{
					Assist.storeHouseId=dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,0].ToString();
					Assist.storeHouseName=dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					// The placeholder's id "-1" means no storehouse, so the row's StoreHouseId is
					// cleared to DBNull rather than set.
					if(dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,0].ToString()=="-1")
					{
						dr["StoreHouseId"]=DBNull.Value;
						Assist.storeHouseName=dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,1].ToString();
					}
					else
					{
						dr["StoreHouseId"]=dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,0].ToString();
						Assist.storeHouseName=dgStoreHouse[dgStoreHouse.CurrentCell.RowNumber,1].ToString();
					}
				}
				RemoveRow();
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}	
		}
		#endregion
		#region 添加行
		private void AddRow()
		{
			DataRow dr2;
			dr2=stockSellStorage_StoreHouses.NewRow();
			dr2["StoreHouseId"]="-1";
			dr2["StoreHouseName"]="(无仓库)";
			stockSellStorage_StoreHouses.Rows.Add(dr2);
		}
		#endregion
		#region 删除行
		private void RemoveRow()
		{
			// Undoes every uncommitted change on the table, which removes the Added placeholder
			// row along with any other pending edits. A second call, such as the one from the
			// Closing handler after a double-click, finds nothing more to undo.
			stockSellStorage_StoreHouses.RejectChanges();
		}
		#endregion

		#region 关闭窗体
		private void frmStoreHouseChoose_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RemoveRow();
		}
		#endregion
	}
}
