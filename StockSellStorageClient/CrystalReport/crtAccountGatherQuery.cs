/*
 * Binds the crtAccountGatherQuery.rpt layout to a typed report class and pairs it with a cacheable
 * component that creates instances of it. The report class exposes five sections and two
 * parameters by position: the first parameter field is the report header and the second is
 * Parameter_Argument0. Code that fills these parameters depends on the order the fields have in
 * the .rpt, not on their names.
 */
namespace StockSellStorageClient.CrystalReport {
    
    
    /// <summary>
    /// Summary description for crtAccountGatherQuery.
    /// </summary>
    [global::System.Serializable()]
    public class crtAccountGatherQuery : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Nothing is set up here; the layout is identified only through ResourceName.
        /// </summary>
        public crtAccountGatherQuery() {
        }
        
        /// <summary>
        /// The engine looks up this resource name to load the layout; the setter drops any value.
        /// </summary>
        public override string ResourceName {
            get {
                return "crtAccountGatherQuery.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each SectionN property reads ReportDefinition.Sections at index N-1; for example,
        /// Section3 is index 2. The attributes keep these properties out of the designer's property
        /// grid and out of its serialization.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Returns index 0 of the parameter fields; if the .rpt puts another parameter first, this
        /// property returns that one instead.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReportHeader {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Returns index 1, the second parameter field; a layout with only one parameter has
        /// nothing at this position.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Argument0 {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
    }
    
    
    /// <summary>
    /// Summary description for CachedcrtAccountGatherQuery.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrtAccountGatherQuery : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Nothing to initialize; every answer below is fixed.
        /// </summary>
        public CachedcrtAccountGatherQuery() {
        }
        
        /// <summary>
        /// The cache may hold this report, database logon details are not shared, and entries last
        /// for the library's default timeout. The setters ignore assignments, so these answers
        /// cannot be changed on an instance.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Builds a new crtAccountGatherQuery on every call and copies this component's Site onto
        /// it before returning it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            crtAccountGatherQuery rpt = new crtAccountGatherQuery();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returning null means this component offers no custom cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
