namespace StockSellStorageClient {
    public partial class StockSellStorageClientDatabase : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StockSellStorage_EmployeesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public StockSellStorage_EmployeesRow AddStockSellStorage_EmployeesRow(string EmployeeId, string CompanyId, string RoleId, string PositionId, string DepartmentId, string EmployeeName, string EmployeePassword, string EmployeeSex, string EmployeeNation, string EmployeeIdentity, System.DateTime EmployeeBirthday, string EmployeeZipCode, string EmployeePhone, string EmployeeHandset, string EmployeeEmail, string EmployeeWebSite, string EmployeeAddress, string EmployeeDiploma, string EmployeeTechnical, string EmployeePolitical, System.DateTime EmployeeWorkingDate, System.DateTime EmployeeStartDate, byte[] EmployeeImage, string EmployeeBackground, string Remark, string Operator, System.DateTime OperationTime) {
                StockSellStorage_EmployeesRow rowStockSellStorage_EmployeesRow = ((StockSellStorage_EmployeesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EmployeeId,
                        CompanyId,
                        RoleId,
                        PositionId,
                        DepartmentId,
                        EmployeeName,
                        EmployeePassword,
                        EmployeeSex,
                        EmployeeNation,
                        EmployeeIdentity,
                        EmployeeBirthday,
                        EmployeeZipCode,
                        EmployeePhone,
                        EmployeeHandset,
                        EmployeeEmail,
                        EmployeeWebSite,
                        EmployeeAddress,
                        EmployeeDiploma,
                        EmployeeTechnical,
                        EmployeePolitical,
                        EmployeeWorkingDate,
                        EmployeeStartDate,
                        EmployeeImage,
                        EmployeeBackground,
                        Remark,
                        Operator,
                        OperationTime};
                rowStockSellStorage_EmployeesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStockSellStorage_EmployeesRow);
                return rowStockSellStorage_EmployeesRow;
            }
            
            public StockSellStorage_EmployeesRow FindByEmployeeIdCompanyId(string EmployeeId, string CompanyId) {
                return ((StockSellStorage_EmployeesRow)(this.Rows.Find(new object[] {
                            EmployeeId,
                            CompanyId})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                StockSellStorage_EmployeesDataTable cln = ((StockSellStorage_EmployeesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new StockSellStorage_EmployeesDataTable();
            }
            
            internal void InitVars() {
                this.columnEmployeeId = base.Columns["EmployeeId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnRoleId = base.Columns["RoleId"];
                this.columnPositionId = base.Columns["PositionId"];
                this.columnDepartmentId = base.Columns["DepartmentId"];
                this.columnEmployeeName = base.Columns["EmployeeName"];
                this.columnEmployeePassword = base.Columns["EmployeePassword"];
                this.columnEmployeeSex = base.Columns["EmployeeSex"];
                this.columnEmployeeNation = base.Columns["EmployeeNation"];
                this.columnEmployeeIdentity = base.Columns["EmployeeIdentity"];
                this.columnEmployeeBirthday = base.Columns["EmployeeBirthday"];
                this.columnEmployeeZipCode = base.Columns["EmployeeZipCode"];
                this.columnEmployeePhone = base.Columns["EmployeePhone"];
                this.columnEmployeeHandset = base.Columns["EmployeeHandset"];
                this.columnEmployeeEmail = base.Columns["EmployeeEmail"];
                this.columnEmployeeWebSite = base.Columns["EmployeeWebSite"];
                this.columnEmployeeAddress = base.Columns["EmployeeAddress"];
                this.columnEmployeeDiploma = base.Columns["EmployeeDiploma"];
                this.columnEmployeeTechnical = base.Columns["EmployeeTechnical"];
                this.columnEmployeePolitical = base.Columns["EmployeePolitical"];
                this.columnEmployeeWorkingDate = base.Columns["EmployeeWorkingDate"];
                this.columnEmployeeStartDate = base.Columns["EmployeeStartDate"];
                this.columnEmployeeImage = base.Columns["EmployeeImage"];
                this.columnEmployeeBackground = base.Columns["EmployeeBackground"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
            
            private void InitClass() {
                this.columnEmployeeId = new global::System.Data.DataColumn("EmployeeId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnCompanyId);
                this.columnRoleId = new global::System.Data.DataColumn("RoleId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnRoleId);
                this.columnPositionId = new global::System.Data.DataColumn("PositionId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnPositionId);
                this.columnDepartmentId = new global::System.Data.DataColumn("DepartmentId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnDepartmentId);
                this.columnEmployeeName = new global::System.Data.DataColumn("EmployeeName", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeName);
                this.columnEmployeePassword = new global::System.Data.DataColumn("EmployeePassword", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeePassword);
                this.columnEmployeeSex = new global::System.Data.DataColumn("EmployeeSex", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeSex);
                this.columnEmployeeNation = new global::System.Data.DataColumn("EmployeeNation", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeNation);
                this.columnEmployeeIdentity = new global::System.Data.DataColumn("EmployeeIdentity", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeIdentity);
                this.columnEmployeeBirthday = new global::System.Data.DataColumn("EmployeeBirthday", typeof(global::System.DateTime), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeBirthday);
                this.columnEmployeeZipCode = new global::System.Data.DataColumn("EmployeeZipCode", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeZipCode);
                this.columnEmployeePhone = new global::System.Data.DataColumn("EmployeePhone", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeePhone);
                this.columnEmployeeHandset = new global::System.Data.DataColumn("EmployeeHandset", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeHandset);
                this.columnEmployeeEmail = new global::System.Data.DataColumn("EmployeeEmail", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeEmail);
                this.columnEmployeeWebSite = new global::System.Data.DataColumn("EmployeeWebSite", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeWebSite);
                this.columnEmployeeAddress = new global::System.Data.DataColumn("EmployeeAddress", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeAddress);
                this.columnEmployeeDiploma = new global::System.Data.DataColumn("EmployeeDiploma", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeDiploma);
                this.columnEmployeeTechnical = new global::System.Data.DataColumn("EmployeeTechnical", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeTechnical);
                this.columnEmployeePolitical = new global::System.Data.DataColumn("EmployeePolitical", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeePolitical);
                this.columnEmployeeWorkingDate = new global::System.Data.DataColumn("EmployeeWorkingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeWorkingDate);
                this.columnEmployeeStartDate = new global::System.Data.DataColumn("EmployeeStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeStartDate);
                this.columnEmployeeImage = new global::System.Data.DataColumn("EmployeeImage", typeof(byte[]), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeImage);
                this.columnEmployeeBackground = new global::System.Data.DataColumn("EmployeeBackground", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEmployeeBackground);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StockSellStorageClientDatabaseKey6", new global::System.Data.DataColumn[] {
                                this.columnEmployeeId,
                                this.columnCompanyId}, true));
                this.columnEmployeeId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }
            
            public StockSellStorage_EmployeesRow NewStockSellStorage_EmployeesRow() {
                return ((StockSellStorage_EmployeesRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StockSellStorage_EmployeesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(StockSellStorage_EmployeesRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.di != null)) {
                    this.di(this, new StockSellStorage_EmployeesRowChangeEvent(((StockSellStorage_EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dj != null)) {
                    this.dj(this, new StockSellStorage_EmployeesRowChangeEvent(((StockSellStorage_EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dk != null)) {
                    this.dk(this, new StockSellStorage_EmployeesRowChangeEvent(((StockSellStorage_EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dl != null)) {
                    this.dl(this, new StockSellStorage_EmployeesRowChangeEvent(((StockSellStorage_EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveStockSellStorage_EmployeesRow(StockSellStorage_EmployeesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StockSellStorage_EmployeesRow : global::System.Data.DataRow {
            private StockSellStorage_EmployeesDataTable tableStockSellStorage_Employees;
            
            internal StockSellStorage_EmployeesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStockSellStorage_Employees = ((StockSellStorage_EmployeesDataTable)(this.Table));
            }
            
            public string EmployeeId {
                get {
                    return ((string)(this[this.tableStockSellStorage_Employees.EmployeeIdColumn]));
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    return ((string)(this[this.tableStockSellStorage_Employees.CompanyIdColumn]));
                }
                set {
                    this[this.tableStockSellStorage_Employees.CompanyIdColumn] = value;
                }
            }
            
            public string RoleId {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.RoleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.RoleIdColumn] = value;
                }
            }
            
            public string PositionId {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.PositionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.PositionIdColumn] = value;
                }
            }
            
            public string DepartmentId {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.DepartmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.DepartmentIdColumn] = value;
                }
            }
            
            public string EmployeeName {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeNameColumn] = value;
                }
            }
            
            public string EmployeePassword {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeePasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeePasswordColumn] = value;
                }
            }
            
            public string EmployeeSex {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeSexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeSexColumn] = value;
                }
            }
            
            public string EmployeeNation {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeNationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeNationColumn] = value;
                }
            }
            
            public string EmployeeIdentity {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeIdentityColumn] = value;
                }
            }
            
            public System.DateTime EmployeeBirthday {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStockSellStorage_Employees.EmployeeBirthdayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeBirthdayColumn] = value;
                }
            }
            
            public string EmployeeZipCode {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeZipCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeZipCodeColumn] = value;
                }
            }
            
            public string EmployeePhone {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeePhoneColumn] = value;
                }
            }
            
            public string EmployeeHandset {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeHandsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeHandsetColumn] = value;
                }
            }
            
            public string EmployeeEmail {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeEmailColumn] = value;
                }
            }
            
            public string EmployeeWebSite {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeWebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeWebSiteColumn] = value;
                }
            }
            
            public string EmployeeAddress {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeAddressColumn] = value;
                }
            }
            
            public string EmployeeDiploma {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeDiplomaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeDiplomaColumn] = value;
                }
            }
            
            public string EmployeeTechnical {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeTechnicalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeTechnicalColumn] = value;
                }
            }
            
            public string EmployeePolitical {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeePoliticalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeePoliticalColumn] = value;
                }
            }
            
            public System.DateTime EmployeeWorkingDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStockSellStorage_Employees.EmployeeWorkingDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeWorkingDateColumn] = value;
                }
            }
            
            public System.DateTime EmployeeStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStockSellStorage_Employees.EmployeeStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeStartDateColumn] = value;
                }
            }
            
            public byte[] EmployeeImage {
                get {
                    try {
                        return ((byte[])(this[this.tableStockSellStorage_Employees.EmployeeImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeImageColumn] = value;
                }
            }
            
            public string EmployeeBackground {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.EmployeeBackgroundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.EmployeeBackgroundColumn] = value;
                }
            }
            
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.RemarkColumn] = value;
                }
            }
            
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Employees.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.OperatorColumn] = value;
                }
            }
            
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStockSellStorage_Employees.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStockSellStorage_Employees.OperationTimeColumn] = value;
                }
            }
            
            public bool IsRoleIdNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.RoleIdColumn);
            }
            
            public void SetRoleIdNull() {
                this[this.tableStockSellStorage_Employees.RoleIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPositionIdNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.PositionIdColumn);
            }
            
            public void SetPositionIdNull() {
                this[this.tableStockSellStorage_Employees.PositionIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDepartmentIdNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.DepartmentIdColumn);
            }
            
            public void SetDepartmentIdNull() {
                this[this.tableStockSellStorage_Employees.DepartmentIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNameNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeNameColumn);
            }
            
            public void SetEmployeeNameNull() {
                this[this.tableStockSellStorage_Employees.EmployeeNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePasswordNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeePasswordColumn);
            }
            
            public void SetEmployeePasswordNull() {
                this[this.tableStockSellStorage_Employees.EmployeePasswordColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeSexNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeSexColumn);
            }
            
            public void SetEmployeeSexNull() {
                this[this.tableStockSellStorage_Employees.EmployeeSexColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNationNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeNationColumn);
            }
            
            public void SetEmployeeNationNull() {
                this[this.tableStockSellStorage_Employees.EmployeeNationColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeIdentityNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeIdentityColumn);
            }
            
            public void SetEmployeeIdentityNull() {
                this[this.tableStockSellStorage_Employees.EmployeeIdentityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeBirthdayNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeBirthdayColumn);
            }
            
            public void SetEmployeeBirthdayNull() {
                this[this.tableStockSellStorage_Employees.EmployeeBirthdayColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeZipCodeNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeZipCodeColumn);
            }
            
            public void SetEmployeeZipCodeNull() {
                this[this.tableStockSellStorage_Employees.EmployeeZipCodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePhoneNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeePhoneColumn);
            }
            
            public void SetEmployeePhoneNull() {
                this[this.tableStockSellStorage_Employees.EmployeePhoneColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeHandsetNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeHandsetColumn);
            }
            
            public void SetEmployeeHandsetNull() {
                this[this.tableStockSellStorage_Employees.EmployeeHandsetColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeEmailNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeEmailColumn);
            }
            
            public void SetEmployeeEmailNull() {
                this[this.tableStockSellStorage_Employees.EmployeeEmailColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeWebSiteNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeWebSiteColumn);
            }
            
            public void SetEmployeeWebSiteNull() {
                this[this.tableStockSellStorage_Employees.EmployeeWebSiteColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeAddressNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeAddressColumn);
            }
            
            public void SetEmployeeAddressNull() {
                this[this.tableStockSellStorage_Employees.EmployeeAddressColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeDiplomaNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeDiplomaColumn);
            }
            
            public void SetEmployeeDiplomaNull() {
                this[this.tableStockSellStorage_Employees.EmployeeDiplomaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeTechnicalNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeTechnicalColumn);
            }
            
            public void SetEmployeeTechnicalNull() {
                this[this.tableStockSellStorage_Employees.EmployeeTechnicalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePoliticalNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeePoliticalColumn);
            }
            
            public void SetEmployeePoliticalNull() {
                this[this.tableStockSellStorage_Employees.EmployeePoliticalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeWorkingDateNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeWorkingDateColumn);
            }
            
            public void SetEmployeeWorkingDateNull() {
                this[this.tableStockSellStorage_Employees.EmployeeWorkingDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeStartDateNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeStartDateColumn);
            }
            
            public void SetEmployeeStartDateNull() {
                this[this.tableStockSellStorage_Employees.EmployeeStartDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeImageNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeImageColumn);
            }
            
            public void SetEmployeeImageNull() {
                this[this.tableStockSellStorage_Employees.EmployeeImageColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeBackgroundNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.EmployeeBackgroundColumn);
            }
            
            public void SetEmployeeBackgroundNull() {
                this[this.tableStockSellStorage_Employees.EmployeeBackgroundColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRemarkNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.RemarkColumn);
            }
            
            public void SetRemarkNull() {
                this[this.tableStockSellStorage_Employees.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperatorNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.OperatorColumn);
            }
            
            public void SetOperatorNull() {
                this[this.tableStockSellStorage_Employees.OperatorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperationTimeNull() {
                return this.IsNull(this.tableStockSellStorage_Employees.OperationTimeColumn);
            }
            
            public void SetOperationTimeNull() {
                this[this.tableStockSellStorage_Employees.OperationTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class StockSellStorage_EmployeesRowChangeEvent : global::System.EventArgs {
            private StockSellStorage_EmployeesRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public StockSellStorage_EmployeesRowChangeEvent(StockSellStorage_EmployeesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockSellStorage_EmployeesRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
