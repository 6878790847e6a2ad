namespace StockSellStorageClient {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class StockSellStorageClientDatabase : DataSet {
        public partial class StockSellStorage_PositionsDataTable : DataTable, System.Collections.IEnumerable {
            internal StockSellStorage_PositionsDataTable(DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get => this.Rows.Count;
            }

            internal DataColumn PositionIdColumn {
                get => this.columnPositionId;
            }

            internal DataColumn CompanyIdColumn {
                get => this.columnCompanyId;
            }

            internal DataColumn PositionNameColumn {
                get => this.columnPositionName;
            }

            internal DataColumn RemarkColumn {
                get => this.columnRemark;
            }

            internal DataColumn OperatorColumn {
                get => this.columnOperator;
            }

            internal DataColumn OperationTimeColumn {
                get => this.columnOperationTime;
            }

            public StockSellStorage_PositionsRow this[int index] {
                get => ((StockSellStorage_PositionsRow)(this.Rows[index]));
            }
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.a += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.a -= value;
                }
            }
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.b += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.b -= value;
                }
            }
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.c += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.c -= value;
                }
            }
            
            public event StockSellStorage_PositionsRowChangeEventHandler StockSellStorage_PositionsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.d += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.d -= value;
                }
            }
            
            public void AddStockSellStorage_PositionsRow(StockSellStorage_PositionsRow row) {
                this.Rows.Add(row);
            }
            
            public StockSellStorage_PositionsRow AddStockSellStorage_PositionsRow(string PositionId, string CompanyId, string PositionName, string Remark, string Operator, System.DateTime OperationTime) {
                StockSellStorage_PositionsRow rowStockSellStorage_PositionsRow = ((StockSellStorage_PositionsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PositionId,
                        CompanyId,
                        PositionName,
                        Remark,
                        Operator,
                        OperationTime};
                rowStockSellStorage_PositionsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStockSellStorage_PositionsRow);
                return rowStockSellStorage_PositionsRow;
            }
            
            public StockSellStorage_PositionsRow FindByPositionIdCompanyId(string PositionId, string CompanyId) => ((StockSellStorage_PositionsRow)(this.Rows.Find(new object[] {
                        PositionId,
                        CompanyId})));
            
            public System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();
            
            public override DataTable Clone() {
                StockSellStorage_PositionsDataTable cln = ((StockSellStorage_PositionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override DataTable CreateInstance() => new StockSellStorage_PositionsDataTable();
            
            internal void InitVars() {
                this.columnPositionId = base.Columns["PositionId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnPositionName = base.Columns["PositionName"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
            
            private void InitClass() {
                this.columnPositionId = new DataColumn("PositionId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPositionId);
                this.columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnPositionName = new DataColumn("PositionName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPositionName);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new DataColumn("Operator", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new DataColumn("OperationTime", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new UniqueConstraint("StockSellStorageClientDatabaseKey2", new DataColumn[] {
                                this.columnPositionId,
                                this.columnCompanyId}, true));
                this.columnPositionId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }
            
            public StockSellStorage_PositionsRow NewStockSellStorage_PositionsRow() => ((StockSellStorage_PositionsRow)(this.NewRow()));
            
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new StockSellStorage_PositionsRow(builder);
            
            protected override System.Type GetRowType() => typeof(StockSellStorage_PositionsRow);
            
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.a != null)) this.a(this, new StockSellStorage_PositionsRowChangeEvent(((StockSellStorage_PositionsRow)(e.Row)), e.Action));
            }
            
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.b != null)) this.b(this, new StockSellStorage_PositionsRowChangeEvent(((StockSellStorage_PositionsRow)(e.Row)), e.Action));
            }
            
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.c != null)) this.c(this, new StockSellStorage_PositionsRowChangeEvent(((StockSellStorage_PositionsRow)(e.Row)), e.Action));
            }
            
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.d != null)) this.d(this, new StockSellStorage_PositionsRowChangeEvent(((StockSellStorage_PositionsRow)(e.Row)), e.Action));
            }
            
            public void RemoveStockSellStorage_PositionsRow(StockSellStorage_PositionsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class StockSellStorage_PositionsRow : DataRow {
            private StockSellStorage_PositionsDataTable tableStockSellStorage_Positions;
            internal StockSellStorage_PositionsRow(DataRowBuilder rb) : 
                    base(rb) => this.tableStockSellStorage_Positions = ((StockSellStorage_PositionsDataTable)(this.Table));

            public string PositionId {
                get => ((string)(this[this.tableStockSellStorage_Positions.PositionIdColumn]));
                set => this[this.tableStockSellStorage_Positions.PositionIdColumn] = value;
            }

            public string CompanyId {
                get => ((string)(this[this.tableStockSellStorage_Positions.CompanyIdColumn]));
                set => this[this.tableStockSellStorage_Positions.CompanyIdColumn] = value;
            }

            public string PositionName {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Positions.PositionNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Positions.PositionNameColumn] = value;
            }

            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Positions.RemarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Positions.RemarkColumn] = value;
            }

            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Positions.OperatorColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Positions.OperatorColumn] = value;
            }

            public System.DateTime OperationTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableStockSellStorage_Positions.OperationTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Positions.OperationTimeColumn] = value;
            }

            public bool IsPositionNameNull() => this.IsNull(this.tableStockSellStorage_Positions.PositionNameColumn);

            public void SetPositionNameNull() => this[this.tableStockSellStorage_Positions.PositionNameColumn] = global::System.Convert.DBNull;

            public bool IsRemarkNull() => this.IsNull(this.tableStockSellStorage_Positions.RemarkColumn);

            public void SetRemarkNull() => this[this.tableStockSellStorage_Positions.RemarkColumn] = global::System.Convert.DBNull;

            public bool IsOperatorNull() => this.IsNull(this.tableStockSellStorage_Positions.OperatorColumn);

            public void SetOperatorNull() => this[this.tableStockSellStorage_Positions.OperatorColumn] = global::System.Convert.DBNull;

            public bool IsOperationTimeNull() => this.IsNull(this.tableStockSellStorage_Positions.OperationTimeColumn);

            public void SetOperationTimeNull() => this[this.tableStockSellStorage_Positions.OperationTimeColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [DebuggerStepThrough()]
        public class StockSellStorage_PositionsRowChangeEvent : EventArgs {
            private StockSellStorage_PositionsRow eventRow;
            private DataRowAction eventAction;
            public StockSellStorage_PositionsRowChangeEvent(StockSellStorage_PositionsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockSellStorage_PositionsRow Row {
                get => this.eventRow;
            }

            public DataRowAction Action {
                get => this.eventAction;
            }
        }
        
        [DebuggerStepThrough()]
        public class StockSellStorage_DepartmentsDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnDepartmentId;
            private DataColumn columnCompanyId;
            private DataColumn columnDepartmentName;
            private DataColumn columnRemark;
            private DataColumn columnOperator;
            private DataColumn columnOperationTime;
            internal StockSellStorage_DepartmentsDataTable() : 
                    base("StockSellStorage_Departments") {
                this.InitClass();
            }

            internal StockSellStorage_DepartmentsDataTable(DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get => this.Rows.Count;
            }

            internal DataColumn DepartmentIdColumn {
                get => this.columnDepartmentId;
            }

            internal DataColumn CompanyIdColumn {
                get => this.columnCompanyId;
            }

            internal DataColumn DepartmentNameColumn {
                get => this.columnDepartmentName;
            }

            internal DataColumn RemarkColumn {
                get => this.columnRemark;
            }

            internal DataColumn OperatorColumn {
                get => this.columnOperator;
            }

            internal DataColumn OperationTimeColumn {
                get => this.columnOperationTime;
            }

            public StockSellStorage_DepartmentsRow this[int index] {
                get => ((StockSellStorage_DepartmentsRow)(this.Rows[index]));
            }

            public event StockSellStorage_DepartmentsRowChangeEventHandler StockSellStorage_DepartmentsRowChanged;

            public event StockSellStorage_DepartmentsRowChangeEventHandler StockSellStorage_DepartmentsRowChanging;

            public event StockSellStorage_DepartmentsRowChangeEventHandler StockSellStorage_DepartmentsRowDeleted;

            public event StockSellStorage_DepartmentsRowChangeEventHandler StockSellStorage_DepartmentsRowDeleting;

            public void AddStockSellStorage_DepartmentsRow(StockSellStorage_DepartmentsRow row) {
                this.Rows.Add(row);
            }

            public StockSellStorage_DepartmentsRow AddStockSellStorage_DepartmentsRow(string DepartmentId, string CompanyId, string DepartmentName, string Remark, string Operator, System.DateTime OperationTime) {
                StockSellStorage_DepartmentsRow rowStockSellStorage_DepartmentsRow = ((StockSellStorage_DepartmentsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DepartmentId,
                        CompanyId,
                        DepartmentName,
                        Remark,
                        Operator,
                        OperationTime};
                rowStockSellStorage_DepartmentsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStockSellStorage_DepartmentsRow);
                return rowStockSellStorage_DepartmentsRow;
            }

            public StockSellStorage_DepartmentsRow FindByDepartmentIdCompanyId(string DepartmentId, string CompanyId) => ((StockSellStorage_DepartmentsRow)(this.Rows.Find(new object[] {
                        DepartmentId,
                        CompanyId})));

            public System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            public override DataTable Clone() {
                StockSellStorage_DepartmentsDataTable cln = ((StockSellStorage_DepartmentsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() => new StockSellStorage_DepartmentsDataTable();

            internal void InitVars() {
                this.columnDepartmentId = base.Columns["DepartmentId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnDepartmentName = base.Columns["DepartmentName"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }

            private void InitClass() {
                this.columnDepartmentId = new DataColumn("DepartmentId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentId);
                this.columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnDepartmentName = new DataColumn("DepartmentName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentName);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new DataColumn("Operator", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new DataColumn("OperationTime", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new UniqueConstraint("StockSellStorageClientDatabaseKey3", new DataColumn[] {
                                this.columnDepartmentId,
                                this.columnCompanyId}, true));
                this.columnDepartmentId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }

            public StockSellStorage_DepartmentsRow NewStockSellStorage_DepartmentsRow() => ((StockSellStorage_DepartmentsRow)(this.NewRow()));

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new StockSellStorage_DepartmentsRow(builder);

            protected override System.Type GetRowType() => typeof(StockSellStorage_DepartmentsRow);

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.StockSellStorage_DepartmentsRowChanged != null)) this.StockSellStorage_DepartmentsRowChanged(this, new StockSellStorage_DepartmentsRowChangeEvent(((StockSellStorage_DepartmentsRow)(e.Row)), e.Action));
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.StockSellStorage_DepartmentsRowChanging != null)) this.StockSellStorage_DepartmentsRowChanging(this, new StockSellStorage_DepartmentsRowChangeEvent(((StockSellStorage_DepartmentsRow)(e.Row)), e.Action));
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.StockSellStorage_DepartmentsRowDeleted != null)) this.StockSellStorage_DepartmentsRowDeleted(this, new StockSellStorage_DepartmentsRowChangeEvent(((StockSellStorage_DepartmentsRow)(e.Row)), e.Action));
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.StockSellStorage_DepartmentsRowDeleting != null)) this.StockSellStorage_DepartmentsRowDeleting(this, new StockSellStorage_DepartmentsRowChangeEvent(((StockSellStorage_DepartmentsRow)(e.Row)), e.Action));
            }

            public void RemoveStockSellStorage_DepartmentsRow(StockSellStorage_DepartmentsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThrough()]
        public class StockSellStorage_DepartmentsRow : DataRow {
            private StockSellStorage_DepartmentsDataTable tableStockSellStorage_Departments;
            internal StockSellStorage_DepartmentsRow(DataRowBuilder rb) : 
                    base(rb) => this.tableStockSellStorage_Departments = ((StockSellStorage_DepartmentsDataTable)(this.Table));

            public string DepartmentId {
                get => ((string)(this[this.tableStockSellStorage_Departments.DepartmentIdColumn]));
                set => this[this.tableStockSellStorage_Departments.DepartmentIdColumn] = value;
            }

            public string CompanyId {
                get => ((string)(this[this.tableStockSellStorage_Departments.CompanyIdColumn]));
                set => this[this.tableStockSellStorage_Departments.CompanyIdColumn] = value;
            }

            public string DepartmentName {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Departments.DepartmentNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Departments.DepartmentNameColumn] = value;
            }

            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Departments.RemarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Departments.RemarkColumn] = value;
            }

            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableStockSellStorage_Departments.OperatorColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Departments.OperatorColumn] = value;
            }

            public System.DateTime OperationTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableStockSellStorage_Departments.OperationTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableStockSellStorage_Departments.OperationTimeColumn] = value;
            }

            public bool IsDepartmentNameNull() => this.IsNull(this.tableStockSellStorage_Departments.DepartmentNameColumn);

            public void SetDepartmentNameNull() => this[this.tableStockSellStorage_Departments.DepartmentNameColumn] = global::System.Convert.DBNull;

            public bool IsRemarkNull() => this.IsNull(this.tableStockSellStorage_Departments.RemarkColumn);

            public void SetRemarkNull() => this[this.tableStockSellStorage_Departments.RemarkColumn] = global::System.Convert.DBNull;

            public bool IsOperatorNull() => this.IsNull(this.tableStockSellStorage_Departments.OperatorColumn);

            public void SetOperatorNull() => this[this.tableStockSellStorage_Departments.OperatorColumn] = global::System.Convert.DBNull;

            public bool IsOperationTimeNull() => this.IsNull(this.tableStockSellStorage_Departments.OperationTimeColumn);

            public void SetOperationTimeNull() => this[this.tableStockSellStorage_Departments.OperationTimeColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [DebuggerStepThrough()]
        public class StockSellStorage_DepartmentsRowChangeEvent : EventArgs {
            private StockSellStorage_DepartmentsRow eventRow;
            private DataRowAction eventAction;

            public StockSellStorage_DepartmentsRowChangeEvent(StockSellStorage_DepartmentsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockSellStorage_DepartmentsRow Row {
                get => this.eventRow;
            }

            public DataRowAction Action {
                get => this.eventAction;
            }
        }
        
        [DebuggerStepThrough()]
        public partial class StockSellStorage_AreasDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnAreaId;
            private DataColumn columnCompanyId;
            private DataColumn columnAreaName;
            private DataColumn columnRemark;
            private DataColumn columnOperator;
            private DataColumn columnOperationTime;
            private StockSellStorage_AreasRowChangeEventHandler j;
            private StockSellStorage_AreasRowChangeEventHandler k;
            private StockSellStorage_AreasRowChangeEventHandler l;
            private StockSellStorage_AreasRowChangeEventHandler m;
            internal StockSellStorage_AreasDataTable() : 
                    base("StockSellStorage_Areas") => this.InitClass();

            internal StockSellStorage_AreasDataTable(DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get => this.Rows.Count;
            }

            internal DataColumn AreaIdColumn {
                get => this.columnAreaId;
            }

            internal DataColumn CompanyIdColumn {
                get => this.columnCompanyId;
            }

            internal DataColumn AreaNameColumn {
                get => this.columnAreaName;
            }

            internal DataColumn RemarkColumn {
                get => this.columnRemark;
            }

            internal DataColumn OperatorColumn {
                get => this.columnOperator;
            }

            internal DataColumn OperationTimeColumn {
                get => this.columnOperationTime;
            }

            public StockSellStorage_AreasRow this[int index] {
                get => ((StockSellStorage_AreasRow)(this.Rows[index]));
            }
            
            public event StockSellStorage_AreasRowChangeEventHandler StockSellStorage_AreasRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.j += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.j -= value;
                }
            }
            
            public event StockSellStorage_AreasRowChangeEventHandler StockSellStorage_AreasRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.k += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.k -= value;
                }
            }
        }
    }
}

#pragma warning restore 1591
