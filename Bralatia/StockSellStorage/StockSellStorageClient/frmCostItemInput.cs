using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// frmCostItem 的摘要说明。
	/// </summary>
	public class frmCostItemInput : System.Windows.Forms.Form
	{
		private Assist assist=null;
		private System.Data.DataView dv=null;
		private bool isError=false;
		private bool isNew=true;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Data.DataSet costItems=null;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Button btnDeleteCostModeDetail;
		private System.Windows.Forms.Button btnAddCostModeDetail;
		private System.Windows.Forms.DataGrid dgCostItemInput;
		private Bralatia.StockSellStorage.StockSellStorageBusiness.CostItems costItem=new Bralatia.StockSellStorage.StockSellStorageBusiness.CostItems();
		private Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems accountItem=new Bralatia.StockSellStorage.StockSellStorageBusiness.AccountItems();
		private System.Windows.Forms.Label lblSum;
		private System.Windows.Forms.ToolBar tbCostItemInput;
		private System.Windows.Forms.ToolBarButton tbCostItemInputNew;
		private System.Windows.Forms.ToolBarButton tbCostItemInputCancel;
		private System.Windows.Forms.ToolBarButton tbCostItemInputPrint;
		private System.Windows.Forms.ToolBarButton tbCostItemInputExit;
		private System.Windows.Forms.ImageList ilCostItemInput;
		private System.Windows.Forms.ComboBox cboCostType;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtPayModeName;
		private System.Windows.Forms.Label lblPayModeName;
		private System.Windows.Forms.Button btnPayModeSearch;
		private System.Windows.Forms.TextBox txtSum;
		private System.Windows.Forms.ToolBarButton tbCostItemInputSave;
		private System.Windows.Forms.Label lblCostName;

		private string costModeIdFromChoose="";
		private string costModeNameFromChoose="";
		private string payModeIdFromChoose="";
		private string payModeAccount="";
		private string costAccount="";
		private System.Windows.Forms.Label lblAccountDate;
		private System.Windows.Forms.TextBox txtAccountMonthDate;
		/// <summary>
		/// This holds the total from the last SetSum, which is the amount posted to both accounts.
		/// </summary>
		private double sum=0;
		private System.Windows.Forms.ToolTip ttCostItemInput;

		public frmCostItemInput(frmMain parent,Bralatia.StockSellStorage.StockSellStorageBusiness.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostItemInput));
			this.btnDeleteCostModeDetail = new System.Windows.Forms.Button();
			this.btnAddCostModeDetail = new System.Windows.Forms.Button();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dgCostItemInput = new System.Windows.Forms.DataGrid();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.txtAccountMonthDate = new System.Windows.Forms.TextBox();
			this.lblAccountDate = new System.Windows.Forms.Label();
			this.txtPayModeName = new System.Windows.Forms.TextBox();
			this.lblPayModeName = new System.Windows.Forms.Label();
			this.btnPayModeSearch = new System.Windows.Forms.Button();
			this.ilCostItemInput = new System.Windows.Forms.ImageList(this.components);
			this.cboCostType = new System.Windows.Forms.ComboBox();
			this.txtSum = new System.Windows.Forms.TextBox();
			this.lblSum = new System.Windows.Forms.Label();
			this.lblCostName = new System.Windows.Forms.Label();
			this.tbCostItemInput = new System.Windows.Forms.ToolBar();
			this.tbCostItemInputNew = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemInputPrint = new System.Windows.Forms.ToolBarButton();
			this.tbCostItemInputExit = new System.Windows.Forms.ToolBarButton();
			this.ttCostItemInput = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgCostItemInput)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDeleteCostModeDetail
			// 
			this.btnDeleteCostModeDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteCostModeDetail.Location = new System.Drawing.Point(112, 480);
			this.btnDeleteCostModeDetail.Name = "btnDeleteCostModeDetail";
			this.btnDeleteCostModeDetail.Size = new System.Drawing.Size(88, 23);
			this.btnDeleteCostModeDetail.TabIndex = 110;
			this.btnDeleteCostModeDetail.Text = "删除费用";
			this.btnDeleteCostModeDetail.Click += new System.EventHandler(this.btnDeleteCostModeDetail_Click);
			// 
			// btnAddCostModeDetail
			// 
			this.btnAddCostModeDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddCostModeDetail.Location = new System.Drawing.Point(16, 480);
			this.btnAddCostModeDetail.Name = "btnAddCostModeDetail";
			this.btnAddCostModeDetail.Size = new System.Drawing.Size(88, 23);
			this.btnAddCostModeDetail.TabIndex = 109;
			this.btnAddCostModeDetail.Text = "新增费用";
			this.btnAddCostModeDetail.Click += new System.EventHandler(this.btnAddCostModeDetail_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(528, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 108;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(472, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 107;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgCostItemInput
			// 
			this.dgCostItemInput.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgCostItemInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgCostItemInput.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgCostItemInput.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgCostItemInput.CaptionForeColor = System.Drawing.Color.Black;
			this.dgCostItemInput.CaptionText = "                                                   费用单";
			this.dgCostItemInput.DataMember = "";
			this.dgCostItemInput.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCostItemInput.Location = new System.Drawing.Point(8, 104);
			this.dgCostItemInput.Name = "dgCostItemInput";
			this.dgCostItemInput.Size = new System.Drawing.Size(640, 368);
			this.dgCostItemInput.TabIndex = 106;
			this.dgCostItemInput.CurrentCellChanged += new System.EventHandler(this.dgCostItemInput_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtAccountMonthDate,
																				  this.lblAccountDate,
																				  this.txtPayModeName,
																				  this.lblPayModeName,
																				  this.btnPayModeSearch,
																				  this.cboCostType,
																				  this.lblCostName});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(640, 48);
			this.gbQuery.TabIndex = 105;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "费用资料录入";
			// 
			// txtAccountMonthDate
			// 
			this.txtAccountMonthDate.BackColor = System.Drawing.Color.Ivory;
			this.txtAccountMonthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAccountMonthDate.Location = new System.Drawing.Point(440, 16);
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
			this.lblAccountDate.Location = new System.Drawing.Point(384, 19);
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
			this.btnPayModeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPayModeSearch.ImageIndex = 12;
			this.btnPayModeSearch.ImageList = this.ilCostItemInput;
			this.btnPayModeSearch.Location = new System.Drawing.Point(168, 16);
			this.btnPayModeSearch.Name = "btnPayModeSearch";
			this.btnPayModeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPayModeSearch.TabIndex = 79;
			this.ttCostItemInput.SetToolTip(this.btnPayModeSearch, "选择付款方式");
			this.btnPayModeSearch.Click += new System.EventHandler(this.btnPayModeSearch_Click);
			// 
			// ilCostItemInput
			// 
			this.ilCostItemInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilCostItemInput.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCostItemInput.ImageStream")));
			this.ilCostItemInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cboCostType
			// 
			this.cboCostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCostType.Location = new System.Drawing.Point(256, 16);
			this.cboCostType.Name = "cboCostType";
			this.cboCostType.Size = new System.Drawing.Size(120, 20);
			this.cboCostType.TabIndex = 78;
			// 
			// txtSum
			// 
			this.txtSum.BackColor = System.Drawing.Color.Ivory;
			this.txtSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSum.Location = new System.Drawing.Point(304, 480);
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
			this.lblSum.Location = new System.Drawing.Point(248, 483);
			this.lblSum.Name = "lblSum";
			this.lblSum.Size = new System.Drawing.Size(72, 16);
			this.lblSum.TabIndex = 76;
			this.lblSum.Text = "费用金额";
			// 
			// lblCostName
			// 
			this.lblCostName.Location = new System.Drawing.Point(200, 19);
			this.lblCostName.Name = "lblCostName";
			this.lblCostName.Size = new System.Drawing.Size(72, 16);
			this.lblCostName.TabIndex = 71;
			this.lblCostName.Text = "费用类型";
			// 
			// tbCostItemInput
			// 
			this.tbCostItemInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbCostItemInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCostItemInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.tbCostItemInputNew,
																							   this.tbCostItemInputSave,
																							   this.tbCostItemInputCancel,
																							   this.tbCostItemInputPrint,
																							   this.tbCostItemInputExit});
			this.tbCostItemInput.DropDownArrows = true;
			this.tbCostItemInput.ImageList = this.ilCostItemInput;
			this.tbCostItemInput.Location = new System.Drawing.Point(0, 0);
			this.tbCostItemInput.Name = "tbCostItemInput";
			this.tbCostItemInput.ShowToolTips = true;
			this.tbCostItemInput.Size = new System.Drawing.Size(656, 42);
			this.tbCostItemInput.TabIndex = 104;
			this.tbCostItemInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCostItemInput_ButtonClick);
			// 
			// tbCostItemInputNew
			// 
			this.tbCostItemInputNew.ImageIndex = 4;
			this.tbCostItemInputNew.Tag = "tbCostItemInputNew";
			this.tbCostItemInputNew.Text = "新增";
			this.tbCostItemInputNew.ToolTipText = "新增费用";
			// 
			// tbCostItemInputSave
			// 
			this.tbCostItemInputSave.ImageIndex = 6;
			this.tbCostItemInputSave.Tag = "tbCostItemInputSave";
			this.tbCostItemInputSave.Text = "保存";
			this.tbCostItemInputSave.ToolTipText = "保存";
			// 
			// tbCostItemInputCancel
			// 
			this.tbCostItemInputCancel.ImageIndex = 7;
			this.tbCostItemInputCancel.Tag = "tbCostItemInputCancel";
			this.tbCostItemInputCancel.Text = "取消";
			this.tbCostItemInputCancel.ToolTipText = "取消";
			// 
			// tbCostItemInputPrint
			// 
			this.tbCostItemInputPrint.ImageIndex = 8;
			this.tbCostItemInputPrint.Tag = "tbCostItemInputPrint";
			this.tbCostItemInputPrint.Text = "打印";
			this.tbCostItemInputPrint.ToolTipText = "打印";
			// 
			// tbCostItemInputExit
			// 
			this.tbCostItemInputExit.ImageIndex = 9;
			this.tbCostItemInputExit.Tag = "tbCostItemInputExit";
			this.tbCostItemInputExit.Text = "退出";
			this.tbCostItemInputExit.ToolTipText = "退出";
			// 
			// frmCostItemInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(656, 508);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnDeleteCostModeDetail,
																		  this.btnAddCostModeDetail,
																		  this.txtNavigation,
																		  this.lblNavigation,
																		  this.dgCostItemInput,
																		  this.gbQuery,
																		  this.tbCostItemInput,
																		  this.txtSum,
																		  this.lblSum});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCostItemInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "费用录入";
			this.Load += new System.EventHandler(this.frmCostItemInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCostItemInput)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCostItemInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent);

			cboCostType.Items.Add("经营费用");
			cboCostType.Items.Add("管理费用");
			cboCostType.Items.Add("财务费用");
			cboCostType.SelectedItem="经营费用";


			try
			{
				Cursor=Cursors.WaitCursor;
				costItems=costItem.GetNewCostItem(assist.CompanyId);
				Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				isError=true;
				return;
			}
			if(costItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton();
				isError=true;
				return;
			}
			else
			{
				// The handlers are attached before the grid is bound, so every edit of an amount
				// recomputes the total.
				costItems.Tables["view_CostItems_CostModes"].ColumnChanging+=new DataColumnChangeEventHandler(CostItems_ColumnChanging);
				costItems.Tables["view_CostItems_CostModes"].ColumnChanged+=new DataColumnChangeEventHandler(CostItems_ColumnChanged);

				// Without bookkeeping the cost type is hidden, since it only selects the account
				// for the posted entries.
				if(assist.CompanyIsUseAccount)
					txtAccountMonthDate.Text=assist.CompanyAccountMonthDateToday.ToLongDateString();
				else
				{
					lblAccountDate.Visible=false;
					txtAccountMonthDate.Visible=false;

					lblCostName.Visible=false;
					cboCostType.Visible=false;
				}
				
				try
				{
					CreateStyles(dgCostItemInput);

					dv=new DataView(costItems.Tables["view_CostItems_CostModes"]);
					// Rows can be added only through the add button, which fills in the ids,
					// company, operator and time.
					dv.AllowNew=false;
					dgCostItemInput.DataSource=dv;

					UpdateNavigator(0,0);
				}
				catch(System.Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					isError=true;
					return;
				}
			}
		}

		private void SetSum(DataSet iDataSet)
		{
			try
			{
				sum=0;
				for(int i=0;i<costItems.Tables["view_CostItems_CostModes"].Rows.Count;i++)
				{
					DataRow dr=costItems.Tables["view_CostItems_CostModes"].Rows[i];
					// Deleted rows are skipped, because reading a field of a Deleted row throws.
					if(dr.RowState==DataRowState.Deleted)
						continue;
					sum+=Convert.ToDouble(dr["CostItemSum"]);
				}
				// N2 uses the current culture, so a sum of 1234.5 shows as "1,234.50".
				txtSum.Text=String.Format("{0:N2}",sum);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void  CostItems_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="CostItemSum")
				{
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void CostItems_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			try
			{
				if(e.Column.ColumnName=="CostItemSum")
				{
					if(e.ProposedValue==null||e.ProposedValue.ToString()=="")
						e.ProposedValue=0;
					SetSum(costItems);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				e.ProposedValue=0;
			}
		}

		private void MoveCurrencyCell()
		{
			try
			{
				if(costItems!=null)
				{
					int currentRownumber=dgCostItemInput.CurrentCell.RowNumber;
					int currentColumnnumber=dgCostItemInput.CurrentCell.ColumnNumber;
					// Stepping the current cell off the grid and back makes the DataGrid commit
					// the cell being edited, and EndCurrentEdit then pushes it into the row.
					// Without this, an amount typed but not yet left would be missed by the
					// checks, the total and the save.
					dgCostItemInput.CurrentCell=new DataGridCell(-1,-1);
					dgCostItemInput.CurrentCell=new DataGridCell(currentRownumber,currentColumnnumber);
					this.BindingContext[dv].EndCurrentEdit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// When the bill is already saved, this returns true without checking anything.
		/// </summary>
		private bool CheckNew()
		{
			try
			{
				if(isNew)
				{
					if(txtPayModeName.Text=="")
					{
						MessageBox.Show("付款方式不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtPayModeName.Focus();
						return false;
					}
					if(CountUnDeletedRecord()==0)
					{
						MessageBox.Show("没有明细费用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return false;
					}
					for(int i=0;i<costItems.Tables["view_CostItems_CostModes"].Rows.Count;i++)
					{
						DataRow dr=costItems.Tables["view_CostItems_CostModes"].Rows[i];
						if(dr.RowState==DataRowState.Deleted)
							continue;
						// Only exactly zero is rejected; any other value passes.
						if(Convert.ToDouble(dr["CostItemSum"])==0)
						{
							MessageBox.Show("\""+dr["CostModeName"].ToString()+"\"金额不能为0!","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private int CountUnDeletedRecord()
		{
			int count=0;
			try
			{
				for (int i=0;i<costItems.Tables["view_CostItems_CostModes"].Rows.Count;i++)
				{
					DataRow dr=costItems.Tables["view_CostItems_CostModes"].Rows[i];
					if(dr.RowState!=DataRowState.Deleted)
						count++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				count=0;
			}
			return count;
		}

		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			try
			{
				// For example, the third row of five shows as "第3/5种费用".
				this.txtNavigation.Text="第"+iPosition.ToString()+"/"+iRecordCount.ToString()+"种费用";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName="view_CostItems_CostModes";
			tableStyle.HeaderBackColor=Color.Ivory;

			DataGridTextBoxColumn costItemIdColumnStyle=new DataGridTextBoxColumn();
			costItemIdColumnStyle.HeaderText="费用流水帐编号";
			costItemIdColumnStyle.MappingName="CostItemId";
			// Width 0 hides CostItemId, but it stays column 0. Delete reads that column to find
			// the row to remove.
			costItemIdColumnStyle.Width=0;
			costItemIdColumnStyle.NullText="";
			costItemIdColumnStyle.Alignment=HorizontalAlignment.Left;
			costItemIdColumnStyle.ReadOnly=true;

			DataGridTextBoxColumn costModeIdColumnStyle=new DataGridTextBoxColumn();
			costModeIdColumnStyle.HeaderText="费用编号";
			costModeIdColumnStyle.MappingName="CostModeId";
			costModeIdColumnStyle.Width=105;
			costModeIdColumnStyle.NullText="";
			costModeIdColumnStyle.Alignment=HorizontalAlignment.Left;
			costModeIdColumnStyle.ReadOnly=true;

			DataGridTextBoxColumn costModeNameColumnStyle=new DataGridTextBoxColumn();
			costModeNameColumnStyle.HeaderText="费用名称";
			costModeNameColumnStyle.MappingName="CostModeName";
			costModeNameColumnStyle.Width=140;
			costModeNameColumnStyle.NullText="";
			costModeNameColumnStyle.Alignment=HorizontalAlignment.Left;
			costModeNameColumnStyle.ReadOnly=true;

			DataGridTextBoxColumn sumColumnStyle=new DataGridTextBoxColumn();
			sumColumnStyle.HeaderText="费用金额";
			sumColumnStyle.MappingName="CostItemSum";
			sumColumnStyle.Width=140;
			sumColumnStyle.NullText="";
			sumColumnStyle.Alignment=HorizontalAlignment.Right;
			sumColumnStyle.Format="N2";

			DataGridTextBoxColumn remarkColumnStyle=new DataGridTextBoxColumn();
			remarkColumnStyle.HeaderText="备注信息";
			remarkColumnStyle.MappingName="Remark";
			remarkColumnStyle.Width=160;
			remarkColumnStyle.NullText="";
			remarkColumnStyle.Alignment=HorizontalAlignment.Left;

			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{costItemIdColumnStyle,
																			   costModeIdColumnStyle,
																			   costModeNameColumnStyle,
																			   sumColumnStyle,
																			   remarkColumnStyle});
			
			dg.TableStyles.Add(tableStyle);
		}

		private void UnableButton()
		{
			// Indices 0 to 3 are New, Save, Cancel and Print. Exit (4) stays enabled so the window
			// can still be closed.
			tbCostItemInput.Buttons[0].Enabled=false;
			tbCostItemInput.Buttons[1].Enabled=false;
			tbCostItemInput.Buttons[2].Enabled=false;
			tbCostItemInput.Buttons[3].Enabled=false;
			btnAddCostModeDetail.Enabled=false;
			btnDeleteCostModeDetail.Enabled=false;
		}
		#region 产生事件的方法
		private void dgCostItemInput_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The else belongs to the inner if: an empty table resets the navigator to 0/0.
				if(costItems!=null)
					if(costItems.Tables["view_CostItems_CostModes"].Rows.Count!=0)
						UpdateNavigator(dgCostItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
					else
						UpdateNavigator(0,0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnPayModeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew&&costItems!=null)
				{
					frmPayModeChoose pmc=new frmPayModeChoose(costItems.Tables["StockSellStorage_PayModes"]);
					pmc.ShowDialog();
					// An empty id means the dialog closed without a choice and nothing changes.
					// "-1" clears the payment method. The shared static fields are reset so the
					// next dialog starts empty.
					if(Assist.payModeId!="")
					{
						if(Assist.payModeId!="-1")
						{
							payModeIdFromChoose=Assist.payModeId;
							txtPayModeName.Text=Assist.payModeName;
						}
						else
						{
							payModeIdFromChoose="";
							txtPayModeName.Text="";
						}
						Assist.payModeId="";
						Assist.payModeName="";
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);  
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		private void SetAccountId()
		{
			// Only the exact name "现金" gives "101"; every other payment name gives "102".
			if(txtPayModeName.Text=="现金")
				payModeAccount="101";
			else
				payModeAccount="102";
			// Any item other than the first two, here "财务费用", falls through to "555".
			if(cboCostType.SelectedItem.ToString()=="经营费用")
				costAccount="517";
			else if(cboCostType.SelectedItem.ToString()=="管理费用")
				costAccount="551";
			else
				costAccount="555";
		}

		private bool CheckCostItemExist(string iCostModeId)
		{
			try
			{
				for (int i=0;i<costItems.Tables["view_CostItems_CostModes"].Rows.Count;i++)
				{
					DataRow dr=costItems.Tables["view_CostItems_CostModes"].Rows[i];
					if(dr.RowState==DataRowState.Deleted)
						continue;
					if(dr["CostModeId"].ToString()==iCostModeId)
					{
						MessageBox.Show("已存在该费用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		#region 产生事件的方法
		private void btnAddCostModeDetail_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(isNew&&costItems!=null)
				{
					frmCostModeChoose cmc=new frmCostModeChoose(costItems.Tables["StockSellStorage_CostModes"]);
					cmc.ShowDialog();
					// As with the payment dialog, an empty id means no choice was made. The static
					// fields are cleared before use so a later dialog cannot reuse them.
					if(Assist.costModeId!="")
					{
						costModeIdFromChoose=Assist.costModeId;
						costModeNameFromChoose=Assist.costModeName;
						Assist.costModeId="";
						Assist.costModeName="";

						// This returns true only when the cost mode is not yet in the bill. A
						// duplicate shows a warning and adds nothing.
						if(CheckCostItemExist(costModeIdFromChoose))
						{
							MoveCurrencyCell();
							try
							{
								DataRow newRow=costItems.Tables["view_CostItems_CostModes"].NewRow();
								// The row id is the company id followed by a date-based key.
								newRow["CostItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
								newRow["CompanyId"]=assist.CompanyId;
								newRow["CostModeId"]=costModeIdFromChoose;
								newRow["CostModeName"]=costModeNameFromChoose;
								newRow["CostItemSum"]=0;
								newRow["Remark"]="";
								newRow["Operator"]=assist.EmployeeId;
								newRow["OperationTime"]=DateTime.Now;
								costItems.Tables["view_CostItems_CostModes"].Rows.Add(newRow);
								dgCostItemInput.Refresh();
								// The new row is expected to be the last visible row. Column 3 is
								// the amount, so the cursor lands where the user types next.
								dgCostItemInput.CurrentCell=new DataGridCell(CountUnDeletedRecord()-1,3);
								UpdateNavigator(dgCostItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
					}
				}
				else
					MessageBox.Show("暂无数据可以选择！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);  
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnDeleteCostModeDetail_Click(object sender, System.EventArgs e)
		{
			if(isNew&&costItems!=null)
			{
				MoveCurrencyCell();
				try
				{
					for (int i=0;i<costItems.Tables["view_CostItems_CostModes"].Rows.Count;i++)
					{
						DataRow dr=costItems.Tables["view_CostItems_CostModes"].Rows[i];
						if(dr.RowState!=DataRowState.Deleted)
							if(dr["CostItemId"].ToString()==dgCostItemInput[dgCostItemInput.CurrentCell.RowNumber,0].ToString())
							{
								dr.Delete();
								// The total is recomputed here because deleting a row raises no
								// column-change event.
								SetSum(costItems);
								UpdateNavigator(dgCostItemInput.CurrentCell.RowNumber+1,CountUnDeletedRecord());
								return;
							}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		private void ClearText()
		{
			txtPayModeName.Text="";
			payModeIdFromChoose="";
			cboCostType.SelectedItem="经营费用";
			txtSum.Text="";
			sum=0;
		}

		private void RefreshForm()
		{
			try
			{
				frmCostItemInput CostItemInput=new frmCostItemInput((frmMain)MdiParent,assist);
				CostItemInput.Show();
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void SetMark()
		{
			dgCostItemInput.ReadOnly=true;
			tbCostItemInput.Buttons[1].Enabled=false;
			tbCostItemInput.Buttons[2].Enabled=false;
		}

		private string UpdateCostItems()
		{
			string outPut="";
			// Every call's message is appended to one string, and the caller scans the whole
			// string for a failure marker.
			outPut+=costItem.InsertCostItems(costItems,"view_CostItems_CostModes");
			// Cost lines that were not saved (a second try finds them saved already) post no
			// voucher.
			if(outPut.IndexOf("失败")!=-1)
				return outPut;

			if(assist.CompanyIsUseAccount)
			{
				SetAccountId();
				// Both entries share one billId. The debit goes to the cost account and the credit
				// to the payment account, each for the same sum, so they balance. For example, a
				// sum of 42.5 gives a debit of 42.5 and a credit of 42.5. Each entry still gets
				// its own fresh primary key.
				string billId=assist.CompanyId+assist.GetPrimaryKeyByDate();

				outPut+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),
					assist.CompanyId,
					billId,
					costAccount,
					sum,
					0,
					true,
					assist.CompanyAccountMonthDateToday,
					assist.EmployeeId,
					assist.EmployeeId,
					0.0,
					"借",
					cboCostType.SelectedItem.ToString(),
					assist.EmployeeId,
					DateTime.Now);

				outPut+=accountItem.InsertAccountItemByProc(assist.CompanyId+assist.GetPrimaryKeyByDate(),
					assist.CompanyId,
					billId,
					payModeAccount,
					0,
					sum,
					true,
					assist.CompanyAccountMonthDateToday,
					assist.EmployeeId,
					assist.EmployeeId,
					0.0,
					"贷",
					"用"+txtPayModeName.Text+"支付",
					assist.EmployeeId,
					DateTime.Now);
			}
			return outPut;
		}

		private void tbCostItemInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers follow the order of the buttons added in InitializeComponent.
			// Reordering the toolbar changes what each button does.
			switch(tbCostItemInput.Buttons.IndexOf(e.Button))
			{
				// A new bill is allowed only after the current one is saved. RefreshForm opens a
				// fresh form and then closes this one.
				case 0:
					if(isNew)
					{
						MessageBox.Show("请先保存当前费用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
					else
					{
						RefreshForm();
					}
					break;
				case 1:
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{
							if(!CheckNew())
							{
								break;
							}
							else
							{
								try
								{
									Cursor=Cursors.WaitCursor;
									string result=UpdateCostItems();
									Cursor=Cursors.Default;
									// Success is judged only by the absence of "失败" anywhere in
									// the combined result text. AcceptChanges runs only then, so
									// after a failure the rows stay Added and Cancel can still
									// discard them.
									if(result.IndexOf("失败")==-1)
									{
										costItems.AcceptChanges();
										isNew=false;
										// A saved bill becomes read-only; Save and Cancel are
										// disabled and only New, Print and Exit remain.
										SetMark();
										MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									}
									else
									{
										MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
						}
						// After AcceptChanges, deleted rows are gone, so Rows.Count equals the
						// visible rows.
						int count=costItems.Tables["view_CostItems_CostModes"].Rows.Count;
						if(count==0)
							UpdateNavigator(0,count);
						else
							UpdateNavigator(dgCostItemInput.CurrentCell.RowNumber+1,count);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					MoveCurrencyCell();
					try
					{
						if(isNew)
						{
							ClearText();
							// RejectChanges drops the rows added since the last accept and
							// restores the deleted ones.
							costItems.RejectChanges();
							dgCostItemInput.Refresh();
							UpdateNavigator(0,0);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					MoveCurrencyCell();
					// Relative report paths depend on the current directory, so it is restored in
					// finally after the report window closes.
					String CurrentDirectory=Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";
						// The report is looked for first under the current directory, then two
						// levels up.
						if(File.Exists("CrystalReport/crtCostItemInput.rpt"))
							reportPath="CrystalReport/crtCostItemInput.rpt";
						else if(File.Exists("../../CrystalReport/crtCostItemInput.rpt"))
							reportPath="../../CrystalReport/crtCostItemInput.rpt";
						else
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						if(costItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						frmCrystalReport frmcr=new frmCrystalReport(costItems,reportPath,assist.CompanyReportHeader+"费用列表");
						frmcr.ShowDialog();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(CurrentDirectory);
					}
					break;
				case 4:
					// After a load error there is nothing valid to save, so exit closes at once.
					if(!isError) 
					{
						MoveCurrencyCell();
						if(isNew)
						{
							DialogResult r=MessageBox.Show("记录还未保存, 是否要保存？","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(r==DialogResult.Yes)
							{
								if(!CheckNew())
								{
									break;
								}
								else
								{
									try
									{
										Cursor=Cursors.WaitCursor;
										string result=UpdateCostItems();
										Cursor=Cursors.Default;
										if(result.IndexOf("失败")==-1)
										{
											costItems.AcceptChanges();
											isNew=false;
											SetMark();
											MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
											// The main menu is re-enabled before every close,
											// matching UnableMenu in Load.
											ClientAssist.EnableMenu(MdiParent);
											Close();
										}
										else
										{
											MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											break;
										}
									}
									catch(Exception ex)
									{
										Cursor=Cursors.Default;
										MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
							}
							else if(r==DialogResult.No)
							{
								ClientAssist.EnableMenu(MdiParent);
								Close();
							}
							else
								break;
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent);
							Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent);
						Close();
					}
					break;
			}		
		}
	}
}
