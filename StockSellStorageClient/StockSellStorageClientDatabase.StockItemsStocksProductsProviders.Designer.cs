namespace StockSellStorageClient {
    using System;
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class StockSellStorageClientDatabase : System.Data.DataSet {
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class view_StockItems_Stocks_Products_ProvidersDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            public event view_StockItems_Stocks_Products_ProvidersRowChangeEventHandler view_StockItems_Stocks_Products_ProvidersRowDeleting;
            
            public void Addview_StockItems_Stocks_Products_ProvidersRow(view_StockItems_Stocks_Products_ProvidersRow row) {
                this.Rows.Add(row);
            }
            
            public view_StockItems_Stocks_Products_ProvidersRow Addview_StockItems_Stocks_Products_ProvidersRow(string StockItemId, string _StockSellStorage_StockItems_StockId, string _StockSellStorage_StockItems_CompanyId, string ProductId, int StockItemQuantity, decimal StockItemSum, string _StockSellStorage_StockItems_Remark, string _StockSellStorage_StockItems_Operator, System.DateTime _StockSellStorage_StockItems_OperationTime, string ProductName, string _StockSellStorage_Stocks_StockId, string _StockSellStorage_Stocks_CompanyId, string ProviderId, string PayModeId, string StoreHouseId, bool StockIsStoreHouse, System.DateTime StockStoreHouseTime, bool StockIsPayment, System.DateTime StockPaymentTime, int StockQuantity, decimal StockSum, string _StockSellStorage_Stocks_Remark, string _StockSellStorage_Stocks_Operator, System.DateTime _StockSellStorage_Stocks_OperationTime, string ProviderName) {
                view_StockItems_Stocks_Products_ProvidersRow rowview_StockItems_Stocks_Products_ProvidersRow = ((view_StockItems_Stocks_Products_ProvidersRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        StockItemId,
                        _StockSellStorage_StockItems_StockId,
                        _StockSellStorage_StockItems_CompanyId,
                        ProductId,
                        StockItemQuantity,
                        StockItemSum,
                        _StockSellStorage_StockItems_Remark,
                        _StockSellStorage_StockItems_Operator,
                        _StockSellStorage_StockItems_OperationTime,
                        ProductName,
                        _StockSellStorage_Stocks_StockId,
                        _StockSellStorage_Stocks_CompanyId,
                        ProviderId,
                        PayModeId,
                        StoreHouseId,
                        StockIsStoreHouse,
                        StockStoreHouseTime,
                        StockIsPayment,
                        StockPaymentTime,
                        StockQuantity,
                        StockSum,
                        _StockSellStorage_Stocks_Remark,
                        _StockSellStorage_Stocks_Operator,
                        _StockSellStorage_Stocks_OperationTime,
                        ProviderName};
                rowview_StockItems_Stocks_Products_ProvidersRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowview_StockItems_Stocks_Products_ProvidersRow);
                return rowview_StockItems_Stocks_Products_ProvidersRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override System.Data.DataTable Clone() {
                view_StockItems_Stocks_Products_ProvidersDataTable cln = ((view_StockItems_Stocks_Products_ProvidersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new view_StockItems_Stocks_Products_ProvidersDataTable();
            }
            
            internal void InitVars() {
                this.columnStockItemId = base.Columns["StockItemId"];
                this.column_StockSellStorage_StockItems_StockId = base.Columns["StockSellStorage_StockItems.StockId"];
                this.column_StockSellStorage_StockItems_CompanyId = base.Columns["StockSellStorage_StockItems.CompanyId"];
                this.columnProductId = base.Columns["ProductId"];
                this.columnStockItemQuantity = base.Columns["StockItemQuantity"];
                this.columnStockItemSum = base.Columns["StockItemSum"];
                this.column_StockSellStorage_StockItems_Remark = base.Columns["StockSellStorage_StockItems.Remark"];
                this.column_StockSellStorage_StockItems_Operator = base.Columns["StockSellStorage_StockItems.Operator"];
                this.column_StockSellStorage_StockItems_OperationTime = base.Columns["StockSellStorage_StockItems.OperationTime"];
                this.columnProductName = base.Columns["ProductName"];
                this.column_StockSellStorage_Stocks_StockId = base.Columns["StockSellStorage_Stocks.StockId"];
                this.column_StockSellStorage_Stocks_CompanyId = base.Columns["StockSellStorage_Stocks.CompanyId"];
                this.columnProviderId = base.Columns["ProviderId"];
                this.columnPayModeId = base.Columns["PayModeId"];
                this.columnStoreHouseId = base.Columns["StoreHouseId"];
                this.columnStockIsStoreHouse = base.Columns["StockIsStoreHouse"];
                this.columnStockStoreHouseTime = base.Columns["StockStoreHouseTime"];
                this.columnStockIsPayment = base.Columns["StockIsPayment"];
                this.columnStockPaymentTime = base.Columns["StockPaymentTime"];
                this.columnStockQuantity = base.Columns["StockQuantity"];
                this.columnStockSum = base.Columns["StockSum"];
                this.column_StockSellStorage_Stocks_Remark = base.Columns["StockSellStorage_Stocks.Remark"];
                this.column_StockSellStorage_Stocks_Operator = base.Columns["StockSellStorage_Stocks.Operator"];
                this.column_StockSellStorage_Stocks_OperationTime = base.Columns["StockSellStorage_Stocks.OperationTime"];
                this.columnProviderName = base.Columns["ProviderName"];
            }
            
            private void InitClass() {
                this.columnStockItemId = new System.Data.DataColumn("StockItemId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockItemId);
                this.column_StockSellStorage_StockItems_StockId = new System.Data.DataColumn("StockSellStorage_StockItems.StockId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_StockItems_StockId);
                this.column_StockSellStorage_StockItems_CompanyId = new System.Data.DataColumn("StockSellStorage_StockItems.CompanyId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_StockItems_CompanyId);
                this.columnProductId = new System.Data.DataColumn("ProductId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductId);
                this.columnStockItemQuantity = new System.Data.DataColumn("StockItemQuantity", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockItemQuantity);
                this.columnStockItemSum = new System.Data.DataColumn("StockItemSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockItemSum);
                this.column_StockSellStorage_StockItems_Remark = new System.Data.DataColumn("StockSellStorage_StockItems.Remark", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_StockItems_Remark);
                this.column_StockSellStorage_StockItems_Operator = new System.Data.DataColumn("StockSellStorage_StockItems.Operator", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_StockItems_Operator);
                this.column_StockSellStorage_StockItems_OperationTime = new System.Data.DataColumn("StockSellStorage_StockItems.OperationTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_StockItems_OperationTime);
                this.columnProductName = new System.Data.DataColumn("ProductName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.column_StockSellStorage_Stocks_StockId = new System.Data.DataColumn("StockSellStorage_Stocks.StockId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_Stocks_StockId);
                this.column_StockSellStorage_Stocks_CompanyId = new System.Data.DataColumn("StockSellStorage_Stocks.CompanyId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_Stocks_CompanyId);
                this.columnProviderId = new System.Data.DataColumn("ProviderId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderId);
                this.columnPayModeId = new System.Data.DataColumn("PayModeId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPayModeId);
                this.columnStoreHouseId = new System.Data.DataColumn("StoreHouseId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStoreHouseId);
                this.columnStockIsStoreHouse = new System.Data.DataColumn("StockIsStoreHouse", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockIsStoreHouse);
                this.columnStockStoreHouseTime = new System.Data.DataColumn("StockStoreHouseTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockStoreHouseTime);
                this.columnStockIsPayment = new System.Data.DataColumn("StockIsPayment", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockIsPayment);
                this.columnStockPaymentTime = new System.Data.DataColumn("StockPaymentTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockPaymentTime);
                this.columnStockQuantity = new System.Data.DataColumn("StockQuantity", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockQuantity);
                this.columnStockSum = new System.Data.DataColumn("StockSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStockSum);
                this.column_StockSellStorage_Stocks_Remark = new System.Data.DataColumn("StockSellStorage_Stocks.Remark", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_Stocks_Remark);
                this.column_StockSellStorage_Stocks_Operator = new System.Data.DataColumn("StockSellStorage_Stocks.Operator", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_Stocks_Operator);
                this.column_StockSellStorage_Stocks_OperationTime = new System.Data.DataColumn("StockSellStorage_Stocks.OperationTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column_StockSellStorage_Stocks_OperationTime);
                this.columnProviderName = new System.Data.DataColumn("ProviderName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderName);
            }
            
            public view_StockItems_Stocks_Products_ProvidersRow Newview_StockItems_Stocks_Products_ProvidersRow() {
                return ((view_StockItems_Stocks_Products_ProvidersRow)(this.NewRow()));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new view_StockItems_Stocks_Products_ProvidersRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(view_StockItems_Stocks_Products_ProvidersRow);
            }
            
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.view_StockItems_Stocks_Products_ProvidersRowChanged != null)) {
                    this.view_StockItems_Stocks_Products_ProvidersRowChanged(this, new view_StockItems_Stocks_Products_ProvidersRowChangeEvent(((view_StockItems_Stocks_Products_ProvidersRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.view_StockItems_Stocks_Products_ProvidersRowChanging != null)) {
                    this.view_StockItems_Stocks_Products_ProvidersRowChanging(this, new view_StockItems_Stocks_Products_ProvidersRowChangeEvent(((view_StockItems_Stocks_Products_ProvidersRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.view_StockItems_Stocks_Products_ProvidersRowDeleted != null)) {
                    this.view_StockItems_Stocks_Products_ProvidersRowDeleted(this, new view_StockItems_Stocks_Products_ProvidersRowChangeEvent(((view_StockItems_Stocks_Products_ProvidersRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.view_StockItems_Stocks_Products_ProvidersRowDeleting != null)) {
                    this.view_StockItems_Stocks_Products_ProvidersRowDeleting(this, new view_StockItems_Stocks_Products_ProvidersRowChangeEvent(((view_StockItems_Stocks_Products_ProvidersRow)(e.Row)), e.Action));
                }
            }
            
            public void Removeview_StockItems_Stocks_Products_ProvidersRow(view_StockItems_Stocks_Products_ProvidersRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class view_StockItems_Stocks_Products_ProvidersRow : System.Data.DataRow {
            private view_StockItems_Stocks_Products_ProvidersDataTable tableview_StockItems_Stocks_Products_Providers;
            
            internal view_StockItems_Stocks_Products_ProvidersRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableview_StockItems_Stocks_Products_Providers = ((view_StockItems_Stocks_Products_ProvidersDataTable)(this.Table));
            }
            
            public string StockItemId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.StockItemIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockItemIdColumn] = value;
                }
            }
            
            public string _StockSellStorage_StockItems_StockId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_StockIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_StockIdColumn] = value;
                }
            }
            
            public string _StockSellStorage_StockItems_CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_CompanyIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_CompanyIdColumn] = value;
                }
            }
            
            public string ProductId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.ProductIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.ProductIdColumn] = value;
                }
            }
            
            public int StockItemQuantity {
                get {
                    try {
                        return ((int)(this[this.tableview_StockItems_Stocks_Products_Providers.StockItemQuantityColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockItemQuantityColumn] = value;
                }
            }
            
            public decimal StockItemSum {
                get {
                    try {
                        return ((decimal)(this[this.tableview_StockItems_Stocks_Products_Providers.StockItemSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockItemSumColumn] = value;
                }
            }
            
            public string _StockSellStorage_StockItems_Remark {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_RemarkColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_RemarkColumn] = value;
                }
            }
            
            public string _StockSellStorage_StockItems_Operator {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperatorColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperatorColumn] = value;
                }
            }
            
            public System.DateTime _StockSellStorage_StockItems_OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperationTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperationTimeColumn] = value;
                }
            }
            
            public string ProductName {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.ProductNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.ProductNameColumn] = value;
                }
            }
            
            public string _StockSellStorage_Stocks_StockId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_StockIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_StockIdColumn] = value;
                }
            }
            
            public string _StockSellStorage_Stocks_CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_CompanyIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_CompanyIdColumn] = value;
                }
            }
            
            public string ProviderId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.ProviderIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.ProviderIdColumn] = value;
                }
            }
            
            public string PayModeId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.PayModeIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.PayModeIdColumn] = value;
                }
            }
            
            public string StoreHouseId {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.StoreHouseIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StoreHouseIdColumn] = value;
                }
            }
            
            public bool StockIsStoreHouse {
                get {
                    try {
                        return ((bool)(this[this.tableview_StockItems_Stocks_Products_Providers.StockIsStoreHouseColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockIsStoreHouseColumn] = value;
                }
            }
            
            public System.DateTime StockStoreHouseTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableview_StockItems_Stocks_Products_Providers.StockStoreHouseTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockStoreHouseTimeColumn] = value;
                }
            }
            
            public bool StockIsPayment {
                get {
                    try {
                        return ((bool)(this[this.tableview_StockItems_Stocks_Products_Providers.StockIsPaymentColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockIsPaymentColumn] = value;
                }
            }
            
            public System.DateTime StockPaymentTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableview_StockItems_Stocks_Products_Providers.StockPaymentTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockPaymentTimeColumn] = value;
                }
            }
            
            public int StockQuantity {
                get {
                    try {
                        return ((int)(this[this.tableview_StockItems_Stocks_Products_Providers.StockQuantityColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockQuantityColumn] = value;
                }
            }
            
            public decimal StockSum {
                get {
                    try {
                        return ((decimal)(this[this.tableview_StockItems_Stocks_Products_Providers.StockSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.StockSumColumn] = value;
                }
            }
            
            public string _StockSellStorage_Stocks_Remark {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_RemarkColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_RemarkColumn] = value;
                }
            }
            
            public string _StockSellStorage_Stocks_Operator {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_OperatorColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_OperatorColumn] = value;
                }
            }
            
            public System.DateTime _StockSellStorage_Stocks_OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_OperationTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_OperationTimeColumn] = value;
                }
            }
            
            public string ProviderName {
                get {
                    try {
                        return ((string)(this[this.tableview_StockItems_Stocks_Products_Providers.ProviderNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_StockItems_Stocks_Products_Providers.ProviderNameColumn] = value;
                }
            }
            
            public bool IsStockItemIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.StockItemIdColumn);
            }
            
            public void SetStockItemIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.StockItemIdColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_StockItems_StockIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_StockIdColumn);
            }
            
            public void Set_StockSellStorage_StockItems_StockIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_StockIdColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_StockItems_CompanyIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_CompanyIdColumn);
            }
            
            public void Set_StockSellStorage_StockItems_CompanyIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_CompanyIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsProductIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.ProductIdColumn);
            }
            
            public void SetProductIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.ProductIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsStockItemQuantityNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.StockItemQuantityColumn);
            }
            
            public void SetStockItemQuantityNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.StockItemQuantityColumn] = System.Convert.DBNull;
            }
            
            public bool IsStockItemSumNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.StockItemSumColumn);
            }
            
            public void SetStockItemSumNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.StockItemSumColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_StockItems_RemarkNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_RemarkColumn);
            }
            
            public void Set_StockSellStorage_StockItems_RemarkNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_RemarkColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_StockItems_OperatorNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperatorColumn);
            }
            
            public void Set_StockSellStorage_StockItems_OperatorNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperatorColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_StockItems_OperationTimeNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperationTimeColumn);
            }
            
            public void Set_StockSellStorage_StockItems_OperationTimeNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_StockItems_OperationTimeColumn] = System.Convert.DBNull;
            }
            
            public bool IsProductNameNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.ProductNameColumn);
            }
            
            public void SetProductNameNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.ProductNameColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_Stocks_StockIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_StockIdColumn);
            }
            
            public void Set_StockSellStorage_Stocks_StockIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_StockIdColumn] = System.Convert.DBNull;
            }
            
            public bool Is_StockSellStorage_Stocks_CompanyIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_CompanyIdColumn);
            }
            
            public void Set_StockSellStorage_Stocks_CompanyIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers._StockSellStorage_Stocks_CompanyIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsProviderIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.ProviderIdColumn);
            }
            
            public void SetProviderIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.ProviderIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsPayModeIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.PayModeIdColumn);
            }
            
            public void SetPayModeIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.PayModeIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsStoreHouseIdNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.StoreHouseIdColumn);
            }
            
            public void SetStoreHouseIdNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.StoreHouseIdColumn] = System.Convert.DBNull;
            }
            
            public bool IsStockIsStoreHouseNull() {
                return this.IsNull(this.tableview_StockItems_Stocks_Products_Providers.StockIsStoreHouseColumn);
            }
            
            public void SetStockIsStoreHouseNull() {
                this[this.tableview_StockItems_Stocks_Products_Providers.StockIsStoreHouseColumn] = System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
