/*
 * Searches the current company's warehouse records and browses them in a read-only grid inside an
 * MDI child window. The criteria from three text boxes and a status drop-down go to
 * StoreHouses.GetStoreHouses, either from the toolbar's first button or by pressing Enter through
 * the zero-size accept button. The returned DataSet is kept in storeHouses and shown through a
 * DataView, whose table must be named StockSellStorage_StoreHouses for the grid style to apply.
 * The enabled state of the toolbar buttons doubles as the form's mode: before a query only search
 * and exit are usable, and after a successful one search is disabled while re-search, navigation
 * and print are enabled. Navigation moves the grid's current cell, a double-click opens a detail
 * form for the row, and print hands the DataSet to a Crystal Reports form.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	//This file is about frmStoreHouseQuery
	//功能： 仓库资料查询
	public class frmStoreHouseQuery : System.Windows.Forms.Form
	{
		#region 成员变量
		private System.Windows.Forms.ImageList ilStoreHouseQuery;
		private System.Windows.Forms.ToolBar tbStoreHouseQuery;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQuerySearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryReSearch;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryFirst;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryPrevious;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryNext;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryLast;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryPrint;
		private System.Windows.Forms.ToolBarButton tbStoreHouseQueryExit;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.DataGrid dgStoreHouseQuery;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.ComboBox cboStoreHouseStatus;
		private System.Windows.Forms.Label lblStoreHouseStatus;
		private System.Windows.Forms.TextBox txtStoreHouseLinkman;
		private System.Windows.Forms.Label lblStoreHouseLinkman;
		private System.Windows.Forms.TextBox txtStoreHouseName;
		private System.Windows.Forms.Label lblStoreHouseName;
		private System.Windows.Forms.TextBox txtStoreHouseId;
		private System.Windows.Forms.Label lblStoreHouseId;
		private System.ComponentModel.IContainer components;

		//定义变量
		private Assist assist=null;	
		/// <summary>
		/// Rebuilt over the result table on each query that returns rows; the grid stays bound to
		/// it until the next such query.
		/// </summary>
		private System.Data.DataView dv=null;//保存原始資料集
		private StoreHouses storeHouse=new StoreHouses();
		/// <summary>
		/// Null until the first query returns; print and double-click test for null, and re-search
		/// empties its tables in place instead of replacing it.
		/// </summary>
		private DataSet storeHouses=null;//保存查询到的数据
		/// <summary>
		/// Set from the result table's row count on each query and used as the total in the
		/// navigator text.
		/// </summary>
		private int recordCount=0;//记录查询到的记录数
		/// <summary>
		/// Row step for the previous and next page buttons: from row 20, previous goes to row 3;
		/// from row 10, it goes to row 0.
		/// </summary>
		private int pageCount=17;//记录在DataGrid中一页显示的记录数
		/// <summary>
		/// Sized 0 by 0 so it cannot be seen, but it is the form's AcceptButton, so Enter in any
		/// criteria box runs the query.
		/// </summary>
		private System.Windows.Forms.Button btnHidden;
		private System.Windows.Forms.ToolTip ttStoreHouseQuery;
		#endregion

		#region 窗体构造函数
		/// <summary>
		/// The Assist instance supplies CompanyId to filter the query and CompanyReportHeader to
		/// title the printout.
		/// </summary>
		public frmStoreHouseQuery(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			//设置显示该窗体的父窗体
			this.MdiParent=parent;
			//保存公共类实例
			assist=iAssist;
		}
		#endregion

		#region 资源释放处理
		/// <summary>
		/// The image list and tooltip were created with components as their container, so they are
		/// disposed here along with it.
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
		#endregion

		#region 窗体设计器产生的代码
		/// <summary>
		/// The order in which buttons are added to the toolbar (search, re-search, first, previous,
		/// next, last, print, exit) is what the index-based switch and every Buttons[n] check rely
		/// on, so reordering them changes behaviour.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreHouseQuery));
			this.ilStoreHouseQuery = new System.Windows.Forms.ImageList(this.components);
			this.ttStoreHouseQuery = new System.Windows.Forms.ToolTip(this.components);
			this.dgStoreHouseQuery = new System.Windows.Forms.DataGrid();
			this.tbStoreHouseQuery = new System.Windows.Forms.ToolBar();
			this.tbStoreHouseQuerySearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryFirst = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryNext = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryLast = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryPrint = new System.Windows.Forms.ToolBarButton();
			this.tbStoreHouseQueryExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.cboStoreHouseStatus = new System.Windows.Forms.ComboBox();
			this.lblStoreHouseStatus = new System.Windows.Forms.Label();
			this.txtStoreHouseLinkman = new System.Windows.Forms.TextBox();
			this.lblStoreHouseLinkman = new System.Windows.Forms.Label();
			this.txtStoreHouseName = new System.Windows.Forms.TextBox();
			this.lblStoreHouseName = new System.Windows.Forms.Label();
			this.txtStoreHouseId = new System.Windows.Forms.TextBox();
			this.lblStoreHouseId = new System.Windows.Forms.Label();
			this.btnHidden = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseQuery)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilStoreHouseQuery
			// 
			this.ilStoreHouseQuery.ImageSize = new System.Drawing.Size(16, 16);
			this.ilStoreHouseQuery.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStoreHouseQuery.ImageStream")));
			this.ilStoreHouseQuery.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dgStoreHouseQuery
			//			
			this.dgStoreHouseQuery.BackgroundColor = System.Drawing.Color.Ivory;
			this.dgStoreHouseQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgStoreHouseQuery.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgStoreHouseQuery.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dgStoreHouseQuery.CaptionForeColor = System.Drawing.Color.Black;
			this.dgStoreHouseQuery.CaptionText = "                                                            仓库列表";
			this.dgStoreHouseQuery.DataMember = "";
			this.dgStoreHouseQuery.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStoreHouseQuery.Location = new System.Drawing.Point(8, 104);
			this.dgStoreHouseQuery.Name = "dgStoreHouseQuery";
			this.dgStoreHouseQuery.Size = new System.Drawing.Size(776, 368);
			this.dgStoreHouseQuery.TabIndex = 32;
			this.ttStoreHouseQuery.SetToolTip(this.dgStoreHouseQuery, "双击查看仓库详细资料");
			this.dgStoreHouseQuery.DoubleClick += new System.EventHandler(this.dgStoreHouseQuery_DoubleClick);
			this.dgStoreHouseQuery.CurrentCellChanged += new System.EventHandler(this.dgStoreHouseQuery_CurrentCellChanged);
			// 
			// tbStoreHouseQuery
			//
			this.tbStoreHouseQuery.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbStoreHouseQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStoreHouseQuery.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {						
																								  this.tbStoreHouseQuerySearch,
																								  this.tbStoreHouseQueryReSearch,
																								  this.tbStoreHouseQueryFirst,
																								  this.tbStoreHouseQueryPrevious,
																								  this.tbStoreHouseQueryNext,
																								  this.tbStoreHouseQueryLast,
																								  this.tbStoreHouseQueryPrint,
																								  this.tbStoreHouseQueryExit});
			this.tbStoreHouseQuery.DropDownArrows = true;
			this.tbStoreHouseQuery.ImageList = this.ilStoreHouseQuery;
			this.tbStoreHouseQuery.Location = new System.Drawing.Point(0, 0);
			this.tbStoreHouseQuery.Name = "tbStoreHouseQuery";
			this.tbStoreHouseQuery.ShowToolTips = true;
			this.tbStoreHouseQuery.Size = new System.Drawing.Size(788, 42);
			this.tbStoreHouseQuery.TabIndex = 5;
			this.tbStoreHouseQuery.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbStoreHouseQuery_ButtonClick);
			// 
			// tbStoreHouseQuerySearch
			//
			this.tbStoreHouseQuerySearch.ImageIndex = 10;
			this.tbStoreHouseQuerySearch.Tag = "tbStoreHouseQuerySearch";
			this.tbStoreHouseQuerySearch.Text = "查询";
			this.tbStoreHouseQuerySearch.ToolTipText = "查询";
			// 
			// tbStoreHouseQueryReSearch
			// 
			this.tbStoreHouseQueryReSearch.ImageIndex = 11;
			this.tbStoreHouseQueryReSearch.Tag = "tbStoreHouseQueryReSearch";
			this.tbStoreHouseQueryReSearch.Text = "重查";
			this.tbStoreHouseQueryReSearch.ToolTipText = "重新查询";
			// 
			// tbStoreHouseQueryFirst
			//
			this.tbStoreHouseQueryFirst.ImageIndex = 0;
			this.tbStoreHouseQueryFirst.Tag = "tbStoreHouseQueryFirst";
			this.tbStoreHouseQueryFirst.Text = "首页";
			this.tbStoreHouseQueryFirst.ToolTipText = "第一页";
			// 
			// tbStoreHouseQueryPrevious
			//
			this.tbStoreHouseQueryPrevious.ImageIndex = 1;
			this.tbStoreHouseQueryPrevious.Tag = "tbStoreHouseQueryPrevious";
			this.tbStoreHouseQueryPrevious.Text = "上页";
			this.tbStoreHouseQueryPrevious.ToolTipText = "上一页";
			// 
			// tbStoreHouseQueryNext
			// 
			this.tbStoreHouseQueryNext.ImageIndex = 2;
			this.tbStoreHouseQueryNext.Tag = "tbStoreHouseQueryNext";
			this.tbStoreHouseQueryNext.Text = "下页";
			this.tbStoreHouseQueryNext.ToolTipText = "下一页";
			// 
			// tbStoreHouseQueryLast
			//
			this.tbStoreHouseQueryLast.ImageIndex = 3;
			this.tbStoreHouseQueryLast.Tag = "tbStoreHouseQueryLast";
			this.tbStoreHouseQueryLast.Text = "末行";
			this.tbStoreHouseQueryLast.ToolTipText = "最后一行";
			// 
			// tbStoreHouseQueryPrint
			// 
			this.tbStoreHouseQueryPrint.ImageIndex = 8;
			this.tbStoreHouseQueryPrint.Tag = "tbStoreHouseQueryPrint";
			this.tbStoreHouseQueryPrint.Text = "打印";
			this.tbStoreHouseQueryPrint.ToolTipText = "打印";
			// 
			// tbStoreHouseQueryExit
			//
			this.tbStoreHouseQueryExit.ImageIndex = 9;
			this.tbStoreHouseQueryExit.Tag = "tbStoreHouseQueryExit";
			this.tbStoreHouseQueryExit.Text = "退出";
			this.tbStoreHouseQueryExit.ToolTipText = "退出";
			// 
			// txtNavigation
			//
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(662, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 34;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			//
			this.lblNavigation.Location = new System.Drawing.Point(606, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 13);
			this.lblNavigation.TabIndex = 33;
			this.lblNavigation.Text = "纪录导航";
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.cboStoreHouseStatus);
			this.gbQuery.Controls.Add(this.lblStoreHouseStatus);
			this.gbQuery.Controls.Add(this.txtStoreHouseLinkman);
			this.gbQuery.Controls.Add(this.lblStoreHouseLinkman);
			this.gbQuery.Controls.Add(this.txtStoreHouseName);
			this.gbQuery.Controls.Add(this.lblStoreHouseName);
			this.gbQuery.Controls.Add(this.txtStoreHouseId);
			this.gbQuery.Controls.Add(this.lblStoreHouseId);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 31;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// cboStoreHouseStatus
			//
			this.cboStoreHouseStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStoreHouseStatus.Location = new System.Drawing.Point(648, 16);
			this.cboStoreHouseStatus.Name = "cboStoreHouseStatus";
			this.cboStoreHouseStatus.Size = new System.Drawing.Size(121, 20);
			this.cboStoreHouseStatus.TabIndex = 9;
			this.ttStoreHouseQuery.SetToolTip(this.cboStoreHouseStatus, "选择仓库是否正在使用");
			// 
			// lblStoreHouseStatus
			//
			this.lblStoreHouseStatus.Location = new System.Drawing.Point(592, 19);
			this.lblStoreHouseStatus.Name = "lblStoreHouseStatus";
			this.lblStoreHouseStatus.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseStatus.TabIndex = 8;
			this.lblStoreHouseStatus.Text = "仓库状态";
			// 
			// txtStoreHouseLinkman
			//
			this.txtStoreHouseLinkman.BackColor = System.Drawing.Color.White;
			this.txtStoreHouseLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseLinkman.Location = new System.Drawing.Point(448, 16);
			this.txtStoreHouseLinkman.MaxLength = 8;
			this.txtStoreHouseLinkman.Name = "txtStoreHouseLinkman";
			this.txtStoreHouseLinkman.Size = new System.Drawing.Size(128, 21);
			this.txtStoreHouseLinkman.TabIndex = 7;
			this.txtStoreHouseLinkman.Text = "";
			// 
			// lblStoreHouseLinkman
			//
			this.lblStoreHouseLinkman.Location = new System.Drawing.Point(392, 19);
			this.lblStoreHouseLinkman.Name = "lblStoreHouseLinkman";
			this.lblStoreHouseLinkman.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseLinkman.TabIndex = 6;
			this.lblStoreHouseLinkman.Text = "联系人员";
			// 
			// txtStoreHouseName
			//
			this.txtStoreHouseName.BackColor = System.Drawing.Color.White;
			this.txtStoreHouseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseName.Location = new System.Drawing.Point(256, 14);
			this.txtStoreHouseName.MaxLength = 50;
			this.txtStoreHouseName.Name = "txtStoreHouseName";
			this.txtStoreHouseName.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseName.TabIndex = 5;
			this.txtStoreHouseName.Text = "";
			// 
			// lblStoreHouseName
			//
			this.lblStoreHouseName.Location = new System.Drawing.Point(200, 19);
			this.lblStoreHouseName.Name = "lblStoreHouseName";
			this.lblStoreHouseName.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseName.TabIndex = 4;
			this.lblStoreHouseName.Text = "仓库名称";
			// 
			// txtStoreHouseId
			//
			this.txtStoreHouseId.BackColor = System.Drawing.Color.White;
			this.txtStoreHouseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStoreHouseId.Location = new System.Drawing.Point(64, 16);
			this.txtStoreHouseId.MaxLength = 16;
			this.txtStoreHouseId.Name = "txtStoreHouseId";
			this.txtStoreHouseId.Size = new System.Drawing.Size(120, 21);
			this.txtStoreHouseId.TabIndex = 3;
			this.txtStoreHouseId.Text = "";
			// 
			// lblStoreHouseId
			//
			this.lblStoreHouseId.Location = new System.Drawing.Point(8, 19);
			this.lblStoreHouseId.Name = "lblStoreHouseId";
			this.lblStoreHouseId.Size = new System.Drawing.Size(72, 16);
			this.lblStoreHouseId.TabIndex = 2;
			this.lblStoreHouseId.Text = "仓库编号";
			// 
			// btnHidden
			//
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(56, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 35;
			this.btnHidden.Text = "查询";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);

			//
			//通用
			//
			this.AcceptButton=this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.ControlBox = false;
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.dgStoreHouseQuery);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.tbStoreHouseQuery);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStoreHouseQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "仓库资料查询";
			this.Load += new System.EventHandler(this.frmStoreHouseQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStoreHouseQuery)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 窗体加载事件
		/// <summary>
		/// Disables the parent's menus while this form is open; they are re-enabled by the exit
		/// button.
		/// </summary>
		private void frmStoreHouseQuery_Load(object sender, System.EventArgs e)
		{
			//禁用父窗体功能
			ClientAssist.UnableMenu(this.MdiParent);
			//初始化仓库状态下拉控件
			cboStoreHouseStatus.Items.Add("全部");
			// These item texts are compared literally in the query code: 全部 sends status -1, 启用
			// sends true and 禁用 sends false.
			cboStoreHouseStatus.Items.Add("启用");
			cboStoreHouseStatus.Items.Add("禁用");
			cboStoreHouseStatus.SelectedItem="全部";
			//禁用按钮
			UnableButton();
			//创建DataGrid
			CreateStyles(dgStoreHouseQuery);
		}
		#endregion

		#region 枚举查询结果
		/// <summary>
		/// 显示记录指针导航
		/// </summary>
		/// <param name="iPosition">记录位置</param>
		/// <param name="iRecordCount">记录总数</param>
		private void UpdateNavigator(int iPosition,int iRecordCount)
		{
			// For example, position 3 of 20 shows 第3/20个仓库.
			txtNavigation.Text="第"+iPosition+"/"+iRecordCount+"个仓库";
		}

		/// <summary>
		/// 创建DataGrid
		/// </summary>
		/// <param name="dg"></param>
		void CreateStyles(DataGrid dg)
		{
			// Builds one table style whose columns set header text, width, alignment and empty
			// text for null values; columns of the result table that have no style here are not
			// displayed.
			DataGridTableStyle dts = new DataGridTableStyle();
			//查询出的数据所在的表名必须为`StockSellStorage_StoreHouses`
			dts.MappingName = "StockSellStorage_StoreHouses";
			dts.HeaderBackColor=System.Drawing.Color.Ivory;

			//无需显示的列未定义，主要是StoreHouseCompanyId列不显示
			DataGridTextBoxColumn StoreHouseIdColumn=new DataGridTextBoxColumn();
			StoreHouseIdColumn.HeaderText="仓库编号";
			StoreHouseIdColumn.MappingName="StoreHouseId";
			StoreHouseIdColumn.Width=105;
			StoreHouseIdColumn.NullText="";
			StoreHouseIdColumn.Alignment=HorizontalAlignment.Left;
			//不可以编辑列
			StoreHouseIdColumn.ReadOnly=true;

			DataGridTextBoxColumn StoreHouseNameColumn=new DataGridTextBoxColumn();
			StoreHouseNameColumn.HeaderText="仓库名称";
			StoreHouseNameColumn.MappingName="StoreHouseName";
			StoreHouseNameColumn.Width=100;
			StoreHouseNameColumn.NullText="";
			StoreHouseNameColumn.Alignment=HorizontalAlignment.Left;

			// A check-box column, so StoreHouseStatus is shown as a tick rather than as text.
			DataGridBoolColumn StoreHouseStatusColumn=new DataGridBoolColumn();
			StoreHouseStatusColumn.HeaderText="是否启用";
			StoreHouseStatusColumn.MappingName="StoreHouseStatus";
			StoreHouseStatusColumn.Width=60;
			StoreHouseStatusColumn.NullText="";
			StoreHouseStatusColumn.Alignment=HorizontalAlignment.Center;

			DataGridTextBoxColumn StoreHousePhoneColumn=new DataGridTextBoxColumn();
			StoreHousePhoneColumn.HeaderText="仓库电话";
			StoreHousePhoneColumn.MappingName="StoreHousePhone";
			StoreHousePhoneColumn.Width=80;
			StoreHousePhoneColumn.NullText="";
			StoreHousePhoneColumn.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseZipcodeColumn=new DataGridTextBoxColumn();
			StoreHouseZipcodeColumn.HeaderText="邮政编码";
			StoreHouseZipcodeColumn.MappingName="StoreHouseZipcode";
			StoreHouseZipcodeColumn.Width=80;
			StoreHouseZipcodeColumn.NullText="";
			StoreHouseZipcodeColumn.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseFaxColumn=new DataGridTextBoxColumn();
			StoreHouseFaxColumn.HeaderText="仓库传真";
			StoreHouseFaxColumn.MappingName="StoreHouseFax";
			StoreHouseFaxColumn.Width=80;
			StoreHouseFaxColumn.NullText="";
			StoreHouseFaxColumn.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseLinkmanColumn=new DataGridTextBoxColumn();
			StoreHouseLinkmanColumn.HeaderText="联系人";
			StoreHouseLinkmanColumn.MappingName="StoreHouseLinkman";
			StoreHouseLinkmanColumn.Width=45;
			StoreHouseLinkmanColumn.NullText="";
			StoreHouseLinkmanColumn.Alignment=HorizontalAlignment.Center;

			DataGridTextBoxColumn StoreHouseLinkmanPhoneColumn=new DataGridTextBoxColumn();
			StoreHouseLinkmanPhoneColumn.HeaderText="联系电话";
			StoreHouseLinkmanPhoneColumn.MappingName="StoreHouseLinkmanPhone";
			StoreHouseLinkmanPhoneColumn.Width=80;
			StoreHouseLinkmanPhoneColumn.NullText="";
			StoreHouseLinkmanPhoneColumn.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseAddressColumn=new DataGridTextBoxColumn();
			StoreHouseAddressColumn.HeaderText="仓库地址";
			StoreHouseAddressColumn.MappingName="StoreHouseAddress";
			StoreHouseAddressColumn.Width=200;
			StoreHouseAddressColumn.NullText="";
			StoreHouseAddressColumn.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn StoreHouseStartDateColumn=new DataGridTextBoxColumn();
			StoreHouseStartDateColumn.HeaderText="起始日期";
			StoreHouseStartDateColumn.MappingName="StoreHouseStartDate";
			StoreHouseStartDateColumn.Width=80;
			StoreHouseStartDateColumn.NullText="";
			StoreHouseStartDateColumn.Alignment=HorizontalAlignment.Center;
			// Both date columns show only year, month and day.
			StoreHouseStartDateColumn.Format="yyyy-MM-dd";

			DataGridTextBoxColumn StoreHouseEndDateColumn=new DataGridTextBoxColumn();
			StoreHouseEndDateColumn.HeaderText="结束日期";
			StoreHouseEndDateColumn.MappingName="StoreHouseEndDate";
			StoreHouseEndDateColumn.Width=80;
			StoreHouseEndDateColumn.NullText="";
			StoreHouseEndDateColumn.Alignment=HorizontalAlignment.Center;
			StoreHouseEndDateColumn.Format="yyyy-MM-dd";

			DataGridTextBoxColumn StoreHouseRemarkColumn=new DataGridTextBoxColumn();
			StoreHouseRemarkColumn.HeaderText="备注信息";
			StoreHouseRemarkColumn.MappingName="Remark";
			StoreHouseRemarkColumn.Width=200;
			StoreHouseRemarkColumn.NullText="";
			StoreHouseRemarkColumn.Alignment=HorizontalAlignment.Left;

			// The display order comes from this array, not from the order of creation, so the fax
			// column comes before the zipcode column.
			dts.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]{
											 StoreHouseIdColumn,
											 StoreHouseNameColumn,
											 StoreHouseStatusColumn,
											 StoreHousePhoneColumn,
											 StoreHouseFaxColumn,
											 StoreHouseZipcodeColumn,
											 StoreHouseLinkmanColumn,
											 StoreHouseLinkmanPhoneColumn,
											 StoreHouseAddressColumn,
											 StoreHouseStartDateColumn,
											 StoreHouseEndDateColumn,
											 StoreHouseRemarkColumn});
			// The style takes effect when the grid is bound to a view of a table with the mapped
			// name, which the query code ensures by building dv from that named table.
			dg.TableStyles.Add(dts);
		}
		#endregion

		#region 各种属性更改
		/// <summary>
		/// Disables buttons 1 to 6 (re-search to print) only; search (0) and exit (7) are
		/// untouched, so callers set Buttons[0] themselves.
		/// </summary>
		private void UnableButton()
		{
			tbStoreHouseQuery.Buttons[1].Enabled=false;
			tbStoreHouseQuery.Buttons[2].Enabled=false;
			tbStoreHouseQuery.Buttons[3].Enabled=false;
			tbStoreHouseQuery.Buttons[4].Enabled=false;
			tbStoreHouseQuery.Buttons[5].Enabled=false;
			tbStoreHouseQuery.Buttons[6].Enabled=false;
		}

		/// <summary>
		/// Enables buttons 1 to 6; callers then disable search so the form is in results mode.
		/// </summary>
		private void EnableButton()
		{
			tbStoreHouseQuery.Buttons[1].Enabled=true;
			tbStoreHouseQuery.Buttons[2].Enabled=true;
			tbStoreHouseQuery.Buttons[3].Enabled=true;
			tbStoreHouseQuery.Buttons[4].Enabled=true;
			tbStoreHouseQuery.Buttons[5].Enabled=true;
			tbStoreHouseQuery.Buttons[6].Enabled=true;
		}

		private void dgStoreHouseQuery_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Search disabled with re-search enabled means results are on screen; for example,
				// row index 4 becomes position 5 in the navigator.
				if(!tbStoreHouseQuery.Buttons[0].Enabled && tbStoreHouseQuery.Buttons[1].Enabled)
					UpdateNavigator(dgStoreHouseQuery.CurrentCell.RowNumber+1,recordCount);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void ClearText()
		{
			txtStoreHouseId.Text="";
			txtStoreHouseName.Text="";
			txtStoreHouseLinkman.Text="";
			cboStoreHouseStatus.SelectedItem="全部";
		}
		#endregion

		#region 工具条动作处理
		//描述工具条上按钮的功能
		private void tbStoreHouseQuery_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The switch uses the button's index in the toolbar, so its cases follow the order of
			// buttons set in InitializeComponent.
			switch(tbStoreHouseQuery.Buttons.IndexOf(e.Button))
			{
				//查询
				case 0:
			        //查询条件
					string iStoreHouseId="";
					string iStoreHouseName="";
					string iStoreHouseLinkman="";
					// -1 asks for every status; the drop-down can turn it into the strings true or
					// false.
					string iStoreHouseStatus="-1";

					//设置查询条件
					if(txtStoreHouseId.Text!="")
						iStoreHouseId=txtStoreHouseId.Text;
					if(txtStoreHouseName.Text!="")
						iStoreHouseName=txtStoreHouseName.Text;
					if(txtStoreHouseLinkman.Text!="")
						iStoreHouseLinkman=txtStoreHouseLinkman.Text;
					if(cboStoreHouseStatus.SelectedItem.ToString()=="启用")
						iStoreHouseStatus="true";
					else if(cboStoreHouseStatus.SelectedItem.ToString()=="禁用")
						iStoreHouseStatus="false";

					try
					{
						// A blocking call; the cursor is reset on both the success and the
						// exception path, so a failure does not leave the wait cursor showing.
						this.Cursor=Cursors.WaitCursor;
						//同步调用
						storeHouses=storeHouse.GetStoreHouses(iStoreHouseId,iStoreHouseName,iStoreHouseLinkman,iStoreHouseStatus,assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception ex)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						// After a failed call, search and buttons 1 to 6 are all disabled, leaving
						// exit as the only working toolbar button.
						UnableButton();
						tbStoreHouseQuery.Buttons[0].Enabled=false;
						break;
					}

					// A null DataSet is treated as a database error and leads to the same lockout
					// as an exception.
					if(storeHouses==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();
						tbStoreHouseQuery.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							recordCount=storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;
							// With no rows the buttons stay as they were, so search remains
							// enabled and the cleared criteria can be filled in again.
							if(recordCount==0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtStoreHouseId.Focus();
							}
							else
							{
								//使查询到的数据源固定在dv表中
								dv=new System.Data.DataView(storeHouses.Tables["StockSellStorage_StoreHouses"]);
								//设置DataGrid数据源
								dgStoreHouseQuery.DataSource=dv;
								dgStoreHouseQuery.ReadOnly=true;
								//设置记录导航栏的内容
								UpdateNavigator(1,recordCount);
								//激活各按钮
								EnableButton();
								// Switches to results mode; the double-click and cell-change
								// handlers test for this exact button state.
								tbStoreHouseQuery.Buttons[0].Enabled=false;
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton();	
							tbStoreHouseQuery.Buttons[0].Enabled=false;
							break;
						}
					}
					break;
					//重查
				case 1:
					try
					{
						ClearText();
						txtNavigation.Text="";
						// Clears the rows of the existing DataSet, so the grid, still bound to dv
						// over that table, shows an empty list after the refresh.
						storeHouses.Clear();
						//更新
						dgStoreHouseQuery.Refresh();
						UnableButton();
						tbStoreHouseQuery.Buttons[0].Enabled=true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//首行
				case 2:
					try
					{
						// Moves to row 0 and keeps the current column.
						dgStoreHouseQuery.CurrentCell=new DataGridCell(0,dgStoreHouseQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//上一页
				case 3:
					try
					{
						// Below row 17 it goes to the top; otherwise it goes back 17 rows, for
						// example from row 30 to row 13.
						if(dgStoreHouseQuery.CurrentCell.RowNumber<pageCount)
							dgStoreHouseQuery.CurrentCell=new DataGridCell(0,dgStoreHouseQuery.CurrentCell.ColumnNumber);
						else
							dgStoreHouseQuery.CurrentCell=new DataGridCell(dgStoreHouseQuery.CurrentCell.RowNumber-pageCount,dgStoreHouseQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//下一页
				case 4:
					try
					{
						// With 50 rows and the cursor at row 0, the first step moves to row 16;
						// then 49-16=33 is more than 17, so it lands on row 33. From row 33,
						// 49-33=16 is within 17, so it goes to row 49. With 10 rows, the first
						// step is skipped and 9-0=9 sends it to row 9.
						if(dgStoreHouseQuery.CurrentCell.RowNumber<pageCount && storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count>=pageCount)
							dgStoreHouseQuery.CurrentCell=new DataGridCell(pageCount-1,dgStoreHouseQuery.CurrentCell.ColumnNumber);
						if(storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count-1-dgStoreHouseQuery.CurrentCell.RowNumber<=pageCount)
							dgStoreHouseQuery.CurrentCell=new DataGridCell(storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count-1,dgStoreHouseQuery.CurrentCell.ColumnNumber);
						else
							dgStoreHouseQuery.CurrentCell=new DataGridCell(dgStoreHouseQuery.CurrentCell.RowNumber+pageCount,dgStoreHouseQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//末行
				case 5:
					try
					{
						// Uses the DataSet table's row count, which matches the grid because dv
						// shows every row of that table unfiltered.
						dgStoreHouseQuery.CurrentCell=new DataGridCell(storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count-1,dgStoreHouseQuery.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//打印
				case 6:
					/*打印方案关键：
					 * 1、设置报表的数据源表名称必须为“报表名_DataSetName”，以便可以自动按照DataReport方式打印报表;
					 * 2、必须用ReportDocument的Load方法重新加载该打印文件，才能正确打印中文;
					 * 3、必须在StockSellStorageBusiness.Assist里定义公司名称作为报表的公司名称栏
					 * 4、需要设置公式字段，CompanyReportHeaderCaption；
					 * */
					//读取当前路径
					string path=System.IO.Directory.GetCurrentDirectory();
					string reportFile="";
					try
					{						
						reportFile="";
						// Both paths are relative to the current working directory: first beside
						// the program, then two levels up.
						if(System.IO.File.Exists("CrystalReport/crtStoreHouseQuery.rpt"))
							reportFile="CrystalReport/crtStoreHouseQuery.rpt";
						else if(System.IO.File.Exists(@"../../CrystalReport/crtStoreHouseQuery.rpt"))
							reportFile=@"../../CrystalReport/crtStoreHouseQuery.rpt";
						else
						{
							reportFile="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							// This break leaves the switch from inside the try, so the finally
							// block still restores the working directory.
							break;
						}

						//判断是否存在数据
						if(storeHouses==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}

						// The report form receives the whole DataSet, the report file path and a
						// title made of the company report header followed by 仓库列表, and is shown
						// modally.
						frmCrystalReport fReport=null;
						//创建frmCrystalReport类型的对象，即打印报表
						fReport=new frmCrystalReport(storeHouses,reportFile,assist.CompanyReportHeader+"仓库列表");
						//显示打印窗体
						fReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				finally
				{
					//不可缺少，为了使用ReportDocument的Load方法重新加载该打印文件，
					//Windows系统不识别私有文件地址，必须使用系统认可的文件路径，
					//因此出此下策。
					//为保证应用程序的通用性而不是仅局限于调试阶段，原来为“..\..\”
					System.IO.Directory.SetCurrentDirectory(path);
				}
					break;
					//退出
				case 7:
					//恢复父窗体的菜单功能
					ClientAssist.EnableMenu(this.MdiParent);
					//退出该窗体
					this.Close();break;
			}
		}
		#endregion

		#region 双击表格打开仓库详细资料窗体
		//双击表格打开仓库详细资料窗体
		private void dgStoreHouseQuery_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Acts only when a query has returned rows and the form is in results mode.
				if(storeHouses!=null && !tbStoreHouseQuery.Buttons[0].Enabled && tbStoreHouseQuery.Buttons[1].Enabled)
				{
					// Column 0 of the grid is StoreHouseId because it is the first column in the
					// table style.
					string storeHouseId=dgStoreHouseQuery[dgStoreHouseQuery.CurrentCell.RowNumber,0].ToString();
					for(int i=0;i<storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;i++)
					{
						//取出一行数据检测第一列仓库ID
						DataRow dr=storeHouses.Tables["StockSellStorage_StoreHouses"].Rows[i];
						// Finds the first row of the table whose StoreHouseId matches, passes that
						// DataRow to the detail form and stops scanning.
						if(dr["StoreHouseId"].ToString()==storeHouseId)
						{
							//打开仓库详细窗体
							frmStoreHouseDetail fStoreHouseDetail=new frmStoreHouseDetail(dr,assist);
							fStoreHouseDetail.ShowDialog();
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 查询按钮处理
		//查询按钮处理
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Runs the same query steps as toolbar case 0, using return where that case uses
			// break; it only runs while search is enabled, so Enter does nothing in results mode
			// until re-search is pressed.
			if(tbStoreHouseQuery.Buttons[0].Enabled)
			{
				//查询条件
				string iStoreHouseId="";
				string iStoreHouseName="";
				string iStoreHouseLinkman="";
				string iStoreHouseStatus="-1";

				//设置查询条件
				if(txtStoreHouseId.Text!="")
					iStoreHouseId=txtStoreHouseId.Text;
				if(txtStoreHouseName.Text!="")
					iStoreHouseName=txtStoreHouseName.Text;
				if(txtStoreHouseLinkman.Text!="")
					iStoreHouseLinkman=txtStoreHouseLinkman.Text;
				if(cboStoreHouseStatus.SelectedItem.ToString()=="启用")
					iStoreHouseStatus="true";
				else if(cboStoreHouseStatus.SelectedItem.ToString()=="禁用")
					iStoreHouseStatus="false";

				try
				{
					this.Cursor=Cursors.WaitCursor;
					//同步调用
					storeHouses=storeHouse.GetStoreHouses(iStoreHouseId,iStoreHouseName,iStoreHouseLinkman,iStoreHouseStatus,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStoreHouseQuery.Buttons[0].Enabled=false;
					return;
				}

				if(storeHouses==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton();
					tbStoreHouseQuery.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=storeHouses.Tables["StockSellStorage_StoreHouses"].Rows.Count;
						if(recordCount==0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtStoreHouseId.Focus();
						}
						else
						{
							//使查询到的数据源固定在dv表中
							dv=new System.Data.DataView(storeHouses.Tables["StockSellStorage_StoreHouses"]);
							//设置DataGrid数据源
							dgStoreHouseQuery.DataSource=dv;
							dgStoreHouseQuery.ReadOnly=true;
							//设置记录导航栏的内容
							UpdateNavigator(1,recordCount);
							//激活各按钮
							EnableButton();
							tbStoreHouseQuery.Buttons[0].Enabled=false;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton();	
						tbStoreHouseQuery.Buttons[0].Enabled=false;
					}
				}
			}
		}
		#endregion
	}
}
