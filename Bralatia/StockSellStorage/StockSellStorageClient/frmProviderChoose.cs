/*
 * Shows the providers from a caller-supplied DataTable in a read-only grid and lets the user pick
 * one by double-clicking. On load it adds a placeholder row with id "-1" meaning no provider.
 * Every way out calls RejectChanges on the table to drop that row again. The pick goes to static
 * fields on Assist, or, when a DataRow was passed in, into that row's ProviderId column, with the
 * name still stored in Assist.providerName.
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
	/// frmProviderChoose 窗体。
	/// </summary>
	public class frmProviderChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgProvider;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttProvider;
		private System.ComponentModel.IContainer components;
		private System.Data.DataTable stockSellStorage_Providers=null;
		/// <summary>
		/// When set, the double-click writes the chosen id into this row rather than into
		/// Assist.providerId.
		/// </summary>
		private System.Data.DataRow dr=null;

		#region 构造函数
		public frmProviderChoose(System.Data.DataTable iStockSellStorage_Providers)
		{
			InitializeComponent();
			this.stockSellStorage_Providers=iStockSellStorage_Providers;
		}
		public frmProviderChoose(System.Data.DataTable iStockSellStorage_Providers,System.Data.DataRow iDr)
		{
			InitializeComponent();
			this.stockSellStorage_Providers=iStockSellStorage_Providers;
			this.dr=iDr;
		}
		#endregion

		#region 类实例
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
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProviderChoose));
			this.dgProvider = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttProvider = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// dgProvider
			// 
			this.dgProvider.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProvider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProvider.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProvider.CaptionFont = new System.Drawing.Font("华文新魏", (float)15, System.Drawing.FontStyle.Bold);
			this.dgProvider.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProvider.CaptionText = "                供货商列表";
			this.dgProvider.DataMember = "";
			this.dgProvider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgProvider.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProvider.Location = new System.Drawing.Point(0, 0);
			this.dgProvider.Name = "dgProvider";
			this.dgProvider.Size = new System.Drawing.Size(288, 253);
			this.dgProvider.TabIndex = 27;
			this.ttProvider.SetToolTip(this.dgProvider, "双击选择供货商");
			this.dgProvider.DoubleClick += new System.EventHandler(this.dgProvider_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(48, 128);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 28;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmProviderChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgProvider);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProviderChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择供货商";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmProviderChoose_Closing);
            this.Load += new System.EventHandler(this.frmProviderChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 方法
		/// <summary>
		/// 退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			RemoveRow();
			this.Close();
		}

		/// <summary>
		/// 自定义表格式
		/// </summary>
		/// <param name="dg"></param>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgtsProviders=new DataGridTableStyle();
			// The style only applies if this matches the bound table's TableName; otherwise the
			// grid falls back to showing every column with default headers.
			dgtsProviders.MappingName="StockSellStorage_Providers";
			dgtsProviders.HeaderBackColor=Color.Ivory;
			
			DataGridTextBoxColumn dgProviders_ProviderId_Col=new DataGridTextBoxColumn();
			dgProviders_ProviderId_Col.HeaderText="供货商编号";
			dgProviders_ProviderId_Col.MappingName="ProviderId";
			dgProviders_ProviderId_Col.Width=105;
			dgProviders_ProviderId_Col.NullText="";
			dgProviders_ProviderId_Col.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgProviders_ProviderName_Col=new DataGridTextBoxColumn();
			dgProviders_ProviderName_Col.HeaderText="供货商名称";
			dgProviders_ProviderName_Col.MappingName="ProviderName";
			dgProviders_ProviderName_Col.Width=125;
			dgProviders_ProviderName_Col.NullText="";
			dgProviders_ProviderName_Col.Alignment=HorizontalAlignment.Left;
			
			// This order fixes the grid column indexes that the double-click handler reads: 0 is
			// ProviderId, 1 is ProviderName.
			dgtsProviders.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgProviders_ProviderId_Col,dgProviders_ProviderName_Col});

			dg.TableStyles.Add(dgtsProviders);
		}
		/// <summary>
		/// 导入数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmProviderChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The placeholder is added before binding so it shows in the grid, and it stays in
				// the Added state so RemoveRow can discard it.
				AddRow();
				DataView iDv=new DataView(stockSellStorage_Providers);
				CreateStyles(dgProvider);
				dgProvider.DataSource=iDv;
				dgProvider.ReadOnly=true;
			}
			catch(Exception iEx)
			{
				MessageBox.Show(iEx.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 双击选择供货商
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgProvider_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr==null)
				{
					// CurrentCell.RowNumber is the row under the current cell, which is the row
					// the user just double-clicked.
					Assist.providerId=dgProvider[dgProvider.CurrentCell.RowNumber,0].ToString();
					Assist.providerName=dgProvider[dgProvider.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					// Picking the placeholder "(无供货商)" row clears the foreign key with DBNull
					// instead of storing the "-1" text.
					if (dgProvider[dgProvider.CurrentCell.RowNumber,0].ToString()=="-1")
					{
						dr["ProviderId"]=DBNull.Value;
						Assist.providerName=dgProvider[dgProvider.CurrentCell.RowNumber,1].ToString();
					}
					else
					{
						dr["ProviderId"]=dgProvider[dgProvider.CurrentCell.RowNumber,0].ToString();
						Assist.providerName=dgProvider[dgProvider.CurrentCell.RowNumber,1].ToString();
					}
				}
				// The Closing handler calls RemoveRow again; that second call finds no pending
				// changes left and does nothing.
				RemoveRow();
				this.Close();
			}
			catch(Exception iEx)
			{
				MessageBox.Show(iEx.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 增加一条数据到供货商信息表
		/// </summary>
		private void AddRow()
		{
			DataRow iDr=stockSellStorage_Providers.NewRow();
			iDr["ProviderId"]="-1";
			iDr["ProviderName"]="(无供货商)";
			stockSellStorage_Providers.Rows.Add(iDr);
		}
		/// <summary>
		/// 去掉临时在供货商信息表中添加的一条数据
		/// </summary>
		private void RemoveRow()
		{
			// RejectChanges removes every row in the Added state and restores modified rows, so
			// any other uncommitted edits the caller had made to this table are lost as well.
			stockSellStorage_Providers.RejectChanges();
		}
		private void frmProviderChoose_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This also covers closing by the title bar or the Esc key, so the placeholder never
			// stays in the caller's table.
			RemoveRow();
		}
		#endregion
	}
}
