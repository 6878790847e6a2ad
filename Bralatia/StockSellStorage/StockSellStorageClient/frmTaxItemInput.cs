namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.StockSellStorage.StockSellStorageBusiness;
	using System.Data;

	public class frmTaxItemInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilTaxItemInput;
		private System.Windows.Forms.ToolBar tbTaxItemInput;
		private System.Windows.Forms.ToolBarButton tbTaxItemInputNew;
		private System.Windows.Forms.ToolBarButton tbTaxItemInputSave;
		private System.Windows.Forms.ToolBarButton tbTaxItemInputCancel;
		private System.Windows.Forms.ToolBarButton tbTaxItemInputPrint;
		private System.Windows.Forms.ToolBarButton tbTaxItemInputExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.TextBox txtSum;
		private System.Windows.Forms.Label lblSum;
		private System.Windows.Forms.Button btnDeleteTaxModeDetail;
		private System.Windows.Forms.Button btnAddTaxModeDetail;
		private System.Windows.Forms.DataGrid dgTaxItemInput;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnPayModeSearch;
		private System.Windows.Forms.ComboBox cboCostType;
		private System.Windows.Forms.Label lblCostName;
		private System.Windows.Forms.ToolTip ttTaxItemInput;

		private Assist assist=null;
		private DataView dv=null;

		private bool isError=false;
		private bool isNew=true;
		private DataSet taxItems=null;
		private TaxItems taxItem=new TaxItems();
		private AccountItems accountItem=new AccountItems();

		private string taxModeIdFromChoose="";
		private string taxModeNameFromChoose="";
		private string payModeIdFromChoose="";
		private string payModeAccount="";
		private string costAccount="";
		private double sum=0;

		public frmTaxItemInput(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		
			this.MdiParent=parent;
			assist=iAssist;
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTaxItemInput));
			this.ilTaxItemInput = new System.Windows.Forms.ImageList(this.components);
			this.tbTaxItemInput = new System.Windows.Forms.ToolBar();
			this.tbTaxItemInputNew = new System.Windows.Forms.ToolBarButton();
			this.tbTaxItemInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbTaxItemInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbTaxItemInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbTaxItemInputExit = new System.Windows.Forms.ToolBarButton();
			this.btnDeleteTaxModeDetail = new System.Windows.Forms.Button();
			this.btnAddTaxModeDetail = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgTaxItemInput = new System.Windows.Forms.DataGrid();
			this.txtSum = new System.Windows.Forms.TextBox();
			this.lblSum = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.btnPayModeSearch = new System.Windows.Forms.Button();
			this.cboCostType = new System.Windows.Forms.ComboBox();
			this.lblCostName = new System.Windows.Forms.Label();
			this.ttTaxItemInput = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxItemInput)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilTaxItemInput
			// 
			this.ilTaxItemInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTaxItemInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTaxItemInput.ImageStream")));
			this.ilTaxItemInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbTaxItemInput
			// 
			this.tbTaxItemInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbTaxItemInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbTaxItemInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.tbTaxItemInputNew,
																							  this.tbTaxItemInputSave,
																							  this.tbTaxItemInputCancel,
																							  this.tbTaxItemInputPrint,
																							  this.tbTaxItemInputExit});
			this.tbTaxItemInput.DropDownArrows = true;
			this.tbTaxItemInput.ImageList = this.ilTaxItemInput;
			this.tbTaxItemInput.Location = new System.Drawing.Point(0, 0);
			this.tbTaxItemInput.Name = "tbTaxItemInput";
			this.tbTaxItemInput.ShowToolTips = true;
			this.tbTaxItemInput.Size = new System.Drawing.Size(656, 42);
			this.tbTaxItemInput.TabIndex = 105;
			this.tbTaxItemInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbTaxItemInput_ButtonClick);
			// 
			// tbTaxItemInputNew
			// 
			this.tbTaxItemInputNew.ImageIndex = 4;
			this.tbTaxItemInputNew.Tag = "tbTaxItemInputNew";
			this.tbTaxItemInputNew.Text = "新增";
			this.tbTaxItemInputNew.ToolTipText = "新增税金";
			// 
			// tbTaxItemInputSave
			// 
			this.tbTaxItemInputSave.ImageIndex = 6;
			this.tbTaxItemInputSave.Tag = "tbTaxItemInputSave";
			this.tbTaxItemInputSave.Text = "保存";
			this.tbTaxItemInputSave.ToolTipText = "保存";
			// 
			// tbTaxItemInputCancel
			// 
			this.tbTaxItemInputCancel.ImageIndex = 7;
			this.tbTaxItemInputCancel.Tag = "tbTaxItemInputCancel";
			this.tbTaxItemInputCancel.Text = "取消";
			this.tbTaxItemInputCancel.ToolTipText = "取消";
			// 
			// tbTaxItemInputPrint
			// 
			this.tbTaxItemInputPrint.ImageIndex = 8;
			this.tbTaxItemInputPrint.Tag = "tbTaxItemInputPrint";
			this.tbTaxItemInputPrint.Text = "打印";
			this.tbTaxItemInputPrint.ToolTipText = "打印";
			// 
			// tbTaxItemInputExit
			// 
			this.tbTaxItemInputExit.ImageIndex = 9;
			this.tbTaxItemInputExit.Tag = "tbTaxItemInputExit";
			this.tbTaxItemInputExit.Text = "退出";
			this.tbTaxItemInputExit.ToolTipText = "退出";
			// 
			// btnDeleteTaxModeDetail
			// 
			this.btnDeleteTaxModeDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteTaxModeDetail.Location = new System.Drawing.Point(112, 480);
			this.btnDeleteTaxModeDetail.Name = "btnDeleteTaxModeDetail";
			this.btnDeleteTaxModeDetail.Size = new System.Drawing.Size(88, 23);
			this.btnDeleteTaxModeDetail.TabIndex = 116;
			this.btnDeleteTaxModeDetail.Text = "删除税金";
			this.btnDeleteTaxModeDetail.Click += new System.EventHandler(this.btnDeleteTaxModeDetail_Click);
			// 
			// btnAddTaxModeDetail
			// 
			this.btnAddTaxModeDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddTaxModeDetail.Location = new System.Drawing.Point(16, 480);
			this.btnAddTaxModeDetail.Name = "btnAddTaxModeDetail";
			this.btnAddTaxModeDetail.Size = new System.Drawing.Size(88, 23);
			this.btnAddTaxModeDetail.TabIndex = 115;
			this.btnAddTaxModeDetail.Text = "新增税金";
			this.btnAddTaxModeDetail.Click += new System.EventHandler(this.btnAddTaxModeDetail_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(528, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 114;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(472, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 113;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgTaxItemInput
			// 
			this.dgTaxItemInput.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgTaxItemInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTaxItemInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgTaxItemInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgTaxItemInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTaxItemInput.CaptionText = "                                                   税金单";
			this.dgTaxItemInput.DataMember = "";
			this.dgTaxItemInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTaxItemInput.Location = new System.Drawing.Point(8, 104);
			this.dgTaxItemInput.Name = "dgTaxItemInput";
			this.dgTaxItemInput.Size = new System.Drawing.Size(640, 368);
			this.dgTaxItemInput.TabIndex = 112;
			this.dgTaxItemInput.CurrentCellChanged += new System.EventHandler(this.dgTaxItemInput_CurrentCellChanged);
			// 
			// txtSum
			// 
			this.txtSum.BackColor = System.Drawing.Color.Ivory;
			this.txtSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSum.Location = new System.Drawing.Point(288, 480);
			this.txtSum.MaxLength = 50;
			this.txtSum.Name = "txtSum";
			this.txtSum.ReadOnly = true;
			this.txtSum.Size = new System.Drawing.Size(120, 21);
			this.txtSum.TabIndex = 77;
			this.txtSum.Text = "";
			this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSum
			// 
			this.lblSum.Location = new System.Drawing.Point(232, 483);
			this.lblSum.Name = "lblSum";
			this.lblSum.Size = new System.Drawing.Size(72, 16);
			this.lblSum.TabIndex = 76;
			this.lblSum.Text = "税金金额";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtAccountMonthDate);
			this.gbQuery.Controls.Add(this.lblAccountDate);
			this.gbQuery.Controls.Add(this.txtPayModeName);
			this.gbQuery.Controls.Add(this.lblPayModeName);
			this.gbQuery.Controls.Add(this.btnPayModeSearch);
			this.gbQuery.Controls.Add(this.cboCostType);
			this.gbQuery.Controls.Add(this.lblCostName);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(640, 48);
			this.gbQuery.TabIndex = 117;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "税金资料录入";
			// 
			// txtAccountMonthDate
			// 
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(520, 16);
			this.txtAccountMonthDate.MaxLength = 50;
			this.txtAccountMonthDate.Name = "txtAccountMonthDate";
			this.txtAccountMonthDate.ReadOnly = true;
			this.txtAccountMonthDate.Size = new System.Drawing.Size(112, 21);
			this.txtAccountMonthDate.TabIndex = 102;
			this.txtAccountMonthDate.Text = "";
			this.txtAccountMonthDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblAccountDate
			// 
			this.lblAccountDate.Location = new System.Drawing.Point(464, 19);
			this.lblAccountDate.Name = "lblAccountDate";
			this.lblAccountDate.Size = new System.Drawing.Size(72, 19);
			this.lblAccountDate.TabIndex = 101;
			this.lblAccountDate.Text = "记帐日期";
			// 
			// txtPayModeName
			// 
			this.txtPayModeName.BackColor = System.Drawing.Color.Ivory;
			this.txtPayModeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayModeName.Location = new System.Drawing.Point(64, 16);
			this.txtPayModeName.MaxLength = 50;
			this.txtPayModeName.Name = "txtPayModeName";
			this.txtPayModeName.ReadOnly = true;
			this.txtPayModeName.Size = new System.Drawing.Size(104, 21);
			this.txtPayModeName.TabIndex = 81;
			this.txtPayModeName.Text = "";
			// 
			// lblPayModeName
			// 
			this.lblPayModeName.Location = new System.Drawing.Point(8, 19);
			this.lblPayModeName.Name = "lblPayModeName";
			this.lblPayModeName.Size = new System.Drawing.Size(72, 16);
			this.lblPayModeName.TabIndex = 80;
			this.lblPayModeName.Text = "付款方式";
			// 
			// btnPayModeSearch
			// 
			this.btnPayModeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayModeSearch.ImageIndex = 12;
			this.btnPayModeSearch.ImageList = this.ilTaxItemInput;
			this.btnPayModeSearch.Location = new System.Drawing.Point(168, 16);
			this.btnPayModeSearch.Name = "btnPayModeSearch";
			this.btnPayModeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeSearch.TabIndex = 79;
			this.ttTaxItemInput.SetToolTip(this.btnPayModeSearch, "选择付款方式");
			this.btnPayModeSearch.Click += new System.EventHandler(this.btnPayModeSearch_Click);
			// 
			// cboCostType
			// 
			this.cboCostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCostType.Location = new System.Drawing.Point(256, 16);
			this.cboCostType.Name = "cboCostType";
			this.cboCostType.Size = new System.Drawing.Size(200, 20);
			this.cboCostType.TabIndex = 78;
			// 
			// lblCostName
			// 
			this.lblCostName.Location = new System.Drawing.Point(200, 19);
			this.lblCostName.Name = "lblCostName";
			this.lblCostName.Size = new System.Drawing.Size(72, 16);
			this.lblCostName.TabIndex = 71;
			this.lblCostName.Text = "税金类型";
			// 
			// frmTaxItemInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(656, 508);
			this.ControlBox = false;
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnDeleteTaxModeDetail);
			this.Controls.Add(this.btnAddTaxModeDetail);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgTaxItemInput);
			this.Controls.Add(this.tbTaxItemInput);
			this.Controls.Add(this.txtSum);
			this.Controls.Add(this.lblSum);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmTaxItemInput";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "税金录入";
			this.Load += new System.EventHandler(this.frmTaxItemInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgTaxItemInput)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTaxItemInput_Load(object sender, System.EventArgs e)
		{
			//unable menu
			ClientAssist.UnableMenu(this.MdiParent);

			//init cost type
			cboCostType.Items.Add("经营费用");
			cboCostType.Items.Add("管理费用");
			cboCostType.Items.Add("财务费用");
			cboCostType.Items.Add("应交税金-应交增值税-已交税金");
			// The default must be one of the strings SetAccountId compares against.
			cboCostType.SelectedItem="经营费用";
			
			//get new tax item
			try
			{
				this.Cursor=Cursors.WaitCursor;
				taxItems=taxItem.GetNewTaxItem(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception err)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Exit, button 4, stays enabled so the form can still be closed after a load
				// failure.
				UnableButton();
				isError=true;
				return;
			}

			if(taxItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				isError=true;
			}
			else
			{
				// ColumnChanging turns an empty amount into 0, and ColumnChanged recomputes the
				// total after every amount edit.
				taxItems.Tables["view_TaxItems_TaxModes"].ColumnChanging+=new DataColumnChangeEventHandler(TaxItems_ColumnChanging);
				taxItems.Tables["view_TaxItems_TaxModes"].ColumnChanged+=new DataColumnChangeEventHandler(TaxItems_ColumnChanged);

				//if account
				if(assist.CompanyIsUseAccount)
					txtAccountMonthDate.Text=assist.CompanyAccountMonthDateToday.ToLongDateString();
				else
				{
					// Without bookkeeping the account date and cost type are not used in saving,
					// so they are hidden.
					this.lblAccountDate.Visible=false;
					this.txtAccountMonthDate.Visible=false;
					this.lblCostName.Visible=false;
					this.cboCostType.Visible=false;
				}

				//fill data grid
				try
				{
					//create styles
					CreateStyles(this.dgTaxItemInput);

					dv=new DataView(taxItems.Tables["view_TaxItems_TaxModes"]);
					// Rows can only be added through the tax type chooser, so each one carries a
					// TaxItemId and TaxModeId.
					dv.AllowNew=false;
					this.dgTaxItemInput.DataSource=dv;

					//update nevigator
					UpdateNavigator(0,0);	
				}
				catch(Exception err)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					isError=true;
				}
			}	
		}

		//set sum
		private void SetSum(DataSet iDataSet)
		{
			try
			{
				//recalculate sum
				sum=0;
				// For example, amounts 12.5 and 7.5 give a sum of 20, shown as "20.00". N2 also
				// adds digit grouping, so 1234.5 shows as "1,234.50".
				for(int i=0;i<taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;i++)
				{
					DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].Rows[i];
					sum=sum+Convert.ToDouble(dr["TaxItemSum"]);
				}
				txtSum.Text=string.Format("{0:N2}",sum);
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#region 检查输入信息

		//tax items changing
		private void TaxItems_ColumnChanging(object sender,System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="TaxItemSum")
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//tax items changed
		private void TaxItems_ColumnChanged(object sender,System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="TaxItemSum")
				{
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
					
					SetSum(taxItems);
				}
			}		
			catch(Exception err)
			{				
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				e.ProposedValue=0;
			}
		}

		//move current cell
		private void MoveCurrencyCell()
		{
			try
			{
				if(taxItems!=null)
				{
					int rowIndex=dgTaxItemInput.CurrentCell.RowNumber; 
					int colIndex=dgTaxItemInput.CurrentCell.ColumnNumber; 
					// Moving the current cell away and back forces the DataGrid to commit a cell
					// still being typed in. EndCurrentEdit then pushes that value into the
					// DataRow, so totals and checks see the latest amount.
					dgTaxItemInput.CurrentCell=new DataGridCell(-1,-1); 
					dgTaxItemInput.CurrentCell=new DataGridCell(rowIndex,colIndex); 
					this.BindingContext[dv].EndCurrentEdit();
				}
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//check out for new
		private bool CheckNew()
		{
			try
			{	
				//check out for valid inputs
				if(isNew)
				{		
					if(this.txtPayModeName.Text=="")
					{
						MessageBox.Show("付款方式不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						txtPayModeName.Focus();
						return false;
					}
					// Saving needs at least one tax row, and every row needs a non-zero amount.
					if(taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count==0)
					{
						MessageBox.Show("没有明细税金！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return false;
					}
					for(int i=0;i<taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;i++)
					{
						DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].Rows[i];
						if(Convert.ToDouble(dr["TaxItemSum"])==0)
						{
							MessageBox.Show("\""+dr["TaxModeName"].ToString()+"\"金额不能为0!","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							return false;
						}
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		#endregion

		//count how many undeleted record exists in dataset
		private int CountUnDeletedRecord()
		{
			int i=0;
			try
			{
				for(int j=0;j<taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;j++)
				{
					DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].Rows[j];
					// Deleted rows stay in Rows until changes are accepted, so they are skipped in
					// the count.
					if(dr.RowState!=DataRowState.Deleted)
						i++;
				}
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				i=0;
			}
			return i;
		}

		//update nevigator
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// For example, position 2 of 3 shows as "第2/3种税金".
				this.txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"种税金";
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//create styles
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myTableStyle=new DataGridTableStyle();
			myTableStyle.MappingName="view_TaxItems_TaxModes";
			myTableStyle.HeaderBackColor=Color.Ivory;

			//tax item id
			DataGridTextBoxColumn ctxtTaxItemId=new DataGridTextBoxColumn();
			ctxtTaxItemId.HeaderText="税金流水帐编号";
			ctxtTaxItemId.MappingName="TaxItemId"; 
			// Width 0 hides the id column but keeps it at index 0, which the delete button relies
			// on.
			ctxtTaxItemId.Width=0; 
			ctxtTaxItemId.NullText="";
			ctxtTaxItemId.Alignment=HorizontalAlignment.Left;
			ctxtTaxItemId.ReadOnly=true;

			//mode id
			DataGridTextBoxColumn ctxtTaxModeId=new DataGridTextBoxColumn();
			ctxtTaxModeId.HeaderText="税金编号";
			ctxtTaxModeId.MappingName="TaxModeId"; 
			ctxtTaxModeId.Width=105; 
			ctxtTaxModeId.NullText="";
			ctxtTaxModeId.Alignment=HorizontalAlignment.Left;
			ctxtTaxModeId.ReadOnly=true;

			//tax mode name
			DataGridTextBoxColumn ctxtTaxModeName=new DataGridTextBoxColumn();
			ctxtTaxModeName.HeaderText="税金名称";
			ctxtTaxModeName.MappingName="TaxModeName"; 
			ctxtTaxModeName.Width=140; 
			ctxtTaxModeName.NullText="";
			ctxtTaxModeName.Alignment=HorizontalAlignment.Left;
			ctxtTaxModeName.ReadOnly=true;

			//tax item sum
			DataGridTextBoxColumn ctxtTaxItemSum=new DataGridTextBoxColumn();
			ctxtTaxItemSum.HeaderText="税金金额";
			ctxtTaxItemSum.MappingName="TaxItemSum"; 
			ctxtTaxItemSum.Width=140; 
			ctxtTaxItemSum.NullText="";
			ctxtTaxItemSum.Alignment=HorizontalAlignment.Right;
			ctxtTaxItemSum.Format="N2";

			//remark
			DataGridTextBoxColumn ctxtTaxItemRemark=new DataGridTextBoxColumn();
			ctxtTaxItemRemark.HeaderText="备注信息";
			ctxtTaxItemRemark.MappingName="Remark"; 
			ctxtTaxItemRemark.Width=160; 
			ctxtTaxItemRemark.NullText="";
			ctxtTaxItemRemark.Alignment=HorizontalAlignment.Left;
											  
			myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{ctxtTaxItemId,ctxtTaxModeId,ctxtTaxModeName,ctxtTaxItemSum,ctxtTaxItemRemark});
			dg.TableStyles.Add(myTableStyle);
		}

		private void UnableButton()
		{
			// Buttons 0 to 3 are New, Save, Cancel and Print, in the order set up in
			// InitializeComponent.
			this.tbTaxItemInput.Buttons[0].Enabled=false;
			this.tbTaxItemInput.Buttons[1].Enabled=false;
			this.tbTaxItemInput.Buttons[2].Enabled=false;
			this.tbTaxItemInput.Buttons[3].Enabled=false;
			this.btnAddTaxModeDetail.Enabled=false;
			this.btnDeleteTaxModeDetail.Enabled=false;
		}

		private void dgTaxItemInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(taxItems!=null)
					if(taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count!=0)
						UpdateNavigator(this.dgTaxItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					else UpdateNavigator(0,0);
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		//payMode search
		private void btnPayModeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew&&taxItems!=null)
				{				
					frmPayModeChoose f=new frmPayModeChoose(taxItems.Tables["StockSellStorage_PayModes"]);
					f.ShowDialog();
					// The chooser dialog returns its choice through static Assist fields. An empty
					// id leaves the current choice unchanged, and "-1" clears it.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId!="")
					{
						if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId!="-1")
						{
							this.payModeIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId;
							this.txtPayModeName.Text=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName;
						}
						else
						{
							this.payModeIdFromChoose="";
							this.txtPayModeName.Text="";
						}
						// The static fields are reset after reading so a later dialog does not
						// pick up this choice.
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.payModeName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//set account right
		private void SetAccountId()
		{
			// Only the exact name "现金" selects account 101. Every other payment method goes to
			// 102.
			if(txtPayModeName.Text=="现金")
				payModeAccount="101";
			else
				payModeAccount="102";

			//get cost accountId
			if(cboCostType.SelectedItem.ToString()=="经营费用")
				costAccount="517";
			else if(cboCostType.SelectedItem.ToString()=="管理费用")
				costAccount="551";
			else if(cboCostType.SelectedItem.ToString()=="财务费用")
				costAccount="555";
			else costAccount="22101003";
		}

		//check if tax item is exist
		private bool CheckTaxItemExist(string iTaxModeId)
		{
			try
			{
				// Each tax type may appear only once in the list.
				for(int i=0;i<taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;i++)
				{
					DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].Rows[i];
					if(dr["TaxModeId"].ToString()==iTaxModeId)
					{
						MessageBox.Show("已存在该税金！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return false;
					}
				}
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		
		//add tax mode detail
		private void btnAddTaxModeDetail_Click(object sender, System.EventArgs e)
		{
			try
			{	
				if(isNew&&taxItems!=null)
				{
					frmTaxModeChoose f=new frmTaxModeChoose(taxItems.Tables["StockSellStorage_TaxModes"]);
					f.ShowDialog();
					// An empty taxModeId means the chooser closed without a pick, and no row is
					// added.
					if(Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxModeId!="")
					{
						this.taxModeIdFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxModeId;
						this.taxModeNameFromChoose=Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxModeName;
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxModeId="";
						Bralatia.StockSellStorage.StockSellStorageBusiness.Assist.taxModeName="";

						//if item is not exit
						if(CheckTaxItemExist(this.taxModeIdFromChoose))
						{
							MoveCurrencyCell();
							try
							{
								DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].NewRow();
								// The row id is the company id followed by a date-based key.
								dr["TaxItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
								dr["CompanyId"]=assist.CompanyId;
								dr["TaxModeId"]=this.taxModeIdFromChoose;
								dr["TaxModeName"]=this.taxModeNameFromChoose;
								// Each new row starts at 0, so CheckNew rejects it until an amount
								// is entered.
								dr["TaxItemSum"]=0;
								dr["Remark"]="";
								dr["Operator"]=assist.EmployeeId;
								dr["OperationTime"]=System.DateTime.Now;

								taxItems.Tables["view_TaxItems_TaxModes"].Rows.Add(dr);
								this.dgTaxItemInput.Refresh();
								// The new row is the last visible one, and column 3 is TaxItemSum
								// in the table style, so focus lands on its amount.
								dgTaxItemInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,3);
								UpdateNavigator(this.dgTaxItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
							}		
							catch(Exception err)
							{
								MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//delete tax mode detail
		private void btnDeleteTaxModeDetail_Click(object sender, System.EventArgs e)
		{
			if(isNew&&taxItems!=null)
			{
				MoveCurrencyCell();
				try
				{
					for(int i=0;i<taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;i++)
					{
						DataRow dr=taxItems.Tables["view_TaxItems_TaxModes"].Rows[i];
						if(dr.RowState!=DataRowState.Deleted)
							if(dr["TaxItemId"].ToString()==this.dgTaxItemInput[dgTaxItemInput.CurrentCell.RowNumber,0].ToString())
							{	
								dr.Delete();
								SetSum(taxItems);
								UpdateNavigator(this.dgTaxItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
								return;
							}
					}
				}		
				catch(Exception err)
				{
					MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		//clear text
		private void ClearText()
		{
			this.txtPayModeName.Text="";
			payModeIdFromChoose="";
			cboCostType.SelectedItem="经营费用";
			this.txtSum.Text="";
			sum=0;
		}

		//refrsh form
		private void RefreshForm()
		{
			try
			{
				frmTaxItemInput f=new frmTaxItemInput((frmMain)this.MdiParent,assist);
				f.Show();
				this.Close();
			}		
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);			
			}
		}

		//set form mark
		private void SetMark()
		{
			this.dgTaxItemInput.ReadOnly=true;
			// Save and Cancel are disabled after a successful save, and the grid becomes
			// read-only.
			this.tbTaxItemInput.Buttons[1].Enabled=false;
			this.tbTaxItemInput.Buttons[2].Enabled=false;
		}
		
		//update tax item
		private string UpdateTaxItems()
		{
			string result="";

			result=result+taxItem.InsertTaxItems(taxItems,"view_TaxItems_TaxModes");
			// Tax lines that were not saved (a second try finds them saved already) post no
			// voucher.
			if(result.IndexOf("失败")!=-1)
				return result;
			
			//if account
			if(assist.CompanyIsUseAccount)
			{
				//get account right
				SetAccountId();

				// The debit and the credit share this itemId, which pairs them, while each entry
				// gets its own key from a fresh GetPrimaryKeyByDate call.
				string itemId=assist.CompanyId+assist.GetPrimaryKeyByDate();
				
				//debit and credit
				result=result+accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,itemId,
					costAccount,this.sum,0,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"借",this.cboCostType.SelectedItem.ToString(),assist.EmployeeId,System.DateTime.Now);
				result=result+accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),assist.CompanyId,itemId,
					payModeAccount,0,this.sum,true,assist.CompanyAccountMonthDateToday,assist.EmployeeId,assist.EmployeeId,0,"贷","用"+this.txtPayModeName.Text+"支付",assist.EmployeeId,System.DateTime.Now);	
			}
			return result;
		}

		//toolbar button click
		private void tbTaxItemInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{ 
			switch(tbTaxItemInput.Buttons.IndexOf(e.Button))
			{
				//new
				case 0:
					// New is refused until the current entry is saved.
					if(isNew)
						MessageBox.Show("请先保存当前税金！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					else
						RefreshForm();
					break;

				//save
				case 1:			
					// The pending cell edit has to be committed before CheckNew and the postings,
					// or an amount typed last would be left out.
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{	
							if(!CheckNew())
								break;

							try
							{
								this.Cursor=Cursors.WaitCursor;
								string result=UpdateTaxItems();
								this.Cursor=Cursors.Default;
					
								// Success is judged only from the returned text: if any of the
								// concatenated messages contains "失败", the changes are not
								// accepted and the form stays editable.
								if(result.IndexOf("失败")==-1)
								{
									//assign taxItems
									taxItems.AcceptChanges();
									// Once isNew is false, adding, deleting, choosing a payment
									// method and undo all do nothing, and New becomes the only way
									// to enter more.
									isNew=false;
									SetMark();

									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception err)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
		
						//update nevigator
						int recordCount=taxItems.Tables["view_TaxItems_TaxModes"].Rows.Count;
						if(recordCount==0)
							UpdateNavigator(0,recordCount);
						else
							UpdateNavigator(this.dgTaxItemInput.CurrentCell.RowNumber+1,recordCount);				
					}		
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				//undo
				case 2:	
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{
							ClearText();
							// RejectChanges drops every row added since the last AcceptChanges.
							taxItems.RejectChanges();
							this.dgTaxItemInput.Refresh();
							UpdateNavigator(0,0);										
						}
					}		
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				
				//print
				case 3:
				MoveCurrencyCell();
				// The working directory is recorded here and restored in finally, so the relative
				// report paths resolve the same way on the next print.
				string currentDir=System.IO.Directory.GetCurrentDirectory();
				try
				{
					string reportPath=""; 
					// The report is first looked for next to the working directory and then two
					// levels up.
					if(System.IO.File.Exists("CrystalReport/crtTaxItemInput.rpt"))
						reportPath = "CrystalReport/crtTaxItemInput.rpt";  
					else if(System.IO.File.Exists("../../CrystalReport/crtTaxItemInput.rpt")) 
						reportPath = "../../CrystalReport/crtTaxItemInput.rpt"; 
					else 
					{ 
						reportPath = ""; 
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation); 
						break; 
					} 
	
					if(taxItems==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						break;
					}
					frmCrystalReport frmCR=new frmCrystalReport(taxItems,reportPath,assist.CompanyReportHeader+"税金列表");
					frmCR.ShowDialog();
				}		
				catch(Exception err)
				{
					MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					System.IO.Directory.SetCurrentDirectory(currentDir);	
				}
				break;

				//exit
				case 4:		
					// After a load failure there is nothing to save, so exit closes without
					// asking.
					if(!isError)
					{
						MoveCurrencyCell();	
						if(isNew)
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存？","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{	
								if(!CheckNew())
									break;							
						
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string result1=UpdateTaxItems();
									this.Cursor=Cursors.Default;
					
									if(result1.IndexOf("失败")==-1)
									{
										//assign taxItems
										taxItems.AcceptChanges();
										isNew=false;
										SetMark();

										MessageBox.Show(result1,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										// Load disabled the main menu, so every path that closes
										// the form re-enables it first.
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(result1,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception err)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(result==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							else
								break;
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
			}
		}
	}
}
