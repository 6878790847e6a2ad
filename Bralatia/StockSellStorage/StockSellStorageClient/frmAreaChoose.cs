/*
 * Shows an area table in a read-only grid so the user can pick one area by double-clicking a row.
 * With the one-argument constructor, the pick goes into the static Assist.areaId and
 * Assist.areaName. With the two-argument one, the area id is written into the caller's row's
 * AreaId column, and only the name goes to Assist.areaName. The form closes after a pick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageClient;
using Bralatia.StockSellStorage.StockSellStorageBusiness;//(1)导入资料层命名空间
using System.Data.SqlClient;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 选择区域
	/// </summary>
	public class frmAreaChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgArea;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttArea;
		//定义需要的变量
		private System.ComponentModel.IContainer components;

		//声明变量
		private DataTable stockSellStorage_Areas=null;
		/// <summary>
		/// Target row for the picked area id; null means the pick goes to the static Assist fields.
		/// </summary>
		private DataRow dr=null;

		public frmAreaChoose(DataTable iStockSellStorage_Areas)
		{
			InitializeComponent();
			stockSellStorage_Areas=iStockSellStorage_Areas;
		}
		public frmAreaChoose(DataTable iStockSellStorage_Areas,DataRow iDr)
		{
			InitializeComponent();
			stockSellStorage_Areas=iStockSellStorage_Areas;
			dr=iDr;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAreaChoose));
            this.dgArea = new System.Windows.Forms.DataGrid();
            this.btnExit = new System.Windows.Forms.Button();
            this.ttArea = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgArea)).BeginInit();
            this.SuspendLayout();
            // 
            // dgArea
            // 
            this.dgArea.BackgroundColor = System.Drawing.Color.Ivory;
            this.dgArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgArea.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.dgArea.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
            this.dgArea.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgArea.CaptionText = "                 区域列表";
            this.dgArea.DataMember = "";
            this.dgArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgArea.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgArea.Location = new System.Drawing.Point(0, 0);
            this.dgArea.Name = "dgArea";
            this.dgArea.Size = new System.Drawing.Size(288, 253);
            this.dgArea.TabIndex = 26;
            this.ttArea.SetToolTip(this.dgArea, "双击选择所属区域");
            this.dgArea.DoubleClick += new System.EventHandler(this.dgArea_DoubleClick);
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
            // frmAreaChoose
            // 
            this.AcceptButton = this.btnExit;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(288, 253);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgArea);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAreaChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择区域";
            this.Load += new System.EventHandler(this.frmAreaChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgArea)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		//定义窗体事件
		#region load
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// btnExit is sized 0×0 but is both AcceptButton and CancelButton, so Enter or Escape
			// reach this handler.
			this.Close();
		}

		//格式化数据网格的方法
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle StockSellStorage_AreasTable=new DataGridTableStyle();
			// The style applies only when this name matches the TableName of the bound table.
			StockSellStorage_AreasTable.MappingName="StockSellStorage_Areas";
			StockSellStorage_AreasTable.HeaderBackColor=Color.Ivory;
			//设置列
			DataGridTextBoxColumn dgTxtAreaId=new DataGridTextBoxColumn();
			dgTxtAreaId.HeaderText="区域编号";
			dgTxtAreaId.MappingName="AreaId";
			dgTxtAreaId.Width=105;
			dgTxtAreaId.NullText="";
			dgTxtAreaId.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgTxtAreaName=new DataGridTextBoxColumn();
			dgTxtAreaName.HeaderText="区域名称";
			dgTxtAreaName.MappingName="AreaName";
			dgTxtAreaName.Width=125;
			dgTxtAreaName.NullText="";
			dgTxtAreaName.Alignment=HorizontalAlignment.Left;

			//添加到集合中
			StockSellStorage_AreasTable.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTxtAreaId,dgTxtAreaName});
			//添加到网格对象中
			dg.TableStyles.Add(StockSellStorage_AreasTable);
		}

		private void frmAreaChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dv=new DataView(stockSellStorage_Areas);
				// The style is added before binding so the grid shows the two styled columns.
				CreateStyles(dgArea);
				dgArea.DataSource=dv;
				dgArea.ReadOnly=true;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgArea_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr==null)
				{
					// Reads column 0 (AreaId) of the row holding the current cell.
					Assist.areaId=dgArea[dgArea.CurrentCell.RowNumber,0].ToString();
					Assist.areaName=dgArea[dgArea.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					// Writes straight into the caller's row, so the caller sees the new id once
					// this form closes.
					dr["AreaId"]=dgArea[dgArea.CurrentCell.RowNumber,0].ToString();
					Assist.areaName=dgArea[dgArea.CurrentCell.RowNumber,1].ToString();
				}
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
