/*
 * Shows one product record, handed in as a DataRow, in a dialog of read-only text boxes. The
 * constructor builds the controls and stores the row; the form's Load event then calls BindData,
 * which copies each named column into its box. Prices, stock value and weight get two decimal
 * places, while the other columns are shown as their plain string form. Any failure while binding
 * is reported in an error message box. The single exit button is both the accept and cancel
 * button, so Enter or Esc also closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.Data;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	public class frmProductDetail : System.Windows.Forms.Form
	{
		private Bralatia.StockSellStorage.StockSellStorageBusiness.Assist assist = null;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtProductPrice;
		private System.Windows.Forms.TextBox txtProductLinkman;
		private System.Windows.Forms.Label lblProductLinkman;
		private System.Windows.Forms.TextBox txtProductPhone;
		private System.Windows.Forms.Label lblProductPhone;
		private System.Windows.Forms.TextBox txtProductSum;
		private System.Windows.Forms.Label lblProductSum;
		private System.Windows.Forms.TextBox txtProductAlarmQuantity;
		private System.Windows.Forms.Label lblProductAlarmQuantity;
		private System.Windows.Forms.TextBox txtProductQuantity;
		private System.Windows.Forms.Label lblProductQuantity;
		private System.Windows.Forms.TextBox txtProductGroceryPrice;
		private System.Windows.Forms.Label lblProductGroceryPrice;
		private System.Windows.Forms.TextBox txtProductBatchPrice;
		private System.Windows.Forms.Label lblProductBatchPrice;
		private System.Windows.Forms.TextBox txtProductQualityDate;
		private System.Windows.Forms.Label lblProductQualityDate;
		private System.Windows.Forms.TextBox txtProductWeight;
		private System.Windows.Forms.Label lblProductWeight;
		private System.Windows.Forms.TextBox txtAreaName;
		private System.Windows.Forms.Label lblArea;
		private System.Windows.Forms.TextBox txtWeightTypeName;
		private System.Windows.Forms.Label lblProductPrice;
		private System.Windows.Forms.TextBox txtUnitTypeName;
		private System.Windows.Forms.Label lblUnitType;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtProductCategoryName;
		private System.Windows.Forms.Label lblProductCategory;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.TextBox txtProductId;
		private System.Windows.Forms.Label lblProductId;
		/// <summary>
		/// Row whose columns fill the form; it is read only in BindData, never written back.
		/// </summary>
		private System.Data.DataRow dr = null;
		private System.Windows.Forms.Button btnExit;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The row is only stored here, not read, so a null or incomplete row surfaces as an error
		/// message when the form loads rather than as an exception from this constructor.
		/// </summary>
		public frmProductDetail(System.Data.DataRow iDr, Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.dr = iDr;
			this.assist = iAssist;
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductDetail));
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.txtProductPrice = new System.Windows.Forms.TextBox();
            this.txtProductLinkman = new System.Windows.Forms.TextBox();
            this.lblProductLinkman = new System.Windows.Forms.Label();
            this.txtProductPhone = new System.Windows.Forms.TextBox();
            this.lblProductPhone = new System.Windows.Forms.Label();
            this.txtProductSum = new System.Windows.Forms.TextBox();
            this.lblProductSum = new System.Windows.Forms.Label();
            this.txtProductAlarmQuantity = new System.Windows.Forms.TextBox();
            this.lblProductAlarmQuantity = new System.Windows.Forms.Label();
            this.txtProductQuantity = new System.Windows.Forms.TextBox();
            this.lblProductQuantity = new System.Windows.Forms.Label();
            this.txtProductGroceryPrice = new System.Windows.Forms.TextBox();
            this.lblProductGroceryPrice = new System.Windows.Forms.Label();
            this.txtProductBatchPrice = new System.Windows.Forms.TextBox();
            this.lblProductBatchPrice = new System.Windows.Forms.Label();
            this.txtProductQualityDate = new System.Windows.Forms.TextBox();
            this.lblProductQualityDate = new System.Windows.Forms.Label();
            this.txtProductWeight = new System.Windows.Forms.TextBox();
            this.lblProductWeight = new System.Windows.Forms.Label();
            this.txtAreaName = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.txtWeightTypeName = new System.Windows.Forms.TextBox();
            this.lblProductPrice = new System.Windows.Forms.Label();
            this.txtUnitTypeName = new System.Windows.Forms.TextBox();
            this.lblUnitType = new System.Windows.Forms.Label();
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtProductCategoryName = new System.Windows.Forms.TextBox();
            this.lblProductCategory = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtProductId = new System.Windows.Forms.TextBox();
            this.lblProductId = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbRemark.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.gbBasicInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRemark
            // 
            this.gbRemark.Controls.Add(this.txtRemark);
            this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRemark.Location = new System.Drawing.Point(8, 216);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(576, 96);
            this.gbRemark.TabIndex = 52;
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
            this.txtRemark.Size = new System.Drawing.Size(560, 72);
            this.txtRemark.TabIndex = 0;
            this.txtRemark.Text = "";
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.txtProductPrice);
            this.gbInfo.Controls.Add(this.txtProductLinkman);
            this.gbInfo.Controls.Add(this.lblProductLinkman);
            this.gbInfo.Controls.Add(this.txtProductPhone);
            this.gbInfo.Controls.Add(this.lblProductPhone);
            this.gbInfo.Controls.Add(this.txtProductSum);
            this.gbInfo.Controls.Add(this.lblProductSum);
            this.gbInfo.Controls.Add(this.txtProductAlarmQuantity);
            this.gbInfo.Controls.Add(this.lblProductAlarmQuantity);
            this.gbInfo.Controls.Add(this.txtProductQuantity);
            this.gbInfo.Controls.Add(this.lblProductQuantity);
            this.gbInfo.Controls.Add(this.txtProductGroceryPrice);
            this.gbInfo.Controls.Add(this.lblProductGroceryPrice);
            this.gbInfo.Controls.Add(this.txtProductBatchPrice);
            this.gbInfo.Controls.Add(this.lblProductBatchPrice);
            this.gbInfo.Controls.Add(this.txtProductQualityDate);
            this.gbInfo.Controls.Add(this.lblProductQualityDate);
            this.gbInfo.Controls.Add(this.txtProductWeight);
            this.gbInfo.Controls.Add(this.lblProductWeight);
            this.gbInfo.Controls.Add(this.txtAreaName);
            this.gbInfo.Controls.Add(this.lblArea);
            this.gbInfo.Controls.Add(this.txtWeightTypeName);
            this.gbInfo.Controls.Add(this.lblProductPrice);
            this.gbInfo.Controls.Add(this.txtUnitTypeName);
            this.gbInfo.Controls.Add(this.lblUnitType);
            this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInfo.Location = new System.Drawing.Point(8, 64);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(576, 144);
            this.gbInfo.TabIndex = 51;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "设置信息";
            // 
            // txtProductPrice
            // 
            this.txtProductPrice.BackColor = System.Drawing.Color.Ivory;
            this.txtProductPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductPrice.Location = new System.Drawing.Point(448, 48);
            this.txtProductPrice.MaxLength = 50;
            this.txtProductPrice.Name = "txtProductPrice";
            this.txtProductPrice.ReadOnly = true;
            this.txtProductPrice.Size = new System.Drawing.Size(120, 21);
            this.txtProductPrice.TabIndex = 90;
            this.txtProductPrice.Text = "";
            // 
            // txtProductLinkman
            // 
            this.txtProductLinkman.BackColor = System.Drawing.Color.Ivory;
            this.txtProductLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductLinkman.Location = new System.Drawing.Point(448, 112);
            this.txtProductLinkman.MaxLength = 8;
            this.txtProductLinkman.Name = "txtProductLinkman";
            this.txtProductLinkman.ReadOnly = true;
            this.txtProductLinkman.Size = new System.Drawing.Size(120, 21);
            this.txtProductLinkman.TabIndex = 88;
            this.txtProductLinkman.Text = "";
            // 
            // lblProductLinkman
            // 
            this.lblProductLinkman.Location = new System.Drawing.Point(392, 115);
            this.lblProductLinkman.Name = "lblProductLinkman";
            this.lblProductLinkman.Size = new System.Drawing.Size(72, 16);
            this.lblProductLinkman.TabIndex = 89;
            this.lblProductLinkman.Text = "联系人员";
            // 
            // txtProductPhone
            // 
            this.txtProductPhone.BackColor = System.Drawing.Color.Ivory;
            this.txtProductPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductPhone.Location = new System.Drawing.Point(256, 112);
            this.txtProductPhone.MaxLength = 20;
            this.txtProductPhone.Name = "txtProductPhone";
            this.txtProductPhone.ReadOnly = true;
            this.txtProductPhone.Size = new System.Drawing.Size(120, 21);
            this.txtProductPhone.TabIndex = 86;
            this.txtProductPhone.Text = "";
            // 
            // lblProductPhone
            // 
            this.lblProductPhone.Location = new System.Drawing.Point(200, 115);
            this.lblProductPhone.Name = "lblProductPhone";
            this.lblProductPhone.Size = new System.Drawing.Size(72, 16);
            this.lblProductPhone.TabIndex = 87;
            this.lblProductPhone.Text = "联系电话";
            // 
            // txtProductSum
            // 
            this.txtProductSum.BackColor = System.Drawing.Color.Ivory;
            this.txtProductSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductSum.Location = new System.Drawing.Point(256, 48);
            this.txtProductSum.MaxLength = 50;
            this.txtProductSum.Name = "txtProductSum";
            this.txtProductSum.ReadOnly = true;
            this.txtProductSum.Size = new System.Drawing.Size(120, 21);
            this.txtProductSum.TabIndex = 82;
            this.txtProductSum.Text = "";
            // 
            // lblProductSum
            // 
            this.lblProductSum.Location = new System.Drawing.Point(200, 51);
            this.lblProductSum.Name = "lblProductSum";
            this.lblProductSum.Size = new System.Drawing.Size(72, 16);
            this.lblProductSum.TabIndex = 83;
            this.lblProductSum.Text = "库存金额";
            // 
            // txtProductAlarmQuantity
            // 
            this.txtProductAlarmQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtProductAlarmQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductAlarmQuantity.Location = new System.Drawing.Point(256, 80);
            this.txtProductAlarmQuantity.MaxLength = 50;
            this.txtProductAlarmQuantity.Name = "txtProductAlarmQuantity";
            this.txtProductAlarmQuantity.ReadOnly = true;
            this.txtProductAlarmQuantity.Size = new System.Drawing.Size(120, 21);
            this.txtProductAlarmQuantity.TabIndex = 80;
            this.txtProductAlarmQuantity.Text = "";
            // 
            // lblProductAlarmQuantity
            // 
            this.lblProductAlarmQuantity.Location = new System.Drawing.Point(200, 83);
            this.lblProductAlarmQuantity.Name = "lblProductAlarmQuantity";
            this.lblProductAlarmQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblProductAlarmQuantity.TabIndex = 81;
            this.lblProductAlarmQuantity.Text = "预警数量";
            // 
            // txtProductQuantity
            // 
            this.txtProductQuantity.BackColor = System.Drawing.Color.Ivory;
            this.txtProductQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductQuantity.Location = new System.Drawing.Point(256, 16);
            this.txtProductQuantity.MaxLength = 50;
            this.txtProductQuantity.Name = "txtProductQuantity";
            this.txtProductQuantity.ReadOnly = true;
            this.txtProductQuantity.Size = new System.Drawing.Size(120, 21);
            this.txtProductQuantity.TabIndex = 78;
            this.txtProductQuantity.Text = "";
            // 
            // lblProductQuantity
            // 
            this.lblProductQuantity.Location = new System.Drawing.Point(200, 19);
            this.lblProductQuantity.Name = "lblProductQuantity";
            this.lblProductQuantity.Size = new System.Drawing.Size(72, 16);
            this.lblProductQuantity.TabIndex = 79;
            this.lblProductQuantity.Text = "库存数量";
            // 
            // txtProductGroceryPrice
            // 
            this.txtProductGroceryPrice.BackColor = System.Drawing.Color.Ivory;
            this.txtProductGroceryPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductGroceryPrice.Location = new System.Drawing.Point(64, 48);
            this.txtProductGroceryPrice.MaxLength = 50;
            this.txtProductGroceryPrice.Name = "txtProductGroceryPrice";
            this.txtProductGroceryPrice.ReadOnly = true;
            this.txtProductGroceryPrice.Size = new System.Drawing.Size(120, 21);
            this.txtProductGroceryPrice.TabIndex = 76;
            this.txtProductGroceryPrice.Text = "";
            // 
            // lblProductGroceryPrice
            // 
            this.lblProductGroceryPrice.Location = new System.Drawing.Point(8, 51);
            this.lblProductGroceryPrice.Name = "lblProductGroceryPrice";
            this.lblProductGroceryPrice.Size = new System.Drawing.Size(72, 16);
            this.lblProductGroceryPrice.TabIndex = 77;
            this.lblProductGroceryPrice.Text = "零售价格";
            // 
            // txtProductBatchPrice
            // 
            this.txtProductBatchPrice.BackColor = System.Drawing.Color.Ivory;
            this.txtProductBatchPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductBatchPrice.Location = new System.Drawing.Point(64, 16);
            this.txtProductBatchPrice.MaxLength = 50;
            this.txtProductBatchPrice.Name = "txtProductBatchPrice";
            this.txtProductBatchPrice.ReadOnly = true;
            this.txtProductBatchPrice.Size = new System.Drawing.Size(120, 21);
            this.txtProductBatchPrice.TabIndex = 74;
            this.txtProductBatchPrice.Text = "";
            // 
            // lblProductBatchPrice
            // 
            this.lblProductBatchPrice.Location = new System.Drawing.Point(8, 19);
            this.lblProductBatchPrice.Name = "lblProductBatchPrice";
            this.lblProductBatchPrice.Size = new System.Drawing.Size(72, 16);
            this.lblProductBatchPrice.TabIndex = 75;
            this.lblProductBatchPrice.Text = "批发价格";
            // 
            // txtProductQualityDate
            // 
            this.txtProductQualityDate.BackColor = System.Drawing.Color.Ivory;
            this.txtProductQualityDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductQualityDate.Location = new System.Drawing.Point(64, 112);
            this.txtProductQualityDate.MaxLength = 50;
            this.txtProductQualityDate.Name = "txtProductQualityDate";
            this.txtProductQualityDate.ReadOnly = true;
            this.txtProductQualityDate.Size = new System.Drawing.Size(120, 21);
            this.txtProductQualityDate.TabIndex = 72;
            this.txtProductQualityDate.Text = "";
            // 
            // lblProductQualityDate
            // 
            this.lblProductQualityDate.Location = new System.Drawing.Point(8, 115);
            this.lblProductQualityDate.Name = "lblProductQualityDate";
            this.lblProductQualityDate.Size = new System.Drawing.Size(72, 16);
            this.lblProductQualityDate.TabIndex = 73;
            this.lblProductQualityDate.Text = "保质天数";
            // 
            // txtProductWeight
            // 
            this.txtProductWeight.BackColor = System.Drawing.Color.Ivory;
            this.txtProductWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductWeight.Location = new System.Drawing.Point(448, 16);
            this.txtProductWeight.MaxLength = 50;
            this.txtProductWeight.Name = "txtProductWeight";
            this.txtProductWeight.ReadOnly = true;
            this.txtProductWeight.Size = new System.Drawing.Size(88, 21);
            this.txtProductWeight.TabIndex = 70;
            this.txtProductWeight.Text = "";
            // 
            // lblProductWeight
            // 
            this.lblProductWeight.Location = new System.Drawing.Point(392, 19);
            this.lblProductWeight.Name = "lblProductWeight";
            this.lblProductWeight.Size = new System.Drawing.Size(72, 16);
            this.lblProductWeight.TabIndex = 71;
            this.lblProductWeight.Text = "商品重量";
            // 
            // txtAreaName
            // 
            this.txtAreaName.BackColor = System.Drawing.Color.Ivory;
            this.txtAreaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAreaName.Location = new System.Drawing.Point(448, 80);
            this.txtAreaName.MaxLength = 50;
            this.txtAreaName.Name = "txtAreaName";
            this.txtAreaName.ReadOnly = true;
            this.txtAreaName.Size = new System.Drawing.Size(120, 21);
            this.txtAreaName.TabIndex = 68;
            this.txtAreaName.Text = "";
            // 
            // lblArea
            // 
            this.lblArea.Location = new System.Drawing.Point(392, 83);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(72, 16);
            this.lblArea.TabIndex = 67;
            this.lblArea.Text = "所属区域";
            // 
            // txtWeightTypeName
            // 
            this.txtWeightTypeName.BackColor = System.Drawing.Color.Ivory;
            this.txtWeightTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWeightTypeName.Location = new System.Drawing.Point(536, 16);
            this.txtWeightTypeName.MaxLength = 50;
            this.txtWeightTypeName.Name = "txtWeightTypeName";
            this.txtWeightTypeName.ReadOnly = true;
            this.txtWeightTypeName.Size = new System.Drawing.Size(32, 21);
            this.txtWeightTypeName.TabIndex = 65;
            this.txtWeightTypeName.Text = "";
            // 
            // lblProductPrice
            // 
            this.lblProductPrice.Location = new System.Drawing.Point(392, 51);
            this.lblProductPrice.Name = "lblProductPrice";
            this.lblProductPrice.Size = new System.Drawing.Size(72, 16);
            this.lblProductPrice.TabIndex = 64;
            this.lblProductPrice.Text = "商品进价";
            // 
            // txtUnitTypeName
            // 
            this.txtUnitTypeName.BackColor = System.Drawing.Color.Ivory;
            this.txtUnitTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitTypeName.Location = new System.Drawing.Point(64, 80);
            this.txtUnitTypeName.MaxLength = 50;
            this.txtUnitTypeName.Name = "txtUnitTypeName";
            this.txtUnitTypeName.ReadOnly = true;
            this.txtUnitTypeName.Size = new System.Drawing.Size(120, 21);
            this.txtUnitTypeName.TabIndex = 62;
            this.txtUnitTypeName.Text = "";
            // 
            // lblUnitType
            // 
            this.lblUnitType.Location = new System.Drawing.Point(8, 83);
            this.lblUnitType.Name = "lblUnitType";
            this.lblUnitType.Size = new System.Drawing.Size(72, 16);
            this.lblUnitType.TabIndex = 61;
            this.lblUnitType.Text = "计量单位";
            // 
            // gbBasicInfo
            // 
            this.gbBasicInfo.Controls.Add(this.txtProductCategoryName);
            this.gbBasicInfo.Controls.Add(this.lblProductCategory);
            this.gbBasicInfo.Controls.Add(this.txtProductName);
            this.gbBasicInfo.Controls.Add(this.lblProductName);
            this.gbBasicInfo.Controls.Add(this.txtProductId);
            this.gbBasicInfo.Controls.Add(this.lblProductId);
            this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
            this.gbBasicInfo.Name = "gbBasicInfo";
            this.gbBasicInfo.Size = new System.Drawing.Size(576, 48);
            this.gbBasicInfo.TabIndex = 50;
            this.gbBasicInfo.TabStop = false;
            this.gbBasicInfo.Text = "基本信息";
            // 
            // txtProductCategoryName
            // 
            this.txtProductCategoryName.BackColor = System.Drawing.Color.Ivory;
            this.txtProductCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductCategoryName.Location = new System.Drawing.Point(440, 16);
            this.txtProductCategoryName.MaxLength = 50;
            this.txtProductCategoryName.Name = "txtProductCategoryName";
            this.txtProductCategoryName.ReadOnly = true;
            this.txtProductCategoryName.Size = new System.Drawing.Size(128, 21);
            this.txtProductCategoryName.TabIndex = 7;
            this.txtProductCategoryName.Text = "";
            // 
            // lblProductCategory
            // 
            this.lblProductCategory.Location = new System.Drawing.Point(384, 19);
            this.lblProductCategory.Name = "lblProductCategory";
            this.lblProductCategory.Size = new System.Drawing.Size(72, 16);
            this.lblProductCategory.TabIndex = 6;
            this.lblProductCategory.Text = "商品类别";
            // 
            // txtProductName
            // 
            this.txtProductName.BackColor = System.Drawing.Color.Ivory;
            this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductName.Location = new System.Drawing.Point(256, 14);
            this.txtProductName.MaxLength = 50;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(120, 21);
            this.txtProductName.TabIndex = 5;
            this.txtProductName.Text = "";
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(200, 19);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(72, 16);
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "商品名称";
            // 
            // txtProductId
            // 
            this.txtProductId.BackColor = System.Drawing.Color.Ivory;
            this.txtProductId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductId.Location = new System.Drawing.Point(64, 16);
            this.txtProductId.MaxLength = 16;
            this.txtProductId.Name = "txtProductId";
            this.txtProductId.ReadOnly = true;
            this.txtProductId.Size = new System.Drawing.Size(120, 21);
            this.txtProductId.TabIndex = 3;
            this.txtProductId.Text = "";
            // 
            // lblProductId
            // 
            this.lblProductId.Location = new System.Drawing.Point(8, 19);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(72, 16);
            this.lblProductId.TabIndex = 2;
            this.lblProductId.Text = "商品编号";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(248, 320);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 53;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmProductDetail
            // 
            this.AcceptButton = this.btnExit;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Ivory;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(600, 349);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gbRemark);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbBasicInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProductDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品详细资料";
            this.Load += new System.EventHandler(this.frmProductDetail_Load);
            this.gbRemark.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbBasicInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// btnExit also carries DialogResult.Cancel, so a ShowDialog caller receives Cancel.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e) => Close();	//关闭窗口
        private void BindData() 			//将记录绑定到对应文本框
		{
			try	//捕获操作异常
			{
				// Columns are copied in order; if one is missing, the indexer throws and every box
				// after it stays empty.
				txtProductId.Text = dr["ProductId"].ToString();
				txtProductName.Text = dr["ProductName"].ToString();
				txtProductCategoryName.Text = dr["ProductCategoryName"].ToString();
				// N2 gives two decimals with group separators, so 1234.5 shows as "1,234.50" under
				// an invariant-style culture.
				txtProductBatchPrice.Text = String.Format("{0:N2}", dr["ProductBatchPrice"]);
				txtProductGroceryPrice.Text = String.Format("{0:N2}", dr["ProductGroceryPrice"]);
				txtUnitTypeName.Text = dr["UnitTypeName"].ToString();
				txtProductQualityDate.Text = dr["ProductQualityDate"].ToString();
				// Quantities are not formatted and appear exactly as the column's ToString returns
				// them.
				txtProductQuantity.Text = dr["ProductQuantity"].ToString();
				txtProductSum.Text = String.Format("{0:N2}", dr["ProductSum"]);
				txtProductAlarmQuantity.Text = dr["ProductAlarmQuantity"].ToString();
				txtProductPhone.Text = dr["ProductPhone"].ToString();
				txtProductWeight.Text = String.Format("{0:N2}", dr["ProductWeight"]);
				// The weight unit has its own narrow box placed right after the weight value.
				txtWeightTypeName.Text = dr["WeightTypeName"].ToString();
				txtProductPrice.Text = String.Format("{0:N2}", dr["ProductPrice"]);
				txtAreaName.Text = dr["AreaName"].ToString();
				txtProductLinkman.Text = dr["ProductLinkman"].ToString();
				txtRemark.Text = dr["Remark"].ToString();
			}
			catch (Exception erra) //产生操作错误
			{		//显示异常信息
				// Only the exception message is shown, and the form stays open with whatever
				// fields were filled.
				MessageBox.Show(erra.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}//操作错误处理结束
		}

        /// <summary>
        /// Binding waits for Load, so all controls already exist when they are filled.
        /// </summary>
        private void frmProductDetail_Load(object sender, System.EventArgs e) => BindData();

        }
	}
