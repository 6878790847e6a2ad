using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.IO;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// Stock report window. Toolbar buttons are handled by index, so the order in which they are
	/// added (0 search, 1 re-search, 2 first, 3 previous, 4 next, 5 last, 6 stock-take, 7 print, 8
	/// exit) must not change.
	/// </summary>
	public class frmProductQuantityQuery : Form
	{
		#region  变量定义
		private ToolBarButton tbProductQuantityQuerySearch;
		private ToolBarButton tbProductQuantityQueryReSearch;
		private ToolBarButton tbProductQuantityQueryFirst;
		private ToolBarButton tbProductQuantityQueryPrevious;
		private ToolBarButton tbProductQuantityQueryNext;
		private ToolBarButton tbProductyQuantityQueryLast;
		private ToolBarButton tbProductQuantityQueryPrint;
		private ToolBarButton tbProductQuantityQueryExit;
		private ImageList ilProductQuantityQuery;
		private TextBox txtNavigation;
		private Label lblNavigation;
		private DataGrid dgProductQuantityQuery;
		private GroupBox gbQuery;
        private Button btnStoreHouseNameSearch;
        private TextBox txtStoreHouseName;
        private Label lblStoreHouseName;
		private System.ComponentModel.IContainer components;
		private ToolBar tbProductQuantityQuery;
		private ToolBarButton tbProductQuantityQueryPrintCheck;
        private ToolTip ttProductQuantityQuery;
		private Assist assist = null;
		private DataView dv = null;
		private Products product = new Products();
		private DataSet products = null;
		private int recordCount = 0;
		private int pageCount = 17;
		private Button btnHidden;
		private string storeHouseIdFromChoose = "" ;
		private StoreHouses storeHouse = new StoreHouses() ;
		private DataSet storeHouses = null ;
		#endregion

		#region  初始化及其他
		public frmProductQuantityQuery(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			// Must be set before Load, which disables the parent's menu through MdiParent.
			this.MdiParent = parent;
			this.assist = iAssist;
		}
		protected override void Dispose(bool disposing)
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductQuantityQuery));
			this.tbProductQuantityQuery = new ToolBar();
			this.tbProductQuantityQuerySearch = new ToolBarButton();
			this.tbProductQuantityQueryReSearch = new ToolBarButton();
			this.tbProductQuantityQueryFirst = new ToolBarButton();
			this.tbProductQuantityQueryPrevious = new ToolBarButton();
			this.tbProductQuantityQueryNext = new ToolBarButton();
			this.tbProductyQuantityQueryLast = new ToolBarButton();
			this.tbProductQuantityQueryPrintCheck = new ToolBarButton();
			this.tbProductQuantityQueryPrint = new ToolBarButton();
			this.tbProductQuantityQueryExit = new ToolBarButton();
			this.ilProductQuantityQuery = new ImageList(this.components);
			this.txtNavigation = new TextBox();
			this.lblNavigation = new Label();
			this.dgProductQuantityQuery = new DataGrid();
			this.gbQuery = new GroupBox();
			this.btnStoreHouseNameSearch = new Button();
			this.txtStoreHouseName = new TextBox();
			this.lblStoreHouseName = new Label();
			this.ttProductQuantityQuery = new ToolTip(this.components);
			this.btnHidden = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbProductQuantityQuery
			// 
			this.tbProductQuantityQuery.Appearance = ToolBarAppearance.Flat;
			this.tbProductQuantityQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbProductQuantityQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.tbProductQuantityQuerySearch,
																									   this.tbProductQuantityQueryReSearch,
																									   this.tbProductQuantityQueryFirst,
																									   this.tbProductQuantityQueryPrevious,
																									   this.tbProductQuantityQueryNext,
																									   this.tbProductyQuantityQueryLast,
																									   this.tbProductQuantityQueryPrintCheck,
																									   this.tbProductQuantityQueryPrint,
																									   this.tbProductQuantityQueryExit});
			this.tbProductQuantityQuery.DropDownArrows = true;
			this.tbProductQuantityQuery.ImageList = this.ilProductQuantityQuery;
			this.tbProductQuantityQuery.Location = new System.Drawing.Point(0, 0);
			this.tbProductQuantityQuery.Name = "tbProductQuantityQuery";
			this.tbProductQuantityQuery.ShowToolTips = true;
			this.tbProductQuantityQuery.Size = new System.Drawing.Size(392, 42);
			this.tbProductQuantityQuery.TabIndex = 28;
			this.tbProductQuantityQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbProductQuantityQuery_ButtonClick);
			// 
			// tbProductQuantityQuerySearch
			// 
			this.tbProductQuantityQuerySearch.ImageIndex = 10;
			this.tbProductQuantityQuerySearch.Tag = "tbProductQuantityQuerySearch";
			this.tbProductQuantityQuerySearch.Text = "查询";
			this.tbProductQuantityQuerySearch.ToolTipText = "查询";
			// 
			// tbProductQuantityQueryReSearch
			// 
			this.tbProductQuantityQueryReSearch.ImageIndex = 11;
			this.tbProductQuantityQueryReSearch.Tag = "tbProductQuantityQueryReSearch";
			this.tbProductQuantityQueryReSearch.Text = "重查";
			this.tbProductQuantityQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbProductQuantityQueryFirst
			// 
			this.tbProductQuantityQueryFirst.ImageIndex = 0;
			this.tbProductQuantityQueryFirst.Tag = "tbProductQuantityQueryFirst";
			this.tbProductQuantityQueryFirst.Text = "首页";
			this.tbProductQuantityQueryFirst.ToolTipText = "第一页";
			// 
			// tbProductQuantityQueryPrevious
			// 
			this.tbProductQuantityQueryPrevious.ImageIndex = 1;
			this.tbProductQuantityQueryPrevious.Tag = "tbProductQuantityQueryPrevious";
			this.tbProductQuantityQueryPrevious.Text = "上页";
			this.tbProductQuantityQueryPrevious.ToolTipText = "上一页";
			// 
			// tbProductQuantityQueryNext
			// 
			this.tbProductQuantityQueryNext.ImageIndex = 2;
			this.tbProductQuantityQueryNext.Tag = "tbProductQuantityQueryNext";
			this.tbProductQuantityQueryNext.Text = "下页";
			this.tbProductQuantityQueryNext.ToolTipText = "下一页";
			// 
			// tbProductyQuantityQueryLast
			// 
			this.tbProductyQuantityQueryLast.ImageIndex = 3;
			this.tbProductyQuantityQueryLast.Tag = "tbProductQuantityQueryLast";
			this.tbProductyQuantityQueryLast.Text = "末页";
			this.tbProductyQuantityQueryLast.ToolTipText = "最后一页";
			// 
			// tbProductQuantityQueryPrintCheck
			// 
			this.tbProductQuantityQueryPrintCheck.ImageIndex = 14;
			this.tbProductQuantityQueryPrintCheck.Tag = "tbProductQuantityQueryPrintCheck";
			this.tbProductQuantityQueryPrintCheck.Text = "盘点";
			this.tbProductQuantityQueryPrintCheck.ToolTipText = "打印盘点表";
			// 
			// tbProductQuantityQueryPrint
			// 
			this.tbProductQuantityQueryPrint.ImageIndex = 8;
			this.tbProductQuantityQueryPrint.Tag = "tbProductQuantityQueryPrint";
			this.tbProductQuantityQueryPrint.Text = "打印";
			this.tbProductQuantityQueryPrint.ToolTipText = "打印";
			// 
			// tbProductQuantityQueryExit
			// 
			this.tbProductQuantityQueryExit.ImageIndex = 9;
			this.tbProductQuantityQueryExit.Tag = "tbProductQuantityQueryExit";
			this.tbProductQuantityQueryExit.Text = "退出";
			this.tbProductQuantityQueryExit.ToolTipText = "退出";
			// 
			// ilProductQuantityQuery
			// 
			this.ilProductQuantityQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilProductQuantityQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProductQuantityQuery.ImageStream")));
			this.ilProductQuantityQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(264, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 35;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(208, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 34;
			this.lblNavigation.Text = "纪录导航";
			// 
			// dgProductQuantityQuery
			// 
			this.dgProductQuantityQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgProductQuantityQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgProductQuantityQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgProductQuantityQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgProductQuantityQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgProductQuantityQuery.CaptionText = "                     商品库存报表";
			this.dgProductQuantityQuery.DataMember = "";
			this.dgProductQuantityQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProductQuantityQuery.Location = new System.Drawing.Point(8, 104);
			this.dgProductQuantityQuery.Name = "dgProductQuantityQuery";
			this.dgProductQuantityQuery.Size = new System.Drawing.Size(376, 368);
			this.dgProductQuantityQuery.TabIndex = 33;
			this.dgProductQuantityQuery.CurrentCellChanged += new System.EventHandler(this.dgProductQuantityQuery_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnStoreHouseNameSearch,
																				  this.txtStoreHouseName,
																				  this.lblStoreHouseName});
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(376, 48);
			this.gbQuery.TabIndex = 32;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// btnStoreHouseNameSearch
			// 
			this.btnStoreHouseNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStoreHouseNameSearch.ImageIndex = 13;
			this.btnStoreHouseNameSearch.ImageList = this.ilProductQuantityQuery;
			this.btnStoreHouseNameSearch.Location = new System.Drawing.Point(168, 16);
			this.btnStoreHouseNameSearch.Name = "btnStoreHouseNameSearch";
			this.btnStoreHouseNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnStoreHouseNameSearch.TabIndex = 63;
			this.ttProductQuantityQuery.SetToolTip(this.btnStoreHouseNameSearch, "选择仓库");
			this.btnStoreHouseNameSearch.Click += new System.EventHandler(this.btnStoreHouseNameSearch_Click);
			// 
			// txtStoreHouseName
			// 
			this.txtStoreHouseName.BackColor = System.Drawing.Color.Ivory;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.ReadOnly = true;
			this.txtStoreHouseName.Size = new System.Drawing.Size(104, 21);
			this.txtStoreHouseName.TabIndex = 62;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			// 
			this.lblStoreHouseName.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 61;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(196, 254);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 36;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// frmProductQuantityQuery
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(392, 508);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnHidden,
																		  this.txtNavigation,
																		  this.lblNavigation,
																		  this.dgProductQuantityQuery,
																		  this.gbQuery,
																		  this.tbProductQuantityQuery});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProductQuantityQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "商品库存报表";
			this.Load += new System.EventHandler(this.frmProductQuantityQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgProductQuantityQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region  函数
        /// <summary>
        /// 选择仓库
        /// </summary>
        private void btnStoreHouseNameSearch_Click(object sender, EventArgs e)
        {
            #region 错误处理
            try
            {
                #endregion
                if (storeHouses != null)
                {
                    frmStoreHouseChoose sc = new frmStoreHouseChoose(storeHouses.Tables["StockSellStorage_StoreHouses"]);
                    sc.ShowDialog();
                    // The chooser hands its result back through static fields on Assist. An empty
                    // id means nothing was picked and the current choice is kept. "-1" clears the
                    // choice, so the next query covers the whole company.
                    if (Assist.storeHouseId != "")
                    {
                        if (Assist.storeHouseId != "-1")
                        {
                            storeHouseIdFromChoose = Assist.storeHouseId;
                            txtStoreHouseName.Text = Assist.storeHouseName;
                        }
                        else
                        {
                            storeHouseIdFromChoose = "";
                            txtStoreHouseName.Text = "";
                        }
                        // Reset the static fields so a later opening of the chooser does not reuse
                        // this pick.
                        Assist.storeHouseId = "";
                        Assist.storeHouseName = "";
                    }
                }
                else
                {
                    MessageBox.Show("暂无数据可以选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #region 错误处理
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
		/// <summary>
		/// 窗体载入
		/// </summary>
		private void frmProductQuantityQuery_Load(object sender, EventArgs e)
		{
			//载入时，不允许主菜单操作
			ClientAssist.UnableMenu(this.MdiParent);
			try
			{
				this.Cursor	=	Cursors.WaitCursor;
                //载入数据集
				storeHouses	=	storeHouse.GetShortStoreHouses(assist.CompanyId);
				this.Cursor	=	Cursors.Default;
			}
			catch (Exception excp)
			{
				this.Cursor	=	Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a load failure the search button is disabled as well. Exit (index 8) is
				// never disabled, so it is the only action left.
				UnableButton();
				tbProductQuantityQuery.Buttons[0].Enabled	=	false;
				return;
			}
            if (storeHouses == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton();
                tbProductQuantityQuery.Buttons[0].Enabled = false;
            }
            else
            {
                //设置按钮
                UnableButton();
                //设置样式
                CreateStyles(dgProductQuantityQuery);
            }
		}
		/// <summary>
		/// 更新导航栏信息
		/// </summary>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			//设置纪录导航
			this.txtNavigation.Text	=	"第" + iPosition + "/" + iRecordCount + "个商品";
		}
		/// <summary>
		/// 创建样式
		/// </summary>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			//创建表格样式
			DataGridTableStyle dgts = new DataGridTableStyle();
			// Must match the result table's name, or the grid falls back to default columns.
			dgts.MappingName	=	"StockSellStorage_Products";
			//背景色
			dgts.HeaderBackColor	=	Color.Ivory;
			//创建列样式
			//商品编码
			DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
			col1.HeaderText		=	"商品编号";
			col1.MappingName	=	"ProductId";
			col1.Width			=	105;
			col1.NullText		=	"";
			col1.Alignment		=	HorizontalAlignment.Left;
			//商品名称
			DataGridTextBoxColumn col2 = new DataGridTextBoxColumn();
			col2.HeaderText		=	"商品名称";
			col2.MappingName	=	"ProductName";
			col2.Width			=	120;
			col2.NullText		=	"";
			col2.Alignment		=	HorizontalAlignment.Left;
			//库存数量
			DataGridTextBoxColumn col3 = new DataGridTextBoxColumn();
			col3.HeaderText		=	"库存数量";
			col3.MappingName	=	"ProductQuantity";
			col3.Width			=	80;
			col3.NullText		=	"";
			col3.Alignment		=	HorizontalAlignment.Right;
			//增加到表格样式
			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{col1,col2,col3});
			dg.TableStyles.Add(dgts);
		}
		/// <summary>
		/// 设置工具条
		/// </summary>
		private void UnableButton()
		{
			// Index 0 (search) and 8 (exit) are left alone here. Callers set search themselves,
			// and exit must stay usable.
			this.tbProductQuantityQuery.Buttons[1].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[2].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[3].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[4].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[5].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[6].Enabled	=	false;
			this.tbProductQuantityQuery.Buttons[7].Enabled	=	false;
		}
		/// <summary>
		/// 更新工具条
		/// </summary>
		private void EnableButton()
		{
			this.tbProductQuantityQuery.Buttons[1].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[2].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[3].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[4].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[5].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[6].Enabled	=	true;
			this.tbProductQuantityQuery.Buttons[7].Enabled	=	true;
		}
		/// <summary>
		/// 更新导航窗体
		/// </summary>
		private void dgProductQuantityQuery_CurrentCellChanged(object sender, EventArgs e)
		{
			#region  错误处理
			try
			{
				#endregion
				// Search disabled while re-search is enabled means a result is on the grid. The
				// navigator is only updated in that state, so a cell change before any query does
				// not touch it.
				if (!this.tbProductQuantityQuery.Buttons[0].Enabled && this.tbProductQuantityQuery.Buttons[1].Enabled)
				{
					// RowNumber is zero-based, and the navigator counts from 1.
					UpdateNavigator(dgProductQuantityQuery.CurrentCell.RowNumber+1,recordCount);
				}
				#region  错误处理
			}
			catch (Exception excp)
			{
				MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			#endregion
		}
		/// <summary>
		/// 清空文本
		/// </summary>
		private void ClearText()
		{
			this.txtStoreHouseName.Text		=	""; 
			storeHouseIdFromChoose			=	"" ;
		}
		#endregion

		#region  事件处理
		/// <summary>
		///工具条按钮响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbProductQuantityQuery_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch(tbProductQuantityQuery.Buttons.IndexOf(e.Button))
			{
				case 0:		//查询
					//错误处理
					try
					{
						this.Cursor	=	Cursors.WaitCursor;
						//查找
						if (this.txtStoreHouseName.Text != "")
						{
							products		=	product.GetProductsByStoreHouse(assist.CompanyId,storeHouseIdFromChoose);
						}
						else
						{
							products		=	product.GetProducts(assist.CompanyId);
						}
						this.Cursor	=	Cursors.Default;
					}
					catch (Exception excp)
					{
						this.Cursor	=	Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQuery.Buttons[0].Enabled = false;
						break;
					}
					//错误处理
					if (products == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQuery.Buttons[0].Enabled = false;
					}
						//显示查找结果
					else
					{
					    #region  错误处理
						try
						{
							#endregion
							recordCount	=	products.Tables["StockSellStorage_Products"].Rows.Count;
							//错误处理
							if (recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // On an empty result the warehouse choice is cleared, so the next
                                // search is company-wide. The buttons are left as they were.
                                this.ClearText();
								txtStoreHouseName.Focus();
							}
								//处理
							else
							{
								//处理DATAGRID
								dv	=	new DataView(products.Tables["StockSellStorage_Products"]);
								dgProductQuantityQuery.DataSource	=	dv;
								dgProductQuantityQuery.ReadOnly	=	true;
								//处理导航
								UpdateNavigator(1,recordCount);
								//设置按钮
								EnableButton();
								// Search stays off until re-search, so one result set is shown at
								// a time.
								tbProductQuantityQuery.Buttons[0].Enabled	=	false;
							}
							#region  错误处理
						}
						catch (Exception excp)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();
							tbProductQuantityQuery.Buttons[0].Enabled	=	false;
							break;
						}
						#endregion
					}
					break;
				case 1:		//重新查询
					#region  错误处理
					try
					{
						#endregion
						ClearText();
						this.txtNavigation.Text					=	"";
						products.Clear();
						dgProductQuantityQuery.Refresh();
						UnableButton();
						tbProductQuantityQuery.Buttons[0].Enabled		=	true;
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion
					break;
				case 2:		//首页
					#region  错误处理
					try
					{
						#endregion
						// Keep the current column and move only the row.
						dgProductQuantityQuery.CurrentCell	=	new DataGridCell(0, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion
					break;
				case 3:		//上页
					#region  错误处理
					try
					{
						#endregion
						// Pages are pageCount (17) rows. From row 30 this moves to row 13. Any row
						// below 17 goes to row 0.
						if (dgProductQuantityQuery.CurrentCell.RowNumber	<	pageCount) 
						{
							dgProductQuantityQuery.CurrentCell	=	new DataGridCell(0, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						}
						else
						{
							dgProductQuantityQuery.CurrentCell	=	new DataGridCell(dgProductQuantityQuery.CurrentCell.RowNumber - pageCount, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						}
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion
					break;
				case 4:		//下页
					#region  错误处理
					try
					{
						#endregion
						// With 40 rows and the cursor on row 3, this first moves to row 16. Then
						// 39 − 16 = 23 is more than 17, so the cursor ends on row 33.
						if (dgProductQuantityQuery.CurrentCell.RowNumber	<	pageCount && products.Tables["StockSellStorage_Products"].Rows.Count	>=	pageCount)
						{
							dgProductQuantityQuery.CurrentCell	=	new DataGridCell(pageCount - 1,dgProductQuantityQuery.CurrentCell.ColumnNumber);
						}
						// If 17 or fewer rows remain after the cursor, go straight to the last row
						// instead of past it.
						if ((products.Tables["StockSellStorage_Products"].Rows.Count - 1) - dgProductQuantityQuery.CurrentCell.RowNumber	<=	pageCount) 
						{
							dgProductQuantityQuery.CurrentCell	=	new DataGridCell(products.Tables["StockSellStorage_Products"].Rows.Count - 1, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						}
						else
						{
							dgProductQuantityQuery.CurrentCell	=	new DataGridCell(dgProductQuantityQuery.CurrentCell.RowNumber + pageCount, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						}
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion
					break;
				case 5:		//末页
					#region  错误处理
					try
					{
						#endregion
						dgProductQuantityQuery.CurrentCell	=	new DataGridCell(products.Tables["StockSellStorage_Products"].Rows.Count - 1, dgProductQuantityQuery.CurrentCell.ColumnNumber);
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					#endregion
					break;
				case 6:		//盘点
					#region  错误处理
					{
						// Relative report paths below depend on the current directory. It is saved
						// here and restored in finally, whatever the report dialog does to it.
						string cCurrentDir	=	Directory.GetCurrentDirectory();
						try
						{
							#endregion
							string cReportFile	=	"";
							// The report is looked up under CrystalReport in the current
							// directory, then two directories up.
							if (File.Exists("CrystalReport/crtProductQuantityQueryCheck.rpt"))
							{
								cReportFile	=	"CrystalReport/crtProductQuantityQueryCheck.rpt";
							}
							else if (File.Exists("../../CrystalReport/crtProductQuantityQueryCheck.rpt"))
							{
								cReportFile	=	"../../CrystalReport/crtProductQuantityQueryCheck.rpt";
							}
							else
							{
								cReportFile	=	"";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								// This break leaves the switch, and the finally still restores the
								// directory.
								break;
							}
							//错误处理
							if (products == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// The title is the company header plus the warehouse name. The name is
							// empty for a company-wide query.
							frmCrystalReport crystalReport = new frmCrystalReport(products, cReportFile, assist.CompanyReportHeader + this.txtStoreHouseName.Text + "盘点表");
							crystalReport.ShowDialog();
							#region  错误处理
						}
						catch(Exception excp)
						{
							MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						finally
						{
							Directory.SetCurrentDirectory(cCurrentDir);
							#endregion
						}
					}
					break;
				case 7:		//打印
					#region  错误处理
					{
						string cCurrentDir	=	Directory.GetCurrentDirectory();
						try
						{
							#endregion
							string cReportFile	=	"";
							if (File.Exists("CrystalReport/crtProductQuantityQuery.rpt"))
							{
								cReportFile	=	"CrystalReport/crtProductQuantityQuery.rpt";
							}
							else if (File.Exists("../../CrystalReport/crtProductQuantityQuery.rpt"))
							{
								cReportFile	=	"../../CrystalReport/crtProductQuantityQuery.rpt";
							}
							else
							{
								cReportFile	=	"";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							//错误处理
							if (products == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							frmCrystalReport crystalReport = new frmCrystalReport(products, cReportFile, assist.CompanyReportHeader + this.txtStoreHouseName.Text + "商品库存报表");
							crystalReport.ShowDialog();
							#region  错误处理
						}
						catch(Exception excp)
						{
							MessageBox.Show(excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						finally
						{
							Directory.SetCurrentDirectory(cCurrentDir);
							#endregion
						}
					}
					break;
				case 8:		//退出
					//激活主菜单
					ClientAssist.EnableMenu(this.MdiParent);
					this.Close();
					break;
			}
		}
		/// <summary>
		/// 与工具条查询等效的隐藏按钮
		/// </summary>
		private void btnHidden_Click(object sender, EventArgs e)
		{
			// Enter reaches here through AcceptButton. The zero-size button cannot be seen or
			// clicked, so this guard is the only thing that stops Enter from querying again while
			// results are shown.
			if (tbProductQuantityQuery.Buttons[0].Enabled)
			{
				//错误处理
				try
				{
					this.Cursor	=	Cursors.WaitCursor;
					//查找
                    if (this.txtStoreHouseName.Text != "")
                    {
                        products = product.GetProductsByStoreHouse(assist.CompanyId, storeHouseIdFromChoose);
                    }
                    else
                    {
                        products = product.GetProducts(assist.CompanyId);
                    }
					this.Cursor	=	Cursors.Default;
				}
				catch (Exception excp)
				{
					this.Cursor	=	Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbProductQuantityQuery.Buttons[0].Enabled	=	false;
					return;
				}
				//错误处理
                if (products == null)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton();
                    tbProductQuantityQuery.Buttons[0].Enabled = false;
                }
					//显示查找结果
				else
				{
					#region  错误处理
					try
					{
						#endregion
						recordCount												=	products.Tables["StockSellStorage_Products"].Rows.Count;
						//错误处理
						if (recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							txtStoreHouseName.Focus();
						}
							//处理
						else
						{
							//处理DATAGRID
							dv															=	new DataView(products.Tables["StockSellStorage_Products"]);
							dgProductQuantityQuery.DataSource						=	dv;
							dgProductQuantityQuery.ReadOnly						=	true;
							//处理导航
							UpdateNavigator(1,recordCount);
							//设置按钮
							EnableButton();
							tbProductQuantityQuery.Buttons[0].Enabled				=	false;
						}
						#region  错误处理
					}
					catch (Exception excp)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+excp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbProductQuantityQuery.Buttons[0].Enabled		=	false;
					}
					#endregion
				}
			}
		}
		#endregion
	}
}
