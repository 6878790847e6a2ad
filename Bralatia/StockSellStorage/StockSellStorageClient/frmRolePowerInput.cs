/*
 * Lets a user tick, per role, which menu items that role may use, and save those flags back
 * through the business layer. On load, Roles.GetRoles fills the roles DataSet for the current
 * company, and BindData binds each checkbox's Checked and the two read-only text boxes to columns
 * of the StockSellStorage_Roles table. The toolbar moves the shared CurrencyManager between role
 * rows, and the side buttons show one of nine stacked panels at a time. Before any save, cancel,
 * search or exit, CheckChanged pushes the control values into the current row so DataSet change
 * tracking sees them. Saving sends only the changed rows to Roles.UpdateRoles and calls
 * AcceptChanges only when the returned text has no failure word.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 角色权限设置窗体
	/// </summary>
	public class frmRolePowerInput : System.Windows.Forms.Form
	{
		#region 窗体设计器变量
		/// <summary>
		/// Container that owns the image list and the tooltip; Dispose releases it, and with it
		/// those two components.
		/// </summary>
		private System.ComponentModel.IContainer components;	
		private System.Windows.Forms.ImageList ilRolePowerInput;
		private System.Windows.Forms.TextBox txtNavigation;
		private System.Windows.Forms.Label lblNavigation;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtRoleNameSearch;
		private System.Windows.Forms.TextBox txtRoleName;
		private System.Windows.Forms.Label lblRoleName;
		private System.Windows.Forms.TextBox txtRoleId;
		private System.Windows.Forms.Label lblRoleId;
		/// <summary>
		/// Its buttons are added in the order First, Previous, Next, Last, Save, Cancel, Exit, so
		/// they sit at indexes 0 to 6; the click handler's switch and ZeroButton both depend on
		/// that order.
		/// </summary>
		private System.Windows.Forms.ToolBar tbRolePowerInput;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputFirst;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputPrevious;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputNext;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputLast;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputSave;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputCancel;
		private System.Windows.Forms.ToolBarButton tbRolePowerInputExit;
		/// <summary>
		/// The nine panels share one location and size and sit on top of each other; the section
		/// buttons keep exactly one of them visible.
		/// </summary>
		private System.Windows.Forms.Panel pnBasic;
		private System.Windows.Forms.Panel pnStock;
		private System.Windows.Forms.Button btnBasic;
		private System.Windows.Forms.Button btnStock;
		private System.Windows.Forms.Button btnSell;
		private System.Windows.Forms.Button btnStorage;
		private System.Windows.Forms.Button btnCost;
		private System.Windows.Forms.Button btnAccount;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Button btnSystem;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.CheckBox chkEmployeeQuery;
		private System.Windows.Forms.CheckBox chkEmployeeInput;
		private System.Windows.Forms.GroupBox gbEmployee;
		private System.Windows.Forms.CheckBox chkDepartmentInput;
		private System.Windows.Forms.GroupBox gbRole;
		private System.Windows.Forms.CheckBox chkRoleInput;
		private System.Windows.Forms.CheckBox chkRolePowerInput;
		private System.Windows.Forms.CheckBox chkPositionInput;
		private System.Windows.Forms.CheckBox chkAreaInput;
		private System.Windows.Forms.CheckBox chkCostModeInput;
		private System.Windows.Forms.CheckBox chkTaxModeInput;
		private System.Windows.Forms.CheckBox chkPayModeInput;
		private System.Windows.Forms.CheckBox chkUnitTypeInput;
		private System.Windows.Forms.CheckBox chkWeightTypeInput;
		private System.Windows.Forms.CheckBox chkProductCategoryInput;
		private System.Windows.Forms.GroupBox gbProduct;
		private System.Windows.Forms.CheckBox chkProductInput;
		private System.Windows.Forms.CheckBox chkProductQuery;
		private System.Windows.Forms.GroupBox gbStoreHouse;
		private System.Windows.Forms.CheckBox chkStoreHouseInput;
		private System.Windows.Forms.CheckBox chkStoreHouseQuery;
		private System.Windows.Forms.CheckBox chkCompanyInput;
		private System.Windows.Forms.GroupBox gbCustomer;
		private System.Windows.Forms.CheckBox chkCustomerInput;
		private System.Windows.Forms.CheckBox chkCustomerQuery;
		private System.Windows.Forms.GroupBox gbProvider;
		private System.Windows.Forms.CheckBox chkProviderInput;
		private System.Windows.Forms.CheckBox chkProviderQuery;
		private System.Windows.Forms.CheckBox chkAccountInput;
		private System.Windows.Forms.CheckBox chkAccountSummaryInput;
		private System.Windows.Forms.CheckBox chkAccountMonthInitial;
		private System.Windows.Forms.CheckBox chkAccountBalanceInitail;
		/// <summary>
		/// Each panel has its own select and clear pair that sets only that panel's checkboxes;
		/// btnAllOk and btnAllCancel below work on the whole data row instead.
		/// </summary>
		private System.Windows.Forms.Button btnBasicAllCancel;
		private System.Windows.Forms.Button btnBasicAllOk;
		private System.Windows.Forms.Button btnAllCancel;
		private System.Windows.Forms.Button btnAllOk;
		private System.Windows.Forms.CheckBox chkStockItemProviderTop10;
		private System.Windows.Forms.CheckBox chkStockItemProductTop10;
		private System.Windows.Forms.CheckBox chkStockItemTotalQuery;
		private System.Windows.Forms.CheckBox chkStockItemDetailQuery;
		private System.Windows.Forms.CheckBox chkStockAnStockItemQuery;
		private System.Windows.Forms.CheckBox chkStockQuery;
		private System.Windows.Forms.CheckBox chkStockStoreHouseUpdate;
		private System.Windows.Forms.CheckBox chkStockPaymentUpdate;
		private System.Windows.Forms.CheckBox chkStockAddNew;
		private System.Windows.Forms.Panel pnSell;
		private System.Windows.Forms.GroupBox gbGrocery;
		private System.Windows.Forms.CheckBox chkSellItemTotalQueryByGrocery;
		private System.Windows.Forms.CheckBox chkSellItemDetailQueryByGrocery;
		private System.Windows.Forms.CheckBox chkSellAddNewByGrocery;
		private System.Windows.Forms.CheckBox chkSellAndSellItemByGrocery;
		private System.Windows.Forms.CheckBox chkSellItemCustomerTop10;
		private System.Windows.Forms.CheckBox chkSellItemProductTop10;
		private System.Windows.Forms.CheckBox chkSellItemTotalQuery;
		private System.Windows.Forms.CheckBox chkSellItemDetailQuery;
		private System.Windows.Forms.CheckBox chkSellAndSellItemQuery;
		private System.Windows.Forms.CheckBox chkSellQuery;
		private System.Windows.Forms.CheckBox chkSellStoreHouseUpdate;
		private System.Windows.Forms.CheckBox chkSellPaymentUpdate;
		private System.Windows.Forms.CheckBox chkSellAddNew;
		private System.Windows.Forms.Panel pnStorage;
		private System.Windows.Forms.GroupBox gbStoreHouseMoveItem;
		private System.Windows.Forms.CheckBox chkStoreHouseMoveItemTotalQuery;
		private System.Windows.Forms.CheckBox chkStoreHouseMoveItemDetailQuery;
		private System.Windows.Forms.CheckBox chkStoreHouseMoveItemAddNew;
		private System.Windows.Forms.CheckBox chkStoreHouseMoveQuery;
		private System.Windows.Forms.CheckBox chkProductQuantityAnalyze;
		private System.Windows.Forms.CheckBox chkProductQuantityTotalQuery;
		private System.Windows.Forms.CheckBox chkProductQuantityDetailQuery;
		private System.Windows.Forms.CheckBox chkProductAlarmQuantity;
		private System.Windows.Forms.CheckBox chkProductQuantity;
		private System.Windows.Forms.CheckBox chkStoreHouseProductMove;
		private System.Windows.Forms.Button btnSellAllCancel;
		private System.Windows.Forms.Button btnSellAllOk;
		private System.Windows.Forms.Button btnStockAllCancel;
		private System.Windows.Forms.Button btnStockAllOk;
		private System.Windows.Forms.Button btnStorageAllCancel;
		private System.Windows.Forms.Button btnStorageAllOk;
		private System.Windows.Forms.Panel pnCost;
		private System.Windows.Forms.Button btnCostAllCancel;
		private System.Windows.Forms.Button btnCostAllOk;
		private System.Windows.Forms.GroupBox gbTax;
		private System.Windows.Forms.CheckBox chkTaxItemInput;
		private System.Windows.Forms.CheckBox chkTaxItemQuery;
		private System.Windows.Forms.GroupBox gbCost;
		private System.Windows.Forms.CheckBox chkCostItemInput;
		private System.Windows.Forms.CheckBox chkCostItemQuery;
		private System.Windows.Forms.CheckBox chkProfitQuery;
		private System.Windows.Forms.Panel pnAccount;
		private System.Windows.Forms.Button btnAccountAllCancel;
		private System.Windows.Forms.Button btnAccountAllOk;
		private System.Windows.Forms.CheckBox chkAccountItemTotalQuery;
		private System.Windows.Forms.CheckBox chkAccountItemDetailQuery;
		private System.Windows.Forms.CheckBox chkAccountItemCheck;
		private System.Windows.Forms.CheckBox chkAccountItemInput;
		private System.Windows.Forms.CheckBox chkAccountMonthTurn;
		private System.Windows.Forms.CheckBox chkAccountYearTurn;
		private System.Windows.Forms.Panel pnReport;
		private System.Windows.Forms.CheckBox chkFinanceReport;
		private System.Windows.Forms.CheckBox chkCapitalReport;
		private System.Windows.Forms.CheckBox chkProfitReport;
		private System.Windows.Forms.CheckBox chkAccountTotalQuery;
		private System.Windows.Forms.CheckBox chkAccountGatherQuery;
		private System.Windows.Forms.CheckBox chkAccountItemAccountQuery;
		private System.Windows.Forms.Button btnReportAllCancel;
		private System.Windows.Forms.Button btnReportAllOk;
		private System.Windows.Forms.CheckBox chkAccountItemSavingQuery;
		private System.Windows.Forms.CheckBox chkAccountItemCashQuery;
		private System.Windows.Forms.Panel pnSystem;
		private System.Windows.Forms.Button btnSystemAllCancel;
		private System.Windows.Forms.Button btnSystemAllOk;
		private System.Windows.Forms.CheckBox chkLogQuery;
		private System.Windows.Forms.CheckBox chkChangePassword;
		private System.Windows.Forms.Button btnHelpAllCancel;
		private System.Windows.Forms.CheckBox chkRegisterNet;
		private System.Windows.Forms.CheckBox chkAbout;
		private System.Windows.Forms.CheckBox chkRegister;
		private System.Windows.Forms.CheckBox chkHelp;
		private System.Windows.Forms.Panel pnHelp;
		private System.Windows.Forms.Button btnHelpAllOk;
		private System.Windows.Forms.CheckBox chkContactUs;
		private System.Windows.Forms.CheckBox chkLoad;
		private System.Windows.Forms.CheckBox chkBackup;
		private System.Windows.Forms.ToolTip ttRolePowerInput;
		#endregion

		#region 参数定义
		/// <summary>
		/// Passed in by the caller; CompanyId picks which roles to load and EmployeeId is stamped
		/// on newly added rows in UpdateTrace.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Set when loading or binding fails; the Exit button then closes at once without calling
		/// CheckChanged, since the bindings may not exist.
		/// </summary>
		private bool isError = false;
		/// <summary>
		/// Business object used both to read the roles (GetRoles) and to write changes back
		/// (UpdateRoles).
		/// </summary>
		Roles role = new Roles();
		/// <summary>
		/// Stays null until GetRoles succeeds; the search and the select-all or clear-all handlers
		/// return early while it is null or the table is empty.
		/// </summary>
		private DataSet roles = null;
		#endregion
		
		#region 窗体构造函数和析构函数
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parent">主菜单</param>
		public frmRolePowerInput(frmMain parent,Assist iAssist)
		{
			// Controls must exist before MdiParent is set, because the form is laid out inside the
			// parent from then on.
			InitializeComponent();
			
			this.MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 析构函数
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class runs, so the component container is
			// left alone.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 窗体设计器
		/// <summary>
		/// Builds every control, sets its text, position and tooltip, and wires the events. Role id
		/// and name boxes are read-only, so only the search box and the checkboxes take input. Each
		/// checkbox sits inside the panel of the menu section it stands for, and every panel also
		/// holds its own select and clear buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRolePowerInput));
			this.ilRolePowerInput = new System.Windows.Forms.ImageList(this.components);
			this.tbRolePowerInput = new System.Windows.Forms.ToolBar();
			this.tbRolePowerInputFirst = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputNext = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputLast = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputSave = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputCancel = new System.Windows.Forms.ToolBarButton();
			this.tbRolePowerInputExit = new System.Windows.Forms.ToolBarButton();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtRoleNameSearch = new System.Windows.Forms.TextBox();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.txtRoleName = new System.Windows.Forms.TextBox();
			this.lblRoleName = new System.Windows.Forms.Label();
			this.txtRoleId = new System.Windows.Forms.TextBox();
			this.lblRoleId = new System.Windows.Forms.Label();
			this.pnBasic = new System.Windows.Forms.Panel();
			this.btnBasicAllCancel = new System.Windows.Forms.Button();
			this.btnBasicAllOk = new System.Windows.Forms.Button();
			this.chkAccountBalanceInitail = new System.Windows.Forms.CheckBox();
			this.chkAccountMonthInitial = new System.Windows.Forms.CheckBox();
			this.chkAccountSummaryInput = new System.Windows.Forms.CheckBox();
			this.chkAccountInput = new System.Windows.Forms.CheckBox();
			this.gbProvider = new System.Windows.Forms.GroupBox();
			this.chkProviderInput = new System.Windows.Forms.CheckBox();
			this.chkProviderQuery = new System.Windows.Forms.CheckBox();
			this.gbCustomer = new System.Windows.Forms.GroupBox();
			this.chkCustomerInput = new System.Windows.Forms.CheckBox();
			this.chkCustomerQuery = new System.Windows.Forms.CheckBox();
			this.gbStoreHouse = new System.Windows.Forms.GroupBox();
			this.chkStoreHouseInput = new System.Windows.Forms.CheckBox();
			this.chkStoreHouseQuery = new System.Windows.Forms.CheckBox();
			this.gbProduct = new System.Windows.Forms.GroupBox();
			this.chkProductInput = new System.Windows.Forms.CheckBox();
			this.chkProductQuery = new System.Windows.Forms.CheckBox();
			this.chkProductCategoryInput = new System.Windows.Forms.CheckBox();
			this.chkUnitTypeInput = new System.Windows.Forms.CheckBox();
			this.chkWeightTypeInput = new System.Windows.Forms.CheckBox();
			this.gbEmployee = new System.Windows.Forms.GroupBox();
			this.chkEmployeeInput = new System.Windows.Forms.CheckBox();
			this.chkEmployeeQuery = new System.Windows.Forms.CheckBox();
			this.chkPayModeInput = new System.Windows.Forms.CheckBox();
			this.chkPositionInput = new System.Windows.Forms.CheckBox();
			this.chkTaxModeInput = new System.Windows.Forms.CheckBox();
			this.chkDepartmentInput = new System.Windows.Forms.CheckBox();
			this.chkCostModeInput = new System.Windows.Forms.CheckBox();
			this.chkAreaInput = new System.Windows.Forms.CheckBox();
			this.chkCompanyInput = new System.Windows.Forms.CheckBox();
			this.gbRole = new System.Windows.Forms.GroupBox();
			this.chkRoleInput = new System.Windows.Forms.CheckBox();
			this.chkRolePowerInput = new System.Windows.Forms.CheckBox();
			this.btnBasic = new System.Windows.Forms.Button();
			this.btnStock = new System.Windows.Forms.Button();
			this.btnSell = new System.Windows.Forms.Button();
			this.btnStorage = new System.Windows.Forms.Button();
			this.btnCost = new System.Windows.Forms.Button();
			this.btnAccount = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.btnSystem = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnAllCancel = new System.Windows.Forms.Button();
			this.btnAllOk = new System.Windows.Forms.Button();
			this.pnStock = new System.Windows.Forms.Panel();
			this.btnStockAllCancel = new System.Windows.Forms.Button();
			this.btnStockAllOk = new System.Windows.Forms.Button();
			this.chkStockItemProviderTop10 = new System.Windows.Forms.CheckBox();
			this.chkStockItemProductTop10 = new System.Windows.Forms.CheckBox();
			this.chkStockItemTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkStockItemDetailQuery = new System.Windows.Forms.CheckBox();
			this.chkStockAnStockItemQuery = new System.Windows.Forms.CheckBox();
			this.chkStockQuery = new System.Windows.Forms.CheckBox();
			this.chkStockStoreHouseUpdate = new System.Windows.Forms.CheckBox();
			this.chkStockPaymentUpdate = new System.Windows.Forms.CheckBox();
			this.chkStockAddNew = new System.Windows.Forms.CheckBox();
			this.pnSell = new System.Windows.Forms.Panel();
			this.btnSellAllCancel = new System.Windows.Forms.Button();
			this.btnSellAllOk = new System.Windows.Forms.Button();
			this.gbGrocery = new System.Windows.Forms.GroupBox();
			this.chkSellItemTotalQueryByGrocery = new System.Windows.Forms.CheckBox();
			this.chkSellItemDetailQueryByGrocery = new System.Windows.Forms.CheckBox();
			this.chkSellAddNewByGrocery = new System.Windows.Forms.CheckBox();
			this.chkSellAndSellItemByGrocery = new System.Windows.Forms.CheckBox();
			this.chkSellItemCustomerTop10 = new System.Windows.Forms.CheckBox();
			this.chkSellItemProductTop10 = new System.Windows.Forms.CheckBox();
			this.chkSellItemTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkSellItemDetailQuery = new System.Windows.Forms.CheckBox();
			this.chkSellAndSellItemQuery = new System.Windows.Forms.CheckBox();
			this.chkSellQuery = new System.Windows.Forms.CheckBox();
			this.chkSellStoreHouseUpdate = new System.Windows.Forms.CheckBox();
			this.chkSellPaymentUpdate = new System.Windows.Forms.CheckBox();
			this.chkSellAddNew = new System.Windows.Forms.CheckBox();
			this.pnStorage = new System.Windows.Forms.Panel();
			this.btnStorageAllCancel = new System.Windows.Forms.Button();
			this.btnStorageAllOk = new System.Windows.Forms.Button();
			this.gbStoreHouseMoveItem = new System.Windows.Forms.GroupBox();
			this.chkStoreHouseMoveItemTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkStoreHouseMoveItemDetailQuery = new System.Windows.Forms.CheckBox();
			this.chkStoreHouseMoveItemAddNew = new System.Windows.Forms.CheckBox();
			this.chkStoreHouseMoveQuery = new System.Windows.Forms.CheckBox();
			this.chkProductQuantityAnalyze = new System.Windows.Forms.CheckBox();
			this.chkProductQuantityTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkProductQuantityDetailQuery = new System.Windows.Forms.CheckBox();
			this.chkProductAlarmQuantity = new System.Windows.Forms.CheckBox();
			this.chkProductQuantity = new System.Windows.Forms.CheckBox();
			this.chkStoreHouseProductMove = new System.Windows.Forms.CheckBox();
			this.pnCost = new System.Windows.Forms.Panel();
			this.btnCostAllCancel = new System.Windows.Forms.Button();
			this.btnCostAllOk = new System.Windows.Forms.Button();
			this.gbTax = new System.Windows.Forms.GroupBox();
			this.chkTaxItemInput = new System.Windows.Forms.CheckBox();
			this.chkTaxItemQuery = new System.Windows.Forms.CheckBox();
			this.gbCost = new System.Windows.Forms.GroupBox();
			this.chkCostItemInput = new System.Windows.Forms.CheckBox();
			this.chkCostItemQuery = new System.Windows.Forms.CheckBox();
			this.chkProfitQuery = new System.Windows.Forms.CheckBox();
			this.pnAccount = new System.Windows.Forms.Panel();
			this.btnAccountAllCancel = new System.Windows.Forms.Button();
			this.btnAccountAllOk = new System.Windows.Forms.Button();
			this.chkAccountItemTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountItemDetailQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountItemCheck = new System.Windows.Forms.CheckBox();
			this.chkAccountItemInput = new System.Windows.Forms.CheckBox();
			this.chkAccountMonthTurn = new System.Windows.Forms.CheckBox();
			this.chkAccountYearTurn = new System.Windows.Forms.CheckBox();
			this.pnReport = new System.Windows.Forms.Panel();
			this.btnReportAllCancel = new System.Windows.Forms.Button();
			this.btnReportAllOk = new System.Windows.Forms.Button();
			this.chkAccountItemCashQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountItemSavingQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountItemAccountQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountGatherQuery = new System.Windows.Forms.CheckBox();
			this.chkAccountTotalQuery = new System.Windows.Forms.CheckBox();
			this.chkProfitReport = new System.Windows.Forms.CheckBox();
			this.chkCapitalReport = new System.Windows.Forms.CheckBox();
			this.chkFinanceReport = new System.Windows.Forms.CheckBox();
			this.pnSystem = new System.Windows.Forms.Panel();
			this.btnSystemAllCancel = new System.Windows.Forms.Button();
			this.btnSystemAllOk = new System.Windows.Forms.Button();
			this.chkLogQuery = new System.Windows.Forms.CheckBox();
			this.chkChangePassword = new System.Windows.Forms.CheckBox();
			this.chkBackup = new System.Windows.Forms.CheckBox();
			this.chkLoad = new System.Windows.Forms.CheckBox();
			this.btnHelpAllCancel = new System.Windows.Forms.Button();
			this.chkRegisterNet = new System.Windows.Forms.CheckBox();
			this.chkAbout = new System.Windows.Forms.CheckBox();
			this.chkRegister = new System.Windows.Forms.CheckBox();
			this.chkHelp = new System.Windows.Forms.CheckBox();
			this.pnHelp = new System.Windows.Forms.Panel();
			this.btnHelpAllOk = new System.Windows.Forms.Button();
			this.chkContactUs = new System.Windows.Forms.CheckBox();
			this.ttRolePowerInput = new System.Windows.Forms.ToolTip(this.components);
			this.gbBasicInfo.SuspendLayout();
			this.pnBasic.SuspendLayout();
			this.gbProvider.SuspendLayout();
			this.gbCustomer.SuspendLayout();
			this.gbStoreHouse.SuspendLayout();
			this.gbProduct.SuspendLayout();
			this.gbEmployee.SuspendLayout();
			this.gbRole.SuspendLayout();
			this.pnStock.SuspendLayout();
			this.pnSell.SuspendLayout();
			this.gbGrocery.SuspendLayout();
			this.pnStorage.SuspendLayout();
			this.gbStoreHouseMoveItem.SuspendLayout();
			this.pnCost.SuspendLayout();
			this.gbTax.SuspendLayout();
			this.gbCost.SuspendLayout();
			this.pnAccount.SuspendLayout();
			this.pnReport.SuspendLayout();
			this.pnSystem.SuspendLayout();
			this.pnHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilRolePowerInput
			// 
			this.ilRolePowerInput.ImageSize = new System.Drawing.Size(16, 16);
			this.ilRolePowerInput.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRolePowerInput.ImageStream"));
			this.ilRolePowerInput.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbRolePowerInput
			// 
			this.tbRolePowerInput.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbRolePowerInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbRolePowerInput.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbRolePowerInputFirst,
																								this.tbRolePowerInputPrevious,
																								this.tbRolePowerInputNext,
																								this.tbRolePowerInputLast,
																								this.tbRolePowerInputSave,
																								this.tbRolePowerInputCancel,
																								this.tbRolePowerInputExit});
			this.tbRolePowerInput.DropDownArrows = true;
			this.tbRolePowerInput.ImageList = this.ilRolePowerInput;
			this.tbRolePowerInput.Location = new System.Drawing.Point(0, 0);
			this.tbRolePowerInput.Name = "tbRolePowerInput";
			this.tbRolePowerInput.ShowToolTips = true;
			this.tbRolePowerInput.Size = new System.Drawing.Size(632, 42);
			this.tbRolePowerInput.TabIndex = 4;
			this.tbRolePowerInput.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbRolePowerInput_ButtonClick);
			// 
			// tbRolePowerInputFirst
			// 
			this.tbRolePowerInputFirst.ImageIndex = 0;
			this.tbRolePowerInputFirst.Tag = "tbRolePowerInputFirst";
			this.tbRolePowerInputFirst.Text = "首行";
			this.tbRolePowerInputFirst.ToolTipText = "第一行";
			// 
			// tbRolePowerInputPrevious
			// 
			this.tbRolePowerInputPrevious.ImageIndex = 1;
			this.tbRolePowerInputPrevious.Tag = "tbRolePowerInputPrevious";
			this.tbRolePowerInputPrevious.Text = "上行";
			this.tbRolePowerInputPrevious.ToolTipText = "上一行";
			// 
			// tbRolePowerInputNext
			// 
			this.tbRolePowerInputNext.ImageIndex = 2;
			this.tbRolePowerInputNext.Tag = "tbRolePowerInputNext";
			this.tbRolePowerInputNext.Text = "下行";
			this.tbRolePowerInputNext.ToolTipText = "下一行";
			// 
			// tbRolePowerInputLast
			// 
			this.tbRolePowerInputLast.ImageIndex = 3;
			this.tbRolePowerInputLast.Tag = "tbRolePowerInputLast";
			this.tbRolePowerInputLast.Text = "末行";
			this.tbRolePowerInputLast.ToolTipText = "最后一行";
			// 
			// tbRolePowerInputSave
			// 
			this.tbRolePowerInputSave.ImageIndex = 6;
			this.tbRolePowerInputSave.Tag = "tbRolePowerInputSave";
			this.tbRolePowerInputSave.Text = "保存";
			this.tbRolePowerInputSave.ToolTipText = "保存";
			// 
			// tbRolePowerInputCancel
			// 
			this.tbRolePowerInputCancel.ImageIndex = 7;
			this.tbRolePowerInputCancel.Tag = "tbRolePowerInputCancel";
			this.tbRolePowerInputCancel.Text = "取消";
			this.tbRolePowerInputCancel.ToolTipText = "取消";
			// 
			// tbRolePowerInputExit
			// 
			this.tbRolePowerInputExit.ImageIndex = 9;
			this.tbRolePowerInputExit.Tag = "tbRolePowerInputExit";
			this.tbRolePowerInputExit.Text = "退出";
			this.tbRolePowerInputExit.ToolTipText = "退出";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtRoleNameSearch,
																					  this.txtNavigation,
																					  this.lblNavigation,
																					  this.txtRoleName,
																					  this.lblRoleName,
																					  this.txtRoleId,
																					  this.lblRoleId});
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 48);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(616, 48);
			this.gbBasicInfo.TabIndex = 42;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtRoleNameSearch
			// 
			this.txtRoleNameSearch.BackColor = System.Drawing.Color.White;
			this.txtRoleNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleNameSearch.Location = new System.Drawing.Point(328, 16);
			this.txtRoleNameSearch.Name = "txtRoleNameSearch";
			this.txtRoleNameSearch.Size = new System.Drawing.Size(104, 21);
			this.txtRoleNameSearch.TabIndex = 0;
			this.txtRoleNameSearch.Text = "";
			this.txtRoleNameSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttRolePowerInput.SetToolTip(this.txtRoleNameSearch, "请输入要设置权限的角色名称");
			this.txtRoleNameSearch.TextChanged += new System.EventHandler(this.txtRoleNameSearch_TextChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.Ivory;
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(488, 16);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 49;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(432, 19);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(56, 13);
			this.lblNavigation.TabIndex = 48;
			this.lblNavigation.Text = "记录导航";
			// 
			// txtRoleName
			// 
			this.txtRoleName.BackColor = System.Drawing.Color.Ivory;
			this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleName.Location = new System.Drawing.Point(224, 16);
			this.txtRoleName.MaxLength = 16;
			this.txtRoleName.Name = "txtRoleName";
			this.txtRoleName.ReadOnly = true;
			this.txtRoleName.Size = new System.Drawing.Size(104, 21);
			this.txtRoleName.TabIndex = 5;
			this.txtRoleName.Text = "";
			// 
			// lblRoleName
			// 
			this.lblRoleName.Location = new System.Drawing.Point(168, 19);
			this.lblRoleName.Name = "lblRoleName";
			this.lblRoleName.Size = new System.Drawing.Size(72, 16);
			this.lblRoleName.TabIndex = 4;
			this.lblRoleName.Text = "角色名称";
			// 
			// txtRoleId
			// 
			this.txtRoleId.BackColor = System.Drawing.Color.Ivory;
			this.txtRoleId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleId.Location = new System.Drawing.Point(64, 16);
			this.txtRoleId.MaxLength = 16;
			this.txtRoleId.Name = "txtRoleId";
			this.txtRoleId.ReadOnly = true;
			this.txtRoleId.Size = new System.Drawing.Size(104, 21);
			this.txtRoleId.TabIndex = 3;
			this.txtRoleId.Text = "";
			// 
			// lblRoleId
			// 
			this.lblRoleId.Location = new System.Drawing.Point(8, 19);
			this.lblRoleId.Name = "lblRoleId";
			this.lblRoleId.Size = new System.Drawing.Size(72, 16);
			this.lblRoleId.TabIndex = 2;
			this.lblRoleId.Text = "角色编号";
			// 
			// pnBasic
			// 
			this.pnBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnBasic.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnBasicAllCancel,
																				  this.btnBasicAllOk,
																				  this.chkAccountBalanceInitail,
																				  this.chkAccountMonthInitial,
																				  this.chkAccountSummaryInput,
																				  this.chkAccountInput,
																				  this.gbProvider,
																				  this.gbCustomer,
																				  this.gbStoreHouse,
																				  this.gbProduct,
																				  this.gbEmployee,
																				  this.chkPayModeInput,
																				  this.chkPositionInput,
																				  this.chkTaxModeInput,
																				  this.chkDepartmentInput,
																				  this.chkCostModeInput,
																				  this.chkAreaInput,
																				  this.chkCompanyInput,
																				  this.gbRole});
			this.pnBasic.Location = new System.Drawing.Point(88, 104);
			this.pnBasic.Name = "pnBasic";
			this.pnBasic.Size = new System.Drawing.Size(536, 344);
			this.pnBasic.TabIndex = 43;
			// 
			// btnBasicAllCancel
			// 
			this.btnBasicAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBasicAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnBasicAllCancel.Name = "btnBasicAllCancel";
			this.btnBasicAllCancel.TabIndex = 54;
			this.btnBasicAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnBasicAllCancel, "不选当前屏幕上所有菜单项");
			this.btnBasicAllCancel.Click += new System.EventHandler(this.btnBasicAllCancel_Click);
			// 
			// btnBasicAllOk
			// 
			this.btnBasicAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBasicAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnBasicAllOk.Name = "btnBasicAllOk";
			this.btnBasicAllOk.TabIndex = 53;
			this.btnBasicAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnBasicAllOk, "选中当前屏幕上所有菜单项");
			this.btnBasicAllOk.Click += new System.EventHandler(this.btnBasicAllOk_Click);
			// 
			// chkAccountBalanceInitail
			// 
			this.chkAccountBalanceInitail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountBalanceInitail.Location = new System.Drawing.Point(368, 280);
			this.chkAccountBalanceInitail.Name = "chkAccountBalanceInitail";
			this.chkAccountBalanceInitail.TabIndex = 27;
			this.chkAccountBalanceInitail.Text = "初始余额设置";
			// 
			// chkAccountMonthInitial
			// 
			this.chkAccountMonthInitial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountMonthInitial.Location = new System.Drawing.Point(368, 248);
			this.chkAccountMonthInitial.Name = "chkAccountMonthInitial";
			this.chkAccountMonthInitial.TabIndex = 26;
			this.chkAccountMonthInitial.Text = "初始月份设置";
			// 
			// chkAccountSummaryInput
			// 
			this.chkAccountSummaryInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountSummaryInput.Location = new System.Drawing.Point(368, 216);
			this.chkAccountSummaryInput.Name = "chkAccountSummaryInput";
			this.chkAccountSummaryInput.TabIndex = 25;
			this.chkAccountSummaryInput.Text = "摘要资料设置";
			// 
			// chkAccountInput
			// 
			this.chkAccountInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountInput.Location = new System.Drawing.Point(368, 184);
			this.chkAccountInput.Name = "chkAccountInput";
			this.chkAccountInput.TabIndex = 24;
			this.chkAccountInput.Text = "会计科目设置";
			// 
			// gbProvider
			// 
			this.gbProvider.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.chkProviderInput,
																					 this.chkProviderQuery});
			this.gbProvider.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbProvider.Location = new System.Drawing.Point(360, 96);
			this.gbProvider.Name = "gbProvider";
			this.gbProvider.Size = new System.Drawing.Size(152, 80);
			this.gbProvider.TabIndex = 23;
			this.gbProvider.TabStop = false;
			this.gbProvider.Text = "供货商资料设置";
			// 
			// chkProviderInput
			// 
			this.chkProviderInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProviderInput.Location = new System.Drawing.Point(8, 16);
			this.chkProviderInput.Name = "chkProviderInput";
			this.chkProviderInput.Size = new System.Drawing.Size(112, 24);
			this.chkProviderInput.TabIndex = 13;
			this.chkProviderInput.Text = "供货商资料录入";
			// 
			// chkProviderQuery
			// 
			this.chkProviderQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProviderQuery.Location = new System.Drawing.Point(8, 48);
			this.chkProviderQuery.Name = "chkProviderQuery";
			this.chkProviderQuery.Size = new System.Drawing.Size(112, 24);
			this.chkProviderQuery.TabIndex = 12;
			this.chkProviderQuery.Text = "供货商资料查询";
			// 
			// gbCustomer
			// 
			this.gbCustomer.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.chkCustomerInput,
																					 this.chkCustomerQuery});
			this.gbCustomer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCustomer.Location = new System.Drawing.Point(360, 8);
			this.gbCustomer.Name = "gbCustomer";
			this.gbCustomer.Size = new System.Drawing.Size(152, 80);
			this.gbCustomer.TabIndex = 22;
			this.gbCustomer.TabStop = false;
			this.gbCustomer.Text = "客户资料设置";
			// 
			// chkCustomerInput
			// 
			this.chkCustomerInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCustomerInput.Location = new System.Drawing.Point(8, 16);
			this.chkCustomerInput.Name = "chkCustomerInput";
			this.chkCustomerInput.Size = new System.Drawing.Size(96, 24);
			this.chkCustomerInput.TabIndex = 13;
			this.chkCustomerInput.Text = "客户资料录入";
			// 
			// chkCustomerQuery
			// 
			this.chkCustomerQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCustomerQuery.Location = new System.Drawing.Point(8, 48);
			this.chkCustomerQuery.Name = "chkCustomerQuery";
			this.chkCustomerQuery.Size = new System.Drawing.Size(96, 24);
			this.chkCustomerQuery.TabIndex = 12;
			this.chkCustomerQuery.Text = "客户资料查询";
			// 
			// gbStoreHouse
			// 
			this.gbStoreHouse.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.chkStoreHouseInput,
																					   this.chkStoreHouseQuery});
			this.gbStoreHouse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStoreHouse.Location = new System.Drawing.Point(184, 256);
			this.gbStoreHouse.Name = "gbStoreHouse";
			this.gbStoreHouse.Size = new System.Drawing.Size(152, 80);
			this.gbStoreHouse.TabIndex = 21;
			this.gbStoreHouse.TabStop = false;
			this.gbStoreHouse.Text = "仓库资料设置";
			// 
			// chkStoreHouseInput
			// 
			this.chkStoreHouseInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseInput.Location = new System.Drawing.Point(8, 16);
			this.chkStoreHouseInput.Name = "chkStoreHouseInput";
			this.chkStoreHouseInput.Size = new System.Drawing.Size(96, 24);
			this.chkStoreHouseInput.TabIndex = 13;
			this.chkStoreHouseInput.Text = "仓库资料录入";
			// 
			// chkStoreHouseQuery
			// 
			this.chkStoreHouseQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseQuery.Location = new System.Drawing.Point(8, 48);
			this.chkStoreHouseQuery.Name = "chkStoreHouseQuery";
			this.chkStoreHouseQuery.Size = new System.Drawing.Size(96, 24);
			this.chkStoreHouseQuery.TabIndex = 12;
			this.chkStoreHouseQuery.Text = "仓库资料查询";
			// 
			// gbProduct
			// 
			this.gbProduct.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkProductInput,
																					this.chkProductQuery,
																					this.chkProductCategoryInput,
																					this.chkUnitTypeInput,
																					this.chkWeightTypeInput});
			this.gbProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbProduct.Location = new System.Drawing.Point(184, 72);
			this.gbProduct.Name = "gbProduct";
			this.gbProduct.Size = new System.Drawing.Size(152, 176);
			this.gbProduct.TabIndex = 20;
			this.gbProduct.TabStop = false;
			this.gbProduct.Text = "商品资料设置";
			// 
			// chkProductInput
			// 
			this.chkProductInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductInput.Location = new System.Drawing.Point(8, 16);
			this.chkProductInput.Name = "chkProductInput";
			this.chkProductInput.Size = new System.Drawing.Size(96, 24);
			this.chkProductInput.TabIndex = 13;
			this.chkProductInput.Text = "商品资料录入";
			// 
			// chkProductQuery
			// 
			this.chkProductQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductQuery.Location = new System.Drawing.Point(8, 48);
			this.chkProductQuery.Name = "chkProductQuery";
			this.chkProductQuery.Size = new System.Drawing.Size(96, 24);
			this.chkProductQuery.TabIndex = 12;
			this.chkProductQuery.Text = "商品资料查询";
			// 
			// chkProductCategoryInput
			// 
			this.chkProductCategoryInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductCategoryInput.Location = new System.Drawing.Point(8, 80);
			this.chkProductCategoryInput.Name = "chkProductCategoryInput";
			this.chkProductCategoryInput.Size = new System.Drawing.Size(96, 24);
			this.chkProductCategoryInput.TabIndex = 10;
			this.chkProductCategoryInput.Text = "商品类别设置";
			// 
			// chkUnitTypeInput
			// 
			this.chkUnitTypeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUnitTypeInput.Location = new System.Drawing.Point(8, 112);
			this.chkUnitTypeInput.Name = "chkUnitTypeInput";
			this.chkUnitTypeInput.Size = new System.Drawing.Size(96, 24);
			this.chkUnitTypeInput.TabIndex = 7;
			this.chkUnitTypeInput.Text = "计量单位设置";
			// 
			// chkWeightTypeInput
			// 
			this.chkWeightTypeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkWeightTypeInput.Location = new System.Drawing.Point(8, 144);
			this.chkWeightTypeInput.Name = "chkWeightTypeInput";
			this.chkWeightTypeInput.Size = new System.Drawing.Size(96, 24);
			this.chkWeightTypeInput.TabIndex = 9;
			this.chkWeightTypeInput.Text = "重量单位设置";
			// 
			// gbEmployee
			// 
			this.gbEmployee.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.chkEmployeeInput,
																					 this.chkEmployeeQuery});
			this.gbEmployee.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbEmployee.Location = new System.Drawing.Point(8, 40);
			this.gbEmployee.Name = "gbEmployee";
			this.gbEmployee.Size = new System.Drawing.Size(152, 80);
			this.gbEmployee.TabIndex = 18;
			this.gbEmployee.TabStop = false;
			this.gbEmployee.Text = "员工资料设置";
			// 
			// chkEmployeeInput
			// 
			this.chkEmployeeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEmployeeInput.Location = new System.Drawing.Point(8, 16);
			this.chkEmployeeInput.Name = "chkEmployeeInput";
			this.chkEmployeeInput.Size = new System.Drawing.Size(96, 24);
			this.chkEmployeeInput.TabIndex = 13;
			this.chkEmployeeInput.Text = "员工资料录入";
			// 
			// chkEmployeeQuery
			// 
			this.chkEmployeeQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEmployeeQuery.Location = new System.Drawing.Point(8, 48);
			this.chkEmployeeQuery.Name = "chkEmployeeQuery";
			this.chkEmployeeQuery.Size = new System.Drawing.Size(96, 24);
			this.chkEmployeeQuery.TabIndex = 12;
			this.chkEmployeeQuery.Text = "员工资料查询";
			// 
			// chkPayModeInput
			// 
			this.chkPayModeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPayModeInput.Location = new System.Drawing.Point(192, 40);
			this.chkPayModeInput.Name = "chkPayModeInput";
			this.chkPayModeInput.TabIndex = 17;
			this.chkPayModeInput.Text = "付款方式设置";
			// 
			// chkPositionInput
			// 
			this.chkPositionInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPositionInput.Location = new System.Drawing.Point(16, 128);
			this.chkPositionInput.Name = "chkPositionInput";
			this.chkPositionInput.TabIndex = 16;
			this.chkPositionInput.Text = "职务资料设置";
			// 
			// chkTaxModeInput
			// 
			this.chkTaxModeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTaxModeInput.Location = new System.Drawing.Point(192, 8);
			this.chkTaxModeInput.Name = "chkTaxModeInput";
			this.chkTaxModeInput.TabIndex = 15;
			this.chkTaxModeInput.Text = "税金类型设置";
			// 
			// chkDepartmentInput
			// 
			this.chkDepartmentInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDepartmentInput.Location = new System.Drawing.Point(16, 160);
			this.chkDepartmentInput.Name = "chkDepartmentInput";
			this.chkDepartmentInput.TabIndex = 14;
			this.chkDepartmentInput.Text = "部门资料设置";
			// 
			// chkCostModeInput
			// 
			this.chkCostModeInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCostModeInput.Location = new System.Drawing.Point(16, 312);
			this.chkCostModeInput.Name = "chkCostModeInput";
			this.chkCostModeInput.TabIndex = 11;
			this.chkCostModeInput.Text = "费用资料设置";
			// 
			// chkAreaInput
			// 
			this.chkAreaInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAreaInput.Location = new System.Drawing.Point(16, 280);
			this.chkAreaInput.Name = "chkAreaInput";
			this.chkAreaInput.TabIndex = 8;
			this.chkAreaInput.Text = "区域资料设置";
			// 
			// chkCompanyInput
			// 
			this.chkCompanyInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCompanyInput.Location = new System.Drawing.Point(16, 8);
			this.chkCompanyInput.Name = "chkCompanyInput";
			this.chkCompanyInput.TabIndex = 6;
			this.chkCompanyInput.Text = "公司资料设置";
			// 
			// gbRole
			// 
			this.gbRole.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.chkRoleInput,
																				  this.chkRolePowerInput});
			this.gbRole.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRole.Location = new System.Drawing.Point(8, 192);
			this.gbRole.Name = "gbRole";
			this.gbRole.Size = new System.Drawing.Size(152, 80);
			this.gbRole.TabIndex = 19;
			this.gbRole.TabStop = false;
			this.gbRole.Text = "角色资料设置";
			// 
			// chkRoleInput
			// 
			this.chkRoleInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRoleInput.Location = new System.Drawing.Point(8, 16);
			this.chkRoleInput.Name = "chkRoleInput";
			this.chkRoleInput.Size = new System.Drawing.Size(96, 24);
			this.chkRoleInput.TabIndex = 13;
			this.chkRoleInput.Text = "角色资料录入";
			// 
			// chkRolePowerInput
			// 
			this.chkRolePowerInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRolePowerInput.Location = new System.Drawing.Point(8, 48);
			this.chkRolePowerInput.Name = "chkRolePowerInput";
			this.chkRolePowerInput.Size = new System.Drawing.Size(96, 24);
			this.chkRolePowerInput.TabIndex = 12;
			this.chkRolePowerInput.Text = "角色权限设置";
			// 
			// btnBasic
			// 
			this.btnBasic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBasic.Location = new System.Drawing.Point(8, 104);
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.TabIndex = 44;
			this.btnBasic.Text = "基本设置";
			this.ttRolePowerInput.SetToolTip(this.btnBasic, "设置“基本设置”菜单中的菜单项");
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnStock
			// 
			this.btnStock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStock.Location = new System.Drawing.Point(8, 128);
			this.btnStock.Name = "btnStock";
			this.btnStock.TabIndex = 45;
			this.btnStock.Text = "进货处理";
			this.ttRolePowerInput.SetToolTip(this.btnStock, "设置“进货处理”菜单中的菜单项");
			this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
			// 
			// btnSell
			// 
			this.btnSell.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSell.Location = new System.Drawing.Point(8, 152);
			this.btnSell.Name = "btnSell";
			this.btnSell.TabIndex = 46;
			this.btnSell.Text = "销售处理";
			this.ttRolePowerInput.SetToolTip(this.btnSell, "设置“销售处理”菜单中的菜单项");
			this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
			// 
			// btnStorage
			// 
			this.btnStorage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStorage.Location = new System.Drawing.Point(8, 176);
			this.btnStorage.Name = "btnStorage";
			this.btnStorage.TabIndex = 47;
			this.btnStorage.Text = "仓储管理";
			this.ttRolePowerInput.SetToolTip(this.btnStorage, "设置“仓储管理”菜单中的菜单项");
			this.btnStorage.Click += new System.EventHandler(this.btnStorage_Click);
			// 
			// btnCost
			// 
			this.btnCost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCost.Location = new System.Drawing.Point(8, 200);
			this.btnCost.Name = "btnCost";
			this.btnCost.TabIndex = 48;
			this.btnCost.Text = "费用税金";
			this.ttRolePowerInput.SetToolTip(this.btnCost, "设置“费用税金”菜单中的菜单项");
			this.btnCost.Click += new System.EventHandler(this.btnCost_Click);
			// 
			// btnAccount
			// 
			this.btnAccount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAccount.Location = new System.Drawing.Point(8, 224);
			this.btnAccount.Name = "btnAccount";
			this.btnAccount.TabIndex = 49;
			this.btnAccount.Text = "帐务处理";
			this.ttRolePowerInput.SetToolTip(this.btnAccount, "设置“帐务处理”菜单中的菜单项");
			this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
			// 
			// btnReport
			// 
			this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReport.Location = new System.Drawing.Point(8, 248);
			this.btnReport.Name = "btnReport";
			this.btnReport.TabIndex = 50;
			this.btnReport.Text = "财务报表";
			this.ttRolePowerInput.SetToolTip(this.btnReport, "设置“财务报表”菜单中的菜单项");
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// btnSystem
			// 
			this.btnSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSystem.Location = new System.Drawing.Point(8, 272);
			this.btnSystem.Name = "btnSystem";
			this.btnSystem.TabIndex = 51;
			this.btnSystem.Text = "系统设置";
			this.ttRolePowerInput.SetToolTip(this.btnSystem, "设置“系统设置”菜单中的菜单项");
			this.btnSystem.Click += new System.EventHandler(this.btnSystem_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHelp.Location = new System.Drawing.Point(8, 296);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 52;
			this.btnHelp.Text = "帮助";
			this.ttRolePowerInput.SetToolTip(this.btnHelp, "设置“帮助”菜单中的菜单项");
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnAllCancel
			// 
			this.btnAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAllCancel.Location = new System.Drawing.Point(8, 416);
			this.btnAllCancel.Name = "btnAllCancel";
			this.btnAllCancel.TabIndex = 54;
			this.btnAllCancel.Text = "全部不选";
			this.ttRolePowerInput.SetToolTip(this.btnAllCancel, "不选所有菜单项");
			this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
			// 
			// btnAllOk
			// 
			this.btnAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAllOk.Location = new System.Drawing.Point(8, 392);
			this.btnAllOk.Name = "btnAllOk";
			this.btnAllOk.TabIndex = 53;
			this.btnAllOk.Text = "全部选中";
			this.ttRolePowerInput.SetToolTip(this.btnAllOk, "选中所有菜单项");
			this.btnAllOk.Click += new System.EventHandler(this.btnAllOk_Click);
			// 
			// pnStock
			// 
			this.pnStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnStock.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnStockAllCancel,
																				  this.btnStockAllOk,
																				  this.chkStockItemProviderTop10,
																				  this.chkStockItemProductTop10,
																				  this.chkStockItemTotalQuery,
																				  this.chkStockItemDetailQuery,
																				  this.chkStockAnStockItemQuery,
																				  this.chkStockQuery,
																				  this.chkStockStoreHouseUpdate,
																				  this.chkStockPaymentUpdate,
																				  this.chkStockAddNew});
			this.pnStock.Location = new System.Drawing.Point(88, 104);
			this.pnStock.Name = "pnStock";
			this.pnStock.Size = new System.Drawing.Size(536, 344);
			this.pnStock.TabIndex = 55;
			// 
			// btnStockAllCancel
			// 
			this.btnStockAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStockAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnStockAllCancel.Name = "btnStockAllCancel";
			this.btnStockAllCancel.TabIndex = 58;
			this.btnStockAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnStockAllCancel, "不选当前屏幕上所有菜单项");
			this.btnStockAllCancel.Click += new System.EventHandler(this.btnStockAllCancel_Click);
			// 
			// btnStockAllOk
			// 
			this.btnStockAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStockAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnStockAllOk.Name = "btnStockAllOk";
			this.btnStockAllOk.TabIndex = 57;
			this.btnStockAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnStockAllOk, "选中当前屏幕上所有菜单项");
			this.btnStockAllOk.Click += new System.EventHandler(this.btnStockAllOk_Click);
			// 
			// chkStockItemProviderTop10
			// 
			this.chkStockItemProviderTop10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockItemProviderTop10.Location = new System.Drawing.Point(16, 264);
			this.chkStockItemProviderTop10.Name = "chkStockItemProviderTop10";
			this.chkStockItemProviderTop10.Size = new System.Drawing.Size(120, 24);
			this.chkStockItemProviderTop10.TabIndex = 28;
			this.chkStockItemProviderTop10.Text = "供货商进货排行榜";
			// 
			// chkStockItemProductTop10
			// 
			this.chkStockItemProductTop10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockItemProductTop10.Location = new System.Drawing.Point(16, 232);
			this.chkStockItemProductTop10.Name = "chkStockItemProductTop10";
			this.chkStockItemProductTop10.Size = new System.Drawing.Size(112, 24);
			this.chkStockItemProductTop10.TabIndex = 27;
			this.chkStockItemProductTop10.Text = "进货商品排行榜";
			// 
			// chkStockItemTotalQuery
			// 
			this.chkStockItemTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockItemTotalQuery.Location = new System.Drawing.Point(16, 200);
			this.chkStockItemTotalQuery.Name = "chkStockItemTotalQuery";
			this.chkStockItemTotalQuery.TabIndex = 26;
			this.chkStockItemTotalQuery.Text = "进货汇总查询";
			// 
			// chkStockItemDetailQuery
			// 
			this.chkStockItemDetailQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockItemDetailQuery.Location = new System.Drawing.Point(16, 168);
			this.chkStockItemDetailQuery.Name = "chkStockItemDetailQuery";
			this.chkStockItemDetailQuery.TabIndex = 25;
			this.chkStockItemDetailQuery.Text = "进货明细查询";
			// 
			// chkStockAnStockItemQuery
			// 
			this.chkStockAnStockItemQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockAnStockItemQuery.Location = new System.Drawing.Point(16, 136);
			this.chkStockAnStockItemQuery.Name = "chkStockAnStockItemQuery";
			this.chkStockAnStockItemQuery.TabIndex = 24;
			this.chkStockAnStockItemQuery.Text = "进货单据查询";
			// 
			// chkStockQuery
			// 
			this.chkStockQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockQuery.Location = new System.Drawing.Point(16, 104);
			this.chkStockQuery.Name = "chkStockQuery";
			this.chkStockQuery.TabIndex = 23;
			this.chkStockQuery.Text = "进货订单查询";
			// 
			// chkStockStoreHouseUpdate
			// 
			this.chkStockStoreHouseUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockStoreHouseUpdate.Location = new System.Drawing.Point(16, 72);
			this.chkStockStoreHouseUpdate.Name = "chkStockStoreHouseUpdate";
			this.chkStockStoreHouseUpdate.TabIndex = 22;
			this.chkStockStoreHouseUpdate.Text = "商品进仓单据";
			// 
			// chkStockPaymentUpdate
			// 
			this.chkStockPaymentUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockPaymentUpdate.Location = new System.Drawing.Point(16, 40);
			this.chkStockPaymentUpdate.Name = "chkStockPaymentUpdate";
			this.chkStockPaymentUpdate.TabIndex = 21;
			this.chkStockPaymentUpdate.Text = "进货付款单据";
			// 
			// chkStockAddNew
			// 
			this.chkStockAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStockAddNew.Location = new System.Drawing.Point(16, 8);
			this.chkStockAddNew.Name = "chkStockAddNew";
			this.chkStockAddNew.TabIndex = 19;
			this.chkStockAddNew.Text = "新增进货订单";
			// 
			// pnSell
			// 
			this.pnSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnSell.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnSellAllCancel,
																				 this.btnSellAllOk,
																				 this.gbGrocery,
																				 this.chkSellItemCustomerTop10,
																				 this.chkSellItemProductTop10,
																				 this.chkSellItemTotalQuery,
																				 this.chkSellItemDetailQuery,
																				 this.chkSellAndSellItemQuery,
																				 this.chkSellQuery,
																				 this.chkSellStoreHouseUpdate,
																				 this.chkSellPaymentUpdate,
																				 this.chkSellAddNew});
			this.pnSell.Location = new System.Drawing.Point(88, 104);
			this.pnSell.Name = "pnSell";
			this.pnSell.Size = new System.Drawing.Size(536, 344);
			this.pnSell.TabIndex = 56;
			// 
			// btnSellAllCancel
			// 
			this.btnSellAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSellAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnSellAllCancel.Name = "btnSellAllCancel";
			this.btnSellAllCancel.TabIndex = 56;
			this.btnSellAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnSellAllCancel, "不选当前屏幕上所有菜单项");
			this.btnSellAllCancel.Click += new System.EventHandler(this.btnSellAllCancel_Click);
			// 
			// btnSellAllOk
			// 
			this.btnSellAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSellAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnSellAllOk.Name = "btnSellAllOk";
			this.btnSellAllOk.TabIndex = 55;
			this.btnSellAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnSellAllOk, "选中当前屏幕上所有菜单项");
			this.btnSellAllOk.Click += new System.EventHandler(this.btnSellAllOk_Click);
			// 
			// gbGrocery
			// 
			this.gbGrocery.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkSellItemTotalQueryByGrocery,
																					this.chkSellItemDetailQueryByGrocery,
																					this.chkSellAddNewByGrocery,
																					this.chkSellAndSellItemByGrocery});
			this.gbGrocery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbGrocery.Location = new System.Drawing.Point(16, 8);
			this.gbGrocery.Name = "gbGrocery";
			this.gbGrocery.Size = new System.Drawing.Size(152, 144);
			this.gbGrocery.TabIndex = 29;
			this.gbGrocery.TabStop = false;
			this.gbGrocery.Text = "零售业务";
			// 
			// chkSellItemTotalQueryByGrocery
			// 
			this.chkSellItemTotalQueryByGrocery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemTotalQueryByGrocery.Location = new System.Drawing.Point(8, 112);
			this.chkSellItemTotalQueryByGrocery.Name = "chkSellItemTotalQueryByGrocery";
			this.chkSellItemTotalQueryByGrocery.Size = new System.Drawing.Size(120, 24);
			this.chkSellItemTotalQueryByGrocery.TabIndex = 15;
			this.chkSellItemTotalQueryByGrocery.Text = "零售业务汇总查询";
			// 
			// chkSellItemDetailQueryByGrocery
			// 
			this.chkSellItemDetailQueryByGrocery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemDetailQueryByGrocery.Location = new System.Drawing.Point(8, 80);
			this.chkSellItemDetailQueryByGrocery.Name = "chkSellItemDetailQueryByGrocery";
			this.chkSellItemDetailQueryByGrocery.Size = new System.Drawing.Size(120, 24);
			this.chkSellItemDetailQueryByGrocery.TabIndex = 14;
			this.chkSellItemDetailQueryByGrocery.Text = "零售业务明细查询";
			// 
			// chkSellAddNewByGrocery
			// 
			this.chkSellAddNewByGrocery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellAddNewByGrocery.Location = new System.Drawing.Point(8, 16);
			this.chkSellAddNewByGrocery.Name = "chkSellAddNewByGrocery";
			this.chkSellAddNewByGrocery.Size = new System.Drawing.Size(96, 24);
			this.chkSellAddNewByGrocery.TabIndex = 13;
			this.chkSellAddNewByGrocery.Text = "新增零售业务";
			// 
			// chkSellAndSellItemByGrocery
			// 
			this.chkSellAndSellItemByGrocery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellAndSellItemByGrocery.Location = new System.Drawing.Point(8, 48);
			this.chkSellAndSellItemByGrocery.Name = "chkSellAndSellItemByGrocery";
			this.chkSellAndSellItemByGrocery.Size = new System.Drawing.Size(120, 24);
			this.chkSellAndSellItemByGrocery.TabIndex = 12;
			this.chkSellAndSellItemByGrocery.Text = "零售业务单据查询";
			// 
			// chkSellItemCustomerTop10
			// 
			this.chkSellItemCustomerTop10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemCustomerTop10.Location = new System.Drawing.Point(184, 104);
			this.chkSellItemCustomerTop10.Name = "chkSellItemCustomerTop10";
			this.chkSellItemCustomerTop10.Size = new System.Drawing.Size(120, 24);
			this.chkSellItemCustomerTop10.TabIndex = 28;
			this.chkSellItemCustomerTop10.Text = "客户销售排行榜";
			// 
			// chkSellItemProductTop10
			// 
			this.chkSellItemProductTop10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemProductTop10.Location = new System.Drawing.Point(184, 72);
			this.chkSellItemProductTop10.Name = "chkSellItemProductTop10";
			this.chkSellItemProductTop10.Size = new System.Drawing.Size(112, 24);
			this.chkSellItemProductTop10.TabIndex = 27;
			this.chkSellItemProductTop10.Text = "商品销售排行榜";
			// 
			// chkSellItemTotalQuery
			// 
			this.chkSellItemTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemTotalQuery.Location = new System.Drawing.Point(184, 40);
			this.chkSellItemTotalQuery.Name = "chkSellItemTotalQuery";
			this.chkSellItemTotalQuery.TabIndex = 26;
			this.chkSellItemTotalQuery.Text = "销售汇总查询";
			// 
			// chkSellItemDetailQuery
			// 
			this.chkSellItemDetailQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellItemDetailQuery.Location = new System.Drawing.Point(184, 8);
			this.chkSellItemDetailQuery.Name = "chkSellItemDetailQuery";
			this.chkSellItemDetailQuery.TabIndex = 25;
			this.chkSellItemDetailQuery.Text = "销售明细查询";
			// 
			// chkSellAndSellItemQuery
			// 
			this.chkSellAndSellItemQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellAndSellItemQuery.Location = new System.Drawing.Point(24, 288);
			this.chkSellAndSellItemQuery.Name = "chkSellAndSellItemQuery";
			this.chkSellAndSellItemQuery.TabIndex = 24;
			this.chkSellAndSellItemQuery.Text = "销售单据查询";
			// 
			// chkSellQuery
			// 
			this.chkSellQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellQuery.Location = new System.Drawing.Point(24, 256);
			this.chkSellQuery.Name = "chkSellQuery";
			this.chkSellQuery.TabIndex = 23;
			this.chkSellQuery.Text = "销售订单查询";
			// 
			// chkSellStoreHouseUpdate
			// 
			this.chkSellStoreHouseUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellStoreHouseUpdate.Location = new System.Drawing.Point(24, 224);
			this.chkSellStoreHouseUpdate.Name = "chkSellStoreHouseUpdate";
			this.chkSellStoreHouseUpdate.TabIndex = 22;
			this.chkSellStoreHouseUpdate.Text = "商品出仓单据";
			// 
			// chkSellPaymentUpdate
			// 
			this.chkSellPaymentUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellPaymentUpdate.Location = new System.Drawing.Point(24, 192);
			this.chkSellPaymentUpdate.Name = "chkSellPaymentUpdate";
			this.chkSellPaymentUpdate.TabIndex = 21;
			this.chkSellPaymentUpdate.Text = "销售收款单据";
			// 
			// chkSellAddNew
			// 
			this.chkSellAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSellAddNew.Location = new System.Drawing.Point(24, 160);
			this.chkSellAddNew.Name = "chkSellAddNew";
			this.chkSellAddNew.TabIndex = 19;
			this.chkSellAddNew.Text = "新增销售订单";
			// 
			// pnStorage
			// 
			this.pnStorage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnStorage.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnStorageAllCancel,
																					this.btnStorageAllOk,
																					this.gbStoreHouseMoveItem,
																					this.chkProductQuantityAnalyze,
																					this.chkProductQuantityTotalQuery,
																					this.chkProductQuantityDetailQuery,
																					this.chkProductAlarmQuantity,
																					this.chkProductQuantity,
																					this.chkStoreHouseProductMove});
			this.pnStorage.Location = new System.Drawing.Point(88, 104);
			this.pnStorage.Name = "pnStorage";
			this.pnStorage.Size = new System.Drawing.Size(536, 344);
			this.pnStorage.TabIndex = 57;
			// 
			// btnStorageAllCancel
			// 
			this.btnStorageAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStorageAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnStorageAllCancel.Name = "btnStorageAllCancel";
			this.btnStorageAllCancel.TabIndex = 60;
			this.btnStorageAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnStorageAllCancel, "不选当前屏幕上所有菜单项");
			this.btnStorageAllCancel.Click += new System.EventHandler(this.btnStorageAllCancel_Click);
			// 
			// btnStorageAllOk
			// 
			this.btnStorageAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnStorageAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnStorageAllOk.Name = "btnStorageAllOk";
			this.btnStorageAllOk.TabIndex = 59;
			this.btnStorageAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnStorageAllOk, "选中当前屏幕上所有菜单项");
			this.btnStorageAllOk.Click += new System.EventHandler(this.btnStorageAllOk_Click);
			// 
			// gbStoreHouseMoveItem
			// 
			this.gbStoreHouseMoveItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.chkStoreHouseMoveItemTotalQuery,
																							   this.chkStoreHouseMoveItemDetailQuery,
																							   this.chkStoreHouseMoveItemAddNew,
																							   this.chkStoreHouseMoveQuery});
			this.gbStoreHouseMoveItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbStoreHouseMoveItem.Location = new System.Drawing.Point(16, 8);
			this.gbStoreHouseMoveItem.Name = "gbStoreHouseMoveItem";
			this.gbStoreHouseMoveItem.Size = new System.Drawing.Size(152, 144);
			this.gbStoreHouseMoveItem.TabIndex = 29;
			this.gbStoreHouseMoveItem.TabStop = false;
			this.gbStoreHouseMoveItem.Text = "调库单";
			// 
			// chkStoreHouseMoveItemTotalQuery
			// 
			this.chkStoreHouseMoveItemTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseMoveItemTotalQuery.Location = new System.Drawing.Point(8, 112);
			this.chkStoreHouseMoveItemTotalQuery.Name = "chkStoreHouseMoveItemTotalQuery";
			this.chkStoreHouseMoveItemTotalQuery.Size = new System.Drawing.Size(120, 24);
			this.chkStoreHouseMoveItemTotalQuery.TabIndex = 15;
			this.chkStoreHouseMoveItemTotalQuery.Text = "调库单汇总查询";
			// 
			// chkStoreHouseMoveItemDetailQuery
			// 
			this.chkStoreHouseMoveItemDetailQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseMoveItemDetailQuery.Location = new System.Drawing.Point(8, 80);
			this.chkStoreHouseMoveItemDetailQuery.Name = "chkStoreHouseMoveItemDetailQuery";
			this.chkStoreHouseMoveItemDetailQuery.Size = new System.Drawing.Size(120, 24);
			this.chkStoreHouseMoveItemDetailQuery.TabIndex = 14;
			this.chkStoreHouseMoveItemDetailQuery.Text = "调库单明细查询";
			// 
			// chkStoreHouseMoveItemAddNew
			// 
			this.chkStoreHouseMoveItemAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseMoveItemAddNew.Location = new System.Drawing.Point(8, 16);
			this.chkStoreHouseMoveItemAddNew.Name = "chkStoreHouseMoveItemAddNew";
			this.chkStoreHouseMoveItemAddNew.Size = new System.Drawing.Size(96, 24);
			this.chkStoreHouseMoveItemAddNew.TabIndex = 13;
			this.chkStoreHouseMoveItemAddNew.Text = "调库单录入";
			// 
			// chkStoreHouseMoveQuery
			// 
			this.chkStoreHouseMoveQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseMoveQuery.Location = new System.Drawing.Point(8, 48);
			this.chkStoreHouseMoveQuery.Name = "chkStoreHouseMoveQuery";
			this.chkStoreHouseMoveQuery.Size = new System.Drawing.Size(120, 24);
			this.chkStoreHouseMoveQuery.TabIndex = 12;
			this.chkStoreHouseMoveQuery.Text = "调库单单据查询";
			// 
			// chkProductQuantityAnalyze
			// 
			this.chkProductQuantityAnalyze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductQuantityAnalyze.Location = new System.Drawing.Point(184, 8);
			this.chkProductQuantityAnalyze.Name = "chkProductQuantityAnalyze";
			this.chkProductQuantityAnalyze.TabIndex = 25;
			this.chkProductQuantityAnalyze.Text = "库存结构分析";
			// 
			// chkProductQuantityTotalQuery
			// 
			this.chkProductQuantityTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductQuantityTotalQuery.Location = new System.Drawing.Point(24, 288);
			this.chkProductQuantityTotalQuery.Name = "chkProductQuantityTotalQuery";
			this.chkProductQuantityTotalQuery.Size = new System.Drawing.Size(136, 24);
			this.chkProductQuantityTotalQuery.TabIndex = 24;
			this.chkProductQuantityTotalQuery.Text = "商品出入库汇总报表";
			// 
			// chkProductQuantityDetailQuery
			// 
			this.chkProductQuantityDetailQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductQuantityDetailQuery.Location = new System.Drawing.Point(24, 256);
			this.chkProductQuantityDetailQuery.Name = "chkProductQuantityDetailQuery";
			this.chkProductQuantityDetailQuery.Size = new System.Drawing.Size(136, 24);
			this.chkProductQuantityDetailQuery.TabIndex = 23;
			this.chkProductQuantityDetailQuery.Text = "商品出入库明细报表";
			// 
			// chkProductAlarmQuantity
			// 
			this.chkProductAlarmQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductAlarmQuantity.Location = new System.Drawing.Point(24, 224);
			this.chkProductAlarmQuantity.Name = "chkProductAlarmQuantity";
			this.chkProductAlarmQuantity.TabIndex = 22;
			this.chkProductAlarmQuantity.Text = "库存预警报表";
			// 
			// chkProductQuantity
			// 
			this.chkProductQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProductQuantity.Location = new System.Drawing.Point(24, 192);
			this.chkProductQuantity.Name = "chkProductQuantity";
			this.chkProductQuantity.TabIndex = 21;
			this.chkProductQuantity.Text = "商品库存报表";
			// 
			// chkStoreHouseProductMove
			// 
			this.chkStoreHouseProductMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStoreHouseProductMove.Location = new System.Drawing.Point(24, 160);
			this.chkStoreHouseProductMove.Name = "chkStoreHouseProductMove";
			this.chkStoreHouseProductMove.TabIndex = 19;
			this.chkStoreHouseProductMove.Text = "报损单";
			// 
			// pnCost
			// 
			this.pnCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnCost.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnCostAllCancel,
																				 this.btnCostAllOk,
																				 this.gbTax,
																				 this.gbCost,
																				 this.chkProfitQuery});
			this.pnCost.Location = new System.Drawing.Point(88, 104);
			this.pnCost.Name = "pnCost";
			this.pnCost.Size = new System.Drawing.Size(536, 344);
			this.pnCost.TabIndex = 58;
			// 
			// btnCostAllCancel
			// 
			this.btnCostAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnCostAllCancel.Name = "btnCostAllCancel";
			this.btnCostAllCancel.TabIndex = 62;
			this.btnCostAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnCostAllCancel, "不选当前屏幕上所有菜单项");
			this.btnCostAllCancel.Click += new System.EventHandler(this.btnCostAllCancel_Click);
			// 
			// btnCostAllOk
			// 
			this.btnCostAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnCostAllOk.Name = "btnCostAllOk";
			this.btnCostAllOk.TabIndex = 61;
			this.btnCostAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnCostAllOk, "选中当前屏幕上所有菜单项");
			this.btnCostAllOk.Click += new System.EventHandler(this.btnCostAllOk_Click);
			// 
			// gbTax
			// 
			this.gbTax.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.chkTaxItemInput,
																				this.chkTaxItemQuery});
			this.gbTax.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTax.Location = new System.Drawing.Point(16, 96);
			this.gbTax.Name = "gbTax";
			this.gbTax.Size = new System.Drawing.Size(152, 80);
			this.gbTax.TabIndex = 30;
			this.gbTax.TabStop = false;
			this.gbTax.Text = "税金处理";
			// 
			// chkTaxItemInput
			// 
			this.chkTaxItemInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTaxItemInput.Location = new System.Drawing.Point(8, 16);
			this.chkTaxItemInput.Name = "chkTaxItemInput";
			this.chkTaxItemInput.Size = new System.Drawing.Size(96, 24);
			this.chkTaxItemInput.TabIndex = 13;
			this.chkTaxItemInput.Text = "税金录入";
			// 
			// chkTaxItemQuery
			// 
			this.chkTaxItemQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTaxItemQuery.Location = new System.Drawing.Point(8, 48);
			this.chkTaxItemQuery.Name = "chkTaxItemQuery";
			this.chkTaxItemQuery.Size = new System.Drawing.Size(120, 24);
			this.chkTaxItemQuery.TabIndex = 12;
			this.chkTaxItemQuery.Text = "税金查询";
			// 
			// gbCost
			// 
			this.gbCost.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.chkCostItemInput,
																				 this.chkCostItemQuery});
			this.gbCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCost.Location = new System.Drawing.Point(16, 8);
			this.gbCost.Name = "gbCost";
			this.gbCost.Size = new System.Drawing.Size(152, 80);
			this.gbCost.TabIndex = 29;
			this.gbCost.TabStop = false;
			this.gbCost.Text = "费用处理";
			// 
			// chkCostItemInput
			// 
			this.chkCostItemInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCostItemInput.Location = new System.Drawing.Point(8, 16);
			this.chkCostItemInput.Name = "chkCostItemInput";
			this.chkCostItemInput.Size = new System.Drawing.Size(96, 24);
			this.chkCostItemInput.TabIndex = 13;
			this.chkCostItemInput.Text = "费用录入";
			// 
			// chkCostItemQuery
			// 
			this.chkCostItemQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCostItemQuery.Location = new System.Drawing.Point(8, 48);
			this.chkCostItemQuery.Name = "chkCostItemQuery";
			this.chkCostItemQuery.Size = new System.Drawing.Size(120, 24);
			this.chkCostItemQuery.TabIndex = 12;
			this.chkCostItemQuery.Text = "费用查询";
			// 
			// chkProfitQuery
			// 
			this.chkProfitQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProfitQuery.Location = new System.Drawing.Point(24, 192);
			this.chkProfitQuery.Name = "chkProfitQuery";
			this.chkProfitQuery.TabIndex = 21;
			this.chkProfitQuery.Text = "收支汇总表";
			// 
			// pnAccount
			// 
			this.pnAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnAccount.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnAccountAllCancel,
																					this.btnAccountAllOk,
																					this.chkAccountItemTotalQuery,
																					this.chkAccountItemDetailQuery,
																					this.chkAccountItemCheck,
																					this.chkAccountItemInput,
																					this.chkAccountMonthTurn,
																					this.chkAccountYearTurn});
			this.pnAccount.Location = new System.Drawing.Point(88, 104);
			this.pnAccount.Name = "pnAccount";
			this.pnAccount.Size = new System.Drawing.Size(536, 344);
			this.pnAccount.TabIndex = 59;
			// 
			// btnAccountAllCancel
			// 
			this.btnAccountAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAccountAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnAccountAllCancel.Name = "btnAccountAllCancel";
			this.btnAccountAllCancel.TabIndex = 62;
			this.btnAccountAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnAccountAllCancel, "不选当前屏幕上所有菜单项");
			this.btnAccountAllCancel.Click += new System.EventHandler(this.btnAccountAllCancel_Click);
			// 
			// btnAccountAllOk
			// 
			this.btnAccountAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAccountAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnAccountAllOk.Name = "btnAccountAllOk";
			this.btnAccountAllOk.TabIndex = 61;
			this.btnAccountAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnAccountAllOk, "选中当前屏幕上所有菜单项");
			this.btnAccountAllOk.Click += new System.EventHandler(this.btnAccountAllOk_Click);
			// 
			// chkAccountItemTotalQuery
			// 
			this.chkAccountItemTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemTotalQuery.Location = new System.Drawing.Point(16, 104);
			this.chkAccountItemTotalQuery.Name = "chkAccountItemTotalQuery";
			this.chkAccountItemTotalQuery.Size = new System.Drawing.Size(120, 24);
			this.chkAccountItemTotalQuery.TabIndex = 28;
			this.chkAccountItemTotalQuery.Text = "记帐凭证汇总查询";
			// 
			// chkAccountItemDetailQuery
			// 
			this.chkAccountItemDetailQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemDetailQuery.Location = new System.Drawing.Point(16, 72);
			this.chkAccountItemDetailQuery.Name = "chkAccountItemDetailQuery";
			this.chkAccountItemDetailQuery.Size = new System.Drawing.Size(136, 24);
			this.chkAccountItemDetailQuery.TabIndex = 27;
			this.chkAccountItemDetailQuery.Text = "记帐凭证明细查询";
			// 
			// chkAccountItemCheck
			// 
			this.chkAccountItemCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemCheck.Location = new System.Drawing.Point(16, 40);
			this.chkAccountItemCheck.Name = "chkAccountItemCheck";
			this.chkAccountItemCheck.TabIndex = 26;
			this.chkAccountItemCheck.Text = "记帐凭证审核";
			// 
			// chkAccountItemInput
			// 
			this.chkAccountItemInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemInput.Location = new System.Drawing.Point(16, 8);
			this.chkAccountItemInput.Name = "chkAccountItemInput";
			this.chkAccountItemInput.TabIndex = 25;
			this.chkAccountItemInput.Text = "记帐凭证录入";
			// 
			// chkAccountMonthTurn
			// 
			this.chkAccountMonthTurn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountMonthTurn.Location = new System.Drawing.Point(16, 136);
			this.chkAccountMonthTurn.Name = "chkAccountMonthTurn";
			this.chkAccountMonthTurn.TabIndex = 22;
			this.chkAccountMonthTurn.Text = "月末结转";
			// 
			// chkAccountYearTurn
			// 
			this.chkAccountYearTurn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountYearTurn.Location = new System.Drawing.Point(16, 168);
			this.chkAccountYearTurn.Name = "chkAccountYearTurn";
			this.chkAccountYearTurn.TabIndex = 21;
			this.chkAccountYearTurn.Text = "年末结转";
			// 
			// pnReport
			// 
			this.pnReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnReport.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.btnReportAllCancel,
																				   this.btnReportAllOk,
																				   this.chkAccountItemCashQuery,
																				   this.chkAccountItemSavingQuery,
																				   this.chkAccountItemAccountQuery,
																				   this.chkAccountGatherQuery,
																				   this.chkAccountTotalQuery,
																				   this.chkProfitReport,
																				   this.chkCapitalReport,
																				   this.chkFinanceReport});
			this.pnReport.Location = new System.Drawing.Point(88, 104);
			this.pnReport.Name = "pnReport";
			this.pnReport.Size = new System.Drawing.Size(536, 344);
			this.pnReport.TabIndex = 60;
			// 
			// btnReportAllCancel
			// 
			this.btnReportAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReportAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnReportAllCancel.Name = "btnReportAllCancel";
			this.btnReportAllCancel.TabIndex = 62;
			this.btnReportAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnReportAllCancel, "不选当前屏幕上所有菜单项");
			this.btnReportAllCancel.Click += new System.EventHandler(this.btnReportAllCancel_Click);
			// 
			// btnReportAllOk
			// 
			this.btnReportAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReportAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnReportAllOk.Name = "btnReportAllOk";
			this.btnReportAllOk.TabIndex = 61;
			this.btnReportAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnReportAllOk, "选中当前屏幕上所有菜单项");
			this.btnReportAllOk.Click += new System.EventHandler(this.btnReportAllOk_Click);
			// 
			// chkAccountItemCashQuery
			// 
			this.chkAccountItemCashQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemCashQuery.Location = new System.Drawing.Point(16, 8);
			this.chkAccountItemCashQuery.Name = "chkAccountItemCashQuery";
			this.chkAccountItemCashQuery.Size = new System.Drawing.Size(112, 24);
			this.chkAccountItemCashQuery.TabIndex = 13;
			this.chkAccountItemCashQuery.Text = "现金日记帐";
			// 
			// chkAccountItemSavingQuery
			// 
			this.chkAccountItemSavingQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemSavingQuery.Location = new System.Drawing.Point(16, 40);
			this.chkAccountItemSavingQuery.Name = "chkAccountItemSavingQuery";
			this.chkAccountItemSavingQuery.Size = new System.Drawing.Size(136, 24);
			this.chkAccountItemSavingQuery.TabIndex = 13;
			this.chkAccountItemSavingQuery.Text = "银行存款日记帐";
			// 
			// chkAccountItemAccountQuery
			// 
			this.chkAccountItemAccountQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountItemAccountQuery.Location = new System.Drawing.Point(16, 72);
			this.chkAccountItemAccountQuery.Name = "chkAccountItemAccountQuery";
			this.chkAccountItemAccountQuery.Size = new System.Drawing.Size(136, 24);
			this.chkAccountItemAccountQuery.TabIndex = 13;
			this.chkAccountItemAccountQuery.Text = "分类明细帐";
			// 
			// chkAccountGatherQuery
			// 
			this.chkAccountGatherQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountGatherQuery.Location = new System.Drawing.Point(16, 104);
			this.chkAccountGatherQuery.Name = "chkAccountGatherQuery";
			this.chkAccountGatherQuery.Size = new System.Drawing.Size(136, 24);
			this.chkAccountGatherQuery.TabIndex = 13;
			this.chkAccountGatherQuery.Text = "科目汇总表";
			// 
			// chkAccountTotalQuery
			// 
			this.chkAccountTotalQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAccountTotalQuery.Location = new System.Drawing.Point(16, 136);
			this.chkAccountTotalQuery.Name = "chkAccountTotalQuery";
			this.chkAccountTotalQuery.Size = new System.Drawing.Size(136, 24);
			this.chkAccountTotalQuery.TabIndex = 13;
			this.chkAccountTotalQuery.Text = "总分类帐";
			// 
			// chkProfitReport
			// 
			this.chkProfitReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProfitReport.Location = new System.Drawing.Point(16, 168);
			this.chkProfitReport.Name = "chkProfitReport";
			this.chkProfitReport.Size = new System.Drawing.Size(136, 24);
			this.chkProfitReport.TabIndex = 13;
			this.chkProfitReport.Text = "损益表";
			// 
			// chkCapitalReport
			// 
			this.chkCapitalReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCapitalReport.Location = new System.Drawing.Point(16, 200);
			this.chkCapitalReport.Name = "chkCapitalReport";
			this.chkCapitalReport.Size = new System.Drawing.Size(136, 24);
			this.chkCapitalReport.TabIndex = 13;
			this.chkCapitalReport.Text = "资产负债表";
			// 
			// chkFinanceReport
			// 
			this.chkFinanceReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFinanceReport.Location = new System.Drawing.Point(16, 232);
			this.chkFinanceReport.Name = "chkFinanceReport";
			this.chkFinanceReport.Size = new System.Drawing.Size(136, 24);
			this.chkFinanceReport.TabIndex = 13;
			this.chkFinanceReport.Text = "财务状况分析表";
			// 
			// pnSystem
			// 
			this.pnSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnSystem.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.btnSystemAllCancel,
																				   this.btnSystemAllOk,
																				   this.chkLogQuery,
																				   this.chkChangePassword,
																				   this.chkBackup,
																				   this.chkLoad});
			this.pnSystem.Location = new System.Drawing.Point(88, 104);
			this.pnSystem.Name = "pnSystem";
			this.pnSystem.Size = new System.Drawing.Size(536, 344);
			this.pnSystem.TabIndex = 61;
			// 
			// btnSystemAllCancel
			// 
			this.btnSystemAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSystemAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnSystemAllCancel.Name = "btnSystemAllCancel";
			this.btnSystemAllCancel.TabIndex = 62;
			this.btnSystemAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnSystemAllCancel, "不选当前屏幕上所有菜单项");
			this.btnSystemAllCancel.Click += new System.EventHandler(this.btnSystemAllCancel_Click);
			// 
			// btnSystemAllOk
			// 
			this.btnSystemAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSystemAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnSystemAllOk.Name = "btnSystemAllOk";
			this.btnSystemAllOk.TabIndex = 61;
			this.btnSystemAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnSystemAllOk, "选中当前屏幕上所有菜单项");
			this.btnSystemAllOk.Click += new System.EventHandler(this.btnSystemAllOk_Click);
			// 
			// chkLogQuery
			// 
			this.chkLogQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLogQuery.Location = new System.Drawing.Point(16, 104);
			this.chkLogQuery.Name = "chkLogQuery";
			this.chkLogQuery.Size = new System.Drawing.Size(120, 24);
			this.chkLogQuery.TabIndex = 28;
			this.chkLogQuery.Text = "操作日志";
			// 
			// chkChangePassword
			// 
			this.chkChangePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkChangePassword.Location = new System.Drawing.Point(16, 8);
			this.chkChangePassword.Name = "chkChangePassword";
			this.chkChangePassword.TabIndex = 25;
			this.chkChangePassword.Text = "更改密码";
			// 
			// chkBackup
			// 
			this.chkBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBackup.Location = new System.Drawing.Point(16, 40);
			this.chkBackup.Name = "chkBackup";
			this.chkBackup.Size = new System.Drawing.Size(136, 24);
			this.chkBackup.TabIndex = 13;
			this.chkBackup.Text = "数据备份";
			// 
			// chkLoad
			// 
			this.chkLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLoad.Location = new System.Drawing.Point(16, 72);
			this.chkLoad.Name = "chkLoad";
			this.chkLoad.Size = new System.Drawing.Size(136, 24);
			this.chkLoad.TabIndex = 13;
			this.chkLoad.Text = "数据恢复";
			// 
			// btnHelpAllCancel
			// 
			this.btnHelpAllCancel.BackColor = System.Drawing.Color.Ivory;
			this.btnHelpAllCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHelpAllCancel.Location = new System.Drawing.Point(432, 312);
			this.btnHelpAllCancel.Name = "btnHelpAllCancel";
			this.btnHelpAllCancel.TabIndex = 62;
			this.btnHelpAllCancel.Text = "不选";
			this.ttRolePowerInput.SetToolTip(this.btnHelpAllCancel, "不选当前屏幕上所有菜单项");
			this.btnHelpAllCancel.Click += new System.EventHandler(this.btnHelpAllCancel_Click);
			// 
			// chkRegisterNet
			// 
			this.chkRegisterNet.BackColor = System.Drawing.Color.Ivory;
			this.chkRegisterNet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRegisterNet.Location = new System.Drawing.Point(16, 72);
			this.chkRegisterNet.Name = "chkRegisterNet";
			this.chkRegisterNet.Size = new System.Drawing.Size(136, 24);
			this.chkRegisterNet.TabIndex = 27;
			this.chkRegisterNet.Text = "网上注册";
			// 
			// chkAbout
			// 
			this.chkAbout.BackColor = System.Drawing.Color.Ivory;
			this.chkAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAbout.Location = new System.Drawing.Point(16, 136);
			this.chkAbout.Name = "chkAbout";
			this.chkAbout.TabIndex = 19;
			this.chkAbout.Text = "关于本软件";
			// 
			// chkRegister
			// 
			this.chkRegister.BackColor = System.Drawing.Color.Ivory;
			this.chkRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRegister.Location = new System.Drawing.Point(16, 104);
			this.chkRegister.Name = "chkRegister";
			this.chkRegister.TabIndex = 21;
			this.chkRegister.Text = "软件注册";
			// 
			// chkHelp
			// 
			this.chkHelp.BackColor = System.Drawing.Color.Ivory;
			this.chkHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHelp.Location = new System.Drawing.Point(16, 8);
			this.chkHelp.Name = "chkHelp";
			this.chkHelp.TabIndex = 25;
			this.chkHelp.Text = "帮助文档";
			// 
			// pnHelp
			// 
			this.pnHelp.BackColor = System.Drawing.Color.Ivory;
			this.pnHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnHelp.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnHelpAllCancel,
																				 this.btnHelpAllOk,
																				 this.chkContactUs,
																				 this.chkRegisterNet,
																				 this.chkHelp,
																				 this.chkRegister,
																				 this.chkAbout});
			this.pnHelp.Location = new System.Drawing.Point(88, 104);
			this.pnHelp.Name = "pnHelp";
			this.pnHelp.Size = new System.Drawing.Size(536, 344);
			this.pnHelp.TabIndex = 62;
			// 
			// btnHelpAllOk
			// 
			this.btnHelpAllOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHelpAllOk.Location = new System.Drawing.Point(352, 312);
			this.btnHelpAllOk.Name = "btnHelpAllOk";
			this.btnHelpAllOk.TabIndex = 61;
			this.btnHelpAllOk.Text = "选中";
			this.ttRolePowerInput.SetToolTip(this.btnHelpAllOk, "选中当前屏幕上所有菜单项");
			this.btnHelpAllOk.Click += new System.EventHandler(this.btnHelpAllOk_Click);
			// 
			// chkContactUs
			// 
			this.chkContactUs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkContactUs.Location = new System.Drawing.Point(16, 40);
			this.chkContactUs.Name = "chkContactUs";
			this.chkContactUs.Size = new System.Drawing.Size(120, 24);
			this.chkContactUs.TabIndex = 28;
			this.chkContactUs.Text = "联系我们";
			// 
			// frmRolePowerInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(632, 461);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnBasic,
																		  this.pnReport,
																		  this.pnSystem,
																		  this.pnHelp,
																		  this.pnAccount,
																		  this.pnCost,
																		  this.pnStorage,
																		  this.pnStock,
																		  this.pnSell,
																		  this.btnAllCancel,
																		  this.btnAllOk,
																		  this.btnHelp,
																		  this.btnSystem,
																		  this.btnReport,
																		  this.btnAccount,
																		  this.btnCost,
																		  this.btnStorage,
																		  this.btnSell,
																		  this.btnStock,
																		  this.btnBasic,
																		  this.gbBasicInfo,
																		  this.tbRolePowerInput});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRolePowerInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "角色权限设置";
			this.Load += new System.EventHandler(this.frmRolePowerInput_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.pnBasic.ResumeLayout(false);
			this.gbProvider.ResumeLayout(false);
			this.gbCustomer.ResumeLayout(false);
			this.gbStoreHouse.ResumeLayout(false);
			this.gbProduct.ResumeLayout(false);
			this.gbEmployee.ResumeLayout(false);
			this.gbRole.ResumeLayout(false);
			this.pnStock.ResumeLayout(false);
			this.pnSell.ResumeLayout(false);
			this.gbGrocery.ResumeLayout(false);
			this.pnStorage.ResumeLayout(false);
			this.gbStoreHouseMoveItem.ResumeLayout(false);
			this.pnCost.ResumeLayout(false);
			this.gbTax.ResumeLayout(false);
			this.gbCost.ResumeLayout(false);
			this.pnAccount.ResumeLayout(false);
			this.pnReport.ResumeLayout(false);
			this.pnSystem.ResumeLayout(false);
			this.pnHelp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体事件
		/// <summary>
		/// Disables the parent's menus, loads the role rows, sets up the navigator text, binds the
		/// controls and opens on the basic section. Any failure shows a message, disables every
		/// toolbar button except Exit and sets isError, so the only way out is Exit, which then
		/// re-enables the menus and closes.
		/// </summary>
		private void frmRolePowerInput_Load(object sender, System.EventArgs e)
		{
			// Paired with the ClientAssist.EnableMenu calls on every Exit path, so the parent's
			// menus stay off only while this form is open.
			ClientAssist.UnableMenu(this.MdiParent);
			//取得角色表记录集，并把角色表显示在屏幕上
			try
			{
				// The wait cursor is reset both after the call and in the catch, because an
				// exception skips the reset line.
				this.Cursor = Cursors.WaitCursor;
				// Only the roles of the company in assist are fetched; all later code works on the
				// table StockSellStorage_Roles inside this DataSet.
				roles = role.GetRoles(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch (Exception eGetRole)
			{
				// The exception text is appended to the fixed message so the cause of the failure
				// still shows to the user.
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + eGetRole.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			// A null result with no exception is reported as a database error and handled the same
			// way as a thrown one.
			if (roles == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
			// With one or more rows, the navigator shows the position, for example 1/3 for the
			// first of three roles. With none, the toolbar is locked and a fixed text replaces the
			// count, but binding still goes ahead so the empty table is attached to the controls.
			if (roles.Tables["StockSellStorage_Roles"].Rows.Count != 0)
				UpdateNavigator();
			else
			{
				ZeroButton();
				txtNavigation.Text = "暂无角色";
			}
			try	
			{
				// BindData is only ever called here; adding a second binding to the same Checked
				// or Text property would throw, so it must not run twice.
				BindData();
				// Same visible-panel and highlight state that btnBasic_Click sets, so the form
				// always opens on the basic section.
				this.pnBasic.Visible = true;
				this.pnStock.Visible = false;
				this.pnSell.Visible = false;
				this.pnStorage.Visible = false;
				this.pnCost.Visible = false;
				this.pnAccount.Visible = false;
				this.pnReport.Visible = false;
				this.pnSystem.Visible = false;
				this.pnHelp.Visible = false;
				this.btnBasic.ForeColor = Color.Blue;
				this.btnStock.ForeColor = Color.Black;
				this.btnSell.ForeColor = Color.Black;
				this.btnStorage.ForeColor = Color.Black;
				this.btnCost.ForeColor = Color.Black;
				this.btnAccount.ForeColor = Color.Black;
				this.btnReport.ForeColor = Color.Black;
				this.btnSystem.ForeColor = Color.Black;
				this.btnHelp.ForeColor = Color.Black;
			}
			catch( Exception eBindRole )
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + eBindRole.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton();
				isError = true;
				return;
			}
		}
		#endregion

		#region 自定义函数
	
		/// <summary>
		/// 绑定角色显示在textbox和checkbox上
		/// </summary>		
		private void BindData()
		{
			// Binds each checkbox's Checked to one column of the current role row, grouped in the
			// same order as the panels. The 86 checkbox bindings here match the count of columns
			// that btnAllOk_Click and btnAllCancel_Click write. All bindings share the one
			// CurrencyManager for roles and StockSellStorage_Roles, so moving its Position changes
			// every control at once.
			chkCompanyInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CompanyInput");
			chkEmployeeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.EmployeeInput");
			chkEmployeeQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.EmployeeQuery");
			chkPositionInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.PositionInput");
			chkDepartmentInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.DepartmentInput");
			chkRoleInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.RoleInput");
			chkRolePowerInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.RolePowerInput");
			chkAreaInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AreaInput");
			chkCostModeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CostModeInput");
			chkTaxModeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.TaxModeInput");
			chkPayModeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.PayModeInput");
			chkProductInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductInput");
			chkProductQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductQuery");
			chkProductCategoryInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductCategoryInput");
			chkUnitTypeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.UnitTypeInput");
			chkWeightTypeInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.WeightTypeInput");
			chkStoreHouseInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseInput");
			chkStoreHouseQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseQuery");
			chkCustomerInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CustomerInput");
			chkCustomerQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CustomerQuery");
			chkProviderInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProviderInput");
			chkProviderQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProviderQuery");
			chkAccountInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountInput");
			chkAccountSummaryInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountSummaryInput");
			chkAccountMonthInitial.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountMonthInitial");
			chkAccountBalanceInitail.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountBalanceInitail");

			// Bindings for the stock panel.
			chkStockAddNew.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockAddNew");
			chkStockPaymentUpdate.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockPaymentUpdate");
			chkStockStoreHouseUpdate.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockStoreHouseUpdate");
			chkStockQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockQuery");
			chkStockAnStockItemQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockAnStockItemQuery");
			chkStockItemDetailQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockItemDetailQuery");
			chkStockItemTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockItemTotalQuery");
			chkStockItemProductTop10.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockItemProductTop10");
			chkStockItemProviderTop10.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StockItemProviderTop10");

			// Grocery group inside the sell panel, then the rest of that panel.
			chkSellAddNewByGrocery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellAddNewByGrocery");
			chkSellAndSellItemByGrocery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellAndSellItemByGrocery");
			chkSellItemDetailQueryByGrocery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemDetailQueryByGrocery");
			chkSellItemTotalQueryByGrocery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemTotalQueryByGrocery");

			chkSellAddNew.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellAddNew");
			chkSellPaymentUpdate.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellPaymentUpdate");
			chkSellStoreHouseUpdate.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellStoreHouseUpdate");
			chkSellQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellQuery");
			chkSellAndSellItemQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellAndSellItemQuery");
			chkSellItemDetailQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemDetailQuery");
			chkSellItemTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemTotalQuery");
			chkSellItemProductTop10.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemProductTop10");
			chkSellItemCustomerTop10.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.SellItemCustomerTop10");

			// Bindings for the storage panel.
			chkStoreHouseMoveItemAddNew.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseMoveItemAddNew");
			chkStoreHouseMoveQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseMoveQuery");
			chkStoreHouseMoveItemDetailQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseMoveItemDetailQuery");
			chkStoreHouseMoveItemTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseMoveItemTotalQuery");
			chkStoreHouseProductMove.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.StoreHouseProductMove");
			chkProductQuantity.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductQuantity");
			chkProductAlarmQuantity.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductAlarmQuantity");
			chkProductQuantityDetailQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductQuantityDetailQuery");
			chkProductQuantityTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductQuantityTotalQuery");
			chkProductQuantityAnalyze.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProductQuantityAnalyze");

			// Bindings for the cost and tax panel.
			chkCostItemInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CostItemInput");
			chkCostItemQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CostItemQuery");
			chkTaxItemInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.TaxItemInput");
			chkTaxItemQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.TaxItemQuery");
			chkProfitQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProfitQuery");

			// Bindings for the accounting panel.
			chkAccountItemInput.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemInput");
			chkAccountItemCheck.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemCheck");
			chkAccountItemDetailQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemDetailQuery");
			chkAccountItemTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemTotalQuery");
			chkAccountMonthTurn.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountMonthTurn");
			chkAccountYearTurn.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountYearTurn");

			// Bindings for the report panel.
			chkAccountItemCashQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemCashQuery");
			chkAccountItemSavingQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemSavingQuery");
			chkAccountItemAccountQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountItemAccountQuery");
			chkAccountGatherQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountGatherQuery");
			chkAccountTotalQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.AccountTotalQuery");
			chkProfitReport.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ProfitReport");
			chkCapitalReport.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.CapitalReport");
			chkFinanceReport.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.FinanceReport");

			// Bindings for the system panel.
			chkChangePassword.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ChangePassword");
			chkBackup.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.Backup");
			chkLoad.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.Load");
			chkLogQuery.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.LogQuery");

			// Bindings for the help panel.
			chkHelp.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.Help");
			chkContactUs.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.ContactUs");
			chkRegisterNet.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.RegisterNet");
			chkRegister.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.Register");
			chkAbout.DataBindings.Add("Checked", roles, "StockSellStorage_Roles.About");

			// Id and name are bound last and only for display, since both boxes are read-only and
			// the name search uses its own box.
			txtRoleId.DataBindings.Add("Text", roles, "StockSellStorage_Roles.RoleId");
			txtRoleName.DataBindings.Add("Text", roles, "StockSellStorage_Roles.RoleName");
		}

		/// <summary>
		/// 检查记录是否被修改过
		/// </summary>		
		private bool CheckChanged()
		{
			// Pushes control values into the current row, closes the row edit and reports whether
			// the DataSet now holds unsaved changes. Callers use it both for that answer and for
			// its side effect of committing edits: the select and clear helpers and the search
			// ignore the return value. Any exception shows a message and returns false, so Save,
			// Cancel and Exit then act as if nothing changed.
			try
			{
				foreach (Binding binding in this.BindingContext[roles, "StockSellStorage_Roles"].Bindings) binding.WriteValue(); // Mono 的 EndCurrentEdit 不取回控件的值
				// Ends the pending edit on the current row so that the changed values count as a
				// modification before the change check runs.
				this.BindingContext[roles, "StockSellStorage_Roles"].EndCurrentEdit();
				// The answer comes from ClientAssist.HasChanges on the whole DataSet, so changes
				// in any role row count, not only the one on screen.
				return ClientAssist.HasChanges(roles);
			}
			catch (Exception eChanged)
			{
				MessageBox.Show(eChanged.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}		

		/// <summary>
		/// 更新记录
		/// </summary>		
		private void UpdateTrace()
		{
			// Stamps the operator and time on rows in the Added state just before a save; modified
			// rows keep the stamps they already had. Errors are shown but not rethrown, so the
			// save that follows still goes ahead.
			try
			{
				for (int i = 0 ; i < roles.Tables["StockSellStorage_Roles"].Rows.Count ; i++)
				{
					DataRow objRow = roles.Tables["StockSellStorage_Roles"].Rows[i];
					// A row that is Added cannot also be Deleted, so in effect only added rows
					// match.
					if ((objRow.RowState != DataRowState.Deleted) && (objRow.RowState == DataRowState.Added))
					{
						objRow["Operator"] = assist.EmployeeId;
						objRow["OperationTime"] = DateTime.Now;
					}
				}
			}
			catch (Exception eUpdateTrace)
			{
				MessageBox.Show(eUpdateTrace.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 导航栏目
		/// </summary>		
		private void UpdateNavigator()
		{
			try
			{
				// Position is zero-based and shown one-based; with the third of five roles
				// current, Position is 2 and the text reads 第3/5个角色.
				txtNavigation.Text = "第" + (this.BindingContext[roles, "StockSellStorage_Roles"].Position + 1).ToString() + "/" + this.BindingContext[roles, "StockSellStorage_Roles"].Count.ToString() + "个角色";
			}
			catch (Exception eNavigate)
			{
				MessageBox.Show(eNavigate.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 不能操作记录与浏览，只可以选择退出
		/// </summary>
		private void ZeroButton()
		{
			// Disables toolbar buttons 0 to 5, from First through Cancel, and leaves index 6,
			// Exit, enabled.
			this.tbRolePowerInput.Buttons[0].Enabled = false;
			this.tbRolePowerInput.Buttons[1].Enabled = false;
			this.tbRolePowerInput.Buttons[2].Enabled = false;
			this.tbRolePowerInput.Buttons[3].Enabled = false;
			this.tbRolePowerInput.Buttons[4].Enabled = false;
			this.tbRolePowerInput.Buttons[5].Enabled = false;
		}
		#endregion	

		#region 搜寻操作

		/// <summary>
		/// 搜索角色
		/// </summary>
		private void txtRoleNameSearch_TextChanged(object sender, System.EventArgs e)
		{
			// Returns before touching the bindings while no data is loaded, since the table lookup
			// would fail on a null DataSet.
			if ((roles == null) || (roles.Tables["StockSellStorage_Roles"].Rows.Count == 0))
				return;
			try
			{
				// Commits edits to the row on screen before the position may move, so they are
				// kept as changes to that row.
				CheckChanged();
				// Runs on every keystroke and always scans from the top, so the first matching
				// role wins; deleted rows are skipped because reading their values would throw.
				for (int i = 0; i < roles.Tables["StockSellStorage_Roles"].Rows.Count; i++)
				{
					DataRow objRow = roles.Tables["StockSellStorage_Roles"].Rows[i];
					if (objRow.RowState != DataRowState.Deleted)
					{
						// Matching is a case-sensitive substring test. Clearing the box makes
						// IndexOf return 0, so the first non-deleted row becomes current; with no
						// match at all the position stays where it was.
						if (objRow["RoleName"].ToString().IndexOf(txtRoleNameSearch.Text) != -1)
						{
							// The loop index over Rows is used directly as the binding position,
							// then the navigator is refreshed and the search stops at the first
							// hit.
							CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
							cmRole.Position = i;
							UpdateNavigator();
							return;
						}
					}
				}
			}
			catch (Exception eSearchRole)
			{
				MessageBox.Show(eSearchRole.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 功能按钮事件集
		private void tbRolePowerInput_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's index in the toolbar, not its Tag or text, picks the action, so the
			// order set in InitializeComponent must be kept.
			switch (tbRolePowerInput.Buttons.IndexOf(e.Button))
			{
					#region 首行
				// Navigation cases only move the CurrencyManager and refresh the text; bound
				// controls follow the new row on their own.
				case 0:
				{
					CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
					cmRole.Position = 0;
					UpdateNavigator();
					break;
				}
					#endregion

					#region 上行
				// Asks for the row before the current one.
				case 1:
				{
					CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
					cmRole.Position = cmRole.Position - 1;
					UpdateNavigator();
					break;
				}
					#endregion

					#region 下行
				// Asks for the row after the current one.
				case 2:
				{
					CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
					cmRole.Position = cmRole.Position + 1;
					UpdateNavigator();
					break;
				}
					#endregion

					#region 末行
				// Count minus one is the last row; with five roles the position becomes 4.
				case 3:
				{
					CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
					cmRole.Position = cmRole.Count - 1;
					UpdateNavigator();
					break;
				}
					#endregion

					#region 保存
				// Save: commits the screen values, stamps new rows, sends only the changed rows,
				// and accepts them locally on success.
				case 4:
				{
					// When nothing has changed, no call goes to the server at all.
					if (CheckChanged())
					{
						UpdateTrace();
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// GetChanges sends only the added, modified or deleted rows; the
							// server answers with a message string instead of a status code.
							string strPrompt = role.UpdateRoles(roles.GetChanges());
							this.Cursor = Cursors.Default;
							// Success is judged by the text: a reply containing 失败 is an error,
							// any other reply counts as saved.
							if (strPrompt.IndexOf("失败") == -1)
							{
								// Accepting only after success means a failed or thrown save keeps
								// the pending changes, so the user can retry or cancel.
								roles.AcceptChanges();
								MessageBox.Show(strPrompt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(strPrompt, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								// Leaves the switch without refreshing the navigator, and the
								// changes stay pending.
								break;
							}
						}
						catch (Exception fUpdateRole)
						{
							this.Cursor = Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + fUpdateRole.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							break;
						}
						UpdateNavigator();
					}	
					break;
				}		
					#endregion

					#region 取消
				// Cancel: if anything changed, RejectChanges rolls back every role row in the
				// DataSet, not just the one on screen, and the bound checkboxes show the restored
				// values.
				case 5:
				{
					if (CheckChanged())
					try
					{
						roles.RejectChanges();
						UpdateNavigator();
					}
					catch (Exception eCancel)
					{
						MessageBox.Show(eCancel.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				}
					#endregion

					#region 退出
				// Exit: after a load failure it closes at once; otherwise it asks whether to save
				// unsaved changes first.
				case 6:
				{
					if (!isError)
						if (CheckChanged())
						{	
							// Yes saves and closes, No closes without saving, Cancel keeps the
							// form open; the three answers are handled by the separate checks
							// below.
							DialogResult dResult = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
							if (dResult == DialogResult.Yes)
							{
								// Same save sequence as the Save button, but on success it also
								// re-enables the parent's menus and closes the form.
								UpdateTrace();
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string strPrompt = role.UpdateRoles(roles.GetChanges());
									this.Cursor = Cursors.Default;
									if (strPrompt.IndexOf("失败") == -1)
									{
										roles.AcceptChanges();
										MessageBox.Show(strPrompt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent);
										this.Close();
									}
									else
									{
										MessageBox.Show(strPrompt, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										// On a failed or thrown save the form stays open, so
										// unsaved flags are not lost by a failed exit.
										break;
									}
								}
								catch (Exception gUpdateRole)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + gUpdateRole.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							// Closing without saving drops the pending changes along with the
							// form.
							if (dResult == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent);
								this.Close();
							}
							// Returning here leaves everything as it was, including the committed
							// but unsaved edits.
							if (dResult == DialogResult.Cancel) return;
						}
						else 
						{	
							// No unsaved changes, or CheckChanged failed and returned false, so
							// the form closes without a prompt.
							ClientAssist.EnableMenu(this.MdiParent);
							this.Close();
						}
					else 
					{	
						// Load failed, so there is nothing to check; re-enable the menus and
						// close.
						ClientAssist.EnableMenu(this.MdiParent);
						this.Close();
					}
					break;
				}					
					#endregion
			}
		}
		#endregion	

		#region 菜单按钮事件集

		/// <summary>
		/// Each section button shows its own panel, hides the other eight and colours only itself
		/// blue; the nine handlers differ only in which panel and button get the true and blue
		/// values.
		/// </summary>
		private void btnBasic_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = true;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Blue;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Stock section.
		/// </summary>
		private void btnStock_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = true;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Blue;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Sell section, including the grocery group.
		/// </summary>
		private void btnSell_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = true;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Blue;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Storage section.
		/// </summary>
		private void btnStorage_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = true;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Blue;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Cost and tax section.
		/// </summary>
		private void btnCost_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = true;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Blue;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Accounting section.
		/// </summary>
		private void btnAccount_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = true;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Blue;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Report section.
		/// </summary>
		private void btnReport_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = true;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Blue;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// System section.
		/// </summary>
		private void btnSystem_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = true;
			this.pnHelp.Visible = false;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Blue;
			this.btnHelp.ForeColor = Color.Black;
		}

		/// <summary>
		/// Help section.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			this.pnBasic.Visible = false;
			this.pnStock.Visible = false;
			this.pnSell.Visible = false;
			this.pnStorage.Visible = false;
			this.pnCost.Visible = false;
			this.pnAccount.Visible = false;
			this.pnReport.Visible = false;
			this.pnSystem.Visible = false;
			this.pnHelp.Visible = true;
			this.btnBasic.ForeColor = Color.Black;
			this.btnStock.ForeColor = Color.Black;
			this.btnSell.ForeColor = Color.Black;
			this.btnStorage.ForeColor = Color.Black;
			this.btnCost.ForeColor = Color.Black;
			this.btnAccount.ForeColor = Color.Black;
			this.btnReport.ForeColor = Color.Black;
			this.btnSystem.ForeColor = Color.Black;
			this.btnHelp.ForeColor = Color.Blue;
		}

		#endregion	

		#region 菜单镇按钮不选集
		/// <summary>
		/// Ticks every checkbox on the basic panel, then CheckChanged writes them into the current
		/// row at once, so switching rows or saving keeps them. The clear helper and the helpers
		/// for the other panels work the same way on their own checkbox sets.
		/// </summary>
		private void SetBasicAllOk()
		{
			chkCompanyInput.Checked = true;
			chkEmployeeInput.Checked = true;
			chkEmployeeQuery.Checked = true;
			chkPositionInput.Checked = true;
			chkDepartmentInput.Checked = true;
			chkRoleInput.Checked = true;
			chkRolePowerInput.Checked = true;
			chkAreaInput.Checked = true;
			chkCostModeInput.Checked = true;
			chkTaxModeInput.Checked = true;
			chkPayModeInput.Checked = true;
			chkProductInput.Checked = true;
			chkProductQuery.Checked = true;
			chkProductCategoryInput.Checked = true;
			chkUnitTypeInput.Checked = true;
			chkWeightTypeInput.Checked = true;
			chkStoreHouseInput.Checked = true;
			chkStoreHouseQuery.Checked = true;
			chkCustomerInput.Checked = true;
			chkCustomerQuery.Checked = true;
			chkProviderInput.Checked = true;
			chkProviderQuery.Checked = true;
			chkAccountInput.Checked = true;
			chkAccountSummaryInput.Checked = true;
			chkAccountMonthInitial.Checked = true;
			chkAccountBalanceInitail.Checked = true;
			// Return value ignored; the call is made only to commit the new checkbox values into
			// the row.
			CheckChanged();
		}

		/// <summary>
		/// Clears the same 26 checkboxes that SetBasicAllOk ticks.
		/// </summary>
		private void SetBasicAllCancel()
		{
			chkCompanyInput.Checked = false;
			chkEmployeeInput.Checked = false;
			chkEmployeeQuery.Checked = false;
			chkPositionInput.Checked = false;
			chkDepartmentInput.Checked = false;
			chkRoleInput.Checked = false;
			chkRolePowerInput.Checked = false;
			chkAreaInput.Checked = false;
			chkCostModeInput.Checked = false;
			chkTaxModeInput.Checked = false;
			chkPayModeInput.Checked = false;
			chkProductInput.Checked = false;
			chkProductQuery.Checked = false;
			chkProductCategoryInput.Checked = false;
			chkUnitTypeInput.Checked = false;
			chkWeightTypeInput.Checked = false;
			chkStoreHouseInput.Checked = false;
			chkStoreHouseQuery.Checked = false;
			chkCustomerInput.Checked = false;
			chkCustomerQuery.Checked = false;
			chkProviderInput.Checked = false;
			chkProviderQuery.Checked = false;
			chkAccountInput.Checked = false;
			chkAccountSummaryInput.Checked = false;
			chkAccountMonthInitial.Checked = false;
			chkAccountBalanceInitail.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Stock panel, 9 checkboxes.
		/// </summary>
		private void SetStockAllOk()
		{
			chkStockAddNew.Checked = true;
			chkStockPaymentUpdate.Checked = true;
			chkStockStoreHouseUpdate.Checked = true;
			chkStockQuery.Checked = true;
			chkStockAnStockItemQuery.Checked = true;
			chkStockItemDetailQuery.Checked = true;
			chkStockItemTotalQuery.Checked = true;
			chkStockItemProductTop10.Checked = true;
			chkStockItemProviderTop10.Checked = true;
			CheckChanged();
		}

		private void SetStockAllCancel()
		{
			chkStockAddNew.Checked = false;
			chkStockPaymentUpdate.Checked = false;
			chkStockStoreHouseUpdate.Checked = false;
			chkStockQuery.Checked = false;
			chkStockAnStockItemQuery.Checked = false;
			chkStockItemDetailQuery.Checked = false;
			chkStockItemTotalQuery.Checked = false;
			chkStockItemProductTop10.Checked = false;
			chkStockItemProviderTop10.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Sell panel, 13 checkboxes counting the four in the grocery group.
		/// </summary>
		private void SetSellAllOk()
		{
			chkSellAddNewByGrocery.Checked = true;
			chkSellAndSellItemByGrocery.Checked = true;
			chkSellItemDetailQueryByGrocery.Checked = true;
			chkSellItemTotalQueryByGrocery.Checked = true;
			chkSellAddNew.Checked = true;
			chkSellPaymentUpdate.Checked = true;
			chkSellStoreHouseUpdate.Checked = true;
			chkSellQuery.Checked = true;
			chkSellAndSellItemQuery.Checked = true;
			chkSellItemDetailQuery.Checked = true;
			chkSellItemTotalQuery.Checked = true;
			chkSellItemProductTop10.Checked = true;
			chkSellItemCustomerTop10.Checked = true;
			CheckChanged();
		}
		
		private void SetSellAllCancel()
		{
			chkSellAddNewByGrocery.Checked = false;
			chkSellAndSellItemByGrocery.Checked = false;
			chkSellItemDetailQueryByGrocery.Checked = false;
			chkSellItemTotalQueryByGrocery.Checked = false;
			chkSellAddNew.Checked = false;
			chkSellPaymentUpdate.Checked = false;
			chkSellStoreHouseUpdate.Checked = false;
			chkSellQuery.Checked = false;
			chkSellAndSellItemQuery.Checked = false;
			chkSellItemDetailQuery.Checked = false;
			chkSellItemTotalQuery.Checked = false;
			chkSellItemProductTop10.Checked = false;
			chkSellItemCustomerTop10.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Storage panel, 10 checkboxes.
		/// </summary>
		private void SetStorageAllOk()
		{
			chkStoreHouseMoveItemAddNew.Checked = true;
			chkStoreHouseMoveQuery.Checked = true;
			chkStoreHouseMoveItemDetailQuery.Checked = true;
			chkStoreHouseMoveItemTotalQuery.Checked = true;
			chkStoreHouseProductMove.Checked = true;
			chkProductQuantity.Checked = true;
			chkProductAlarmQuantity.Checked = true;
			chkProductQuantityDetailQuery.Checked = true;
			chkProductQuantityTotalQuery.Checked = true;
			chkProductQuantityAnalyze.Checked = true;
			CheckChanged();
		}

		private void SetStorageAllCancel()
		{
			chkStoreHouseMoveItemAddNew.Checked = false;
			chkStoreHouseMoveQuery.Checked = false;
			chkStoreHouseMoveItemDetailQuery.Checked = false;
			chkStoreHouseMoveItemTotalQuery.Checked = false;
			chkStoreHouseProductMove.Checked = false;
			chkProductQuantity.Checked = false;
			chkProductAlarmQuantity.Checked = false;
			chkProductQuantityDetailQuery.Checked = false;
			chkProductQuantityTotalQuery.Checked = false;
			chkProductQuantityAnalyze.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Cost panel, 5 checkboxes.
		/// </summary>
		private void SetCostAllOk()
		{
			chkCostItemInput.Checked = true;
			chkCostItemQuery.Checked = true;
			chkTaxItemInput.Checked = true;
			chkTaxItemQuery.Checked = true;
			chkProfitQuery.Checked = true;
			CheckChanged();
		}

		private void SetCostAllCancel()
		{
			chkCostItemInput.Checked = false;
			chkCostItemQuery.Checked = false;
			chkTaxItemInput.Checked = false;
			chkTaxItemQuery.Checked = false;
			chkProfitQuery.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Accounting panel, 6 checkboxes.
		/// </summary>
		private void SetAccountAllOk()
		{
			chkAccountItemInput.Checked = true;
			chkAccountItemCheck.Checked = true;
			chkAccountItemDetailQuery.Checked = true;
			chkAccountItemTotalQuery.Checked = true;
			chkAccountMonthTurn.Checked = true;
			chkAccountYearTurn.Checked = true;
			CheckChanged();
		}

		private void SetAccountAllCancel()
		{
			chkAccountItemInput.Checked = false;
			chkAccountItemCheck.Checked = false;
			chkAccountItemDetailQuery.Checked = false;
			chkAccountItemTotalQuery.Checked = false;
			chkAccountMonthTurn.Checked = false;
			chkAccountYearTurn.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Report panel, 8 checkboxes.
		/// </summary>
		private void SetReportAllOk()
		{
			chkAccountItemCashQuery.Checked = true;
			chkAccountItemSavingQuery.Checked = true;
			chkAccountItemAccountQuery.Checked = true;
			chkAccountGatherQuery.Checked = true;
			chkAccountTotalQuery.Checked = true;
			chkProfitReport.Checked = true;
			chkCapitalReport.Checked = true;
			chkFinanceReport.Checked = true;
			CheckChanged();
		}

		private void SetReportAllCancel()
		{
			chkAccountItemCashQuery.Checked = false;
			chkAccountItemSavingQuery.Checked = false;
			chkAccountItemAccountQuery.Checked = false;
			chkAccountGatherQuery.Checked = false;
			chkAccountTotalQuery.Checked = false;
			chkProfitReport.Checked = false;
			chkCapitalReport.Checked = false;
			chkFinanceReport.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// System panel, 4 checkboxes.
		/// </summary>
		private void SetSystemAllOk()
		{
			chkChangePassword.Checked = true;
			chkBackup.Checked = true;
			chkLoad.Checked = true;
			chkLogQuery.Checked = true;
			CheckChanged();
		}

		private void SetSystemAllCancel()
		{
			chkChangePassword.Checked = false;
			chkBackup.Checked = false;
			chkLoad.Checked = false;
			chkLogQuery.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Help panel, 5 checkboxes.
		/// </summary>
		private void SetHelpAllOk()
		{
			chkHelp.Checked = true;
			chkContactUs.Checked = true;
			chkRegisterNet.Checked = true;
			chkRegister.Checked = true;
			chkAbout.Checked = true;
			CheckChanged();
		}

		private void SetHelpAllCancel()
		{
			chkHelp.Checked = false;
			chkContactUs.Checked = false;
			chkRegisterNet.Checked = false;
			chkRegister.Checked = false;
			chkAbout.Checked = false;
			CheckChanged();
		}

		/// <summary>
		/// Each per-panel button handler only forwards to its helper, so the checkbox lists are
		/// kept in one place.
		/// </summary>
		private void btnBasicAllOk_Click(object sender, System.EventArgs e)
		{
			SetBasicAllOk();
		}

		private void btnBasicAllCancel_Click(object sender, System.EventArgs e)
		{
			SetBasicAllCancel();
		}

		private void btnStockAllOk_Click(object sender, System.EventArgs e)
		{
			SetStockAllOk();
		}

		private void btnStockAllCancel_Click(object sender, System.EventArgs e)
		{
			SetStockAllCancel();
		}

		private void btnSellAllOk_Click(object sender, System.EventArgs e)
		{
			SetSellAllOk();
		}

		private void btnSellAllCancel_Click(object sender, System.EventArgs e)
		{
			SetSellAllCancel();
		}

		private void btnStorageAllOk_Click(object sender, System.EventArgs e)
		{
			SetStorageAllOk();
		}

		private void btnStorageAllCancel_Click(object sender, System.EventArgs e)
		{
			SetStorageAllCancel();
		}

		private void btnCostAllOk_Click(object sender, System.EventArgs e)
		{
			SetCostAllOk();
		}

		private void btnCostAllCancel_Click(object sender, System.EventArgs e)
		{
			SetCostAllCancel();
		}

		private void btnAccountAllOk_Click(object sender, System.EventArgs e)
		{
			SetAccountAllOk();
		}

		private void btnAccountAllCancel_Click(object sender, System.EventArgs e)
		{
			SetAccountAllCancel();
		}

		private void btnSystemAllOk_Click(object sender, System.EventArgs e)
		{
			SetSystemAllOk();
		}

		private void btnSystemAllCancel_Click(object sender, System.EventArgs e)
		{
			SetSystemAllCancel();
		}

		private void btnHelpAllOk_Click(object sender, System.EventArgs e)
		{
			SetHelpAllOk();
		}

		private void btnHelpAllCancel_Click(object sender, System.EventArgs e)
		{
			SetHelpAllCancel();
		}

		#endregion	

		#region 全部按钮
		/// <summary>
		/// Unlike the per-panel buttons, this writes straight into the current data row and then
		/// refreshes the controls from it. It returns early when nothing is loaded, so it does
		/// nothing after a failed load or with an empty table.
		/// </summary>
		private void btnAllOk_Click(object sender, System.EventArgs e)
		{
			if ((roles == null) || (roles.Tables["StockSellStorage_Roles"].Rows.Count == 0))
				return;
			CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
			int index = cmRole.Position;
			// The current binding position is used as the index into Rows to find the row shown on
			// screen.
			DataRow objRow = roles.Tables["StockSellStorage_Roles"].Rows[index];
			// Columns 3 to 88 by ordinal are set, 86 in all, the same number as the checkbox
			// bindings in BindData; columns 0 to 2 are left untouched.
			for (int i = 3 ; i < 89 ; i++)
				objRow[i] = true;
			foreach (Binding binding in cmRole.Bindings) binding.ReadValue(); // Mono 不把直接写入记录的值显示到勾选框，保存前又会被写回
		}
	
		/// <summary>
		/// Mirror of btnAllOk_Click that sets the same 86 columns of the current row to false and
		/// then refreshes the bound controls.
		/// </summary>
		private void btnAllCancel_Click(object sender, System.EventArgs e)
		{
			if ((roles == null) || (roles.Tables["StockSellStorage_Roles"].Rows.Count == 0))
				return;
			CurrencyManager cmRole = (CurrencyManager) this.BindingContext[roles, "StockSellStorage_Roles"];
			int index = cmRole.Position;
			DataRow objRow = roles.Tables["StockSellStorage_Roles"].Rows[index];
			// Same column range as btnAllOk_Click.
			for (int i = 3 ; i < 89 ; i++)
				objRow[i] = false;
			foreach (Binding binding in cmRole.Bindings) binding.ReadValue(); // Mono 不把直接写入记录的值显示到勾选框，保存前又会被写回
		}

		/// <summary>
		/// Report panel buttons, placed in this region but working the same way as the other
		/// per-panel buttons.
		/// </summary>
		private void btnReportAllOk_Click(object sender, System.EventArgs e)
		{
			SetReportAllOk();
		}

		private void btnReportAllCancel_Click(object sender, System.EventArgs e)
		{
			SetReportAllCancel();
		}
		#endregion	
	}
}
