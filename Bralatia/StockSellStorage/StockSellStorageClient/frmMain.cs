/*
 * Main MDI window of the stock, sales and storage client. InitializeComponent builds the menu bar
 * and a right-click background menu, and each menu click opens a new non-modal child form that
 * receives this form and the shared Assist object. That Assist, given to the constructor, supplies
 * employee, company, privileges and the background path. On load the form picks a background image
 * and applies privileges through ClientAssist.SetPowers, and the background entries change the
 * image and stored path. Leaving, by closing or by the exit item, asks for confirmation, saves the
 * background path, writes a log row, sets exiting and calls Application.Exit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Bralatia.StockSellStorage.StockSellStorageBusiness;

namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// 主窗口 
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		#region 公共变量

		/// <summary>
		/// Session context stored by the constructor and handed unchanged to every child form.
		/// EmployeeId, CompanyId, Powers and BackgroundImageUrl are read here, and the background
		/// handlers write BackgroundImageUrl after a successful image load.
		/// </summary>
		private Assist assist = null;
		/// <summary>
		/// Business object used only on the two exit paths, to insert one row recording that the
		/// employee left the system.
		/// </summary>
		private StockSellStorageBusiness.Logs log = new StockSellStorageBusiness.Logs();
		private bool exiting = false; // 已确认退出，Application.Exit 再次引发 Closing 时不再询问
		/// <summary>
		/// Business object used only on the two exit paths, to persist assist.BackgroundImageUrl
		/// for the current employee and company, so whatever the background handlers last stored is
		/// what gets saved.
		/// </summary>
		private StockSellStorageBusiness.Employees employee = new StockSellStorageBusiness.Employees();

		#endregion

		/// <summary>
		/// Menu bar assigned to Menu in InitializeComponent. Its nine top-level entries hold every
		/// item below. Several items, such as the loss report, profit and capital reports and stock
		/// analysis, are hidden with Visible = false and have no Click handler.
		/// </summary>
		private System.Windows.Forms.MainMenu mmStockSellStorage;
		private System.Windows.Forms.MenuItem menuInformationSet;
		private System.Windows.Forms.MenuItem menuInformationSetSept0;
		private System.Windows.Forms.MenuItem menuInformationSetSept1;
		private System.Windows.Forms.MenuItem menuItemInformationSetCompany;
		private System.Windows.Forms.MenuItem menuItemInformationSetEmployee;
		private System.Windows.Forms.MenuItem menuItemInformationSetEmployeeInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetEmployeeQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetPosition;
		private System.Windows.Forms.MenuItem menuItemInformationSetDepartment;
		private System.Windows.Forms.MenuItem menuItemInformationSetProduct;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductCategory;
		private System.Windows.Forms.MenuItem menuInformationSetSept2;
		private System.Windows.Forms.MenuItem menuItemInformationSetStoreHouse;
		private System.Windows.Forms.MenuItem menuItemInformationSetStoreHouseInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetStoreHouseQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetCustomer;
		private System.Windows.Forms.MenuItem menuItemInformationSetCustomerInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetCustomerQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetProvider;
		private System.Windows.Forms.MenuItem menuItemInformationSetProviderInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetProviderQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetArea;
		private System.Windows.Forms.MenuItem menuItemInformationSetPayMode;
		private System.Windows.Forms.MenuItem menumenuItemInformationSetExit;
		private System.Windows.Forms.MenuItem menuStock;
		private System.Windows.Forms.MenuItem menuItemStockQuery;
		private System.Windows.Forms.MenuItem menuItemStockNew;
		private System.Windows.Forms.MenuItem menuItemStockPayCheck;
		private System.Windows.Forms.MenuItem menuItemStockStoreCheck;
		private System.Windows.Forms.MenuItem menuItemStockSept0;
		private System.Windows.Forms.MenuItem menuItemStockPayCheckQuery;
		private System.Windows.Forms.MenuItem menuItemStockItemQuery;
		private System.Windows.Forms.MenuItem menuItemStockSept1;
		private System.Windows.Forms.MenuItem menuItemStockProviderTop10;
		private System.Windows.Forms.MenuItem menuItemStockProductTop10;
		private System.Windows.Forms.MenuItem menuSell;
		private System.Windows.Forms.MenuItem menuItemSellNew;
		private System.Windows.Forms.MenuItem menuItemSellGetPayCheck;
		private System.Windows.Forms.MenuItem menuItemSellOutStoreCheck;
		private System.Windows.Forms.MenuItem menuItemSellSept0;
		private System.Windows.Forms.MenuItem menuItemSellQuery;
		private System.Windows.Forms.MenuItem menuItemSellItemQuery;
		private System.Windows.Forms.MenuItem menuItemSellGetPayCheckQuery;
		private System.Windows.Forms.MenuItem menuItemSellSept1;
		private System.Windows.Forms.MenuItem menuItemSellProductTop10;
		private System.Windows.Forms.MenuItem menuItemSellCustomerTop10;
		private System.Windows.Forms.MenuItem menuStore;
		private System.Windows.Forms.MenuItem menuItemStoreCount;
		private System.Windows.Forms.MenuItem menuItemStoreMove;
		private System.Windows.Forms.MenuItem menuItemStoreShort;
		private System.Windows.Forms.MenuItem menuItemStoreSept0;
		private System.Windows.Forms.MenuItem menuItemStoreProductItemCount;
		private System.Windows.Forms.MenuItem menuItemStoreAlarm;
		private System.Windows.Forms.MenuItem menuItemStoreProductItemTotalCount;
		private System.Windows.Forms.MenuItem menuItemStoreSept1;
		private System.Windows.Forms.MenuItem menuItemStoreAnalyze;
		private System.Windows.Forms.MenuItem menuAccounts;
		private System.Windows.Forms.MenuItem menuItemAccountsCash;
		private System.Windows.Forms.MenuItem menuItemAccountsBank;
		private System.Windows.Forms.MenuItem menuItemAccountsCategory;
		private System.Windows.Forms.MenuItem menuItemAccountsSept0;
		private System.Windows.Forms.MenuItem menuItemAccountsCount;
		private System.Windows.Forms.MenuItem menuItemAccountsCapital;
		private System.Windows.Forms.MenuItem menuItemAccountsProfit;
		private System.Windows.Forms.MenuItem menuItemAccountsAnalyze;
		private System.Windows.Forms.MenuItem menuSystem;
		private System.Windows.Forms.MenuItem menuItemSystemPassword;
		private System.Windows.Forms.MenuItem menuItemSystemSept0;
		private System.Windows.Forms.MenuItem menuItemSystemBackup;
		private System.Windows.Forms.MenuItem menuItemSystemRestore;
		private System.Windows.Forms.MenuItem menuItemSystemSept1;
		private System.Windows.Forms.MenuItem menuItemSystemSept2;
		private System.Windows.Forms.MenuItem menuItemSystemLog;
		private System.Windows.Forms.MenuItem menuItemSystemTools;
		private System.Windows.Forms.MenuItem menuItemSystemToolsNotepad;
		private System.Windows.Forms.MenuItem menuItemSystemToolsCalu;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemHelpSept0;
		private System.Windows.Forms.MenuItem menuItemHelpContactUs;
		private System.Windows.Forms.MenuItem menuItemHelpRegister;
		private System.Windows.Forms.MenuItem menuItemHelpSept1;
		private System.Windows.Forms.MenuItem menuItemHelpAbout;
		/// <summary>
		/// Tray icon created with this.components as its container, so the components.Dispose call
		/// in Dispose also disposes this designer-created instance.
		/// </summary>
		private System.Windows.Forms.NotifyIcon niStockSellStorage;
		/// <summary>
		/// Assigned as the form's ContextMenu. It holds only background choices: paired theme
		/// entries, one per screen size, plus one entry that opens a file dialog.
		/// </summary>
		private System.Windows.Forms.ContextMenu cmStockSellStorage;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductUnitTypeInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductWeightTypeInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetProductSept0;
		private System.Windows.Forms.MenuItem menuItemSellGrocery;
		private System.Windows.Forms.MenuItem menuItemSellSept2;
		private System.Windows.Forms.MenuItem menuItemSellGroceryAddNew;
		private System.Windows.Forms.MenuItem menuItemSellGroceryQuery;
		private System.Windows.Forms.MenuItem menuItemInformationSetCostMode;
		private System.Windows.Forms.MenuItem menuAccountManage;
		private System.Windows.Forms.MenuItem menuItemAccountManageSept0;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetAccount;
		private System.Windows.Forms.MenuItem menuItemInformationSetAccountInitial;
		private System.Windows.Forms.MenuItem menuInformationSetSept3;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceCheck;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceDetailQuery;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceTotalQuery;
		private System.Windows.Forms.MenuItem menuItemAccountManageSept1;
		private System.Windows.Forms.MenuItem menuCostTax;
		private System.Windows.Forms.MenuItem menuItemCost;
		private System.Windows.Forms.MenuItem menuItemCostInput;
		private System.Windows.Forms.MenuItem menuItemCostQuery;
		private System.Windows.Forms.MenuItem menuItemTax;
		private System.Windows.Forms.MenuItem menuItemTaxInput;
		private System.Windows.Forms.MenuItem menuItemTaxQuery;
		private System.Windows.Forms.MenuItem menuItemCostTaxSept0;
		private System.Windows.Forms.MenuItem menuItemProfit;
		private System.Windows.Forms.MenuItem menuItemSystemBackupLocal;
		private System.Windows.Forms.MenuItem menuItemSystemBackupOther;
		private System.Windows.Forms.MenuItem menuItemInformationSetTaxMode;
		private System.Windows.Forms.MenuItem menuItemAccountsList;
		private System.Windows.Forms.MenuItem menuItemInformationSetAccountSummary;
		private System.Windows.Forms.MenuItem menuItemInformationSetRole;
		private System.Windows.Forms.MenuItem menuItemInformationSetRoleInput;
		private System.Windows.Forms.MenuItem menuItemInformationSetRolePrivilege;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceMonthTurn;
		private System.Windows.Forms.MenuItem menuItemAccountManageCredenceYearTurn;
		private System.Windows.Forms.MenuItem menuItemAccountsCapitalNow;
		private System.Windows.Forms.MenuItem menuItemAccountsCapitalHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsListNow;
		private System.Windows.Forms.MenuItem menuItemAccountsListHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsCountNow;
		private System.Windows.Forms.MenuItem menuItemAccountsCountHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsCountAll;
		private System.Windows.Forms.MenuItem menuItemAccountsProfitNow;
		private System.Windows.Forms.MenuItem menuItemAccountsProfitHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsAnalyzeNow;
		private System.Windows.Forms.MenuItem menuItemAccountsAnalyzeHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsCategoryNow;
		private System.Windows.Forms.MenuItem menuItemAccountsCategoryHistory;
		private System.Windows.Forms.MenuItem menuItemInformationSetAccountMonthInitial;
		private System.Windows.Forms.MenuItem menuItemAccountsBankNow;
		private System.Windows.Forms.MenuItem menuItemAccountsBankHistory;
		private System.Windows.Forms.MenuItem menuItemAccountsCashNow;
		private System.Windows.Forms.MenuItem menuItemAccountsCashHistory;
		/// <summary>
		/// The numbered items belong to cmStockSellStorage. menuItem1, 2, 3, 4, 5, 7, 8, 11 and 14
		/// are theme groups with two children each, and menuItem17 is the file-picker entry. Each
		/// child's Click handler passes one fixed file name to GetBackgroundImageUrl.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem17;
		/// <summary>
		/// Children of the restore submenu. Their handlers open frmLoadLocal and frmLoadPath,
		/// mirroring the two backup entries that open frmBackupLocal and frmBackupPath.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemSystemLoadLocal;
		private System.Windows.Forms.MenuItem menuItemSystemLoadOther;
		/// <summary>
		///  必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Submenu whose six children each start an external program by executable name. Those
		/// handlers catch every failure and show a warning instead.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemSystemToolsOffice;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficeWord;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficeExcel;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficePowerPoint;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficeAccess;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficeOutlook;
		private System.Windows.Forms.MenuItem menuItemSystemToolsOfficeFrontPage;
		/// <summary>
		/// Children of the stock-transfer submenu: one input entry, a separator, and three queries
		/// by document, detail and total.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemStoreMoveInput;
		private System.Windows.Forms.MenuItem menuItemStoreMoveQueryByDetail;
		private System.Windows.Forms.MenuItem menuItemStoreMoveQueryByTotal;
		private System.Windows.Forms.MenuItem menuItemStoreMoveInputSept0;
		private System.Windows.Forms.MenuItem menuItemStoreMoveQueryByCheck;
		private System.Windows.Forms.MenuItem menuItemStockPayCheckDetail;
		private System.Windows.Forms.MenuItem menuItemSellGetPayCheckQueryDetail;
		private System.Windows.Forms.MenuItem menuItemSellGroceryQueryDetail;
		private System.Windows.Forms.MenuItem menuItemSellGroceryQueryTotal;
		private System.Windows.Forms.MenuItem menuItemSellGroceryQuerySept0;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItemHelpTVOupdate;

		#region 构造函数和析构函数

		/// <summary>
		/// InitializeComponent runs before iAssist is stored. This is fine because the designer
		/// code never reads assist; its first use is in frmMain_Load and the click handlers, which
		/// run later. A null iAssist is not checked: the load and exit paths would catch the
		/// resulting exception in their try blocks, while the form-opening handlers pass the null
		/// on.
		/// </summary>
		public frmMain(Assist iAssist)
		{
			InitializeComponent();
			assist = iAssist;
		}

		/// <summary>
		/// Disposes the designer container, and with it the tray icon, only when disposing is true.
		/// The base Form disposal runs in every case.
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

		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mmStockSellStorage = new System.Windows.Forms.MainMenu();
			this.menuInformationSet = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetCompany = new System.Windows.Forms.MenuItem();
			this.menuInformationSetSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetEmployee = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetEmployeeInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetEmployeeQuery = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetPosition = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetDepartment = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetRole = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetRoleInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetRolePrivilege = new System.Windows.Forms.MenuItem();
			this.menuInformationSetSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetArea = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetCostMode = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetTaxMode = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetPayMode = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProduct = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductQuery = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductCategory = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductUnitTypeInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProductWeightTypeInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetStoreHouse = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetStoreHouseInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetStoreHouseQuery = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetCustomer = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetCustomerInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetCustomerQuery = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProvider = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProviderInput = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetProviderQuery = new System.Windows.Forms.MenuItem();
			this.menuInformationSetSept2 = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetAccount = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetAccountSummary = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetAccountMonthInitial = new System.Windows.Forms.MenuItem();
			this.menuItemInformationSetAccountInitial = new System.Windows.Forms.MenuItem();
			this.menuInformationSetSept3 = new System.Windows.Forms.MenuItem();
			this.menumenuItemInformationSetExit = new System.Windows.Forms.MenuItem();
			this.menuStock = new System.Windows.Forms.MenuItem();
			this.menuItemStockNew = new System.Windows.Forms.MenuItem();
			this.menuItemStockPayCheck = new System.Windows.Forms.MenuItem();
			this.menuItemStockStoreCheck = new System.Windows.Forms.MenuItem();
			this.menuItemStockSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemStockQuery = new System.Windows.Forms.MenuItem();
			this.menuItemStockItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemStockPayCheckDetail = new System.Windows.Forms.MenuItem();
			this.menuItemStockPayCheckQuery = new System.Windows.Forms.MenuItem();
			this.menuItemStockSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemStockProductTop10 = new System.Windows.Forms.MenuItem();
			this.menuItemStockProviderTop10 = new System.Windows.Forms.MenuItem();
			this.menuSell = new System.Windows.Forms.MenuItem();
			this.menuItemSellGrocery = new System.Windows.Forms.MenuItem();
			this.menuItemSellGroceryAddNew = new System.Windows.Forms.MenuItem();
			this.menuItemSellGroceryQuerySept0 = new System.Windows.Forms.MenuItem();
			this.menuItemSellGroceryQuery = new System.Windows.Forms.MenuItem();
			this.menuItemSellGroceryQueryDetail = new System.Windows.Forms.MenuItem();
			this.menuItemSellGroceryQueryTotal = new System.Windows.Forms.MenuItem();
			this.menuItemSellSept2 = new System.Windows.Forms.MenuItem();
			this.menuItemSellNew = new System.Windows.Forms.MenuItem();
			this.menuItemSellGetPayCheck = new System.Windows.Forms.MenuItem();
			this.menuItemSellOutStoreCheck = new System.Windows.Forms.MenuItem();
			this.menuItemSellSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemSellQuery = new System.Windows.Forms.MenuItem();
			this.menuItemSellItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemSellGetPayCheckQueryDetail = new System.Windows.Forms.MenuItem();
			this.menuItemSellGetPayCheckQuery = new System.Windows.Forms.MenuItem();
			this.menuItemSellSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemSellProductTop10 = new System.Windows.Forms.MenuItem();
			this.menuItemSellCustomerTop10 = new System.Windows.Forms.MenuItem();
			this.menuStore = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMove = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMoveInput = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMoveInputSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMoveQueryByCheck = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMoveQueryByDetail = new System.Windows.Forms.MenuItem();
			this.menuItemStoreMoveQueryByTotal = new System.Windows.Forms.MenuItem();
			this.menuItemStoreShort = new System.Windows.Forms.MenuItem();
			this.menuItemStoreSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemStoreCount = new System.Windows.Forms.MenuItem();
			this.menuItemStoreAlarm = new System.Windows.Forms.MenuItem();
			this.menuItemStoreProductItemCount = new System.Windows.Forms.MenuItem();
			this.menuItemStoreProductItemTotalCount = new System.Windows.Forms.MenuItem();
			this.menuItemStoreSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemStoreAnalyze = new System.Windows.Forms.MenuItem();
			this.menuCostTax = new System.Windows.Forms.MenuItem();
			this.menuItemCost = new System.Windows.Forms.MenuItem();
			this.menuItemCostInput = new System.Windows.Forms.MenuItem();
			this.menuItemCostQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTax = new System.Windows.Forms.MenuItem();
			this.menuItemTaxInput = new System.Windows.Forms.MenuItem();
			this.menuItemTaxQuery = new System.Windows.Forms.MenuItem();
			this.menuItemCostTaxSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemProfit = new System.Windows.Forms.MenuItem();
			this.menuAccountManage = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceInput = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceCheck = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceDetailQuery = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceTotalQuery = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceMonthTurn = new System.Windows.Forms.MenuItem();
			this.menuItemAccountManageCredenceYearTurn = new System.Windows.Forms.MenuItem();
			this.menuAccounts = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCash = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCashNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCashHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsBank = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsBankNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsBankHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCategory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCategoryNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCategoryHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsList = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsListNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsListHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCount = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCountNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCountHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCountAll = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsProfit = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsProfitNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsProfitHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCapital = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCapitalNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsCapitalHistory = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsAnalyze = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsAnalyzeNow = new System.Windows.Forms.MenuItem();
			this.menuItemAccountsAnalyzeHistory = new System.Windows.Forms.MenuItem();
			this.menuSystem = new System.Windows.Forms.MenuItem();
			this.menuItemSystemPassword = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackup = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackupLocal = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackupOther = new System.Windows.Forms.MenuItem();
			this.menuItemSystemRestore = new System.Windows.Forms.MenuItem();
			this.menuItemSystemLoadLocal = new System.Windows.Forms.MenuItem();
			this.menuItemSystemLoadOther = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemLog = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept2 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemTools = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsNotepad = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsCalu = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOffice = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeWord = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeExcel = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeAccess = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeOutlook = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeFrontPage = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficePowerPoint = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemHelpTVOupdate = new System.Windows.Forms.MenuItem();
			this.menuItemHelpContactUs = new System.Windows.Forms.MenuItem();
			this.menuItemHelpRegister = new System.Windows.Forms.MenuItem();
			this.menuItemHelpSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
			this.niStockSellStorage = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmStockSellStorage = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			// 
			// mmStockSellStorage
			// 
			this.mmStockSellStorage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuInformationSet,
																								this.menuStock,
																								this.menuSell,
																								this.menuStore,
																								this.menuCostTax,
																								this.menuAccountManage,
																								this.menuAccounts,
																								this.menuSystem,
																								this.menuHelp});
			// 
			// menuInformationSet
			// 
			this.menuInformationSet.Index = 0;
			this.menuInformationSet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemInformationSetCompany,
																								this.menuInformationSetSept0,
																								this.menuItemInformationSetEmployee,
																								this.menuItemInformationSetPosition,
																								this.menuItemInformationSetDepartment,
																								this.menuItemInformationSetRole,
																								this.menuInformationSetSept1,
																								this.menuItemInformationSetArea,
																								this.menuItemInformationSetCostMode,
																								this.menuItemInformationSetTaxMode,
																								this.menuItemInformationSetPayMode,
																								this.menuItemInformationSetProduct,
																								this.menuItemInformationSetStoreHouse,
																								this.menuItemInformationSetCustomer,
																								this.menuItemInformationSetProvider,
																								this.menuInformationSetSept2,
																								this.menuItemInformationSetAccount,
																								this.menuItemInformationSetAccountSummary,
																								this.menuItemInformationSetAccountMonthInitial,
																								this.menuItemInformationSetAccountInitial,
																								this.menuInformationSetSept3,
																								this.menumenuItemInformationSetExit});
			this.menuInformationSet.ShowShortcut = false;
			this.menuInformationSet.Text = "基本设置(&B)";
			// 
			// menuItemInformationSetCompany
			// 
			this.menuItemInformationSetCompany.Index = 0;
			this.menuItemInformationSetCompany.Text = "公司资料设置";
			this.menuItemInformationSetCompany.Click += new System.EventHandler(this.menuItemInformationSetCompany_Click);
			// 
			// menuInformationSetSept0
			// 
			this.menuInformationSetSept0.Index = 1;
			this.menuInformationSetSept0.Text = "-";
			// 
			// menuItemInformationSetEmployee
			// 
			this.menuItemInformationSetEmployee.Index = 2;
			this.menuItemInformationSetEmployee.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											this.menuItemInformationSetEmployeeInput,
																											this.menuItemInformationSetEmployeeQuery});
			this.menuItemInformationSetEmployee.Text = "员工资料设置";
			// 
			// menuItemInformationSetEmployeeInput
			// 
			this.menuItemInformationSetEmployeeInput.Index = 0;
			this.menuItemInformationSetEmployeeInput.Text = "员工资料录入";
			this.menuItemInformationSetEmployeeInput.Click += new System.EventHandler(this.menuItemInformationSetEmployeeInput_Click);
			// 
			// menuItemInformationSetEmployeeQuery
			// 
			this.menuItemInformationSetEmployeeQuery.Index = 1;
			this.menuItemInformationSetEmployeeQuery.Text = "员工资料查询";
			this.menuItemInformationSetEmployeeQuery.Click += new System.EventHandler(this.menuItemInformationSetEmployeeQuery_Click);
			// 
			// menuItemInformationSetPosition
			// 
			this.menuItemInformationSetPosition.Index = 3;
			this.menuItemInformationSetPosition.Text = "职务资料设置";
			this.menuItemInformationSetPosition.Click += new System.EventHandler(this.menuItemInformationSetPosition_Click);
			// 
			// menuItemInformationSetDepartment
			// 
			this.menuItemInformationSetDepartment.Index = 4;
			this.menuItemInformationSetDepartment.Text = "部门资料设置";
			this.menuItemInformationSetDepartment.Click += new System.EventHandler(this.menuItemInformationSetDepartment_Click);
			// 
			// menuItemInformationSetRole
			// 
			this.menuItemInformationSetRole.Index = 5;
			this.menuItemInformationSetRole.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemInformationSetRoleInput,
																										this.menuItemInformationSetRolePrivilege});
			this.menuItemInformationSetRole.Text = "角色资料设置";
			// 
			// menuItemInformationSetRoleInput
			// 
			this.menuItemInformationSetRoleInput.Index = 0;
			this.menuItemInformationSetRoleInput.Text = "角色资料录入";
			this.menuItemInformationSetRoleInput.Click += new System.EventHandler(this.menuItemInformationSetRoleInput_Click);
			// 
			// menuItemInformationSetRolePrivilege
			// 
			this.menuItemInformationSetRolePrivilege.Index = 1;
			this.menuItemInformationSetRolePrivilege.Text = "角色权限设置";
			this.menuItemInformationSetRolePrivilege.Click += new System.EventHandler(this.menuItemInformationSetRolePrivilege_Click);
			// 
			// menuInformationSetSept1
			// 
			this.menuInformationSetSept1.Index = 6;
			this.menuInformationSetSept1.Text = "-";
			// 
			// menuItemInformationSetArea
			// 
			this.menuItemInformationSetArea.Index = 7;
			this.menuItemInformationSetArea.Text = "区域资料设置";
			this.menuItemInformationSetArea.Click += new System.EventHandler(this.menuItemInformationSetArea_Click);
			// 
			// menuItemInformationSetCostMode
			// 
			this.menuItemInformationSetCostMode.Index = 8;
			this.menuItemInformationSetCostMode.Text = "费用资料设置";
			this.menuItemInformationSetCostMode.Click += new System.EventHandler(this.menuItemInformationSetCostMode_Click);
			// 
			// menuItemInformationSetTaxMode
			// 
			this.menuItemInformationSetTaxMode.Index = 9;
			this.menuItemInformationSetTaxMode.Text = "税金类型设置";
			this.menuItemInformationSetTaxMode.Click += new System.EventHandler(this.menuItemInformationSetTaxMode_Click);
			// 
			// menuItemInformationSetPayMode
			// 
			this.menuItemInformationSetPayMode.Index = 10;
			this.menuItemInformationSetPayMode.Text = "付款方式设置";
			this.menuItemInformationSetPayMode.Click += new System.EventHandler(this.menuItemInformationSetPayMode_Click);
			// 
			// menuItemInformationSetProduct
			// 
			this.menuItemInformationSetProduct.Index = 11;
			this.menuItemInformationSetProduct.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										  this.menuItemInformationSetProductInput,
																										  this.menuItemInformationSetProductQuery,
																										  this.menuItemInformationSetProductSept0,
																										  this.menuItemInformationSetProductCategory,
																										  this.menuItemInformationSetProductUnitTypeInput,
																										  this.menuItemInformationSetProductWeightTypeInput});
			this.menuItemInformationSetProduct.Text = "商品资料设置";
			// 
			// menuItemInformationSetProductInput
			// 
			this.menuItemInformationSetProductInput.Index = 0;
			this.menuItemInformationSetProductInput.Text = "商品资料录入";
			this.menuItemInformationSetProductInput.Click += new System.EventHandler(this.menuItemInformationSetProductInput_Click);
			// 
			// menuItemInformationSetProductQuery
			// 
			this.menuItemInformationSetProductQuery.Index = 1;
			this.menuItemInformationSetProductQuery.Text = "商品资料查询";
			this.menuItemInformationSetProductQuery.Click += new System.EventHandler(this.menuItemInformationSetProductQuery_Click);
			// 
			// menuItemInformationSetProductSept0
			// 
			this.menuItemInformationSetProductSept0.Index = 2;
			this.menuItemInformationSetProductSept0.Text = "-";
			// 
			// menuItemInformationSetProductCategory
			// 
			this.menuItemInformationSetProductCategory.Index = 3;
			this.menuItemInformationSetProductCategory.Text = "商品类别设置";
			this.menuItemInformationSetProductCategory.Click += new System.EventHandler(this.menuItemInformationSetProductCategory_Click);
			// 
			// menuItemInformationSetProductUnitTypeInput
			// 
			this.menuItemInformationSetProductUnitTypeInput.Index = 4;
			this.menuItemInformationSetProductUnitTypeInput.Text = "计量单位设置";
			this.menuItemInformationSetProductUnitTypeInput.Click += new System.EventHandler(this.menuItemInformationSetProductUnitTypeInput_Click);
			// 
			// menuItemInformationSetProductWeightTypeInput
			// 
			this.menuItemInformationSetProductWeightTypeInput.Index = 5;
			this.menuItemInformationSetProductWeightTypeInput.Text = "重量单位设置";
			this.menuItemInformationSetProductWeightTypeInput.Click += new System.EventHandler(this.menuItemInformationSetProductWeightTypeInput_Click);
			// 
			// menuItemInformationSetStoreHouse
			// 
			this.menuItemInformationSetStoreHouse.Index = 12;
			this.menuItemInformationSetStoreHouse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											  this.menuItemInformationSetStoreHouseInput,
																											  this.menuItemInformationSetStoreHouseQuery});
			this.menuItemInformationSetStoreHouse.Text = "仓库资料设置";
			// 
			// menuItemInformationSetStoreHouseInput
			// 
			this.menuItemInformationSetStoreHouseInput.Index = 0;
			this.menuItemInformationSetStoreHouseInput.Text = "仓库资料录入";
			this.menuItemInformationSetStoreHouseInput.Click += new System.EventHandler(this.menuItemInformationSetStoreHouseInput_Click);
			// 
			// menuItemInformationSetStoreHouseQuery
			// 
			this.menuItemInformationSetStoreHouseQuery.Index = 1;
			this.menuItemInformationSetStoreHouseQuery.Text = "仓库资料查询";
			this.menuItemInformationSetStoreHouseQuery.Click += new System.EventHandler(this.menuItemInformationSetStoreHouseQuery_Click);
			// 
			// menuItemInformationSetCustomer
			// 
			this.menuItemInformationSetCustomer.Index = 13;
			this.menuItemInformationSetCustomer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										  this.menuItemInformationSetCustomerInput,
																										  this.menuItemInformationSetCustomerQuery});
			this.menuItemInformationSetCustomer.Text = "客户资料设置";
			// 
			// menuItemInformationSetCustomerInput
			// 
			this.menuItemInformationSetCustomerInput.Index = 0;
			this.menuItemInformationSetCustomerInput.Text = "客户资料录入";
			this.menuItemInformationSetCustomerInput.Click += new System.EventHandler(this.menuItemInformationSetCustomerInput_Click);
			// 
			// menuItemInformationSetCustomerQuery
			// 
			this.menuItemInformationSetCustomerQuery.Index = 1;
			this.menuItemInformationSetCustomerQuery.Text = "客户资料查询";
			this.menuItemInformationSetCustomerQuery.Click += new System.EventHandler(this.menuItemInformationSetCustomerQuery_Click);
			// 
			// menuItemInformationSetProvider
			// 
			this.menuItemInformationSetProvider.Index = 14;
			this.menuItemInformationSetProvider.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											this.menuItemInformationSetProviderInput,
																											this.menuItemInformationSetProviderQuery});
			this.menuItemInformationSetProvider.Text = "供货商资料设置";
			// 
			// menuItemInformationSetProviderInput
			// 
			this.menuItemInformationSetProviderInput.Index = 0;
			this.menuItemInformationSetProviderInput.Text = "供货商资料录入";
			this.menuItemInformationSetProviderInput.Click += new System.EventHandler(this.menuItemInformationSetProviderInput_Click);
			// 
			// menuItemInformationSetProviderQuery
			// 
			this.menuItemInformationSetProviderQuery.Index = 1;
			this.menuItemInformationSetProviderQuery.Text = "供货商资料查询";
			this.menuItemInformationSetProviderQuery.Click += new System.EventHandler(this.menuItemInformationSetProviderQuery_Click);
			// 
			// menuInformationSetSept2
			// 
			this.menuInformationSetSept2.Index = 15;
			this.menuInformationSetSept2.Text = "-";
			// 
			// menuItemInformationSetAccount
			// 
			this.menuItemInformationSetAccount.Index = 16;
			this.menuItemInformationSetAccount.Text = "会计科目设置";
			this.menuItemInformationSetAccount.Click += new System.EventHandler(this.menuItemInformationSetAccount_Click);
			// 
			// menuItemInformationSetAccountSummary
			// 
			this.menuItemInformationSetAccountSummary.Index = 17;
			this.menuItemInformationSetAccountSummary.Text = "摘要资料设置";
			this.menuItemInformationSetAccountSummary.Click += new System.EventHandler(this.menuItemInformationSetAccountSummary_Click);
			// 
			// menuItemInformationSetAccountMonthInitial
			// 
			this.menuItemInformationSetAccountMonthInitial.Index = 18;
			this.menuItemInformationSetAccountMonthInitial.Text = "初始月份设置";
			this.menuItemInformationSetAccountMonthInitial.Click += new System.EventHandler(this.menuItemInformationSetAccountMonthInitial_Click);
			// 
			// menuItemInformationSetAccountInitial
			// 
			this.menuItemInformationSetAccountInitial.Index = 19;
			this.menuItemInformationSetAccountInitial.Text = "初始余额设置";
			this.menuItemInformationSetAccountInitial.Click += new System.EventHandler(this.menuItemInformationSetAccountInitial_Click);
			// 
			// menuInformationSetSept3
			// 
			this.menuInformationSetSept3.Index = 20;
			this.menuInformationSetSept3.Text = "-";
			// 
			// menumenuItemInformationSetExit
			// 
			this.menumenuItemInformationSetExit.Index = 21;
			this.menumenuItemInformationSetExit.Text = "退出系统";
			this.menumenuItemInformationSetExit.Click += new System.EventHandler(this.menumenuItemInformationSetExit_Click);
			// 
			// menuStock
			// 
			this.menuStock.Index = 1;
			this.menuStock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemStockNew,
																					   this.menuItemStockPayCheck,
																					   this.menuItemStockStoreCheck,
																					   this.menuItemStockSept0,
																					   this.menuItemStockQuery,
																					   this.menuItemStockItemQuery,
																					   this.menuItemStockPayCheckDetail,
																					   this.menuItemStockPayCheckQuery,
																					   this.menuItemStockSept1,
																					   this.menuItemStockProductTop10,
																					   this.menuItemStockProviderTop10});
			this.menuStock.Text = "进货处理(&I)";
			// 
			// menuItemStockNew
			// 
			this.menuItemStockNew.Index = 0;
			this.menuItemStockNew.Text = "新增进货订单";
			this.menuItemStockNew.Click += new System.EventHandler(this.menuItemStockNew_Click);
			// 
			// menuItemStockPayCheck
			// 
			this.menuItemStockPayCheck.Index = 1;
			this.menuItemStockPayCheck.Text = "进货付款确认";
			this.menuItemStockPayCheck.Click += new System.EventHandler(this.menuItemStockPayCheck_Click);
			// 
			// menuItemStockStoreCheck
			// 
			this.menuItemStockStoreCheck.Index = 2;
			this.menuItemStockStoreCheck.Text = "商品进仓确认";
			this.menuItemStockStoreCheck.Click += new System.EventHandler(this.menuItemStockStoreCheck_Click);
			// 
			// menuItemStockSept0
			// 
			this.menuItemStockSept0.Index = 3;
			this.menuItemStockSept0.Text = "-";
			// 
			// menuItemStockQuery
			// 
			this.menuItemStockQuery.Index = 4;
			this.menuItemStockQuery.Text = "进货订单查询";
			this.menuItemStockQuery.Click += new System.EventHandler(this.menuItemStockQuery_Click);
			// 
			// menuItemStockItemQuery
			// 
			this.menuItemStockItemQuery.Index = 5;
			this.menuItemStockItemQuery.Text = "进货单据查询";
			this.menuItemStockItemQuery.Click += new System.EventHandler(this.menuItemStockItemQuery_Click);
			// 
			// menuItemStockPayCheckDetail
			// 
			this.menuItemStockPayCheckDetail.Index = 6;
			this.menuItemStockPayCheckDetail.Text = "进货明细查询";
			this.menuItemStockPayCheckDetail.Click += new System.EventHandler(this.menuItemStockPayCheckDetail_Click);
			// 
			// menuItemStockPayCheckQuery
			// 
			this.menuItemStockPayCheckQuery.Index = 7;
			this.menuItemStockPayCheckQuery.Text = "进货汇总查询";
			this.menuItemStockPayCheckQuery.Click += new System.EventHandler(this.menuItemStockPayCheckQuery_Click);
			// 
			// menuItemStockSept1
			// 
			this.menuItemStockSept1.Index = 8;
			this.menuItemStockSept1.Text = "-";
			// 
			// menuItemStockProductTop10
			// 
			this.menuItemStockProductTop10.Index = 9;
			this.menuItemStockProductTop10.Text = "进货商品排行榜";
			this.menuItemStockProductTop10.Click += new System.EventHandler(this.menuItemStockProductTop10_Click);
			// 
			// menuItemStockProviderTop10
			// 
			this.menuItemStockProviderTop10.Index = 10;
			this.menuItemStockProviderTop10.Text = "供货商进货排行榜";
			this.menuItemStockProviderTop10.Click += new System.EventHandler(this.menuItemStockProviderTop10_Click);
			// 
			// menuSell
			// 
			this.menuSell.Index = 2;
			this.menuSell.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemSellGrocery,
																					  this.menuItemSellSept2,
																					  this.menuItemSellNew,
																					  this.menuItemSellGetPayCheck,
																					  this.menuItemSellOutStoreCheck,
																					  this.menuItemSellSept0,
																					  this.menuItemSellQuery,
																					  this.menuItemSellItemQuery,
																					  this.menuItemSellGetPayCheckQueryDetail,
																					  this.menuItemSellGetPayCheckQuery,
																					  this.menuItemSellSept1,
																					  this.menuItemSellProductTop10,
																					  this.menuItemSellCustomerTop10});
			this.menuSell.Text = "销售处理(&O)";
			// 
			// menuItemSellGrocery
			// 
			this.menuItemSellGrocery.Index = 0;
			this.menuItemSellGrocery.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemSellGroceryAddNew,
																								 this.menuItemSellGroceryQuerySept0,
																								 this.menuItemSellGroceryQuery,
																								 this.menuItemSellGroceryQueryDetail,
																								 this.menuItemSellGroceryQueryTotal});
			this.menuItemSellGrocery.Text = "零售业务";
			// 
			// menuItemSellGroceryAddNew
			// 
			this.menuItemSellGroceryAddNew.Index = 0;
			this.menuItemSellGroceryAddNew.Text = "新增零售订单";
			this.menuItemSellGroceryAddNew.Click += new System.EventHandler(this.menuItemSellGroceryAddNew_Click);
			// 
			// menuItemSellGroceryQuerySept0
			// 
			this.menuItemSellGroceryQuerySept0.Index = 1;
			this.menuItemSellGroceryQuerySept0.Text = "-";
			// 
			// menuItemSellGroceryQuery
			// 
			this.menuItemSellGroceryQuery.Index = 2;
			this.menuItemSellGroceryQuery.Text = "零售业务单据查询";
			this.menuItemSellGroceryQuery.Click += new System.EventHandler(this.menuItemSellGroceryQuery_Click);
			// 
			// menuItemSellGroceryQueryDetail
			// 
			this.menuItemSellGroceryQueryDetail.Index = 3;
			this.menuItemSellGroceryQueryDetail.Text = "零售业务明细查询";
			this.menuItemSellGroceryQueryDetail.Click += new System.EventHandler(this.menuItemSellGroceryQueryDetail_Click);
			// 
			// menuItemSellGroceryQueryTotal
			// 
			this.menuItemSellGroceryQueryTotal.Index = 4;
			this.menuItemSellGroceryQueryTotal.Text = "零售业务汇总查询";
			this.menuItemSellGroceryQueryTotal.Click += new System.EventHandler(this.menuItemSellGroceryQueryTotal_Click);
			// 
			// menuItemSellSept2
			// 
			this.menuItemSellSept2.Index = 1;
			this.menuItemSellSept2.Text = "-";
			// 
			// menuItemSellNew
			// 
			this.menuItemSellNew.Index = 2;
			this.menuItemSellNew.Text = "新增销售订单";
			this.menuItemSellNew.Click += new System.EventHandler(this.menuItemSellNew_Click);
			// 
			// menuItemSellGetPayCheck
			// 
			this.menuItemSellGetPayCheck.Index = 3;
			this.menuItemSellGetPayCheck.Text = "销售收款确认";
			this.menuItemSellGetPayCheck.Click += new System.EventHandler(this.menuItemSellGetPayCheck_Click);
			// 
			// menuItemSellOutStoreCheck
			// 
			this.menuItemSellOutStoreCheck.Index = 4;
			this.menuItemSellOutStoreCheck.Text = "商品出仓确认";
			this.menuItemSellOutStoreCheck.Click += new System.EventHandler(this.menuItemSellOutStoreCheck_Click);
			// 
			// menuItemSellSept0
			// 
			this.menuItemSellSept0.Index = 5;
			this.menuItemSellSept0.Text = "-";
			// 
			// menuItemSellQuery
			// 
			this.menuItemSellQuery.Index = 6;
			this.menuItemSellQuery.Text = "销售订单查询";
			this.menuItemSellQuery.Click += new System.EventHandler(this.menuItemSellQuery_Click);
			// 
			// menuItemSellItemQuery
			// 
			this.menuItemSellItemQuery.Index = 7;
			this.menuItemSellItemQuery.Text = "销售单据查询";
			this.menuItemSellItemQuery.Click += new System.EventHandler(this.menuItemSellItemQuery_Click);
			// 
			// menuItemSellGetPayCheckQueryDetail
			// 
			this.menuItemSellGetPayCheckQueryDetail.Index = 8;
			this.menuItemSellGetPayCheckQueryDetail.Text = "销售明细查询";
			this.menuItemSellGetPayCheckQueryDetail.Click += new System.EventHandler(this.menuItemSellGetPayCheckQueryDetail_Click);
			// 
			// menuItemSellGetPayCheckQuery
			// 
			this.menuItemSellGetPayCheckQuery.Index = 9;
			this.menuItemSellGetPayCheckQuery.Text = "销售汇总查询";
			this.menuItemSellGetPayCheckQuery.Click += new System.EventHandler(this.menuItemSellGetPayCheckQuery_Click);
			// 
			// menuItemSellSept1
			// 
			this.menuItemSellSept1.Index = 10;
			this.menuItemSellSept1.Text = "-";
			// 
			// menuItemSellProductTop10
			// 
			this.menuItemSellProductTop10.Index = 11;
			this.menuItemSellProductTop10.Text = "商品销售排行榜";
			this.menuItemSellProductTop10.Click += new System.EventHandler(this.menuItemSellProductTop10_Click);
			// 
			// menuItemSellCustomerTop10
			// 
			this.menuItemSellCustomerTop10.Index = 12;
			this.menuItemSellCustomerTop10.Text = "客户销售排行榜";
			this.menuItemSellCustomerTop10.Click += new System.EventHandler(this.menuItemSellCustomerTop10_Click);
			// 
			// menuStore
			// 
			this.menuStore.Index = 3;
			this.menuStore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemStoreMove,
																					   this.menuItemStoreShort,
																					   this.menuItemStoreSept0,
																					   this.menuItemStoreCount,
																					   this.menuItemStoreAlarm,
																					   this.menuItemStoreProductItemCount,
																					   this.menuItemStoreProductItemTotalCount,
																					   this.menuItemStoreSept1,
																					   this.menuItemStoreAnalyze});
			this.menuStore.Text = "仓储管理(&H)";
			// 
			// menuItemStoreMove
			// 
			this.menuItemStoreMove.Index = 0;
			this.menuItemStoreMove.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemStoreMoveInput,
																							   this.menuItemStoreMoveInputSept0,
																							   this.menuItemStoreMoveQueryByCheck,
																							   this.menuItemStoreMoveQueryByDetail,
																							   this.menuItemStoreMoveQueryByTotal});
			this.menuItemStoreMove.Text = "调库单";
			// 
			// menuItemStoreMoveInput
			// 
			this.menuItemStoreMoveInput.Index = 0;
			this.menuItemStoreMoveInput.Text = "调库单录入";
			this.menuItemStoreMoveInput.Click += new System.EventHandler(this.menuItemStoreMoveInput_Click);
			// 
			// menuItemStoreMoveInputSept0
			// 
			this.menuItemStoreMoveInputSept0.Index = 1;
			this.menuItemStoreMoveInputSept0.Text = "-";
			// 
			// menuItemStoreMoveQueryByCheck
			// 
			this.menuItemStoreMoveQueryByCheck.Index = 2;
			this.menuItemStoreMoveQueryByCheck.Text = "调库单单据查询";
			this.menuItemStoreMoveQueryByCheck.Click += new System.EventHandler(this.menuItemStoreMoveQueryByCheck_Click);
			// 
			// menuItemStoreMoveQueryByDetail
			// 
			this.menuItemStoreMoveQueryByDetail.Index = 3;
			this.menuItemStoreMoveQueryByDetail.Text = "调库单明细查询";
			this.menuItemStoreMoveQueryByDetail.Click += new System.EventHandler(this.menuItemStoreMoveQueryByDetail_Click);
			// 
			// menuItemStoreMoveQueryByTotal
			// 
			this.menuItemStoreMoveQueryByTotal.Index = 4;
			this.menuItemStoreMoveQueryByTotal.Text = "调库单汇总查询";
			this.menuItemStoreMoveQueryByTotal.Click += new System.EventHandler(this.menuItemStoreMoveQueryByTotal_Click);
			// 
			// menuItemStoreShort
			// 
			this.menuItemStoreShort.Index = 1;
			this.menuItemStoreShort.Text = "报损单";
			this.menuItemStoreShort.Visible = false;
			// 
			// menuItemStoreSept0
			// 
			this.menuItemStoreSept0.Index = 2;
			this.menuItemStoreSept0.Text = "-";
			// 
			// menuItemStoreCount
			// 
			this.menuItemStoreCount.Index = 3;
			this.menuItemStoreCount.Text = "商品库存报表";
			this.menuItemStoreCount.Click += new System.EventHandler(this.menuItemStoreCount_Click);
			// 
			// menuItemStoreAlarm
			// 
			this.menuItemStoreAlarm.Index = 4;
			this.menuItemStoreAlarm.Text = "库存预警报表";
			this.menuItemStoreAlarm.Click += new System.EventHandler(this.menuItemStoreAlarm_Click);
			// 
			// menuItemStoreProductItemCount
			// 
			this.menuItemStoreProductItemCount.Index = 5;
			this.menuItemStoreProductItemCount.Text = "商品出入库明细查询";
			this.menuItemStoreProductItemCount.Click += new System.EventHandler(this.menuItemStoreProductItemCount_Click);
			// 
			// menuItemStoreProductItemTotalCount
			// 
			this.menuItemStoreProductItemTotalCount.Index = 6;
			this.menuItemStoreProductItemTotalCount.Text = "商品出入库汇总查询";
			this.menuItemStoreProductItemTotalCount.Click += new System.EventHandler(this.menuItemStoreProductItemTotalCount_Click);
			// 
			// menuItemStoreSept1
			// 
			this.menuItemStoreSept1.Index = 7;
			this.menuItemStoreSept1.Text = "-";
			this.menuItemStoreSept1.Visible = false;
			// 
			// menuItemStoreAnalyze
			// 
			this.menuItemStoreAnalyze.Index = 8;
			this.menuItemStoreAnalyze.Text = "库存结构分析";
			this.menuItemStoreAnalyze.Visible = false;
			// 
			// menuCostTax
			// 
			this.menuCostTax.Index = 4;
			this.menuCostTax.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemCost,
																						 this.menuItemTax,
																						 this.menuItemCostTaxSept0,
																						 this.menuItemProfit});
			this.menuCostTax.Text = "费用税金(&F)";
			// 
			// menuItemCost
			// 
			this.menuItemCost.Index = 0;
			this.menuItemCost.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemCostInput,
																						  this.menuItemCostQuery});
			this.menuItemCost.Text = "费用处理";
			// 
			// menuItemCostInput
			// 
			this.menuItemCostInput.Index = 0;
			this.menuItemCostInput.Text = "费用录入";
			this.menuItemCostInput.Click += new System.EventHandler(this.menuItemCostInput_Click);
			// 
			// menuItemCostQuery
			// 
			this.menuItemCostQuery.Index = 1;
			this.menuItemCostQuery.Text = "费用查询";
			this.menuItemCostQuery.Click += new System.EventHandler(this.menuItemCostQuery_Click);
			// 
			// menuItemTax
			// 
			this.menuItemTax.Index = 1;
			this.menuItemTax.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemTaxInput,
																						 this.menuItemTaxQuery});
			this.menuItemTax.Text = "税金处理";
			// 
			// menuItemTaxInput
			// 
			this.menuItemTaxInput.Index = 0;
			this.menuItemTaxInput.Text = "税金录入";
			this.menuItemTaxInput.Click += new System.EventHandler(this.menuItemTaxInput_Click);
			// 
			// menuItemTaxQuery
			// 
			this.menuItemTaxQuery.Index = 1;
			this.menuItemTaxQuery.Text = "税金查询";
			this.menuItemTaxQuery.Click += new System.EventHandler(this.menuItemTaxQuery_Click);
			// 
			// menuItemCostTaxSept0
			// 
			this.menuItemCostTaxSept0.Index = 2;
			this.menuItemCostTaxSept0.Text = "-";
			this.menuItemCostTaxSept0.Visible = false;
			// 
			// menuItemProfit
			// 
			this.menuItemProfit.Index = 3;
			this.menuItemProfit.Text = "收支汇总表";
			this.menuItemProfit.Visible = false;
			// 
			// menuAccountManage
			// 
			this.menuAccountManage.Index = 5;
			this.menuAccountManage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemAccountManageCredenceInput,
																							   this.menuItemAccountManageCredenceCheck,
																							   this.menuItemAccountManageSept0,
																							   this.menuItemAccountManageCredenceDetailQuery,
																							   this.menuItemAccountManageCredenceTotalQuery,
																							   this.menuItemAccountManageSept1,
																							   this.menuItemAccountManageCredenceMonthTurn,
																							   this.menuItemAccountManageCredenceYearTurn});
			this.menuAccountManage.Text = "帐务处理(&A)";
			// 
			// menuItemAccountManageCredenceInput
			// 
			this.menuItemAccountManageCredenceInput.Index = 0;
			this.menuItemAccountManageCredenceInput.Text = "记帐凭证录入";
			this.menuItemAccountManageCredenceInput.Click += new System.EventHandler(this.menuItemAccountManageCredenceInput_Click);
			// 
			// menuItemAccountManageCredenceCheck
			// 
			this.menuItemAccountManageCredenceCheck.Index = 1;
			this.menuItemAccountManageCredenceCheck.Text = "记帐凭证审核";
			this.menuItemAccountManageCredenceCheck.Click += new System.EventHandler(this.menuItemAccountManageCredenceCheck_Click);
			// 
			// menuItemAccountManageSept0
			// 
			this.menuItemAccountManageSept0.Index = 2;
			this.menuItemAccountManageSept0.Text = "-";
			// 
			// menuItemAccountManageCredenceDetailQuery
			// 
			this.menuItemAccountManageCredenceDetailQuery.Index = 3;
			this.menuItemAccountManageCredenceDetailQuery.Text = "记帐凭证单据查询";
			this.menuItemAccountManageCredenceDetailQuery.Click += new System.EventHandler(this.menuItemAccountManageCredenceDetailQuery_Click);
			// 
			// menuItemAccountManageCredenceTotalQuery
			// 
			this.menuItemAccountManageCredenceTotalQuery.Index = 4;
			this.menuItemAccountManageCredenceTotalQuery.Text = "记帐凭证汇总查询";
			this.menuItemAccountManageCredenceTotalQuery.Click += new System.EventHandler(this.menuItemAccountManageCredenceTotalQuery_Click);
			// 
			// menuItemAccountManageSept1
			// 
			this.menuItemAccountManageSept1.Index = 5;
			this.menuItemAccountManageSept1.Text = "-";
			// 
			// menuItemAccountManageCredenceMonthTurn
			// 
			this.menuItemAccountManageCredenceMonthTurn.Index = 6;
			this.menuItemAccountManageCredenceMonthTurn.Text = "月末结转";
			this.menuItemAccountManageCredenceMonthTurn.Click += new System.EventHandler(this.menuItemAccountManageCredenceMonthTurn_Click);
			// 
			// menuItemAccountManageCredenceYearTurn
			// 
			this.menuItemAccountManageCredenceYearTurn.Index = 7;
			this.menuItemAccountManageCredenceYearTurn.Text = "年末结转";
			this.menuItemAccountManageCredenceYearTurn.Click += new System.EventHandler(this.menuItemAccountManageCredenceYearTurn_Click);
			// 
			// menuAccounts
			// 
			this.menuAccounts.Index = 6;
			this.menuAccounts.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemAccountsCash,
																						  this.menuItemAccountsBank,
																						  this.menuItemAccountsCategory,
																						  this.menuItemAccountsList,
																						  this.menuItemAccountsCount,
																						  this.menuItemAccountsSept0,
																						  this.menuItemAccountsProfit,
																						  this.menuItemAccountsCapital,
																						  this.menuItemAccountsAnalyze});
			this.menuAccounts.Text = "财务报表(&R)";
			// 
			// menuItemAccountsCash
			// 
			this.menuItemAccountsCash.Index = 0;
			this.menuItemAccountsCash.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemAccountsCashNow,
																								  this.menuItemAccountsCashHistory});
			this.menuItemAccountsCash.Text = "现金日记帐";
			// 
			// menuItemAccountsCashNow
			// 
			this.menuItemAccountsCashNow.Index = 0;
			this.menuItemAccountsCashNow.Text = "本月现金日记帐";
			this.menuItemAccountsCashNow.Click += new System.EventHandler(this.menuItemAccountsCashNow_Click);
			// 
			// menuItemAccountsCashHistory
			// 
			this.menuItemAccountsCashHistory.Index = 1;
			this.menuItemAccountsCashHistory.Text = "历史现金日记帐";
			this.menuItemAccountsCashHistory.Click += new System.EventHandler(this.menuItemAccountsCashHistory_Click);
			// 
			// menuItemAccountsBank
			// 
			this.menuItemAccountsBank.Index = 1;
			this.menuItemAccountsBank.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemAccountsBankNow,
																								  this.menuItemAccountsBankHistory});
			this.menuItemAccountsBank.Text = "银行存款日记帐";
			// 
			// menuItemAccountsBankNow
			// 
			this.menuItemAccountsBankNow.Index = 0;
			this.menuItemAccountsBankNow.Text = "本月银行存款日记帐";
			this.menuItemAccountsBankNow.Click += new System.EventHandler(this.menuItemAccountsBankNow_Click);
			// 
			// menuItemAccountsBankHistory
			// 
			this.menuItemAccountsBankHistory.Index = 1;
			this.menuItemAccountsBankHistory.Text = "历史银行存款日记帐";
			this.menuItemAccountsBankHistory.Click += new System.EventHandler(this.menuItemAccountsBankHistory_Click);
			// 
			// menuItemAccountsCategory
			// 
			this.menuItemAccountsCategory.Index = 2;
			this.menuItemAccountsCategory.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItemAccountsCategoryNow,
																									  this.menuItemAccountsCategoryHistory});
			this.menuItemAccountsCategory.Text = "分类明细帐";
			// 
			// menuItemAccountsCategoryNow
			// 
			this.menuItemAccountsCategoryNow.Index = 0;
			this.menuItemAccountsCategoryNow.Text = "本月分类明细帐";
			this.menuItemAccountsCategoryNow.Click += new System.EventHandler(this.menuItemAccountsCategoryNow_Click);
			// 
			// menuItemAccountsCategoryHistory
			// 
			this.menuItemAccountsCategoryHistory.Index = 1;
			this.menuItemAccountsCategoryHistory.Text = "历史分类明细帐";
			this.menuItemAccountsCategoryHistory.Click += new System.EventHandler(this.menuItemAccountsCategoryHistory_Click);
			// 
			// menuItemAccountsList
			// 
			this.menuItemAccountsList.Index = 3;
			this.menuItemAccountsList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemAccountsListNow,
																								  this.menuItemAccountsListHistory});
			this.menuItemAccountsList.Text = "科目汇总表";
			// 
			// menuItemAccountsListNow
			// 
			this.menuItemAccountsListNow.Index = 0;
			this.menuItemAccountsListNow.Text = "本月科目汇总表";
			this.menuItemAccountsListNow.Click += new System.EventHandler(this.menuItemAccountsListNow_Click);
			// 
			// menuItemAccountsListHistory
			// 
			this.menuItemAccountsListHistory.Index = 1;
			this.menuItemAccountsListHistory.Text = "历史科目汇总表";
			this.menuItemAccountsListHistory.Click += new System.EventHandler(this.menuItemAccountsListHistory_Click);
			// 
			// menuItemAccountsCount
			// 
			this.menuItemAccountsCount.Index = 4;
			this.menuItemAccountsCount.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemAccountsCountNow,
																								   this.menuItemAccountsCountHistory,
																								   this.menuItemAccountsCountAll});
			this.menuItemAccountsCount.Text = "总分类帐";
			// 
			// menuItemAccountsCountNow
			// 
			this.menuItemAccountsCountNow.Index = 0;
			this.menuItemAccountsCountNow.Text = "本月总分类帐";
			this.menuItemAccountsCountNow.Click += new System.EventHandler(this.menuItemAccountsCountNow_Click);
			// 
			// menuItemAccountsCountHistory
			// 
			this.menuItemAccountsCountHistory.Index = 1;
			this.menuItemAccountsCountHistory.Text = "历史总分类帐";
			this.menuItemAccountsCountHistory.Click += new System.EventHandler(this.menuItemAccountsCountHistory_Click);
			// 
			// menuItemAccountsCountAll
			// 
			this.menuItemAccountsCountAll.Index = 2;
			this.menuItemAccountsCountAll.Text = "总帐";
			this.menuItemAccountsCountAll.Click += new System.EventHandler(this.menuItemAccountsCount_Click);
			// 
			// menuItemAccountsSept0
			// 
			this.menuItemAccountsSept0.Index = 5;
			this.menuItemAccountsSept0.Text = "-";
			this.menuItemAccountsSept0.Visible = false;
			// 
			// menuItemAccountsProfit
			// 
			this.menuItemAccountsProfit.Index = 6;
			this.menuItemAccountsProfit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.menuItemAccountsProfitNow,
																									this.menuItemAccountsProfitHistory});
			this.menuItemAccountsProfit.Text = "损益表";
			this.menuItemAccountsProfit.Visible = false;
			// 
			// menuItemAccountsProfitNow
			// 
			this.menuItemAccountsProfitNow.Index = 0;
			this.menuItemAccountsProfitNow.Text = "本月损益表";
			// 
			// menuItemAccountsProfitHistory
			// 
			this.menuItemAccountsProfitHistory.Index = 1;
			this.menuItemAccountsProfitHistory.Text = "历史损益表";
			// 
			// menuItemAccountsCapital
			// 
			this.menuItemAccountsCapital.Index = 7;
			this.menuItemAccountsCapital.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemAccountsCapitalNow,
																									 this.menuItemAccountsCapitalHistory});
			this.menuItemAccountsCapital.Text = "资产负债表";
			this.menuItemAccountsCapital.Visible = false;
			// 
			// menuItemAccountsCapitalNow
			// 
			this.menuItemAccountsCapitalNow.Index = 0;
			this.menuItemAccountsCapitalNow.Text = "本月资产负债表";
			// 
			// menuItemAccountsCapitalHistory
			// 
			this.menuItemAccountsCapitalHistory.Index = 1;
			this.menuItemAccountsCapitalHistory.Text = "历史资产负债表";
			// 
			// menuItemAccountsAnalyze
			// 
			this.menuItemAccountsAnalyze.Index = 8;
			this.menuItemAccountsAnalyze.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemAccountsAnalyzeNow,
																									 this.menuItemAccountsAnalyzeHistory});
			this.menuItemAccountsAnalyze.Text = "财务状况分析表";
			this.menuItemAccountsAnalyze.Visible = false;
			// 
			// menuItemAccountsAnalyzeNow
			// 
			this.menuItemAccountsAnalyzeNow.Index = 0;
			this.menuItemAccountsAnalyzeNow.Text = "本月财务状况分析表";
			// 
			// menuItemAccountsAnalyzeHistory
			// 
			this.menuItemAccountsAnalyzeHistory.Index = 1;
			this.menuItemAccountsAnalyzeHistory.Text = "历史财务状况分析表";
			// 
			// menuSystem
			// 
			this.menuSystem.Index = 7;
			this.menuSystem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemSystemPassword,
																					   this.menuItemSystemSept0,
																					   this.menuItemSystemBackup,
																					   this.menuItemSystemRestore,
																					   this.menuItemSystemSept1,
																					   this.menuItemSystemLog,
																					   this.menuItemSystemSept2,
																					   this.menuItemSystemTools,
																					   this.menuItemSystemToolsOffice});
			this.menuSystem.Text = "系统设置(&S)";
			// 
			// menuItemSystemPassword
			// 
			this.menuItemSystemPassword.Index = 0;
			this.menuItemSystemPassword.Text = "更改密码";
			this.menuItemSystemPassword.Click += new System.EventHandler(this.menuItemSystemPassword_Click);
			// 
			// menuItemSystemSept0
			// 
			this.menuItemSystemSept0.Index = 1;
			this.menuItemSystemSept0.Text = "-";
			// 
			// menuItemSystemBackup
			// 
			this.menuItemSystemBackup.Index = 2;
			this.menuItemSystemBackup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemSystemBackupLocal,
																								  this.menuItemSystemBackupOther});
			this.menuItemSystemBackup.Text = "数据备份";
			// 
			// menuItemSystemBackupLocal
			// 
			this.menuItemSystemBackupLocal.Index = 0;
			this.menuItemSystemBackupLocal.Text = "本地备份";
			this.menuItemSystemBackupLocal.Click += new System.EventHandler(this.menuItemSystemBackupLocal_Click);
			// 
			// menuItemSystemBackupOther
			// 
			this.menuItemSystemBackupOther.Index = 1;
			this.menuItemSystemBackupOther.Text = "异地备份";
			this.menuItemSystemBackupOther.Click += new System.EventHandler(this.menuItemSystemBackupOther_Click);
			// 
			// menuItemSystemRestore
			// 
			this.menuItemSystemRestore.Index = 3;
			this.menuItemSystemRestore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemSystemLoadLocal,
																								   this.menuItemSystemLoadOther});
			this.menuItemSystemRestore.Text = "数据恢复";
			// 
			// menuItemSystemLoadLocal
			// 
			this.menuItemSystemLoadLocal.Index = 0;
			this.menuItemSystemLoadLocal.Text = "本地恢复";
			this.menuItemSystemLoadLocal.Click += new System.EventHandler(this.menuItemSystemLoadLocal_Click);
			// 
			// menuItemSystemLoadOther
			// 
			this.menuItemSystemLoadOther.Index = 1;
			this.menuItemSystemLoadOther.Text = "异地恢复";
			this.menuItemSystemLoadOther.Click += new System.EventHandler(this.menuItemSystemLoadOther_Click);
			// 
			// menuItemSystemSept1
			// 
			this.menuItemSystemSept1.Index = 4;
			this.menuItemSystemSept1.Text = "-";
			// 
			// menuItemSystemLog
			// 
			this.menuItemSystemLog.Index = 5;
			this.menuItemSystemLog.Text = "操作日志";
			this.menuItemSystemLog.Click += new System.EventHandler(this.menuItemSystemLog_Click);
			// 
			// menuItemSystemSept2
			// 
			this.menuItemSystemSept2.Index = 6;
			this.menuItemSystemSept2.Text = "-";
			// 
			// menuItemSystemTools
			// 
			this.menuItemSystemTools.Index = 7;
			this.menuItemSystemTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemSystemToolsNotepad,
																								 this.menuItemSystemToolsCalu});
			this.menuItemSystemTools.Text = "系统工具";
			// 
			// menuItemSystemToolsNotepad
			// 
			this.menuItemSystemToolsNotepad.Index = 0;
			this.menuItemSystemToolsNotepad.Text = "记事本";
			this.menuItemSystemToolsNotepad.Click += new System.EventHandler(this.menuItemSystemToolsNotepad_Click);
			// 
			// menuItemSystemToolsCalu
			// 
			this.menuItemSystemToolsCalu.Index = 1;
			this.menuItemSystemToolsCalu.Text = "计算器";
			this.menuItemSystemToolsCalu.Click += new System.EventHandler(this.menuItemSystemToolsCalu_Click);
			// 
			// menuItemSystemToolsOffice
			// 
			this.menuItemSystemToolsOffice.Index = 8;
			this.menuItemSystemToolsOffice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItemSystemToolsOfficeWord,
																									  this.menuItemSystemToolsOfficeExcel,
																									  this.menuItemSystemToolsOfficeAccess,
																									  this.menuItemSystemToolsOfficeOutlook,
																									  this.menuItemSystemToolsOfficeFrontPage,
																									  this.menuItemSystemToolsOfficePowerPoint});
			this.menuItemSystemToolsOffice.Text = "办公软件";
			// 
			// menuItemSystemToolsOfficeWord
			// 
			this.menuItemSystemToolsOfficeWord.Index = 0;
			this.menuItemSystemToolsOfficeWord.Text = "Word";
			this.menuItemSystemToolsOfficeWord.Click += new System.EventHandler(this.menuItemSystemToolsOfficeWord_Click);
			// 
			// menuItemSystemToolsOfficeExcel
			// 
			this.menuItemSystemToolsOfficeExcel.Index = 1;
			this.menuItemSystemToolsOfficeExcel.Text = "Excel";
			this.menuItemSystemToolsOfficeExcel.Click += new System.EventHandler(this.menuItemSystemToolsOfficeExcel_Click);
			// 
			// menuItemSystemToolsOfficeAccess
			// 
			this.menuItemSystemToolsOfficeAccess.Index = 2;
			this.menuItemSystemToolsOfficeAccess.Text = "Access";
			this.menuItemSystemToolsOfficeAccess.Click += new System.EventHandler(this.menuItemSystemToolsOfficeAccess_Click);
			// 
			// menuItemSystemToolsOfficeOutlook
			// 
			this.menuItemSystemToolsOfficeOutlook.Index = 3;
			this.menuItemSystemToolsOfficeOutlook.Text = "Outlook";
			this.menuItemSystemToolsOfficeOutlook.Click += new System.EventHandler(this.menuItemSystemToolsOfficeOutlook_Click);
			// 
			// menuItemSystemToolsOfficeFrontPage
			// 
			this.menuItemSystemToolsOfficeFrontPage.Index = 4;
			this.menuItemSystemToolsOfficeFrontPage.Text = "Publisher";
			this.menuItemSystemToolsOfficeFrontPage.Click += new System.EventHandler(this.menuItemSystemToolsOfficeFrontPage_Click);
			// 
			// menuItemSystemToolsOfficePowerPoint
			// 
			this.menuItemSystemToolsOfficePowerPoint.Index = 5;
			this.menuItemSystemToolsOfficePowerPoint.Text = "PowerPoint";
			this.menuItemSystemToolsOfficePowerPoint.Click += new System.EventHandler(this.menuItemSystemToolsOfficePowerPoint_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 8;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemHelp,
																					 this.menuItemHelpSept0,
																					 this.menuItemHelpTVOupdate,
																					 this.menuItemHelpContactUs,
																					 this.menuItemHelpRegister,
																					 this.menuItemHelpSept1,
																					 this.menuItemHelpAbout});
			this.menuHelp.Text = "帮助(&H)";
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 0;
			this.menuItemHelp.Text = "帮助";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// menuItemHelpSept0
			// 
			this.menuItemHelpSept0.Index = 1;
			this.menuItemHelpSept0.Text = "-";
			// 
			// menuItemHelpTVOupdate
			// 
			this.menuItemHelpTVOupdate.Index = 2;
			this.menuItemHelpTVOupdate.Text = "在线升级";
			this.menuItemHelpTVOupdate.Click += new System.EventHandler(this.menuItemHelpTVOupdate_Click);
			// 
			// menuItemHelpContactUs
			// 
			this.menuItemHelpContactUs.Index = 3;
			this.menuItemHelpContactUs.Text = "联系我们";
			this.menuItemHelpContactUs.Click += new System.EventHandler(this.menuItemHelpContactUs_Click);
			// 
			// menuItemHelpRegister
			// 
			this.menuItemHelpRegister.Index = 4;
			this.menuItemHelpRegister.Text = "软件注册";
			this.menuItemHelpRegister.Click += new System.EventHandler(this.menuItemHelpRegister_Click);
			// 
			// menuItemHelpSept1
			// 
			this.menuItemHelpSept1.Index = 5;
			this.menuItemHelpSept1.Text = "-";
			// 
			// menuItemHelpAbout
			// 
			this.menuItemHelpAbout.Index = 6;
			this.menuItemHelpAbout.Text = "关于";
			this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
			// 
			// niStockSellStorage
			// 
			this.niStockSellStorage.Icon = ((System.Drawing.Icon)(resources.GetObject("niStockSellStorage.Icon")));
			this.niStockSellStorage.Text = "示例进销存 V5.06.10版";
			this.niStockSellStorage.Visible = true;
			// 
			// cmStockSellStorage
			// 
			this.cmStockSellStorage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItem1,
																								this.menuItem2,
																								this.menuItem5,
																								this.menuItem3,
																								this.menuItem7,
																								this.menuItem4,
																								this.menuItem8,
																								this.menuItem11,
																								this.menuItem14,
																								this.menuItem17});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem18,
																					   this.menuItem19});
			this.menuItem1.Text = "示例";
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 0;
			this.menuItem18.Text = "示例(1024_768)";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 1;
			this.menuItem19.Text = "示例(800_600)";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem20,
																					   this.menuItem21});
			this.menuItem2.Text = "示例.M6";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 0;
			this.menuItem20.Text = "示例.M6(1024_768)";
			this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 1;
			this.menuItem21.Text = "示例.M6(800_600)";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem22,
																					   this.menuItem23});
			this.menuItem5.Text = "示例.桥";
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 0;
			this.menuItem22.Text = "示例.桥(1024_768)";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 1;
			this.menuItem23.Text = "示例.桥(800_600)";
			this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem24,
																					   this.menuItem25});
			this.menuItem3.Text = "示例.树";
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 0;
			this.menuItem24.Text = "示例.树(1024_768)";
			this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 1;
			this.menuItem25.Text = "示例.树(800_600)";
			this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 4;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem26,
																					   this.menuItem27});
			this.menuItem7.Text = "示例.PDC";
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 0;
			this.menuItem26.Text = "示例.PDC(1024_768)";
			this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 1;
			this.menuItem27.Text = "示例.PDC(800_600)";
			this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem28,
																					   this.menuItem29});
			this.menuItem4.Text = "示例.山谷";
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 0;
			this.menuItem28.Text = "示例.山谷(1024_768)";
			this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 1;
			this.menuItem29.Text = "示例.山谷(800_600)";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 6;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem10,
																					   this.menuItem9});
			this.menuItem8.Text = "示例.太空";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Text = "示例.太空(1024_768)";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 1;
			this.menuItem9.Text = "示例.太空(800_600)";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 7;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem13,
																					   this.menuItem12});
			this.menuItem11.Text = "示例.质感";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 0;
			this.menuItem13.Text = "示例.质感(1024_768)";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 1;
			this.menuItem12.Text = "示例.质感(800_600)";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 8;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem30,
																					   this.menuItem31});
			this.menuItem14.Text = "示例.Longhorn";
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 0;
			this.menuItem30.Text = "示例.Longhorn(1024_768)";
			this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 1;
			this.menuItem31.Text = "示例.Longhorn(800_600)";
			this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 9;
			this.menuItem17.Text = "更多背景图片";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(664, 132);
			this.ContextMenu = this.cmStockSellStorage;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mmStockSellStorage;
			this.Name = "frmMain";
			this.Text = "示例进销存";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);

		}
		#endregion

		#region 事件

		/// <summary>
		/// Handles every close request, including one raised during Application.Exit. The first
		/// time, it asks for confirmation, and a refusal sets e.Cancel so the window stays. On OK
		/// it saves the background path and logs the exit. Then, in finally, it sets exiting and
		/// exits, so a failed save or log still ends the program. The same sequence is repeated in
		/// menumenuItemInformationSetExit_Click, and the two copies must change together.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// exiting is set only right before Application.Exit. Returning early stops a second
			// prompt, a second save and a second log row when the exit raises Closing again.
			if (exiting) return;
			// Only OK proceeds. Cancel, or closing the message box, falls to the else branch and
			// cancels the close.
			if (MessageBox.Show("你是否真的要退出本系统？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)                         
			{
				try 
				{
					// Saves the current assist.BackgroundImageUrl for this employee and company.
					// The returned text is kept so both business results can be checked with one
					// test below.
					string iMessage = employee.UpdateEmployeeBackGroundImage(assist.EmployeeId, assist.CompanyId, assist.BackgroundImageUrl);
					// The log row's key is assist.EmployeeId joined with
					// assist.GetPrimaryKeyByDate(). The employee id is passed again as the
					// operator, with the fixed leaving text and the current time. The returned
					// text is appended to the previous message.
					iMessage += log.InsertLog(assist.EmployeeId+assist.GetPrimaryKeyByDate(), assist.CompanyId, 
						"离开进销存管理系统", assist.EmployeeId, System.DateTime.Now);
					// The business calls report problems as text, not as exceptions. If either
					// message contains 失败 ("failed"), the combined text is shown once, but
					// shutdown still continues.
					if (iMessage.IndexOf("失败") != -1) MessageBox.Show(iMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				} 
				catch(Exception iError) 
				{
					// Any exception from the two calls only produces this message. Control still
					// reaches the finally block, so the application exits either way.
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// Order matters: the flag must be true before Application.Exit, so that any
					// Closing it raises returns at once.
					exiting = true;
					Application.Exit();  
				}
			}
			else e.Cancel = true;
        }

		/// <summary>
		/// Opens a new About window without waiting for it. This handler and the form-opening
		/// handlers after it pass this as the first argument and assist as the second. Nothing
		/// tracks existing instances, so each click opens another window.
		/// </summary>
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout iForm = new frmAbout(this, assist);
			iForm.Show();
		}

		/// <summary>
		/// Same confirm, save, log and exit sequence as frmMain_Closing. Declining here simply does
		/// nothing, because there is no close event to cancel.
		/// </summary>
		private void menumenuItemInformationSetExit_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("你是否真的要退出本系统？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)                         
			{
				try 
				{
					string iMessage = employee.UpdateEmployeeBackGroundImage(assist.EmployeeId, assist.CompanyId, assist.BackgroundImageUrl);
					iMessage += log.InsertLog(assist.EmployeeId+assist.GetPrimaryKeyByDate(), assist.CompanyId, 
						"离开进销存管理系统", assist.EmployeeId, System.DateTime.Now);
					if (iMessage.IndexOf("失败") != -1) MessageBox.Show(iMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				} 
				catch(Exception iError) 
				{
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// Setting exiting first makes the Closing raised through Application.Exit skip
					// its own prompt, save and log, so the row is written only once.
					exiting = true;
					Application.Exit();  
				}
			}
		}

		/// <summary>
		/// Two-line handler shape used throughout this region: construct the form named in the body
		/// with (this, assist) and Show it. The body, not the menu item's name, decides which form
		/// opens.
		/// </summary>
		private void menuItemInformationSetCompany_Click(object sender, System.EventArgs e)
		{
			frmCompanyInput iForm = new frmCompanyInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetDepartment_Click(object sender, System.EventArgs e)
		{
			frmDepartmentInput iForm = new frmDepartmentInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetArea_Click(object sender, System.EventArgs e)
		{
			frmAreaInput iForm = new frmAreaInput(this, assist);
			iForm.Show();  
		}

		/// <summary>
		/// Chooses the starting background, then applies privileges. With a stored path it tries
		/// that path, the same path under ../../, Images/清风.jpg, and ../../Images/清风.jpg, in that
		/// order. With an empty path it tries only the last two. Example: stored Images/a.jpg,
		/// absent in the working directory but present two levels up, loads ../../Images/a.jpg. If
		/// no candidate exists, BackgroundImage stays unset.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			niStockSellStorage = new System.Windows.Forms.NotifyIcon();
			try
			{
				// A null path is not "", so it takes this branch. File.Exists(null) is false, and
				// "../../" plus null names a directory, which File.Exists also rejects, so control
				// reaches the default-image checks.
				if (assist.BackgroundImageUrl != "") 
				{
					if (System.IO.File.Exists(assist.BackgroundImageUrl))  this.BackgroundImage = System.Drawing.Image.FromFile(assist.BackgroundImageUrl);
					else if (System.IO.File.Exists(@"../../"+assist.BackgroundImageUrl)) this.BackgroundImage = System.Drawing.Image.FromFile(@"../../"+assist.BackgroundImageUrl);
					else if (System.IO.File.Exists("Images/清风.jpg")) this.BackgroundImage = System.Drawing.Image.FromFile("Images/清风.jpg");
					else if (System.IO.File.Exists(@"../../Images/清风.jpg")) this.BackgroundImage = System.Drawing.Image.FromFile(@"../../Images/清风.jpg");
				} 
				else if (System.IO.File.Exists("Images/清风.jpg")) this.BackgroundImage = System.Drawing.Image.FromFile("Images/清风.jpg");
				else if (System.IO.File.Exists(@"../../Images/清风.jpg")) this.BackgroundImage = System.Drawing.Image.FromFile(@"../../Images/清风.jpg");
				// This call comes after image selection in the same try block. An exception from
				// Image.FromFile, such as an unreadable image, jumps to the catch, and privileges
				// are then not applied.
				ClientAssist.SetPowers(this, assist.Powers);
			}
			catch(Exception iError)
			{
				// Errors from loading the image or applying privileges are only shown. The form
				// still loads and stays open.
				MessageBox.Show(iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
        }

		private void menuItemInformationSetPayMode_Click(object sender, System.EventArgs e)
		{
			frmPayModeInput iForm = new frmPayModeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetEmployeeInput_Click(object sender, System.EventArgs e)
		{
			frmEmployeeInput iForm = new frmEmployeeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetEmployeeQuery_Click(object sender, System.EventArgs e)
		{
			frmEmployeeQuery iForm = new frmEmployeeQuery(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetStoreHouseInput_Click(object sender, System.EventArgs e)
		{
			frmStoreHouseInput iForm = new frmStoreHouseInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetStoreHouseQuery_Click(object sender, System.EventArgs e)
		{
			frmStoreHouseQuery iForm = new frmStoreHouseQuery(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetCustomerInput_Click(object sender, System.EventArgs e)
		{
			frmCustomerInput iForm = new frmCustomerInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetCustomerQuery_Click(object sender, System.EventArgs e)
		{
			frmCustomerQuery iForm = new frmCustomerQuery(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProviderInput_Click(object sender, System.EventArgs e)
		{
			frmProviderInput iForm = new frmProviderInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProviderQuery_Click(object sender, System.EventArgs e)
		{
			frmProviderQuery iForm = new frmProviderQuery(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProductCategory_Click(object sender, System.EventArgs e)
		{
			frmProductCategoryInput iForm = new frmProductCategoryInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProductUnitTypeInput_Click(object sender, System.EventArgs e)
		{
			frmUnitTypeInput iForm = new frmUnitTypeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProductWeightTypeInput_Click(object sender, System.EventArgs e)
		{
			frmWeightTypeInput iForm = new frmWeightTypeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProductInput_Click(object sender, System.EventArgs e)
		{
			frmProductInput iForm = new frmProductInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetProductQuery_Click(object sender, System.EventArgs e)
		{
			frmProductQuery iForm = new frmProductQuery(this, assist);            
			iForm.Show();  
		}

		/// <summary>
		/// Wired to menuItemAccountsCountAll, the third child of the general-ledger submenu, not to
		/// the parent menuItemAccountsCount. It opens frmAccountQuery.
		/// </summary>
		private void menuItemAccountsCount_Click(object sender, System.EventArgs e)
		{
			frmAccountQuery iForm = new frmAccountQuery(this, assist);            
			iForm.Show();
		}

		private void menuItemStockNew_Click(object sender, System.EventArgs e)
		{
			frmStockAddNew iForm = new frmStockAddNew(this, assist);            
			iForm.Show();
		}

		private void menuItemStockPayCheck_Click(object sender, System.EventArgs e)
		{
			frmStockPaymentUpdate iForm = new frmStockPaymentUpdate(this, assist);            
			iForm.Show();
		}

		private void menuItemStockStoreCheck_Click(object sender, System.EventArgs e)
		{
			frmStockStoreHouseUpdate iForm = new frmStockStoreHouseUpdate(this, assist);            
			iForm.Show();
		}

		private void menuItemStockQuery_Click(object sender, System.EventArgs e)
		{
			frmStockQuery iForm = new frmStockQuery(this, assist);            
			iForm.Show();
		}

		/// <summary>
		/// menuItemStockItemQuery opens frmStockAndStockItemQuery. frmStockItemQuery is opened by
		/// menuItemStockPayCheckQuery below, so menu names and form names do not match one to one.
		/// </summary>
		private void menuItemStockItemQuery_Click(object sender, System.EventArgs e)
		{
			frmStockAndStockItemQuery iForm = new frmStockAndStockItemQuery(this, assist);            
			iForm.Show(); 
		}

		/// <summary>
		/// Bound to the stock summary-query entry, despite the PayCheck in its name.
		/// </summary>
		private void menuItemStockPayCheckQuery_Click(object sender, System.EventArgs e)
		{
			frmStockItemQuery iForm = new frmStockItemQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemStockProviderTop10_Click(object sender, System.EventArgs e)
		{
			frmStockProviderTop10 iForm = new frmStockProviderTop10(this, assist);            
			iForm.Show(); 
		}

		private void menuItemStockProductTop10_Click(object sender, System.EventArgs e)
		{
			frmStockProductTop10 iForm = new frmStockProductTop10(this, assist);            
			iForm.Show(); 
		}

		private void menuItemSellNew_Click(object sender, System.EventArgs e)
		{
			frmSellAddNew iForm = new frmSellAddNew(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellGetPayCheck_Click(object sender, System.EventArgs e)
		{
			frmSellPaymentUpdate iForm = new frmSellPaymentUpdate(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellOutStoreCheck_Click(object sender, System.EventArgs e)
		{
			frmSellStoreHouseUpdate iForm = new frmSellStoreHouseUpdate(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellQuery_Click(object sender, System.EventArgs e)
		{
			frmSellQuery iForm = new frmSellQuery(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellItemQuery_Click(object sender, System.EventArgs e)
		{
			frmSellAndSellItemQuery iForm = new frmSellAndSellItemQuery(this, assist);            
			iForm.Show();  
		}

		/// <summary>
		/// Same pattern on the sales side: this summary entry opens frmSellItemQuery, while
		/// menuItemSellItemQuery opens frmSellAndSellItemQuery.
		/// </summary>
		private void menuItemSellGetPayCheckQuery_Click(object sender, System.EventArgs e)
		{
			frmSellItemQuery iForm = new frmSellItemQuery(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellProductTop10_Click(object sender, System.EventArgs e)
		{
			frmSellProductTop10 iForm = new frmSellProductTop10(this, assist);            
			iForm.Show();  
		}

		private void menuItemSellCustomerTop10_Click(object sender, System.EventArgs e)
		{
			frmSellCustomerTop10 iForm = new frmSellCustomerTop10(this, assist);            
			iForm.Show();  
		}

		/// <summary>
		/// Stock-report entry. It and the alarm, detail and total inventory entries below each open
		/// a different frmProductQuantityQuery form.
		/// </summary>
		private void menuItemStoreCount_Click(object sender, System.EventArgs e)
		{
			frmProductQuantityQuery iForm = new frmProductQuantityQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemInformationSetCostMode_Click(object sender, System.EventArgs e)
		{
			frmCostModeInput iForm = new frmCostModeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemCostInput_Click(object sender, System.EventArgs e)
		{
			frmCostItemInput iForm = new frmCostItemInput(this, assist);            
			iForm.Show(); 		
		}

		private void menuItemCostQuery_Click(object sender, System.EventArgs e)
		{
			frmCostItemQuery iForm = new frmCostItemQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemInformationSetTaxMode_Click(object sender, System.EventArgs e)
		{
			frmTaxModeInput iForm = new frmTaxModeInput(this, assist);
			iForm.Show();  
		}

		private void menuItemTaxInput_Click(object sender, System.EventArgs e)
		{
			frmTaxItemInput iForm = new frmTaxItemInput(this, assist);            
			iForm.Show(); 
		}

		private void menuItemTaxQuery_Click(object sender, System.EventArgs e)
		{
			frmTaxItemQuery iForm = new frmTaxItemQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemInformationSetAccountSummary_Click(object sender, System.EventArgs e)
		{
			frmAccountSummaryInput iForm = new frmAccountSummaryInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetAccount_Click(object sender, System.EventArgs e)
		{
			frmAccountInput iForm = new frmAccountInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetPosition_Click(object sender, System.EventArgs e)
		{
			frmPositionInput iForm = new frmPositionInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetRoleInput_Click(object sender, System.EventArgs e)
		{
			frmRoleInput iForm = new frmRoleInput(this, assist);
			iForm.Show();  
		}

		private void menuItemInformationSetAccountInitial_Click(object sender, System.EventArgs e)
		{
			frmAccountInitial iForm = new frmAccountInitial(this, assist);
			iForm.Show(); 
		}

		private void menuItemAccountManageCredenceInput_Click(object sender, System.EventArgs e)
		{
			frmAccountItemAddNew iForm = new frmAccountItemAddNew(this, assist);            
			iForm.Show(); 
		}

		private void menuItemInformationSetAccountMonthInitial_Click(object sender, System.EventArgs e)
		{
            frmAccountMonthInitial iForm = new frmAccountMonthInitial(this, assist);
			iForm.Show();
		}

		/// <summary>
		/// Turns a background file name into a path relative to the working directory. It tries
		/// Images/ then ../../Images/, falls back to the default 清风.jpg in the same two places, and
		/// returns "" when nothing exists. Example: for 清风.桥(800_600).jpg when only
		/// ../../Images/清风.jpg exists, the result is ../../Images/清风.jpg, so a missing theme file
		/// quietly becomes the default image. The result depends on the current directory, which
		/// menuItem17_Click restores after its dialog.
		/// </summary>
		private string GetBackgroundImageUrl(string iImageUrl)
		{
			if (System.IO.File.Exists("Images/"+iImageUrl)) return "Images/"+iImageUrl;
				else if (System.IO.File.Exists(@"../../Images/"+iImageUrl)) return @"../../Images/"+iImageUrl;
				else if (System.IO.File.Exists("Images/清风.jpg")) return "Images/清风.jpg";
				else if (System.IO.File.Exists(@"../../Images/清风.jpg")) return @"../../Images/清风.jpg";
				else return "";
		}

		/// <summary>
		/// Theme entry. The same shape repeats below with other fixed file names. An empty result
		/// leaves the image and stored path untouched. The path is stored only after Image.FromFile
		/// succeeds, so a failed load keeps the previous value, and that value is what the exit
		/// paths save.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.太空(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					// Stores the resolved relative path, which may be the default fallback, not
					// the name that was requested.
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				// The same error text is used by every theme handler, whatever the cause.
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.太空(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.质感(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.质感(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Lets the user choose any .jpg file. The working directory is saved first and restored in
		/// finally, because the file dialog can change the process's current directory. The
		/// relative lookups in GetBackgroundImageUrl, frmMain_Load and menuItemHelp_Click all
		/// depend on it.
		/// </summary>
		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			string savedDirectory =System.IO.Directory.GetCurrentDirectory();
			try
			{
				OpenFileDialog iDialog = new OpenFileDialog();     
				iDialog.Title = "选择背景图片";
				iDialog.ShowReadOnly = true;
				iDialog.Filter = "背景图片(*.jpg)|*.jpg";
				// Cancelling the dialog changes nothing. The directory is still restored through
				// finally.
				if (iDialog.ShowDialog() == DialogResult.OK)
				{
					// FileName is an absolute path, so, unlike the theme entries, the stored value
					// does not depend on the working directory.
					string iImageUrl = iDialog.FileName;
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show(iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				System.IO.Directory.SetCurrentDirectory(savedDirectory);
			}
		}

		/// <summary>
		/// Opens the voucher review form. The detail and total voucher queries below open their own
		/// forms the same way.
		/// </summary>
		private void menuItemAccountManageCredenceCheck_Click(object sender, System.EventArgs e)
		{
			frmAccountItemCheckUpdate iForm = new frmAccountItemCheckUpdate(this, assist);            
			iForm.Show();  		
		}

		private void menuItemAccountManageCredenceDetailQuery_Click(object sender, System.EventArgs e)
		{
			frmAccountItemQuery iForm = new frmAccountItemQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountManageCredenceTotalQuery_Click(object sender, System.EventArgs e)
		{
			frmAccountItemQueryTotal iForm = new frmAccountItemQueryTotal(this, assist);            
			iForm.Show(); 
		}

		private void menuItemSystemPassword_Click(object sender, System.EventArgs e)
		{
			frmEmployeePassword iForm = new frmEmployeePassword(this, assist);            
			iForm.Show();
		}

		/// <summary>
		/// Backup and restore entries only open their forms. The actual copy work is done inside
		/// frmBackupLocal, frmBackupPath, frmLoadLocal and frmLoadPath.
		/// </summary>
		private void menuItemSystemBackupLocal_Click(object sender, System.EventArgs e)
		{
			frmBackupLocal iForm = new frmBackupLocal(this, assist);            
			iForm.Show();
		}

		private void menuItemSystemBackupOther_Click(object sender, System.EventArgs e)
		{
			frmBackupPath iForm = new frmBackupPath(this, assist);            
			iForm.Show();
		}

		private void menuItemSystemLoadLocal_Click(object sender, System.EventArgs e)
		{
			frmLoadLocal iForm = new frmLoadLocal(this, assist);            
			iForm.Show();  
		}

		private void menuItemSystemLoadOther_Click(object sender, System.EventArgs e)
		{
			frmLoadPath iForm = new frmLoadPath(this, assist);            
			iForm.Show();
		}

		private void menuItemSystemLog_Click(object sender, System.EventArgs e)
		{
			frmLogQuery iForm = new frmLogQuery(this, assist);            
			iForm.Show();  
		}

		/// <summary>
		/// Starts the program by executable name and leaves the lookup to the shell. Any failure,
		/// including the program not being installed, is caught by the bare catch and shown as a
		/// warning. The office and tool handlers below repeat this with their own executable.
		/// </summary>
		private void menuItemSystemToolsOfficeWord_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("WinWord.exe");
			}
			catch
			{
				MessageBox.Show(" Word 程序没有找到，Word 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void menuItemSystemToolsOfficeExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("Excel.exe");
			}
			catch
			{
				MessageBox.Show(" Excel 程序没有找到，Excel 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}		
}

		private void menuItemSystemToolsOfficeAccess_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("MsAccess.exe");
			}
			catch
			{
				MessageBox.Show(" Access 程序没有找到，Access 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}		
		}

		private void menuItemSystemToolsOfficeOutlook_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("Outlook.exe");
			}
			catch
			{
				MessageBox.Show(" Outlook 程序没有找到，Outlook 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}		
		}

		private void menuItemSystemToolsOfficeFrontPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("MSPUB.exe");
			}
			catch
			{
				MessageBox.Show(" Publisher 程序没有找到，Publisher 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}		
		}

		private void menuItemSystemToolsOfficePowerPoint_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("PowerPnt.exe");
			}
			catch
			{
				MessageBox.Show(" PowerPoint 程序没有找到，PowerPoint 不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}		}

		/// <summary>
		/// Same launch-and-warn shape for the plain system tools. Only the executable name and the
		/// warning text differ.
		/// </summary>
		private void menuItemSystemToolsNotepad_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("NotePad.exe");
			}
			catch
			{
				MessageBox.Show("记事本程序没有找到，记事本不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void menuItemSystemToolsCalu_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("Calc.exe");
			}
			catch
			{
				MessageBox.Show("计算器程序没有找到，计算器不能使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Hands a web address to Process.Start, which opens it with the shell's default handler.
		/// This handler has no try block around the call.
		/// </summary>
		private void menuItemHelpContactUs_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example");
		}

		/// <summary>
		/// Opens the compiled help file from Files/ or, failing that, ../../Files/, both relative
		/// to the working directory. If neither exists, it warns and returns. An exception from
		/// starting the viewer is shown as an error.
		/// </summary>
		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iPath = "";
				if (File.Exists("Files/StockSellStorage.chm")) 
				{
					iPath = "Files/StockSellStorage.chm";
					System.Diagnostics.Process.Start(iPath);
				} 
				else if (File.Exists(@"../../Files/StockSellStorage.chm")) 
				{
					iPath = @"../../Files/StockSellStorage.chm";
					System.Diagnostics.Process.Start(iPath);
				}
				else 
				{
					MessageBox.Show("帮助文件找不到！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			catch(Exception iError)
			{
				MessageBox.Show(iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}

		/// <summary>
		/// Opens the stock-transfer entry form. The three transfer queries below open one form
		/// each, by document, detail and total.
		/// </summary>
		private void menuItemStoreMoveInput_Click(object sender, System.EventArgs e)
		{
			frmProductExchangeStoreHouse iForm = new frmProductExchangeStoreHouse(this, assist);
			iForm.Show();
		}

		private void menuItemStoreMoveQueryByCheck_Click(object sender, System.EventArgs e)
		{
			frmStoreHouseMoveItemQueryByCheck iForm = new frmStoreHouseMoveItemQueryByCheck(this, assist);
			iForm.Show();        
		}

		private void menuItemStoreMoveQueryByDetail_Click(object sender, System.EventArgs e)
		{
			frmStoreHouseMoveItemQueryByDetail iForm = new frmStoreHouseMoveItemQueryByDetail(this, assist);
			iForm.Show();        
		}

		private void menuItemStoreMoveQueryByTotal_Click(object sender, System.EventArgs e)
		{
			frmStoreHouseMoveItemQueryByTotal iForm = new frmStoreHouseMoveItemQueryByTotal(this, assist);
			iForm.Show();        
		}

		private void menuItemSellGroceryAddNew_Click(object sender, System.EventArgs e)
		{
			frmSellAddNewByGrocery iForm = new frmSellAddNewByGrocery(this, assist);
			iForm.Show();        
		}

		private void menuItemSellGetPayCheckQueryDetail_Click(object sender, System.EventArgs e)
		{
			frmSellItemQueryDetail iForm = new frmSellItemQueryDetail(this, assist);
			iForm.Show();        
		}

		private void menuItemSellGroceryQuery_Click(object sender, System.EventArgs e)
		{
			frmSellAndSellItemQueryByGrocery iForm = new frmSellAndSellItemQueryByGrocery(this, assist);
			iForm.Show();        
		}

		private void menuItemSellGroceryQueryDetail_Click(object sender, System.EventArgs e)
		{
			frmSellItemQueryDetailByGrocery iForm = new frmSellItemQueryDetailByGrocery(this, assist);
			iForm.Show();        
		}

		private void menuItemSellGroceryQueryTotal_Click(object sender, System.EventArgs e)
		{
			frmSellItemQueryByGrocery iForm = new frmSellItemQueryByGrocery(this, assist);
			iForm.Show();        
		}

		private void menuItemStockPayCheckDetail_Click(object sender, System.EventArgs e)
		{
			frmStockItemQueryDetail iForm = new frmStockItemQueryDetail(this, assist);
			iForm.Show();        
		}

		private void menuItemStoreAlarm_Click(object sender, System.EventArgs e)
		{
			frmProductQuantityQueryAlarm iForm = new frmProductQuantityQueryAlarm(this, assist);            
			iForm.Show(); 
		}

		private void menuItemStoreProductItemCount_Click(object sender, System.EventArgs e)
		{
			frmProductQuantityQueryDetail iForm = new frmProductQuantityQueryDetail(this, assist);            
			iForm.Show(); 
		}

		/// <summary>
		/// Each cash, bank, category, summary and ledger report has a current-month handler and a
		/// history handler. Each opens its own form, one named with a History suffix.
		/// </summary>
		private void menuItemAccountsCashNow_Click(object sender, System.EventArgs e)
		{
			frmAccountItemCashQuery iForm = new frmAccountItemCashQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountsCashHistory_Click(object sender, System.EventArgs e)
		{
			frmAccountItemCashQueryHistory iForm = new frmAccountItemCashQueryHistory(this, assist);            
			iForm.Show(); 		
		}

		private void menuItemAccountsBankNow_Click(object sender, System.EventArgs e)
		{
			frmAccountItemSavingQuery iForm = new frmAccountItemSavingQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountsBankHistory_Click(object sender, System.EventArgs e)
		{
			frmAccountItemSavingQueryHistory iForm = new frmAccountItemSavingQueryHistory(this, assist);            
			iForm.Show(); 		
		}

		private void menuItemAccountsCategoryNow_Click(object sender, System.EventArgs e)
		{
			frmAccountItemAccountQuery iForm = new frmAccountItemAccountQuery(this, assist);            
			iForm.Show(); 		
		}

		private void menuItemAccountsCategoryHistory_Click(object sender, System.EventArgs e)
		{
			frmAccountItemAccountQueryHistory iForm = new frmAccountItemAccountQueryHistory(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountsListNow_Click(object sender, System.EventArgs e)
		{
			frmAccountGatherQuery iForm = new frmAccountGatherQuery(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountsListHistory_Click(object sender, System.EventArgs e)
		{
			frmAccountGatherQueryHistory iForm = new frmAccountGatherQueryHistory(this, assist);            
			iForm.Show(); 
		}

		private void menuItemAccountsCountNow_Click(object sender, System.EventArgs e)
		{
			frmAccountTotalQuery iForm = new frmAccountTotalQuery(this, assist);            
			iForm.Show();
		}

		private void menuItemAccountsCountHistory_Click(object sender, System.EventArgs e)
		{
			frmAccountTotalQueryHistory iForm = new frmAccountTotalQueryHistory(this, assist);            
			iForm.Show(); 
		}

		/// <summary>
		/// Year-end and month-end carry-forward entries only open their forms. Any checks on the
		/// accounting period happen inside those forms.
		/// </summary>
		private void menuItemAccountManageCredenceYearTurn_Click(object sender, System.EventArgs e)
		{
			frmAccountYearTurn iForm = new frmAccountYearTurn(this, assist);            
			iForm.Show(); 
		}

		/// <summary>
		/// Opens frmRolePowerInput for the role-privilege entry. The privileges applied at load
		/// come from assist.Powers, not from this form directly.
		/// </summary>
		private void menuItemInformationSetRolePrivilege_Click(object sender, System.EventArgs e)
		{            
			frmRolePowerInput iForm = new frmRolePowerInput(this, assist);
			iForm.Show();
		}

		private void menuItemStoreProductItemTotalCount_Click(object sender, System.EventArgs e)
		{
			frmProductQuantityQueryTotal iForm = new frmProductQuantityQueryTotal(this, assist);            
			iForm.Show(); 
		}

		/// <summary>
		/// Passes a registration web page to the shell, like the contact entry, without a try
		/// block.
		/// </summary>
		private void menuItemHelpRegisterNet_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.softreg.com.cn/shareware_view.asp?id=/YOUR_SOFTREG_APP_ID/#regform");
		}

		private void menuItemAccountManageCredenceMonthTurn_Click(object sender, System.EventArgs e)
		{
			frmAccountMonthTurn iForm = new frmAccountMonthTurn(this, assist);            
			iForm.Show();
		}

		private void menuItemHelpRegister_Click(object sender, System.EventArgs e)
		{
			frmSoftwareRegister iForm = new frmSoftwareRegister(this, assist);
			iForm.Show();  
		}

		/// <summary>
		/// 1024_768 variant of the default theme. Like every theme entry, a missing file resolves
		/// to the default image through GetBackgroundImageUrl.
		/// </summary>
		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// 800_600 variant of the default theme. It shares the empty-result and store-after-load
		/// rules of menuItem9_Click.
		/// </summary>
		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem20_Click(object sender, System.EventArgs e)
		{

			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.M6(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.M6(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Theme entries from here on differ only in the fixed file name passed to
		/// GetBackgroundImageUrl.
		/// </summary>
		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.桥(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.桥(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem24_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.树(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem25_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.树(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem26_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.PDC(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem27_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.PDC(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem28_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.山谷(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		private void menuItem29_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.山谷(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Last theme pair. If neither the theme file nor the default exists in either directory,
		/// the result is "", and the current background is kept.
		/// </summary>
		private void menuItem30_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.Longhorn(1024_768).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuItem31_Click(object sender, System.EventArgs e)
		{
			try
			{
				string iImageUrl = GetBackgroundImageUrl("清风.Longhorn(800_600).jpg");
				if (iImageUrl != "")
				{
					this.BackgroundImage = System.Drawing.Image.FromFile(iImageUrl);
					assist.BackgroundImageUrl = iImageUrl;
				}
			}
			catch (Exception iError)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + iError.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Asks for confirmation, starts TVOupdate.exe from Application.StartupPath, then calls
		/// Application.Exit. StartupPath is an absolute directory, unlike the relative lookups
		/// elsewhere. exiting is not set here, so any Closing this exit raises goes through the
		/// normal prompt, save and log path. Any exception is reported as a damaged updater.
		/// </summary>
		private void menuItemHelpTVOupdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show("升级程序将关闭当前运行程序开始进行升级，请您确认是否继续？", "", MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes)
				{
					// The updater is started before exiting, so it is already running while this
					// process shuts down.
					System.Diagnostics.Process.Start(Application.StartupPath + "\\TVOupdate.exe");
					Application.Exit();
				}
			}
			catch
			{
				MessageBox.Show("在线升级程序已损坏，请与示例信息技术有限公司联系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion
	}
}
