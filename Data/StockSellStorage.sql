-- StockSellStorage database script (SQLite), stand-in for the Jet (Access) file Data/StockSellStorage.mdb.
-- The build runs it with sqlite3 when Data/StockSellStorage.mdb is absent; the tests make their own copy from it.
-- Conventions (what the OleDb stand-in in stubs/OleDb.cs and the forms expect):
--   text TEXT COLLATE NOCASE (Jet compares text without regard to case); whole numbers INT; money DOUBLE;
--   dates DATETIME stored as 'yyyy-MM-dd HH:mm:ss' text; Yes/No fields BOOLEAN stored 1/0 and never NULL.
--   Every table saved through the command builder has the key (XxxId, CompanyId).
-- Seed login: company 0000, employee 0001, password 123456 (stored as Assist.GetHashPassword makes it).

PRAGMA foreign_keys = OFF;
BEGIN TRANSACTION;

-- 1. Tables (29)
CREATE TABLE StockSellStorage_Companys (
  CompanyId TEXT COLLATE NOCASE, CompanyName TEXT COLLATE NOCASE, CompanyMan TEXT COLLATE NOCASE,
  CompanyPhone TEXT COLLATE NOCASE, CompanyFax TEXT COLLATE NOCASE, CompanyLinkman TEXT COLLATE NOCASE,
  CompanyLinkmanPhone TEXT COLLATE NOCASE, CompanyShortName TEXT COLLATE NOCASE,
  CompanyEmail TEXT COLLATE NOCASE, CompanyWebSite TEXT COLLATE NOCASE, CompanyStartDate DATETIME,
  CompanyEndDate DATETIME, CompanyAddress TEXT COLLATE NOCASE, CompanyReportHeader TEXT COLLATE NOCASE,
  CompanyBank TEXT COLLATE NOCASE, CompanyBankAccounts TEXT COLLATE NOCASE,
  CompanyTaxAccounts TEXT COLLATE NOCASE, CompanyRegistCount DOUBLE, CompanyTaxPercent INT,
  CompanyIsUseAccount BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, CompanyAccountMonthDate DATETIME,
  CompanyStartDate1 DATETIME, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME, PRIMARY KEY (CompanyId)
);
CREATE TABLE StockSellStorage_Employees (
  EmployeeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, RoleId TEXT COLLATE NOCASE,
  PositionId TEXT COLLATE NOCASE, DepartmentId TEXT COLLATE NOCASE, EmployeeName TEXT COLLATE NOCASE,
  EmployeePassword TEXT COLLATE NOCASE, EmployeeSex TEXT COLLATE NOCASE, EmployeeNation TEXT COLLATE NOCASE,
  EmployeeIdentity TEXT COLLATE NOCASE, EmployeeBirthday DATETIME, EmployeeZipCode TEXT COLLATE NOCASE,
  EmployeePhone TEXT COLLATE NOCASE, EmployeeHandset TEXT COLLATE NOCASE, EmployeeEmail TEXT COLLATE NOCASE,
  EmployeeWebSite TEXT COLLATE NOCASE, EmployeeAddress TEXT COLLATE NOCASE,
  EmployeeDiploma TEXT COLLATE NOCASE, EmployeeTechnical TEXT COLLATE NOCASE,
  EmployeePolitical TEXT COLLATE NOCASE, EmployeeWorkingDate DATETIME, EmployeeStartDate DATETIME,
  EmployeeImage BLOB, EmployeeBackground TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME, PRIMARY KEY (EmployeeId, CompanyId)
);
CREATE TABLE StockSellStorage_Roles (
  RoleId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, RoleName TEXT COLLATE NOCASE,
  CompanyInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  EmployeeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  EmployeeQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  PositionInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  DepartmentInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  RoleInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  RolePowerInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AreaInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CostModeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  TaxModeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  PayModeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductCategoryInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  UnitTypeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  WeightTypeInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CustomerInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CustomerQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProviderInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProviderQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountSummaryInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountMonthInitial BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountBalanceInitail BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockAddNew BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockPaymentUpdate BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockStoreHouseUpdate BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockAnStockItemQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockItemDetailQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockItemTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockItemProductTop10 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StockItemProviderTop10 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellAddNewByGrocery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellAndSellItemByGrocery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemDetailQueryByGrocery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemTotalQueryByGrocery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellAddNew BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellPaymentUpdate BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellStoreHouseUpdate BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellAndSellItemQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemDetailQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemProductTop10 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  SellItemCustomerTop10 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseMoveItemAddNew BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseMoveQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseMoveItemDetailQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseMoveItemTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  StoreHouseProductMove BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductQuantity BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductAlarmQuantity BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductQuantityDetailQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductQuantityTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProductQuantityAnalyze BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CostItemInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CostItemQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  TaxItemInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  TaxItemQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProfitQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemInput BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemCheck BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemDetailQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountMonthTurn BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountYearTurn BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemCashQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemSavingQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountItemAccountQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountGatherQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountTotalQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ProfitReport BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  CapitalReport BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  FinanceReport BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ChangePassword BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  Backup BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, Load BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  LogQuery BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  Help BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  ContactUs BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  RegisterNet BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  Register BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  About BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME, PRIMARY KEY (RoleId, CompanyId)
);
CREATE TABLE StockSellStorage_Positions (
  PositionId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, PositionName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (PositionId, CompanyId)
);
CREATE TABLE StockSellStorage_Departments (
  DepartmentId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, DepartmentName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (DepartmentId, CompanyId)
);
CREATE TABLE StockSellStorage_Areas (
  AreaId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, AreaName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (AreaId, CompanyId)
);
CREATE TABLE StockSellStorage_PayModes (
  PayModeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, PayModeName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (PayModeId, CompanyId)
);
CREATE TABLE StockSellStorage_CostModes (
  CostModeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, CostModeName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (CostModeId, CompanyId)
);
CREATE TABLE StockSellStorage_TaxModes (
  TaxModeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, TaxModeName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (TaxModeId, CompanyId)
);
CREATE TABLE StockSellStorage_UnitTypes (
  UnitTypeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, UnitTypeName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (UnitTypeId, CompanyId)
);
CREATE TABLE StockSellStorage_WeightTypes (
  WeightTypeId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, WeightTypeName TEXT COLLATE NOCASE,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (WeightTypeId, CompanyId)
);
CREATE TABLE StockSellStorage_ProductCategorys (
  ProductCategoryId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE,
  ProductCategoryName TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME, PRIMARY KEY (ProductCategoryId, CompanyId)
);
CREATE TABLE StockSellStorage_AccountSummarys (
  AccountSummaryId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME, PRIMARY KEY (AccountSummaryId, CompanyId)
);
CREATE TABLE StockSellStorage_Products (
  ProductId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, ProductCategoryId TEXT COLLATE NOCASE,
  UnitTypeId TEXT COLLATE NOCASE, WeightTypeId TEXT COLLATE NOCASE, AreaId TEXT COLLATE NOCASE,
  ProductName TEXT COLLATE NOCASE, ProductBatchPrice DOUBLE, ProductGroceryPrice DOUBLE, ProductPrice DOUBLE,
  ProductQuantity INT, ProductSum DOUBLE, ProductAlarmQuantity INT, ProductQuantityInputTotal INT,
  ProductSumInputTotal DOUBLE, ProductQualityDate INT, ProductWeight DOUBLE, ProductPhone TEXT COLLATE NOCASE,
  ProductLinkman TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME, PRIMARY KEY (ProductId, CompanyId)
);
CREATE TABLE StockSellStorage_StoreHouses (
  StoreHouseId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, StoreHouseName TEXT COLLATE NOCASE,
  StoreHousePhone TEXT COLLATE NOCASE, StoreHouseFax TEXT COLLATE NOCASE,
  StoreHouseZipcode TEXT COLLATE NOCASE, StoreHouseLinkman TEXT COLLATE NOCASE,
  StoreHouseLinkmanPhone TEXT COLLATE NOCASE, StoreHouseAddress TEXT COLLATE NOCASE,
  StoreHouseStartDate DATETIME, StoreHouseEndDate DATETIME,
  StoreHouseStatus BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME, PRIMARY KEY (StoreHouseId, CompanyId)
);
CREATE TABLE StockSellStorage_Customers (
  CustomerId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, CustomerName TEXT COLLATE NOCASE,
  CustomerShortName TEXT COLLATE NOCASE, CustomerLinkman TEXT COLLATE NOCASE,
  CustomerLinkmanPhone TEXT COLLATE NOCASE, CustomerMan TEXT COLLATE NOCASE,
  CustomerPhone TEXT COLLATE NOCASE, CustomerFax TEXT COLLATE NOCASE, CustomerZipcode TEXT COLLATE NOCASE,
  CustomerEmail TEXT COLLATE NOCASE, CustomerWebSite TEXT COLLATE NOCASE, CustomerAddress TEXT COLLATE NOCASE,
  CustomerBank TEXT COLLATE NOCASE, CustomerBankAccounts TEXT COLLATE NOCASE,
  CustomerTaxAccounts TEXT COLLATE NOCASE, CustomerRegistCount DOUBLE, CustomerStartDate DATETIME,
  CustomerEndDate DATETIME, CustomerStatus BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (CustomerId, CompanyId)
);
CREATE TABLE StockSellStorage_Providers (
  ProviderId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, ProviderName TEXT COLLATE NOCASE,
  ProviderShortName TEXT COLLATE NOCASE, ProviderLinkman TEXT COLLATE NOCASE,
  ProviderLinkmanPhone TEXT COLLATE NOCASE, ProviderMan TEXT COLLATE NOCASE,
  ProviderPhone TEXT COLLATE NOCASE, ProviderFax TEXT COLLATE NOCASE, ProviderZipcode TEXT COLLATE NOCASE,
  ProviderEmail TEXT COLLATE NOCASE, ProviderWebSite TEXT COLLATE NOCASE, ProviderAddress TEXT COLLATE NOCASE,
  ProviderBank TEXT COLLATE NOCASE, ProviderBankAccounts TEXT COLLATE NOCASE,
  ProviderTaxAccounts TEXT COLLATE NOCASE, ProviderRegistCount DOUBLE, ProviderStartDate DATETIME,
  ProviderEndDate DATETIME, ProviderStatus BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (ProviderId, CompanyId)
);
CREATE TABLE StockSellStorage_Stocks (
  StockId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, ProviderId TEXT COLLATE NOCASE,
  PayModeId TEXT COLLATE NOCASE, StoreHouseId TEXT COLLATE NOCASE,
  StockIsStoreHouse BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, StockStoreHouseTime DATETIME,
  StockIsPayment BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, StockPaymentTime DATETIME, StockQuantity INT,
  StockSum DOUBLE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (StockId, CompanyId)
);
CREATE TABLE StockSellStorage_StockItems (
  StockItemId TEXT COLLATE NOCASE, StockId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE,
  ProductId TEXT COLLATE NOCASE, StockItemQuantity INT, StockItemSum DOUBLE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_Sells (
  SellId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, CustomerId TEXT COLLATE NOCASE,
  PayModeId TEXT COLLATE NOCASE, StoreHouseId TEXT COLLATE NOCASE,
  SellIsStoreHouse BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, SellStoreHouseTime DATETIME,
  SellIsPayment BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, SellPaymentTime DATETIME, SellQuantity INT,
  SellSum DOUBLE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME,
  PRIMARY KEY (SellId, CompanyId)
);
CREATE TABLE StockSellStorage_SellItems (
  SellItemId TEXT COLLATE NOCASE, SellId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE,
  ProductId TEXT COLLATE NOCASE, SellItemQuantity INT, SellItemSum DOUBLE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_StoreHouseMoveItems (
  StoreHouseMoveItemId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, ProductId TEXT COLLATE NOCASE,
  StoreHouseId TEXT COLLATE NOCASE, StoreHouseMoveId TEXT COLLATE NOCASE, StoreHouseMoveItemQuantityInput INT,
  StoreHouseMoveItemQuantityOutput INT, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME
);
CREATE TABLE StockSellStorage_ProductQuantitys (
  ProductQuantityId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, ProductId TEXT COLLATE NOCASE,
  StoreHouseId TEXT COLLATE NOCASE, ProductQuantityInput INT, ProductQuantityOutput INT,
  Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_CostItems (
  CostItemId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, CostModeId TEXT COLLATE NOCASE,
  CostItemSum DOUBLE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_TaxItems (
  TaxItemId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, TaxModeId TEXT COLLATE NOCASE,
  TaxItemSum DOUBLE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_Accounts (
  AccountId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, AccountTypeName TEXT COLLATE NOCASE,
  AccountName TEXT COLLATE NOCASE, AccountDebit DOUBLE, AccountCredit DOUBLE, AccountBeginDebit DOUBLE,
  AccountBeginCredit DOUBLE, AccountBeginYearDebit DOUBLE, AccountBeginYearCredit DOUBLE,
  AccountDeCr BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, AccountGrade TEXT COLLATE NOCASE,
  AccountIsSystem BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, AccountId1 TEXT COLLATE NOCASE,
  AccountId2 TEXT COLLATE NOCASE, AccountId3 TEXT COLLATE NOCASE, AccountId4 TEXT COLLATE NOCASE,
  AccountBeginYear TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME, PRIMARY KEY (AccountId, CompanyId)
);
CREATE TABLE StockSellStorage_Accounts_History (
  AccountId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, AccountMonthDate DATETIME,
  AccountTypeName TEXT COLLATE NOCASE, AccountName TEXT COLLATE NOCASE, AccountDebit DOUBLE,
  AccountCredit DOUBLE, AccountBeginDebit DOUBLE, AccountBeginCredit DOUBLE, AccountBeginYearDebit DOUBLE,
  AccountBeginYearCredit DOUBLE, AccountDeCr BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountGrade TEXT COLLATE NOCASE, AccountIsSystem BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
  AccountId1 TEXT COLLATE NOCASE, AccountId2 TEXT COLLATE NOCASE, AccountId3 TEXT COLLATE NOCASE,
  AccountId4 TEXT COLLATE NOCASE, AccountBeginYear TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE TABLE StockSellStorage_AccountItems (
  AccountItemId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, StockSellId TEXT COLLATE NOCASE,
  AccountId TEXT COLLATE NOCASE, AccountItemDebit DOUBLE, AccountItemCredit DOUBLE,
  AccountItemIsCheck BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0, AccountItemDate DATETIME,
  AccountItemHandler TEXT COLLATE NOCASE, AccountItemChecker TEXT COLLATE NOCASE, AccountItemBalance DOUBLE,
  AccountItemMark TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, Operator TEXT COLLATE NOCASE,
  OperationTime DATETIME
);
CREATE TABLE StockSellStorage_Logs (
  LogId TEXT COLLATE NOCASE, CompanyId TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE,
  Operator TEXT COLLATE NOCASE, OperationTime DATETIME
);
CREATE INDEX ix_StockItems ON StockSellStorage_StockItems (CompanyId, StockItemId);
CREATE INDEX ix_SellItems ON StockSellStorage_SellItems (CompanyId, SellItemId);
CREATE INDEX ix_StoreHouseMoveItems ON StockSellStorage_StoreHouseMoveItems (CompanyId, StoreHouseMoveItemId);
CREATE INDEX ix_ProductQuantitys ON StockSellStorage_ProductQuantitys (CompanyId, ProductQuantityId);
CREATE INDEX ix_CostItems ON StockSellStorage_CostItems (CompanyId, CostItemId);
CREATE INDEX ix_TaxItems ON StockSellStorage_TaxItems (CompanyId, TaxItemId);
CREATE INDEX ix_Accounts_History ON StockSellStorage_Accounts_History (CompanyId, AccountId);
CREATE INDEX ix_AccountItems ON StockSellStorage_AccountItems (CompanyId, AccountItemId);
CREATE INDEX ix_Logs ON StockSellStorage_Logs (CompanyId, LogId);

-- 2. Saved queries that return rows (views, 14). Columns that two joined tables share are named
--    "Table.Column", as Jet names them; view_Employees_Companys_Roles holds the 86 powers at columns 30..115.
CREATE VIEW view_AccountItems_Accounts AS
SELECT i.AccountItemId, i.CompanyId, i.StockSellId, i.AccountId, i.AccountItemDebit, i.AccountItemCredit, i.AccountItemIsCheck, i.AccountItemDate, i.AccountItemHandler, i.AccountItemChecker, i.AccountItemBalance, i.AccountItemMark, i.Remark, i.Operator, i.OperationTime, a.AccountName
  FROM StockSellStorage_AccountItems i
  LEFT JOIN StockSellStorage_Accounts a ON a.AccountId = i.AccountId AND a.CompanyId = i.CompanyId;
CREATE VIEW view_CostItems_CostModes AS
SELECT i.CostItemId, i.CompanyId, i.CostModeId, i.CostItemSum, i.Remark, i.Operator, i.OperationTime, m.CostModeName
  FROM StockSellStorage_CostItems i
  LEFT JOIN StockSellStorage_CostModes m ON m.CostModeId = i.CostModeId AND m.CompanyId = i.CompanyId;
CREATE VIEW view_TaxItems_TaxModes AS
SELECT i.TaxItemId, i.CompanyId, i.TaxModeId, i.TaxItemSum, i.Remark, i.Operator, i.OperationTime, m.TaxModeName
  FROM StockSellStorage_TaxItems i
  LEFT JOIN StockSellStorage_TaxModes m ON m.TaxModeId = i.TaxModeId AND m.CompanyId = i.CompanyId;
CREATE VIEW view_Employees_Roles_Positions_Departments AS
SELECT e.EmployeeId, e.CompanyId, e.RoleId, e.PositionId, e.DepartmentId, e.EmployeeName, e.EmployeePassword, e.EmployeeSex, e.EmployeeNation, e.EmployeeIdentity, e.EmployeeBirthday, e.EmployeeZipCode, e.EmployeePhone, e.EmployeeHandset, e.EmployeeEmail, e.EmployeeWebSite, e.EmployeeAddress, e.EmployeeDiploma, e.EmployeeTechnical, e.EmployeePolitical, e.EmployeeWorkingDate, e.EmployeeStartDate, e.EmployeeImage, e.EmployeeBackground, e.Remark, e.Operator, e.OperationTime, r.RoleName, p.PositionName, d.DepartmentName
  FROM StockSellStorage_Employees e
  LEFT JOIN StockSellStorage_Roles r ON r.RoleId = e.RoleId AND r.CompanyId = e.CompanyId
  LEFT JOIN StockSellStorage_Positions p ON p.PositionId = e.PositionId AND p.CompanyId = e.CompanyId
  LEFT JOIN StockSellStorage_Departments d ON d.DepartmentId = e.DepartmentId AND d.CompanyId = e.CompanyId;
CREATE VIEW view_Employees_Companys_Roles AS
SELECT e.EmployeeId, e.CompanyId AS "StockSellStorage_Employees.CompanyId", e.RoleId AS "StockSellStorage_Employees.RoleId", e.PositionId, e.DepartmentId, e.EmployeeName, e.EmployeePassword, e.EmployeeSex, e.EmployeeNation, e.EmployeeIdentity, e.EmployeeBirthday, e.EmployeeZipCode, e.EmployeePhone, e.EmployeeHandset, e.EmployeeEmail, e.EmployeeWebSite, e.EmployeeAddress, e.EmployeeDiploma, e.EmployeeTechnical, e.EmployeePolitical, e.EmployeeWorkingDate, e.EmployeeStartDate, e.EmployeeImage, e.EmployeeBackground, e.Remark AS "StockSellStorage_Employees.Remark", e.Operator AS "StockSellStorage_Employees.Operator", e.OperationTime AS "StockSellStorage_Employees.OperationTime", r.RoleId AS "StockSellStorage_Roles.RoleId", r.CompanyId AS "StockSellStorage_Roles.CompanyId", r.RoleName, r.CompanyInput, r.EmployeeInput, r.EmployeeQuery, r.PositionInput, r.DepartmentInput, r.RoleInput, r.RolePowerInput, r.AreaInput, r.CostModeInput, r.TaxModeInput, r.PayModeInput, r.ProductInput, r.ProductQuery, r.ProductCategoryInput, r.UnitTypeInput, r.WeightTypeInput, r.StoreHouseInput, r.StoreHouseQuery, r.CustomerInput, r.CustomerQuery, r.ProviderInput, r.ProviderQuery, r.AccountInput, r.AccountSummaryInput, r.AccountMonthInitial, r.AccountBalanceInitail, r.StockAddNew, r.StockPaymentUpdate, r.StockStoreHouseUpdate, r.StockQuery, r.StockAnStockItemQuery, r.StockItemDetailQuery, r.StockItemTotalQuery, r.StockItemProductTop10, r.StockItemProviderTop10, r.SellAddNewByGrocery, r.SellAndSellItemByGrocery, r.SellItemDetailQueryByGrocery, r.SellItemTotalQueryByGrocery, r.SellAddNew, r.SellPaymentUpdate, r.SellStoreHouseUpdate, r.SellQuery, r.SellAndSellItemQuery, r.SellItemDetailQuery, r.SellItemTotalQuery, r.SellItemProductTop10, r.SellItemCustomerTop10, r.StoreHouseMoveItemAddNew, r.StoreHouseMoveQuery, r.StoreHouseMoveItemDetailQuery, r.StoreHouseMoveItemTotalQuery, r.StoreHouseProductMove, r.ProductQuantity, r.ProductAlarmQuantity, r.ProductQuantityDetailQuery, r.ProductQuantityTotalQuery, r.ProductQuantityAnalyze, r.CostItemInput, r.CostItemQuery, r.TaxItemInput, r.TaxItemQuery, r.ProfitQuery, r.AccountItemInput, r.AccountItemCheck, r.AccountItemDetailQuery, r.AccountItemTotalQuery, r.AccountMonthTurn, r.AccountYearTurn, r.AccountItemCashQuery, r.AccountItemSavingQuery, r.AccountItemAccountQuery, r.AccountGatherQuery, r.AccountTotalQuery, r.ProfitReport, r.CapitalReport, r.FinanceReport, r.ChangePassword, r.Backup, r.Load, r.LogQuery, r.Help, r.ContactUs, r.RegisterNet, r.Register, r.About, r.Remark AS "StockSellStorage_Roles.Remark", r.Operator AS "StockSellStorage_Roles.Operator", r.OperationTime AS "StockSellStorage_Roles.OperationTime", c.CompanyId AS "StockSellStorage_Companys.CompanyId", c.CompanyName, c.CompanyMan, c.CompanyPhone, c.CompanyFax, c.CompanyLinkman, c.CompanyLinkmanPhone, c.CompanyShortName, c.CompanyEmail, c.CompanyWebSite, c.CompanyStartDate, c.CompanyEndDate, c.CompanyAddress, c.CompanyReportHeader, c.CompanyBank, c.CompanyBankAccounts, c.CompanyTaxAccounts, c.CompanyRegistCount, c.CompanyTaxPercent, c.CompanyIsUseAccount, c.CompanyAccountMonthDate, c.CompanyStartDate1, c.Remark AS "StockSellStorage_Companys.Remark", c.Operator AS "StockSellStorage_Companys.Operator", c.OperationTime AS "StockSellStorage_Companys.OperationTime"
  FROM StockSellStorage_Employees e
  INNER JOIN StockSellStorage_Roles r ON r.RoleId = e.RoleId AND r.CompanyId = e.CompanyId
  INNER JOIN StockSellStorage_Companys c ON c.CompanyId = e.CompanyId;
CREATE VIEW view_ProductQuantitys_Products_StoreHouses AS
SELECT q.ProductQuantityId, q.CompanyId, q.ProductId, q.StoreHouseId, q.ProductQuantityInput, q.ProductQuantityOutput, q.Remark, q.Operator, q.OperationTime, p.ProductName, s.StoreHouseName
  FROM StockSellStorage_ProductQuantitys q
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = q.ProductId AND p.CompanyId = q.CompanyId
  LEFT JOIN StockSellStorage_StoreHouses s ON s.StoreHouseId = q.StoreHouseId AND s.CompanyId = q.CompanyId;
CREATE VIEW view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes AS
SELECT p.ProductId, p.CompanyId, p.ProductCategoryId, p.UnitTypeId, p.WeightTypeId, p.AreaId, p.ProductName, p.ProductBatchPrice, p.ProductGroceryPrice, p.ProductPrice, p.ProductQuantity, p.ProductSum, p.ProductAlarmQuantity, p.ProductQuantityInputTotal, p.ProductSumInputTotal, p.ProductQualityDate, p.ProductWeight, p.ProductPhone, p.ProductLinkman, p.Remark, p.Operator, p.OperationTime, a.AreaName, c.ProductCategoryName, u.UnitTypeName, w.WeightTypeName
  FROM StockSellStorage_Products p
  LEFT JOIN StockSellStorage_Areas a ON a.AreaId = p.AreaId AND a.CompanyId = p.CompanyId
  LEFT JOIN StockSellStorage_ProductCategorys c ON c.ProductCategoryId = p.ProductCategoryId AND c.CompanyId = p.CompanyId
  LEFT JOIN StockSellStorage_UnitTypes u ON u.UnitTypeId = p.UnitTypeId AND u.CompanyId = p.CompanyId
  LEFT JOIN StockSellStorage_WeightTypes w ON w.WeightTypeId = p.WeightTypeId AND w.CompanyId = p.CompanyId;
CREATE VIEW view_SellItems_Products AS
SELECT i.SellItemId, i.SellId, i.CompanyId, i.ProductId, i.SellItemQuantity, i.SellItemSum, i.Remark, i.Operator, i.OperationTime, p.ProductName
  FROM StockSellStorage_SellItems i
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = i.ProductId AND p.CompanyId = i.CompanyId;
CREATE VIEW view_StockItems_Products AS
SELECT i.StockItemId, i.StockId, i.CompanyId, i.ProductId, i.StockItemQuantity, i.StockItemSum, i.Remark, i.Operator, i.OperationTime, p.ProductName
  FROM StockSellStorage_StockItems i
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = i.ProductId AND p.CompanyId = i.CompanyId;
CREATE VIEW view_Sells_Customers_PayModes_StoreHouses AS
SELECT s.SellId, s.CompanyId, s.CustomerId, s.PayModeId, s.StoreHouseId, s.SellIsStoreHouse, s.SellStoreHouseTime, s.SellIsPayment, s.SellPaymentTime, s.SellQuantity, s.SellSum, s.Remark, s.Operator, s.OperationTime, c.CustomerName, m.PayModeName, h.StoreHouseName
  FROM StockSellStorage_Sells s
  LEFT JOIN StockSellStorage_Customers c ON c.CustomerId = s.CustomerId AND c.CompanyId = s.CompanyId
  LEFT JOIN StockSellStorage_PayModes m ON m.PayModeId = s.PayModeId AND m.CompanyId = s.CompanyId
  LEFT JOIN StockSellStorage_StoreHouses h ON h.StoreHouseId = s.StoreHouseId AND h.CompanyId = s.CompanyId;
CREATE VIEW view_Stocks_Providers_PayModes_StoreHouses AS
SELECT s.StockId, s.CompanyId, s.ProviderId, s.PayModeId, s.StoreHouseId, s.StockIsStoreHouse, s.StockStoreHouseTime, s.StockIsPayment, s.StockPaymentTime, s.StockQuantity, s.StockSum, s.Remark, s.Operator, s.OperationTime, v.ProviderName, m.PayModeName, h.StoreHouseName
  FROM StockSellStorage_Stocks s
  LEFT JOIN StockSellStorage_Providers v ON v.ProviderId = s.ProviderId AND v.CompanyId = s.CompanyId
  LEFT JOIN StockSellStorage_PayModes m ON m.PayModeId = s.PayModeId AND m.CompanyId = s.CompanyId
  LEFT JOIN StockSellStorage_StoreHouses h ON h.StoreHouseId = s.StoreHouseId AND h.CompanyId = s.CompanyId;
CREATE VIEW view_StockItems_Stocks_Products_Providers AS
SELECT i.StockItemId, i.StockId AS "StockSellStorage_StockItems.StockId", i.CompanyId AS "StockSellStorage_StockItems.CompanyId", i.ProductId, i.StockItemQuantity, i.StockItemSum, i.Remark AS "StockSellStorage_StockItems.Remark", i.Operator AS "StockSellStorage_StockItems.Operator", i.OperationTime AS "StockSellStorage_StockItems.OperationTime", p.ProductName, s.StockId AS "StockSellStorage_Stocks.StockId", s.CompanyId AS "StockSellStorage_Stocks.CompanyId", s.ProviderId, s.PayModeId, s.StoreHouseId, s.StockIsStoreHouse, s.StockStoreHouseTime, s.StockIsPayment, s.StockPaymentTime, s.StockQuantity, s.StockSum, s.Remark AS "StockSellStorage_Stocks.Remark", s.Operator AS "StockSellStorage_Stocks.Operator", s.OperationTime AS "StockSellStorage_Stocks.OperationTime", v.ProviderName
  FROM StockSellStorage_StockItems i
  INNER JOIN StockSellStorage_Stocks s ON s.StockId = i.StockId AND s.CompanyId = i.CompanyId
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = i.ProductId AND p.CompanyId = i.CompanyId
  LEFT JOIN StockSellStorage_Providers v ON v.ProviderId = s.ProviderId AND v.CompanyId = s.CompanyId;
CREATE VIEW view_SellItems_Sells_Products_Customers AS
SELECT i.SellItemId, i.SellId AS "StockSellStorage_SellItems.SellId", i.CompanyId AS "StockSellStorage_SellItems.CompanyId", i.ProductId, i.SellItemQuantity, i.SellItemSum, i.Remark AS "StockSellStorage_SellItems.Remark", i.Operator AS "StockSellStorage_SellItems.Operator", i.OperationTime AS "StockSellStorage_SellItems.OperationTime", p.ProductName, s.SellId AS "StockSellStorage_Sells.SellId", s.CompanyId AS "StockSellStorage_Sells.CompanyId", s.CustomerId, s.PayModeId, s.StoreHouseId, s.SellIsStoreHouse, s.SellStoreHouseTime, s.SellIsPayment, s.SellPaymentTime, s.SellQuantity, s.SellSum, s.Remark AS "StockSellStorage_Sells.Remark", s.Operator AS "StockSellStorage_Sells.Operator", s.OperationTime AS "StockSellStorage_Sells.OperationTime", c.CustomerName
  FROM StockSellStorage_SellItems i
  INNER JOIN StockSellStorage_Sells s ON s.SellId = i.SellId AND s.CompanyId = i.CompanyId
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = i.ProductId AND p.CompanyId = i.CompanyId
  LEFT JOIN StockSellStorage_Customers c ON c.CustomerId = s.CustomerId AND c.CompanyId = s.CompanyId;
CREATE VIEW view_StoreHouseMoveItems_StoreHouses_Products AS
SELECT m.StoreHouseMoveItemId, m.CompanyId, m.ProductId, m.StoreHouseId, m.StoreHouseMoveId, m.StoreHouseMoveItemQuantityInput, m.StoreHouseMoveItemQuantityOutput, m.Remark, m.Operator, m.OperationTime, h.StoreHouseName, p.ProductName
  FROM StockSellStorage_StoreHouseMoveItems m
  LEFT JOIN StockSellStorage_StoreHouses h ON h.StoreHouseId = m.StoreHouseId AND h.CompanyId = m.CompanyId
  LEFT JOIN StockSellStorage_Products p ON p.ProductId = m.ProductId AND p.CompanyId = m.CompanyId;

-- 3. Saved queries called by name (CommandType.StoredProcedure, 36). Jet keeps them inside the database file;
--    so does this table. Parameters bind by position: @p1 is the first parameter the code passes, @p2 the second...
CREATE TABLE Jet_SavedQueries (QueryName TEXT COLLATE NOCASE PRIMARY KEY, QueryText TEXT);
INSERT INTO Jet_SavedQueries (QueryName, QueryText) VALUES
 ('sp_AccountItems_InsertAnAccountItem',
  'INSERT INTO StockSellStorage_AccountItems (AccountItemId, CompanyId, StockSellId, AccountId, AccountItemDebit, AccountItemCredit, AccountItemIsCheck, AccountItemDate, AccountItemHandler, AccountItemChecker, AccountItemBalance, AccountItemMark, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)'),
 ('sp_AccountItems_UpdateIsCheck',
  'UPDATE StockSellStorage_AccountItems SET AccountItemIsCheck = 1, AccountItemChecker = @p3, Operator = @p4, OperationTime = @p5 WHERE StockSellId = @p1 AND CompanyId = @p2'),
 ('sp_AccountItems_History_InsertAnAccounts',
  'INSERT INTO StockSellStorage_Accounts_History (AccountId, CompanyId, AccountMonthDate, AccountTypeName, AccountName, AccountDebit, AccountCredit, AccountBeginDebit, AccountBeginCredit, AccountBeginYearDebit, AccountBeginYearCredit, AccountDeCr, AccountGrade, AccountIsSystem, AccountId1, AccountId2, AccountId3, AccountId4, AccountBeginYear, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22)'),
 ('sp_Accounts_UpdateBeginYearAccount',
  'UPDATE StockSellStorage_Accounts SET AccountBeginYearDebit = AccountBeginDebit, AccountBeginYearCredit = AccountBeginCredit WHERE CompanyId = @p1'),
 ('sp_Accounts_ClearAll',
  'UPDATE StockSellStorage_Accounts SET AccountDebit = 0, AccountCredit = 0, AccountBeginDebit = 0, AccountBeginCredit = 0, AccountBeginYearDebit = 0, AccountBeginYearCredit = 0 WHERE CompanyId = @p1'),
 ('sp_AccountItems_DeleteAll',
  'DELETE FROM StockSellStorage_AccountItems WHERE CompanyId = @p1'),
 ('sp_CostItems_DeleteAll',
  'DELETE FROM StockSellStorage_CostItems WHERE CompanyId = @p1'),
 ('sp_ProductQuantitys_DeleteAll',
  'DELETE FROM StockSellStorage_ProductQuantitys WHERE CompanyId = @p1'),
 ('sp_SellItems_DeleteAll',
  'DELETE FROM StockSellStorage_SellItems WHERE CompanyId = @p1'),
 ('sp_Sells_DeleteAll',
  'DELETE FROM StockSellStorage_Sells WHERE CompanyId = @p1'),
 ('sp_StockItems_DeleteAll',
  'DELETE FROM StockSellStorage_StockItems WHERE CompanyId = @p1'),
 ('sp_Stocks_DeleteAll',
  'DELETE FROM StockSellStorage_Stocks WHERE CompanyId = @p1'),
 ('sp_StoreHouseMoveItems_DeleteAll',
  'DELETE FROM StockSellStorage_StoreHouseMoveItems WHERE CompanyId = @p1'),
 ('sp_TaxItems_DeleteAll',
  'DELETE FROM StockSellStorage_TaxItems WHERE CompanyId = @p1'),
 ('sp_Accounts_History_DeleteAll',
  'DELETE FROM StockSellStorage_Accounts_History WHERE CompanyId = @p1'),
 ('sp_Products_ClearAll',
  'UPDATE StockSellStorage_Products SET ProductQuantity = 0, ProductSum = 0, ProductPrice = 0, ProductQuantityInputTotal = 0, ProductSumInputTotal = 0 WHERE CompanyId = @p1'),
 ('sp_CostItems_InsertAnCostItem',
  'INSERT INTO StockSellStorage_CostItems (CostItemId, CompanyId, CostModeId, CostItemSum, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)'),
 ('sp_TaxItems_InsertAnTaxItem',
  'INSERT INTO StockSellStorage_TaxItems (TaxItemId, CompanyId, TaxModeId, TaxItemSum, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)'),
 ('sp_Companys_UpdateCompanyAccountMonthDate',
  'UPDATE StockSellStorage_Companys SET CompanyAccountMonthDate = @p1, Operator = @p3, OperationTime = @p4 WHERE CompanyId = @p2'),
 ('sp_Companys_UpdateStartDate1',
  'UPDATE StockSellStorage_Companys SET CompanyStartDate1 = @p1, Operator = @p3, OperationTime = @p4 WHERE CompanyId = @p2'),
 ('sp_Employees_UpdateEmployeeBackGroundImage',
  'UPDATE StockSellStorage_Employees SET EmployeeBackground = @p3 WHERE EmployeeId = @p1 AND CompanyId = @p2'),
 ('sp_Employees_GetEmployeeByIdPassword',
  'SELECT * FROM StockSellStorage_Employees WHERE CompanyId = @p1 AND EmployeeId = @p2 AND EmployeePassword = @p3'),
 ('sp_Employees_UpdateEmployeePassword',
  'UPDATE StockSellStorage_Employees SET EmployeePassword = @p3, Operator = @p4, OperationTime = @p5 WHERE CompanyId = @p1 AND EmployeeId = @p2'),
 ('sp_Logs_DeleteLogs',
  'DELETE FROM StockSellStorage_Logs WHERE CompanyId = @p1'),
 ('sp_Logs_InsertAnLog',
  'INSERT INTO StockSellStorage_Logs (LogId, CompanyId, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5)'),
 ('sp_ProductQuantitys_InsertAnProductQuantity',
  'INSERT INTO StockSellStorage_ProductQuantitys (ProductQuantityId, CompanyId, ProductId, StoreHouseId, ProductQuantityInput, ProductQuantityOutput, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)'),
 ('sp_ProductQuantitys_GetProductQuantityByStoreHouseId',
  'SELECT ProductId, SUM(ProductQuantityInput) AS ProductQuantityInput, SUM(ProductQuantityOutput) AS ProductQuantityOutput FROM StockSellStorage_ProductQuantitys WHERE CompanyId = @p1 AND StoreHouseId = @p2 GROUP BY ProductId ORDER BY ProductId'),
 ('sp_Products_UpdateAnProductQuantityByStocks',
  'UPDATE StockSellStorage_Products SET ProductQuantity = IFNULL(ProductQuantity, 0) + @p3, ProductSum = IFNULL(ProductSum, 0) + @p4, ProductQuantityInputTotal = IFNULL(ProductQuantityInputTotal, 0) + @p3, ProductSumInputTotal = IFNULL(ProductSumInputTotal, 0) + @p4 WHERE ProductId = @p1 AND CompanyId = @p2'),
 ('sp_Products_UpdateAnProductQuantityBySells',
  'UPDATE StockSellStorage_Products SET ProductQuantity = IFNULL(ProductQuantity, 0) + @p3, ProductSum = IFNULL(ProductSum, 0) + @p4 WHERE ProductId = @p1 AND CompanyId = @p2'),
 ('sp_SellItems_InsertAnSellItem',
  'INSERT INTO StockSellStorage_SellItems (SellItemId, SellId, CompanyId, ProductId, SellItemQuantity, SellItemSum, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)'),
 ('sp_StockItems_InsertAnStockItem',
  'INSERT INTO StockSellStorage_StockItems (StockItemId, StockId, CompanyId, ProductId, StockItemQuantity, StockItemSum, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)'),
 ('sp_Sells_UpdateIsPayment',
  'UPDATE StockSellStorage_Sells SET SellIsPayment = 1, SellPaymentTime = @p3, PayModeId = @p4 WHERE SellId = @p1 AND CompanyId = @p2'),
 ('sp_Sells_UpdateIsStoreHouse',
  'UPDATE StockSellStorage_Sells SET SellIsStoreHouse = 1, SellStoreHouseTime = @p3, StoreHouseId = @p4 WHERE SellId = @p1 AND CompanyId = @p2'),
 ('sp_Stocks_UpdateIsPayment',
  'UPDATE StockSellStorage_Stocks SET StockIsPayment = 1, StockPaymentTime = @p3, PayModeId = @p4 WHERE StockId = @p1 AND CompanyId = @p2'),
 ('sp_Stocks_UpdateIsStoreHouse',
  'UPDATE StockSellStorage_Stocks SET StockIsStoreHouse = 1, StockStoreHouseTime = @p3, StoreHouseId = @p4 WHERE StockId = @p1 AND CompanyId = @p2'),
 ('sp_StoreHouseMoveItems_InsertAnStoreHouseMoveItem',
  'INSERT INTO StockSellStorage_StoreHouseMoveItems (StoreHouseMoveItemId, CompanyId, ProductId, StoreHouseId, StoreHouseMoveId, StoreHouseMoveItemQuantityInput, StoreHouseMoveItemQuantityOutput, Remark, Operator, OperationTime) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)');

-- 4. Seed rows: company 0000 (accounting month = the current month), its role with every power, the login
--    employee, a position and a department, pay modes, tax modes, the retail customer, a warehouse and the
--    system accounts the forms post to.
INSERT INTO StockSellStorage_Companys (CompanyId, CompanyName, CompanyShortName, CompanyStartDate, CompanyEndDate, CompanyReportHeader, CompanyRegistCount, CompanyTaxPercent, CompanyIsUseAccount, CompanyAccountMonthDate, CompanyStartDate1, Remark, Operator, OperationTime)
VALUES ('0000', '示例科技有限公司', '示例科技', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '示例科技有限公司', 0, 17, 1,
        strftime('%Y-%m-01 00:00:00', 'now', 'localtime'), strftime('%Y-%m-01 00:00:00', 'now', 'localtime'), '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_Positions VALUES ('0001', '0000', '经理', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_Departments VALUES ('0001', '0000', '办公室', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_Roles (RoleId, CompanyId, RoleName, Remark, Operator, OperationTime) VALUES ('0001', '0000', '系统管理员', '', '0001', '2000-01-01 00:00:00');
UPDATE StockSellStorage_Roles SET CompanyInput = 1, EmployeeInput = 1, EmployeeQuery = 1, PositionInput = 1, DepartmentInput = 1, RoleInput = 1, RolePowerInput = 1, AreaInput = 1, CostModeInput = 1, TaxModeInput = 1, PayModeInput = 1, ProductInput = 1, ProductQuery = 1, ProductCategoryInput = 1, UnitTypeInput = 1, WeightTypeInput = 1, StoreHouseInput = 1, StoreHouseQuery = 1, CustomerInput = 1, CustomerQuery = 1, ProviderInput = 1, ProviderQuery = 1, AccountInput = 1, AccountSummaryInput = 1, AccountMonthInitial = 1, AccountBalanceInitail = 1, StockAddNew = 1, StockPaymentUpdate = 1, StockStoreHouseUpdate = 1, StockQuery = 1, StockAnStockItemQuery = 1, StockItemDetailQuery = 1, StockItemTotalQuery = 1, StockItemProductTop10 = 1, StockItemProviderTop10 = 1, SellAddNewByGrocery = 1, SellAndSellItemByGrocery = 1, SellItemDetailQueryByGrocery = 1, SellItemTotalQueryByGrocery = 1, SellAddNew = 1, SellPaymentUpdate = 1, SellStoreHouseUpdate = 1, SellQuery = 1, SellAndSellItemQuery = 1, SellItemDetailQuery = 1, SellItemTotalQuery = 1, SellItemProductTop10 = 1, SellItemCustomerTop10 = 1, StoreHouseMoveItemAddNew = 1, StoreHouseMoveQuery = 1, StoreHouseMoveItemDetailQuery = 1, StoreHouseMoveItemTotalQuery = 1, StoreHouseProductMove = 1, ProductQuantity = 1, ProductAlarmQuantity = 1, ProductQuantityDetailQuery = 1, ProductQuantityTotalQuery = 1, ProductQuantityAnalyze = 1, CostItemInput = 1, CostItemQuery = 1, TaxItemInput = 1, TaxItemQuery = 1, ProfitQuery = 1, AccountItemInput = 1, AccountItemCheck = 1, AccountItemDetailQuery = 1, AccountItemTotalQuery = 1, AccountMonthTurn = 1, AccountYearTurn = 1, AccountItemCashQuery = 1, AccountItemSavingQuery = 1, AccountItemAccountQuery = 1, AccountGatherQuery = 1, AccountTotalQuery = 1, ProfitReport = 1, CapitalReport = 1, FinanceReport = 1, ChangePassword = 1, Backup = 1, Load = 1, LogQuery = 1, Help = 1, ContactUs = 1, RegisterNet = 1, Register = 1, About = 1 WHERE RoleId = '0001' AND CompanyId = '0000';
INSERT INTO StockSellStorage_Employees (EmployeeId, CompanyId, RoleId, PositionId, DepartmentId, EmployeeName, EmployeePassword, EmployeeSex, EmployeeBirthday, EmployeeWorkingDate, EmployeeStartDate, EmployeeBackground, Remark, Operator, OperationTime)
VALUES ('0001', '0000', '0001', '0001', '0001', '张三', '7C4A8D09CA3762AF61E59520943DC26494F8941B', '男', '1980-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_PayModes VALUES ('0001', '0000', '现金', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_PayModes VALUES ('0002', '0000', '银行存款', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_TaxModes VALUES ('0001', '0000', '增值税', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_TaxModes VALUES ('0002', '0000', '所得税', '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_Customers (CustomerId, CompanyId, CustomerName, CustomerShortName, CustomerRegistCount, CustomerStartDate, CustomerEndDate, CustomerStatus, Remark, Operator, OperationTime)
VALUES ('0001', '0000', '零售客户', '零售', 0, '2000-01-01 00:00:00', '2099-12-31 00:00:00', 1, '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_StoreHouses (StoreHouseId, CompanyId, StoreHouseName, StoreHouseStartDate, StoreHouseEndDate, StoreHouseStatus, Remark, Operator, OperationTime)
VALUES ('0001', '0000', '总仓库', '2000-01-01 00:00:00', '2099-12-31 00:00:00', 1, '', '0001', '2000-01-01 00:00:00');
INSERT INTO StockSellStorage_Accounts (AccountId, CompanyId, AccountTypeName, AccountName, AccountDebit, AccountCredit, AccountBeginDebit, AccountBeginCredit, AccountBeginYearDebit, AccountBeginYearCredit, AccountDeCr, AccountGrade, AccountIsSystem, AccountId1, AccountId2, AccountId3, AccountId4, AccountBeginYear, Remark, Operator, OperationTime) VALUES
 ('101',      '0000', '资产', '现金',                         0,0,0,0,0,0, 0, '1', 1, '101', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('102',      '0000', '资产', '银行存款',                     0,0,0,0,0,0, 0, '1', 1, '102', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('122',      '0000', '资产', '应收账款',                     0,0,0,0,0,0, 0, '1', 1, '122', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('131',      '0000', '资产', '商品采购',                     0,0,0,0,0,0, 0, '1', 1, '131', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('135',      '0000', '资产', '库存商品',                     0,0,0,0,0,0, 0, '1', 1, '135', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('204',      '0000', '负债', '应付账款',                     0,0,0,0,0,0, 0, '1', 1, '204', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('221',      '0000', '负债', '应交税金',                     0,0,0,0,0,0, 0, '1', 1, '221', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('22101',    '0000', '负债', '应交税金-应交增值税',          0,0,0,0,0,0, 0, '2', 1, '221', '01', '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('22101001', '0000', '负债', '应交税金-应交增值税-进项税额', 0,0,0,0,0,0, 0, '3', 1, '221', '01', '001', '', '', '', '0001', '2000-01-01 00:00:00'),
 ('22101002', '0000', '负债', '应交税金-应交增值税-销项税额', 0,0,0,0,0,0, 0, '3', 1, '221', '01', '002', '', '', '', '0001', '2000-01-01 00:00:00'),
 ('22101003', '0000', '负债', '应交税金-应交增值税-已交税金', 0,0,0,0,0,0, 0, '3', 1, '221', '01', '003', '', '', '', '0001', '2000-01-01 00:00:00'),
 ('501',      '0000', '损益', '商品销售收入',                 0,0,0,0,0,0, 0, '1', 1, '501', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('511',      '0000', '损益', '商品销售成本',                 0,0,0,0,0,0, 0, '1', 1, '511', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('517',      '0000', '损益', '经营费用',                     0,0,0,0,0,0, 0, '1', 1, '517', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('551',      '0000', '损益', '管理费用',                     0,0,0,0,0,0, 0, '1', 1, '551', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00'),
 ('555',      '0000', '损益', '财务费用',                     0,0,0,0,0,0, 0, '1', 1, '555', '',   '',    '', '', '', '0001', '2000-01-01 00:00:00');

COMMIT;
