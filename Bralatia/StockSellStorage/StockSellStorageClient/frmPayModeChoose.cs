/*
 * Lets the user pick a pay mode from a table the caller passes in, and hands the choice back
 * through shared state. On load it appends a placeholder row with id "-1" to that table, then
 * binds the grid through a DataView with a fixed column style. A double-click records the picked
 * row's id and name in Assist, or writes the id into the supplied document row when one was given.
 * Every way of closing calls RemoveRow, which rejects the table's pending changes and so removes
 * the placeholder again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmPayModeChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgPayMode;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolTip ttPayMode;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Owned by the caller and changed in place: Load adds the placeholder row here, and
		/// RemoveRow undoes it.
		/// </summary>
		private System.Data.DataTable stockSellStorage_PayModes=null;
		/// <summary>
		/// Row of a loaded document; when it is set, the chosen id goes into its PayModeId column
		/// instead of into Assist.payModeId.
		/// </summary>
		private DataRow dr=null;

		//初始化付款方式列表
		public frmPayModeChoose(DataTable iStockSellStorage_PayModes)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			stockSellStorage_PayModes=iStockSellStorage_PayModes;

		
		}
		//加载单据信息以后,能显示删除以后的付款方式
		public frmPayModeChoose(DataTable iStockSellStorage_PayModes, DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			stockSellStorage_PayModes=iStockSellStorage_PayModes;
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
			ResourceManager resources = new ResourceManager(typeof(frmPayModeChoose));
			this.dgPayMode = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.ttPayMode = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgPayMode)).BeginInit();
			this.SuspendLayout();
			// 
			// dgPayMode
			// 
			this.dgPayMode.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgPayMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgPayMode.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgPayMode.CaptionFont = new System.Drawing.Font("华文新魏", 15F, System.Drawing.FontStyle.Bold);
			this.dgPayMode.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPayMode.CaptionText = "              付款方式列表";
			this.dgPayMode.DataMember = "";
			this.dgPayMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgPayMode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPayMode.Location = new System.Drawing.Point(0, 0);
			this.dgPayMode.Name = "dgPayMode";
			this.dgPayMode.Size = new System.Drawing.Size(288, 253);
			this.dgPayMode.TabIndex = 27;
			this.ttPayMode.SetToolTip(this.dgPayMode, "双击选择付款方式");
			this.dgPayMode.DoubleClick += new System.EventHandler(this.dgPayMode_DoubleClick);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(48, 168);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(0, 0);
			this.btnExit.TabIndex = 28;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmPayModeChoose
			// 
			this.AcceptButton = this.btnExit;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(288, 253);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.dgPayMode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPayModeChoose";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择付款方式";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPayModeChoose_Closing);
			this.Load += new System.EventHandler(this.frmPayModeChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgPayMode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		

		/// <summary>
		/// The button is zero-sized but is both the accept and the cancel button, so Enter or
		/// Escape reaches this handler.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{			
			RemoveRow();
			Close();
		}
		private  void CreateStyles(DataGrid dg)//创建表格样式
		{
			
			DataGridTableStyle ts = new DataGridTableStyle();
			// Must equal the bound table's TableName, or the grid ignores this style and falls
			// back to default columns.
			ts.MappingName = "StockSellStorage_PayModes";
			ts.HeaderBackColor= Color.Ivory;
			
			DataGridTextBoxColumn tscPayModeId = new DataGridTextBoxColumn();			
			tscPayModeId.HeaderText = "付款方式编号";
			tscPayModeId.MappingName = "PayModeId";
			tscPayModeId.Width = 105;
			tscPayModeId.NullText = "";
			tscPayModeId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn tscPayModeName= new DataGridTextBoxColumn();
			tscPayModeName.HeaderText = "付款方式名称";
			tscPayModeName.MappingName = "PayModeName";
			tscPayModeName.Width = 125;
			tscPayModeName.NullText = "";
			tscPayModeName.Alignment = HorizontalAlignment.Left;


				
			// This order makes grid column 0 the id and column 1 the name, which
			// dgPayMode_DoubleClick relies on.
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {  tscPayModeId,tscPayModeName});

			dg.TableStyles.Add(ts);

		}
		private void frmPayModeChoose_Load(object sender, System.EventArgs e)
		{
			try	
			{
				// The placeholder is added before binding, so it shows as the last grid row.
				AddRow();
				DataView dv = new DataView(stockSellStorage_PayModes); 
				CreateStyles(dgPayMode);
				dgPayMode.DataSource =dv;
				dgPayMode.ReadOnly=true;
			
			}
			catch(Exception  ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dgPayMode_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
		
				if(dr==null)
				{
	    
					Assist.payModeId=dgPayMode[dgPayMode.CurrentCell.RowNumber,0].ToString();   
					Assist.payModeName=dgPayMode[dgPayMode.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					
					// Choosing the placeholder id "-1" stores a database null, which clears the
					// document's pay mode.
					if(dgPayMode[dgPayMode.CurrentCell.RowNumber,0].ToString()=="-1")
					{
						dr["PayModeId"]=DBNull.Value;  
						Assist.payModeName=dgPayMode[dgPayMode.CurrentCell.RowNumber,1].ToString();
					}
					else
					{
						dr["PayModeId"]=dgPayMode[dgPayMode.CurrentCell.RowNumber,0].ToString();                    
						Assist.payModeName=dgPayMode[dgPayMode.CurrentCell.RowNumber,1].ToString();
					}
				}
				RemoveRow();
				Close();
							
			
			
			}
			catch(Exception  ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
        
		}
			
		private void AddRow()
		{   
			DataRow drNew=stockSellStorage_PayModes.NewRow();
			drNew["PayModeId"]="-1";
			drNew["PayModeName"]="(无付款方式)";
			stockSellStorage_PayModes.Rows.Add(drNew);
    
		}

		/// <summary>
		/// RejectChanges undoes every change made since the table's last AcceptChanges, not only
		/// the added row; a second call in a row finds nothing left to undo.
		/// </summary>
		private void RemoveRow()//干掉最后一个与其他付款方式不同的行
		{
			//撤销表的改变,如增行或增行以后执行的修改
			stockSellStorage_PayModes.RejectChanges();		
		}

		private void frmPayModeChoose_Closing(object sender, CancelEventArgs e)
		{
			// Runs on every close, including the title-bar button, so the placeholder is dropped
			// there too.
			RemoveRow();
		}

	}
}
