/*
 * Shows one purchase order record from a DataRow in a read-only dialog. The constructor stores the
 * row, and the Load event calls BindData, which copies the row's columns into the read-only text
 * boxes and sets the text and color of the payment and warehousing labels. The exit button is both
 * the accept and the cancel button, so Enter, Escape or a click all close the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmStockDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.TextBox txtProviderName;
		private System.Windows.Forms.Label lblProviderName;
		private System.Windows.Forms.TextBox txtStockId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.Label lblStockSum;
		private System.Windows.Forms.Label lblStockQuantity;
		private System.Windows.Forms.TextBox txtStockSum;
		private System.Windows.Forms.TextBox txtStockQuantity;
		private System.Windows.Forms.TextBox txtStartDate;

		private Assist assist = null;
		/// <summary>
		/// Row supplied by the caller; it must carry every column that BindData reads.
		/// </summary>
		private System.Data.DataRow dr = null;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stores its arguments; reading the row is deferred to Load, after
		/// InitializeComponent has created the controls.
		/// </summary>
		public frmStockDetail(DataRow iDr,Assist iAssist)
		{
			InitializeComponent();

			dr = iDr;
			assist = iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStockDetail));
            this.btnExit = new System.Windows.Forms.Button();
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbStockInfo = new System.Windows.Forms.GroupBox();
            this.txtStockSum = new System.Windows.Forms.TextBox();
            this.lblStockSum = new System.Windows.Forms.Label();
            this.txtStockQuantity = new System.Windows.Forms.TextBox();
            this.lblStockQuantity = new System.Windows.Forms.Label();
            this.lblIsStoreHouse = new System.Windows.Forms.Label();
            this.lblIsPayment = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtStoreHouseName = new System.Windows.Forms.TextBox();
            this.lblStoreHouseName = new System.Windows.Forms.Label();
            this.txtPayModeName = new System.Windows.Forms.TextBox();
            this.lblPayModeName = new System.Windows.Forms.Label();
            this.txtProviderName = new System.Windows.Forms.TextBox();
            this.lblProviderName = new System.Windows.Forms.Label();
            this.txtStockId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbRemark.SuspendLayout();
            this.gbStockInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(163, 280);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 57;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbRemark
            // 
            this.gbRemark.Controls.Add(this.txtRemark);
            this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRemark.Location = new System.Drawing.Point(8, 160);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(384, 112);
            this.gbRemark.TabIndex = 56;
            this.gbRemark.TabStop = false;
            this.gbRemark.Text = "备注信息";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.Ivory;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Location = new System.Drawing.Point(8, 16);
            this.txtRemark.MaxLength = 125;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(368, 88);
            this.txtRemark.TabIndex = 0;
            this.txtRemark.Text = "";
            // 
            // gbStockInfo
            // 
            this.gbStockInfo.Controls.Add(this.txtStockSum);
            this.gbStockInfo.Controls.Add(this.lblStockSum);
            this.gbStockInfo.Controls.Add(this.txtStockQuantity);
            this.gbStockInfo.Controls.Add(this.lblStockQuantity);
            this.gbStockInfo.Controls.Add(this.lblIsStoreHouse);
            this.gbStockInfo.Controls.Add(this.lblIsPayment);
            this.gbStockInfo.Controls.Add(this.txtStartDate);
            this.gbStockInfo.Controls.Add(this.lblStartDate);
            this.gbStockInfo.Controls.Add(this.txtStoreHouseName);
            this.gbStockInfo.Controls.Add(this.lblStoreHouseName);
            this.gbStockInfo.Controls.Add(this.txtPayModeName);
            this.gbStockInfo.Controls.Add(this.lblPayModeName);
            this.gbStockInfo.Controls.Add(this.txtProviderName);
            this.gbStockInfo.Controls.Add(this.lblProviderName);
            this.gbStockInfo.Controls.Add(this.txtStockId);
            this.gbStockInfo.Controls.Add(this.label2);
            this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbStockInfo.Location = new System.Drawing.Point(8, 8);
            this.gbStockInfo.Name = "gbStockInfo";
            this.gbStockInfo.Size = new System.Drawing.Size(384, 144);
            this.gbStockInfo.TabIndex = 58;
            this.gbStockInfo.TabStop = false;
            this.gbStockInfo.Text = "进货订单资料";
            // 
            // txtStockSum
            // 
            this.txtStockSum.BackColor = System.Drawing.Color.Ivory;
            this.txtStockSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockSum.Location = new System.Drawing.Point(64, 112);
            this.txtStockSum.MaxLength = 50;
            this.txtStockSum.Name = "txtStockSum";
            this.txtStockSum.ReadOnly = true;
            this.txtStockSum.Size = new System.Drawing.Size(120, 21);
            this.txtStockSum.TabIndex = 101;
            this.txtStockSum.Text = "";
            // 
            // lblStockSum
            // 
            this.lblStockSum.Location = new System.Drawing.Point(8, 115);
            this.lblStockSum.Name = "lblStockSum";
            this.lblStockSum.TabIndex = 100;
            this.lblStockSum.Text = "订单金额";
            // 
            // txtStockQuantity
            // 
            this.txtStockQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtStockQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockQuantity.Location = new System.Drawing.Point(64, 80);
            this.txtStockQuantity.MaxLength = 50;
            this.txtStockQuantity.Name = "txtStockQuantity";
            this.txtStockQuantity.ReadOnly = true;
            this.txtStockQuantity.Size = new System.Drawing.Size(120, 21);
            this.txtStockQuantity.TabIndex = 99;
            this.txtStockQuantity.Text = "";
            // 
            // lblStockQuantity
            // 
            this.lblStockQuantity.Location = new System.Drawing.Point(8, 83);
            this.lblStockQuantity.Name = "lblStockQuantity";
            this.lblStockQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblStockQuantity.TabIndex = 98;
            this.lblStockQuantity.Text = "订单数量";
            // 
            // lblIsStoreHouse
            // 
            this.lblIsStoreHouse.Location = new System.Drawing.Point(272, 115);
            this.lblIsStoreHouse.Name = "lblIsStoreHouse";
            this.lblIsStoreHouse.Size = new System.Drawing.Size(88, 23);
            this.lblIsStoreHouse.TabIndex = 97;
            this.lblIsStoreHouse.Text = "已入库";
            // 
            // lblIsPayment
            // 
            this.lblIsPayment.Location = new System.Drawing.Point(208, 115);
            this.lblIsPayment.Name = "lblIsPayment";
            this.lblIsPayment.TabIndex = 96;
            this.lblIsPayment.Text = "已付款";
            // 
            // txtStartDate
            // 
            this.txtStartDate.BackColor = System.Drawing.Color.Ivory;
            this.txtStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartDate.Location = new System.Drawing.Point(256, 80);
            this.txtStartDate.MaxLength = 50;
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new System.Drawing.Size(120, 21);
            this.txtStartDate.TabIndex = 95;
            this.txtStartDate.Text = "";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(200, 83);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.TabIndex = 86;
            this.lblStartDate.Text = "进货日期";
            // 
            // txtStoreHouseName
            // 
            this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
            this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStoreHouseName.Location = new System.Drawing.Point(64, 48);
            this.txtStoreHouseName.MaxLength = 50;
            this.txtStoreHouseName.Name = "txtStoreHouseName";
            this.txtStoreHouseName.ReadOnly = true;
            this.txtStoreHouseName.Size = new System.Drawing.Size(120, 21);
            this.txtStoreHouseName.TabIndex = 72;
            this.txtStoreHouseName.Text = "";
            // 
            // lblStoreHouseName
            // 
            this.lblStoreHouseName.Location = new System.Drawing.Point(8, 48);
            this.lblStoreHouseName.Name = "lblStoreHouseName";
            this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
            this.lblStoreHouseName.TabIndex = 71;
            this.lblStoreHouseName.Text = "仓库名称";
            // 
            // txtPayModeName
            // 
            this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
            this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayModeName.Location = new System.Drawing.Point(256, 48);
            this.txtPayModeName.MaxLength = 50;
            this.txtPayModeName.Name = "txtPayModeName";
            this.txtPayModeName.ReadOnly = true;
            this.txtPayModeName.Size = new System.Drawing.Size(120, 21);
            this.txtPayModeName.TabIndex = 68;
            this.txtPayModeName.Text = "";
            // 
            // lblPayModeName
            // 
            this.lblPayModeName.Location = new System.Drawing.Point(200, 51);
            this.lblPayModeName.Name = "lblPayModeName";
            this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
            this.lblPayModeName.TabIndex = 67;
            this.lblPayModeName.Text = "付款方式";
            // 
            // txtProviderName
            // 
            this.txtProviderName.BackColor = System.Drawing.Color.Ivory;
            this.txtProviderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProviderName.Location = new System.Drawing.Point(256, 16);
            this.txtProviderName.MaxLength = 50;
            this.txtProviderName.Name = "txtProviderName";
            this.txtProviderName.ReadOnly = true;
            this.txtProviderName.Size = new System.Drawing.Size(120, 21);
            this.txtProviderName.TabIndex = 65;
            this.txtProviderName.Text = "";
            // 
            // lblProviderName
            // 
            this.lblProviderName.Location = new System.Drawing.Point(200, 19);
            this.lblProviderName.Name = "lblProviderName";
            this.lblProviderName.Size = new System.Drawing.Size(72, 16);
            this.lblProviderName.TabIndex = 64;
            this.lblProviderName.Text = "货商名称";
            // 
            // txtStockId
            // 
            this.txtStockId.BackColor = System.Drawing.Color.Ivory;
            this.txtStockId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockId.Location = new System.Drawing.Point(64, 16);
            this.txtStockId.MaxLength = 20;
            this.txtStockId.Name = "txtStockId";
            this.txtStockId.ReadOnly = true;
            this.txtStockId.Size = new System.Drawing.Size(128, 21);
            this.txtStockId.TabIndex = 3;
            this.txtStockId.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "进货编号";
            // 
            // frmStockDetail
            // 
            this.AcceptButton = this.btnExit;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(400, 309);
            this.ControlBox = false;
            this.Controls.Add(this.gbStockInfo);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gbRemark);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStockDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进货订单详细资料";
            this.Load += new System.EventHandler(this.frmStockDetail_Load);
            this.gbRemark.ResumeLayout(false);
            this.gbStockInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region 事件处理
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void BindData()
		{
			try
			{
				this.txtStockId.Text = dr["StockId"].ToString();
				this.txtProviderName.Text = dr["ProviderName"].ToString();
				this.txtPayModeName.Text = dr["PayModeName"].ToString();
				this.txtStoreHouseName.Text = dr["StoreHouseName"].ToString();
				this.txtStockQuantity.Text = dr["StockQuantity"].ToString();
			    // N2 uses the current culture with group separators and two decimals, so 1234.5
			    // becomes "1,234.50".
			    this.txtStockSum.Text =  string.Format("{0:N2}",dr["StockSum"]);
				// A DBNull or unparsable value throws here and is caught below.
				this.txtStartDate.Text = Convert.ToDateTime(dr["OperationTime"]).ToLongDateString();
				this.txtRemark.Text = dr["Remark"].ToString();

				// The designer text is always overwritten: true shows blue "已付款", false shows red
				// "未付款".
				if(Convert.ToBoolean(dr["StockIsPayment"]))
				{
					this.lblIsPayment.Text = "已付款";
					this.lblIsPayment.ForeColor = Color.Blue;
				}
				else
				{
					this.lblIsPayment.Text = "未付款";
					this.lblIsPayment.ForeColor = Color.Red;
				}

				if(Convert.ToBoolean(dr["StockIsStoreHouse"]))
				{
					this.lblIsStoreHouse.Text = "已入库";
					this.lblIsStoreHouse.ForeColor = Color.Blue;
				}
				else
				{
					this.lblIsStoreHouse.Text = "未入库";
					this.lblIsStoreHouse.ForeColor = Color.Red;
				}
			}
			catch(Exception ee)
			{
				// Binding stops at the failing field, so the fields after it keep their designer
				// defaults.
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		private void frmStockDetail_Load(object sender, System.EventArgs e)
		{
			// Binding runs once, when the form first loads.
			BindData();
		}
	}
}
