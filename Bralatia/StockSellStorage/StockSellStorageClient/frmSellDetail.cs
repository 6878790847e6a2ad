/*
 * Shows one sales order as a read-only dialog. The caller passes the order's DataRow to the
 * constructor. When the form loads, BindData copies that row's columns into read-only text boxes
 * and sets two status labels from boolean columns. An error during binding is shown in a message
 * box and not passed on, so the fields after the failing column keep their empty designer text.
 * The Exit button, which is also the Accept and Cancel button, closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmSellDetail 的摘要说明。
	/// </summary>
	public class frmSellDetail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbStockInfo;
		private System.Windows.Forms.Label lblIsStoreHouse;
		private System.Windows.Forms.Label lblIsPayment;
		private System.Windows.Forms.TextBox txtStartDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtSellSum;
		private System.Windows.Forms.Label lblSellSum;
		private System.Windows.Forms.TextBox txtSellQuantity;
		private System.Windows.Forms.Label lblSellQuantity;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtSellId;
        private System.Windows.Forms.Label lblSellId;

		private Assist assist = null;
		/// <summary>
		/// The order row that BindData reads. It must not be null and must have every column
		/// BindData names, or binding stops at the first missing one.
		/// </summary>
		private DataRow dr = null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSellDetail(DataRow iDr, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The row is only stored here. It is read later in the Load event, so it is in place
			// before any field is filled.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSellDetail));
            this.gbStockInfo = new System.Windows.Forms.GroupBox();
            this.txtSellSum = new System.Windows.Forms.TextBox();
            this.lblSellSum = new System.Windows.Forms.Label();
            this.txtSellQuantity = new System.Windows.Forms.TextBox();
            this.lblSellQuantity = new System.Windows.Forms.Label();
            this.lblIsStoreHouse = new System.Windows.Forms.Label();
            this.lblIsPayment = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtStoreHouseName = new System.Windows.Forms.TextBox();
            this.lblStoreHouseName = new System.Windows.Forms.Label();
            this.txtPayModeName = new System.Windows.Forms.TextBox();
            this.lblPayModeName = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtSellId = new System.Windows.Forms.TextBox();
            this.lblSellId = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbStockInfo.SuspendLayout();
            this.gbRemark.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbStockInfo
            // 
            this.gbStockInfo.Controls.Add(this.txtSellSum);
            this.gbStockInfo.Controls.Add(this.lblSellSum);
            this.gbStockInfo.Controls.Add(this.txtSellQuantity);
            this.gbStockInfo.Controls.Add(this.lblSellQuantity);
            this.gbStockInfo.Controls.Add(this.lblIsStoreHouse);
            this.gbStockInfo.Controls.Add(this.lblIsPayment);
            this.gbStockInfo.Controls.Add(this.txtStartDate);
            this.gbStockInfo.Controls.Add(this.lblStartDate);
            this.gbStockInfo.Controls.Add(this.txtStoreHouseName);
            this.gbStockInfo.Controls.Add(this.lblStoreHouseName);
            this.gbStockInfo.Controls.Add(this.txtPayModeName);
            this.gbStockInfo.Controls.Add(this.lblPayModeName);
            this.gbStockInfo.Controls.Add(this.txtCustomerName);
            this.gbStockInfo.Controls.Add(this.lblCustomerName);
            this.gbStockInfo.Controls.Add(this.txtSellId);
            this.gbStockInfo.Controls.Add(this.lblSellId);
            this.gbStockInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbStockInfo.Location = new System.Drawing.Point(8, 7);
            this.gbStockInfo.Name = "gbStockInfo";
            this.gbStockInfo.Size = new System.Drawing.Size(384, 144);
            this.gbStockInfo.TabIndex = 61;
            this.gbStockInfo.TabStop = false;
            this.gbStockInfo.Text = "销售订单资料";
            // 
            // txtSellSum
            // 
            this.txtSellSum.BackColor = System.Drawing.Color.Ivory;
            this.txtSellSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellSum.Location = new System.Drawing.Point(64, 112);
            this.txtSellSum.MaxLength = 50;
            this.txtSellSum.Name = "txtSellSum";
            this.txtSellSum.ReadOnly = true;
            this.txtSellSum.Size = new System.Drawing.Size(120, 21);
            this.txtSellSum.TabIndex = 101;
            this.txtSellSum.Text = "";
            // 
            // lblSellSum
            // 
            this.lblSellSum.Location = new System.Drawing.Point(8, 115);
            this.lblSellSum.Name = "lblSellSum";
            this.lblSellSum.TabIndex = 100;
            this.lblSellSum.Text = "销售金额";
            // 
            // txtSellQuantity
            // 
            this.txtSellQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtSellQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellQuantity.Location = new System.Drawing.Point(64, 80);
            this.txtSellQuantity.MaxLength = 50;
            this.txtSellQuantity.Name = "txtSellQuantity";
            this.txtSellQuantity.ReadOnly = true;
            this.txtSellQuantity.Size = new System.Drawing.Size(120, 21);
            this.txtSellQuantity.TabIndex = 99;
            this.txtSellQuantity.Text = "";
            // 
            // lblSellQuantity
            // 
            this.lblSellQuantity.Location = new System.Drawing.Point(8, 83);
            this.lblSellQuantity.Name = "lblSellQuantity";
            this.lblSellQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblSellQuantity.TabIndex = 98;
            this.lblSellQuantity.Text = "销售数量";
            // 
            // lblIsStoreHouse
            // 
            this.lblIsStoreHouse.Location = new System.Drawing.Point(272, 115);
            this.lblIsStoreHouse.Name = "lblIsStoreHouse";
            this.lblIsStoreHouse.TabIndex = 97;
            this.lblIsStoreHouse.Text = "已出库";
            // 
            // lblIsPayment
            // 
            this.lblIsPayment.Location = new System.Drawing.Point(208, 115);
            this.lblIsPayment.Name = "lblIsPayment";
            this.lblIsPayment.TabIndex = 96;
            this.lblIsPayment.Text = "已收款";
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
            this.lblStartDate.Text = "销售日期";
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
            this.lblPayModeName.Text = "收款方式";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.Ivory;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Location = new System.Drawing.Point(256, 16);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(120, 21);
            this.txtCustomerName.TabIndex = 65;
            this.txtCustomerName.Text = "";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(200, 19);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(72, 16);
            this.lblCustomerName.TabIndex = 64;
            this.lblCustomerName.Text = "客户名称";
            // 
            // txtSellId
            // 
            this.txtSellId.BackColor = System.Drawing.Color.Ivory;
            this.txtSellId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellId.Location = new System.Drawing.Point(64, 16);
            this.txtSellId.MaxLength = 20;
            this.txtSellId.Name = "txtSellId";
            this.txtSellId.ReadOnly = true;
            this.txtSellId.Size = new System.Drawing.Size(128, 21);
            this.txtSellId.TabIndex = 3;
            this.txtSellId.Text = "";
            // 
            // lblSellId
            // 
            this.lblSellId.Location = new System.Drawing.Point(8, 19);
            this.lblSellId.Name = "lblSellId";
            this.lblSellId.Size = new System.Drawing.Size(72, 16);
            this.lblSellId.TabIndex = 2;
            this.lblSellId.Text = "销售编号";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(163, 279);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 60;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbRemark
            // 
            this.gbRemark.Controls.Add(this.txtRemark);
            this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRemark.Location = new System.Drawing.Point(8, 159);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(384, 112);
            this.gbRemark.TabIndex = 59;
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
            // frmSellDetail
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
            this.Name = "frmSellDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售订单详细资料";
            this.Load += new System.EventHandler(this.frmSellDetail_Load);
            this.gbStockInfo.ResumeLayout(false);
            this.gbRemark.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#region 自定义过程

		//数据绑定
		private void BindData()
		{
			try
			{
                txtSellId.Text			= dr["SellId"].ToString();
				txtCustomerName.Text	= dr["CustomerName"].ToString();

				txtPayModeName.Text		= dr["PayModeName"].ToString();
				txtStoreHouseName.Text	= dr["StoreHouseName"].ToString();

				txtSellQuantity.Text	= dr["SellQuantity"].ToString();
				// N2 formats with the current culture, so 1234.5 shows as 1,234.50 where a comma
				// groups digits.
				txtSellSum.Text			= string.Format("{0:N2}",	dr["SellSum"]);
				// A value that cannot convert to a date, such as DBNull, throws here and stops the
				// rest of the binding.
				txtStartDate.Text		= Convert.ToDateTime(dr["OperationTime"]).ToLongDateString();
				txtRemark.Text			= dr["Remark"].ToString();

                // Blue marks a completed state and red an outstanding one. The same colors are
                // used for the stock-out label below.
                if (System.Convert.ToBoolean(dr["SellIsPayment"]))
                {
                    lblIsPayment.Text		= "已收款";
                    lblIsPayment.ForeColor	= System.Drawing.Color.Blue;
                }
                else
                {
                    lblIsPayment.Text = "未收款";
                    lblIsPayment.ForeColor = System.Drawing.Color.Red;
                }
                if (System.Convert.ToBoolean(dr["SellIsStoreHouse"]))
                {
                    lblIsStoreHouse.Text = "已出库";
                    lblIsStoreHouse.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    lblIsStoreHouse.Text = "未出库";
                    lblIsStoreHouse.ForeColor = System.Drawing.Color.Red;
                }
			}
			catch (Exception err)
			{
				// Fields bound before the exception keep their values. The dialog stays open with
				// the rest blank.
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	
		private void frmSellDetail_Load(object sender, System.EventArgs e)
		{
			// Binding runs on Load, so the boxes are filled just before the form is first shown.
			BindData();
		}
	}
}
