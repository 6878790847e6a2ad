namespace StockSellStorageClient {
    public partial class StockSellStorageClientDatabase : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class StockSellStorage_PositionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPositionId;

            private global::System.Data.DataColumn columnCompanyId;

            private global::System.Data.DataColumn columnPositionName;

            private global::System.Data.DataColumn columnRemark;

            private global::System.Data.DataColumn columnOperator;

            private global::System.Data.DataColumn columnOperationTime;

            internal StockSellStorage_PositionsDataTable() : 
                    base("StockSellStorage_Positions") {
                this.InitClass();
            }
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowChanged;
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowChanging;
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowDeleted;
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowDeleting;
        }

        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["StockSellStorage_Positions"] != null)) {
                base.Tables.Add(new StockSellStorage_PositionsDataTable(ds.Tables["StockSellStorage_Positions"]));
            }
            if ((ds.Tables["StockSellStorage_Departments"] != null)) {
                base.Tables.Add(new StockSellStorage_DepartmentsDataTable(ds.Tables["StockSellStorage_Departments"]));
            }
            if ((ds.Tables["StockSellStorage_Areas"] != null)) {
                base.Tables.Add(new StockSellStorage_AreasDataTable(ds.Tables["StockSellStorage_Areas"]));
            }
            if ((ds.Tables["StockSellStorage_PayModes"] != null)) {
                base.Tables.Add(new StockSellStorage_PayModesDataTable(ds.Tables["StockSellStorage_PayModes"]));
            }
            if ((ds.Tables["StockSellStorage_StoreHouses"] != null)) {
                base.Tables.Add(new StockSellStorage_StoreHousesDataTable(ds.Tables["StockSellStorage_StoreHouses"]));
            }
            if ((ds.Tables["StockSellStorage_Customers"] != null)) {
                base.Tables.Add(new StockSellStorage_CustomersDataTable(ds.Tables["StockSellStorage_Customers"]));
            }
            if ((ds.Tables["StockSellStorage_Providers"] != null)) {
                base.Tables.Add(new StockSellStorage_ProvidersDataTable(ds.Tables["StockSellStorage_Providers"]));
            }
            if ((ds.Tables["StockSellStorage_ProductCategorys"] != null)) {
                base.Tables.Add(new StockSellStorage_ProductCategorysDataTable(ds.Tables["StockSellStorage_ProductCategorys"]));
            }
            if ((ds.Tables["StockSellStorage_UnitTypes"] != null)) {
                base.Tables.Add(new StockSellStorage_UnitTypesDataTable(ds.Tables["StockSellStorage_UnitTypes"]));
            }
            if ((ds.Tables["StockSellStorage_WeightTypes"] != null)) {
                base.Tables.Add(new StockSellStorage_WeightTypesDataTable(ds.Tables["StockSellStorage_WeightTypes"]));
            }
            if ((ds.Tables["StockSellStorage_StockItems"] != null)) {
                base.Tables.Add(new StockSellStorage_StockItemsDataTable(ds.Tables["StockSellStorage_StockItems"]));
            }
            if ((ds.Tables["view_StockItems_Products"] != null)) {
                base.Tables.Add(new view_StockItems_ProductsDataTable(ds.Tables["view_StockItems_Products"]));
            }
            if ((ds.Tables["StockSellStorage_Products"] != null)) {
                base.Tables.Add(new StockSellStorage_ProductsDataTable(ds.Tables["StockSellStorage_Products"]));
            }
            if ((ds.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"] != null)) {
                base.Tables.Add(new view_Products_Areas_ProductCategorys_UnitTypes_WeightTypesDataTable(ds.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"]));
            }
            if ((ds.Tables["view_Stocks_Providers_PayModes_StoreHouses"] != null)) {
                base.Tables.Add(new view_Stocks_Providers_PayModes_StoreHousesDataTable(ds.Tables["view_Stocks_Providers_PayModes_StoreHouses"]));
            }
            if ((ds.Tables["view_StockItems_Stocks_Products_Providers"] != null)) {
                base.Tables.Add(new view_StockItems_Stocks_Products_ProvidersDataTable(ds.Tables["view_StockItems_Stocks_Products_Providers"]));
            }
            if ((ds.Tables["StockSellStorage_SellItems"] != null)) {
                base.Tables.Add(new StockSellStorage_SellItemsDataTable(ds.Tables["StockSellStorage_SellItems"]));
            }
            if ((ds.Tables["view_SellItems_Products"] != null)) {
                base.Tables.Add(new view_SellItems_ProductsDataTable(ds.Tables["view_SellItems_Products"]));
            }
            if ((ds.Tables["view_Sells_Customers_PayModes_StoreHouses"] != null)) {
                base.Tables.Add(new view_Sells_Customers_PayModes_StoreHousesDataTable(ds.Tables["view_Sells_Customers_PayModes_StoreHouses"]));
            }
            if ((ds.Tables["view_SellItems_Sells_Products_Customers"] != null)) {
                base.Tables.Add(new view_SellItems_Sells_Products_CustomersDataTable(ds.Tables["view_SellItems_Sells_Products_Customers"]));
            }
            if ((ds.Tables["StockSellStorage_Companys"] != null)) {
                base.Tables.Add(new StockSellStorage_CompanysDataTable(ds.Tables["StockSellStorage_Companys"]));
            }
            if ((ds.Tables["StockSellStorage_CostModes"] != null)) {
                base.Tables.Add(new StockSellStorage_CostModesDataTable(ds.Tables["StockSellStorage_CostModes"]));
            }
            if ((ds.Tables["view_CostItems_CostModes"] != null)) {
                base.Tables.Add(new view_CostItems_CostModesDataTable(ds.Tables["view_CostItems_CostModes"]));
            }
            if ((ds.Tables["StockSellStorage_TaxModes"] != null)) {
                base.Tables.Add(new StockSellStorage_TaxModesDataTable(ds.Tables["StockSellStorage_TaxModes"]));
            }
            if ((ds.Tables["view_TaxItems_TaxModes"] != null)) {
                base.Tables.Add(new view_TaxItems_TaxModesDataTable(ds.Tables["view_TaxItems_TaxModes"]));
            }
            if ((ds.Tables["StockSellStorage_AccountSummarys"] != null)) {
                base.Tables.Add(new StockSellStorage_AccountSummarysDataTable(ds.Tables["StockSellStorage_AccountSummarys"]));
            }
            if ((ds.Tables["StockSellStorage_Roles"] != null)) {
                base.Tables.Add(new StockSellStorage_RolesDataTable(ds.Tables["StockSellStorage_Roles"]));
            }
            if ((ds.Tables["StockSellStorage_Employees"] != null)) {
                base.Tables.Add(new StockSellStorage_EmployeesDataTable(ds.Tables["StockSellStorage_Employees"]));
            }
            if ((ds.Tables["view_Employees_Roles_Positions_Departments"] != null)) {
                base.Tables.Add(new view_Employees_Roles_Positions_DepartmentsDataTable(ds.Tables["view_Employees_Roles_Positions_Departments"]));
            }
            if ((ds.Tables["StockSellStorage_Accounts"] != null)) {
                base.Tables.Add(new StockSellStorage_AccountsDataTable(ds.Tables["StockSellStorage_Accounts"]));
            }
            if ((ds.Tables["view_StoreHouseMoveItems_StoreHouses_Products"] != null)) {
                base.Tables.Add(new view_StoreHouseMoveItems_StoreHouses_ProductsDataTable(ds.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]));
            }
            if ((ds.Tables["view_ProductQuantitys_Products_StoreHouses"] != null)) {
                base.Tables.Add(new view_ProductQuantitys_Products_StoreHousesDataTable(ds.Tables["view_ProductQuantitys_Products_StoreHouses"]));
            }
            if ((ds.Tables["view_AccountItems_Accounts"] != null)) {
                base.Tables.Add(new view_AccountItems_AccountsDataTable(ds.Tables["view_AccountItems_Accounts"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        internal void InitVars() {
            this.tableStockSellStorage_Positions = ((StockSellStorage_PositionsDataTable)(base.Tables["StockSellStorage_Positions"]));
            if ((this.tableStockSellStorage_Positions != null)) {
                this.tableStockSellStorage_Positions.InitVars();
            }
            this.tableStockSellStorage_Departments = ((StockSellStorage_DepartmentsDataTable)(base.Tables["StockSellStorage_Departments"]));
            if ((this.tableStockSellStorage_Departments != null)) {
                this.tableStockSellStorage_Departments.InitVars();
            }
            this.tableStockSellStorage_Areas = ((StockSellStorage_AreasDataTable)(base.Tables["StockSellStorage_Areas"]));
            if ((this.tableStockSellStorage_Areas != null)) {
                this.tableStockSellStorage_Areas.InitVars();
            }
            this.tableStockSellStorage_PayModes = ((StockSellStorage_PayModesDataTable)(base.Tables["StockSellStorage_PayModes"]));
            if ((this.tableStockSellStorage_PayModes != null)) {
                this.tableStockSellStorage_PayModes.InitVars();
            }
            this.tableStockSellStorage_StoreHouses = ((StockSellStorage_StoreHousesDataTable)(base.Tables["StockSellStorage_StoreHouses"]));
            if ((this.tableStockSellStorage_StoreHouses != null)) {
                this.tableStockSellStorage_StoreHouses.InitVars();
            }
            this.tableStockSellStorage_Customers = ((StockSellStorage_CustomersDataTable)(base.Tables["StockSellStorage_Customers"]));
            if ((this.tableStockSellStorage_Customers != null)) {
                this.tableStockSellStorage_Customers.InitVars();
            }
            this.tableStockSellStorage_Providers = ((StockSellStorage_ProvidersDataTable)(base.Tables["StockSellStorage_Providers"]));
            if ((this.tableStockSellStorage_Providers != null)) {
                this.tableStockSellStorage_Providers.InitVars();
            }
            this.tableStockSellStorage_ProductCategorys = ((StockSellStorage_ProductCategorysDataTable)(base.Tables["StockSellStorage_ProductCategorys"]));
            if ((this.tableStockSellStorage_ProductCategorys != null)) {
                this.tableStockSellStorage_ProductCategorys.InitVars();
            }
            this.tableStockSellStorage_UnitTypes = ((StockSellStorage_UnitTypesDataTable)(base.Tables["StockSellStorage_UnitTypes"]));
            if ((this.tableStockSellStorage_UnitTypes != null)) {
                this.tableStockSellStorage_UnitTypes.InitVars();
            }
            this.tableStockSellStorage_WeightTypes = ((StockSellStorage_WeightTypesDataTable)(base.Tables["StockSellStorage_WeightTypes"]));
            if ((this.tableStockSellStorage_WeightTypes != null)) {
                this.tableStockSellStorage_WeightTypes.InitVars();
            }
            this.tableStockSellStorage_StockItems = ((StockSellStorage_StockItemsDataTable)(base.Tables["StockSellStorage_StockItems"]));
            if ((this.tableStockSellStorage_StockItems != null)) {
                this.tableStockSellStorage_StockItems.InitVars();
            }
            this.tableview_StockItems_Products = ((view_StockItems_ProductsDataTable)(base.Tables["view_StockItems_Products"]));
            if ((this.tableview_StockItems_Products != null)) {
                this.tableview_StockItems_Products.InitVars();
            }
            this.tableStockSellStorage_Products = ((StockSellStorage_ProductsDataTable)(base.Tables["StockSellStorage_Products"]));
            if ((this.tableStockSellStorage_Products != null)) {
                this.tableStockSellStorage_Products.InitVars();
            }
            this.tableview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes = ((view_Products_Areas_ProductCategorys_UnitTypes_WeightTypesDataTable)(base.Tables["view_Products_Areas_ProductCategorys_UnitTypes_WeightTypes"]));
            if ((this.tableview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes != null)) {
                this.tableview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes.InitVars();
            }
            this.tableview_Stocks_Providers_PayModes_StoreHouses = ((view_Stocks_Providers_PayModes_StoreHousesDataTable)(base.Tables["view_Stocks_Providers_PayModes_StoreHouses"]));
            if ((this.tableview_Stocks_Providers_PayModes_StoreHouses != null)) {
                this.tableview_Stocks_Providers_PayModes_StoreHouses.InitVars();
            }
            this.tableview_StockItems_Stocks_Products_Providers = ((view_StockItems_Stocks_Products_ProvidersDataTable)(base.Tables["view_StockItems_Stocks_Products_Providers"]));
            if ((this.tableview_StockItems_Stocks_Products_Providers != null)) {
                this.tableview_StockItems_Stocks_Products_Providers.InitVars();
            }
            this.tableStockSellStorage_SellItems = ((StockSellStorage_SellItemsDataTable)(base.Tables["StockSellStorage_SellItems"]));
            if ((this.tableStockSellStorage_SellItems != null)) {
                this.tableStockSellStorage_SellItems.InitVars();
            }
            this.tableview_SellItems_Products = ((view_SellItems_ProductsDataTable)(base.Tables["view_SellItems_Products"]));
            if ((this.tableview_SellItems_Products != null)) {
                this.tableview_SellItems_Products.InitVars();
            }
            this.tableview_Sells_Customers_PayModes_StoreHouses = ((view_Sells_Customers_PayModes_StoreHousesDataTable)(base.Tables["view_Sells_Customers_PayModes_StoreHouses"]));
            if ((this.tableview_Sells_Customers_PayModes_StoreHouses != null)) {
                this.tableview_Sells_Customers_PayModes_StoreHouses.InitVars();
            }
            this.tableview_SellItems_Sells_Products_Customers = ((view_SellItems_Sells_Products_CustomersDataTable)(base.Tables["view_SellItems_Sells_Products_Customers"]));
            if ((this.tableview_SellItems_Sells_Products_Customers != null)) {
                this.tableview_SellItems_Sells_Products_Customers.InitVars();
            }
            this.tableStockSellStorage_Companys = ((StockSellStorage_CompanysDataTable)(base.Tables["StockSellStorage_Companys"]));
            if ((this.tableStockSellStorage_Companys != null)) {
                this.tableStockSellStorage_Companys.InitVars();
            }
            this.tableStockSellStorage_CostModes = ((StockSellStorage_CostModesDataTable)(base.Tables["StockSellStorage_CostModes"]));
            if ((this.tableStockSellStorage_CostModes != null)) {
                this.tableStockSellStorage_CostModes.InitVars();
            }
            this.tableview_CostItems_CostModes = ((view_CostItems_CostModesDataTable)(base.Tables["view_CostItems_CostModes"]));
            if ((this.tableview_CostItems_CostModes != null)) {
                this.tableview_CostItems_CostModes.InitVars();
            }
            this.tableStockSellStorage_TaxModes = ((StockSellStorage_TaxModesDataTable)(base.Tables["StockSellStorage_TaxModes"]));
            if ((this.tableStockSellStorage_TaxModes != null)) {
                this.tableStockSellStorage_TaxModes.InitVars();
            }
            this.tableview_TaxItems_TaxModes = ((view_TaxItems_TaxModesDataTable)(base.Tables["view_TaxItems_TaxModes"]));
            if ((this.tableview_TaxItems_TaxModes != null)) {
                this.tableview_TaxItems_TaxModes.InitVars();
            }
            this.tableStockSellStorage_AccountSummarys = ((StockSellStorage_AccountSummarysDataTable)(base.Tables["StockSellStorage_AccountSummarys"]));
            if ((this.tableStockSellStorage_AccountSummarys != null)) {
                this.tableStockSellStorage_AccountSummarys.InitVars();
            }
            this.tableStockSellStorage_Roles = ((StockSellStorage_RolesDataTable)(base.Tables["StockSellStorage_Roles"]));
            if ((this.tableStockSellStorage_Roles != null)) {
                this.tableStockSellStorage_Roles.InitVars();
            }
            this.tableStockSellStorage_Employees = ((StockSellStorage_EmployeesDataTable)(base.Tables["StockSellStorage_Employees"]));
            if ((this.tableStockSellStorage_Employees != null)) {
                this.tableStockSellStorage_Employees.InitVars();
            }
            this.tableview_Employees_Roles_Positions_Departments = ((view_Employees_Roles_Positions_DepartmentsDataTable)(base.Tables["view_Employees_Roles_Positions_Departments"]));
            if ((this.tableview_Employees_Roles_Positions_Departments != null)) {
                this.tableview_Employees_Roles_Positions_Departments.InitVars();
            }
            this.tableStockSellStorage_Accounts = ((StockSellStorage_AccountsDataTable)(base.Tables["StockSellStorage_Accounts"]));
            if ((this.tableStockSellStorage_Accounts != null)) {
                this.tableStockSellStorage_Accounts.InitVars();
            }
            this.tableview_StoreHouseMoveItems_StoreHouses_Products = ((view_StoreHouseMoveItems_StoreHouses_ProductsDataTable)(base.Tables["view_StoreHouseMoveItems_StoreHouses_Products"]));
            if ((this.tableview_StoreHouseMoveItems_StoreHouses_Products != null)) {
                this.tableview_StoreHouseMoveItems_StoreHouses_Products.InitVars();
            }
            this.tableview_ProductQuantitys_Products_StoreHouses = ((view_ProductQuantitys_Products_StoreHousesDataTable)(base.Tables["view_ProductQuantitys_Products_StoreHouses"]));
            if ((this.tableview_ProductQuantitys_Products_StoreHouses != null)) {
                this.tableview_ProductQuantitys_Products_StoreHouses.InitVars();
            }
            this.tableview_AccountItems_Accounts = ((view_AccountItems_AccountsDataTable)(base.Tables["view_AccountItems_Accounts"]));
            if ((this.tableview_AccountItems_Accounts != null)) {
                this.tableview_AccountItems_Accounts.InitVars();
            }
        }

        private void InitClass() {
            this.DataSetName = "StockSellStorageClientDatabase";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/StockSellStorageClientDatabase.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableStockSellStorage_Positions = new StockSellStorage_PositionsDataTable();
            base.Tables.Add(this.tableStockSellStorage_Positions);
            this.tableStockSellStorage_Departments = new StockSellStorage_DepartmentsDataTable();
            base.Tables.Add(this.tableStockSellStorage_Departments);
            this.tableStockSellStorage_Areas = new StockSellStorage_AreasDataTable();
            base.Tables.Add(this.tableStockSellStorage_Areas);
            this.tableStockSellStorage_PayModes = new StockSellStorage_PayModesDataTable();
            base.Tables.Add(this.tableStockSellStorage_PayModes);
            this.tableStockSellStorage_StoreHouses = new StockSellStorage_StoreHousesDataTable();
            base.Tables.Add(this.tableStockSellStorage_StoreHouses);
            this.tableStockSellStorage_Customers = new StockSellStorage_CustomersDataTable();
            base.Tables.Add(this.tableStockSellStorage_Customers);
            this.tableStockSellStorage_Providers = new StockSellStorage_ProvidersDataTable();
            base.Tables.Add(this.tableStockSellStorage_Providers);
            this.tableStockSellStorage_ProductCategorys = new StockSellStorage_ProductCategorysDataTable();
            base.Tables.Add(this.tableStockSellStorage_ProductCategorys);
            this.tableStockSellStorage_UnitTypes = new StockSellStorage_UnitTypesDataTable();
            base.Tables.Add(this.tableStockSellStorage_UnitTypes);
            this.tableStockSellStorage_WeightTypes = new StockSellStorage_WeightTypesDataTable();
            base.Tables.Add(this.tableStockSellStorage_WeightTypes);
            this.tableStockSellStorage_StockItems = new StockSellStorage_StockItemsDataTable();
            base.Tables.Add(this.tableStockSellStorage_StockItems);
            this.tableview_StockItems_Products = new view_StockItems_ProductsDataTable();
            base.Tables.Add(this.tableview_StockItems_Products);
            this.tableStockSellStorage_Products = new StockSellStorage_ProductsDataTable();
            base.Tables.Add(this.tableStockSellStorage_Products);
            this.tableview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes = new view_Products_Areas_ProductCategorys_UnitTypes_WeightTypesDataTable();
            base.Tables.Add(this.tableview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes);
            this.tableview_Stocks_Providers_PayModes_StoreHouses = new view_Stocks_Providers_PayModes_StoreHousesDataTable();
            base.Tables.Add(this.tableview_Stocks_Providers_PayModes_StoreHouses);
            this.tableview_StockItems_Stocks_Products_Providers = new view_StockItems_Stocks_Products_ProvidersDataTable();
            base.Tables.Add(this.tableview_StockItems_Stocks_Products_Providers);
            this.tableStockSellStorage_SellItems = new StockSellStorage_SellItemsDataTable();
            base.Tables.Add(this.tableStockSellStorage_SellItems);
            this.tableview_SellItems_Products = new view_SellItems_ProductsDataTable();
            base.Tables.Add(this.tableview_SellItems_Products);
            this.tableview_Sells_Customers_PayModes_StoreHouses = new view_Sells_Customers_PayModes_StoreHousesDataTable();
            base.Tables.Add(this.tableview_Sells_Customers_PayModes_StoreHouses);
            this.tableview_SellItems_Sells_Products_Customers = new view_SellItems_Sells_Products_CustomersDataTable();
            base.Tables.Add(this.tableview_SellItems_Sells_Products_Customers);
            this.tableStockSellStorage_Companys = new StockSellStorage_CompanysDataTable();
            base.Tables.Add(this.tableStockSellStorage_Companys);
            this.tableStockSellStorage_CostModes = new StockSellStorage_CostModesDataTable();
            base.Tables.Add(this.tableStockSellStorage_CostModes);
            this.tableview_CostItems_CostModes = new view_CostItems_CostModesDataTable();
            base.Tables.Add(this.tableview_CostItems_CostModes);
            this.tableStockSellStorage_TaxModes = new StockSellStorage_TaxModesDataTable();
            base.Tables.Add(this.tableStockSellStorage_TaxModes);
            this.tableview_TaxItems_TaxModes = new view_TaxItems_TaxModesDataTable();
            base.Tables.Add(this.tableview_TaxItems_TaxModes);
            this.tableStockSellStorage_AccountSummarys = new StockSellStorage_AccountSummarysDataTable();
            base.Tables.Add(this.tableStockSellStorage_AccountSummarys);
            this.tableStockSellStorage_Roles = new StockSellStorage_RolesDataTable();
            base.Tables.Add(this.tableStockSellStorage_Roles);
            this.tableStockSellStorage_Employees = new StockSellStorage_EmployeesDataTable();
            base.Tables.Add(this.tableStockSellStorage_Employees);
            this.tableview_Employees_Roles_Positions_Departments = new view_Employees_Roles_Positions_DepartmentsDataTable();
            base.Tables.Add(this.tableview_Employees_Roles_Positions_Departments);
            this.tableStockSellStorage_Accounts = new StockSellStorage_AccountsDataTable();
            base.Tables.Add(this.tableStockSellStorage_Accounts);
            this.tableview_StoreHouseMoveItems_StoreHouses_Products = new view_StoreHouseMoveItems_StoreHouses_ProductsDataTable();
            base.Tables.Add(this.tableview_StoreHouseMoveItems_StoreHouses_Products);
            this.tableview_ProductQuantitys_Products_StoreHouses = new view_ProductQuantitys_Products_StoreHousesDataTable();
            base.Tables.Add(this.tableview_ProductQuantitys_Products_StoreHouses);
            this.tableview_AccountItems_Accounts = new view_AccountItems_AccountsDataTable();
            base.Tables.Add(this.tableview_AccountItems_Accounts);
        }
        
        private bool ShouldSerializeStockSellStorage_Positions() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Departments() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Areas() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_PayModes() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_StoreHouses() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Customers() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Providers() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_ProductCategorys() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_UnitTypes() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_WeightTypes() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_StockItems() {
            return false;
        }

        private bool ShouldSerializeview_StockItems_Products() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Products() {
            return false;
        }

        private bool ShouldSerializeview_Products_Areas_ProductCategorys_UnitTypes_WeightTypes() {
            return false;
        }

        private bool ShouldSerializeview_Stocks_Providers_PayModes_StoreHouses() {
            return false;
        }

        private bool ShouldSerializeview_StockItems_Stocks_Products_Providers() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_SellItems() {
            return false;
        }

        private bool ShouldSerializeview_SellItems_Products() {
            return false;
        }

        private bool ShouldSerializeview_Sells_Customers_PayModes_StoreHouses() {
            return false;
        }

        private bool ShouldSerializeview_SellItems_Sells_Products_Customers() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Companys() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_CostModes() {
            return false;
        }

        private bool ShouldSerializeview_CostItems_CostModes() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_TaxModes() {
            return false;
        }

        private bool ShouldSerializeview_TaxItems_TaxModes() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_AccountSummarys() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Roles() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Employees() {
            return false;
        }

        private bool ShouldSerializeview_Employees_Roles_Positions_Departments() {
            return false;
        }

        private bool ShouldSerializeStockSellStorage_Accounts() {
            return false;
        }

        private bool ShouldSerializeview_StoreHouseMoveItems_StoreHouses_Products() {
            return false;
        }

        private bool ShouldSerializeview_ProductQuantitys_Products_StoreHouses() {
            return false;
        }

        private bool ShouldSerializeview_AccountItems_Accounts() {
            return false;
        }

        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
    }
}
