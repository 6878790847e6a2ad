/*
 * Binds the crtAccountGatherQueryHistory.rpt layout to a typed report class and pairs it with a
 * component through which the report-source cache obtains new instances. Parts of the layout are
 * reached only by position: five sections, Parameter_ReportHeader as parameter field 0 and
 * Parameter_Argument0 as field 1. Filling these parameters therefore relies on the field order
 * stored in the .rpt.
 */
namespace StockSellStorageClient.CrystalReport {
    
    
    /// <summary>
    /// Summary description for crtAccountGatherQueryHistory.
    /// </summary>
    [global::System.Serializable()]
    public class crtAccountGatherQueryHistory : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// The constructor does nothing; the engine finds the layout through ResourceName.
        /// </summary>
        public crtAccountGatherQueryHistory() {
        }
        
        /// <summary>
        /// This is the embedded resource name the engine loads; assigning to it has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "crtAccountGatherQueryHistory.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section1 to Section5 map to Sections indices 0 to 4. A layout with fewer sections fails
        /// when a missing one is read, and the attributes hide these properties from the designer.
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
        /// Returns the first parameter field, whatever its name in the layout; moving another
        /// parameter to the front changes the result.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReportHeader {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Returns the second parameter field, at index 1; it exists only if the layout defines at
        /// least two parameters.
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
    /// Summary description for CachedcrtAccountGatherQueryHistory.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrtAccountGatherQueryHistory : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// There is no state; each property below returns a constant.
        /// </summary>
        public CachedcrtAccountGatherQueryHistory() {
        }
        
        /// <summary>
        /// Caching is allowed, logon information stays per report, and expiry uses the library's
        /// default timeout. Each setter is empty, so assigning to these properties has no effect.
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
        /// Makes a fresh crtAccountGatherQueryHistory on each call and gives it this component's
        /// Site.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            crtAccountGatherQueryHistory rpt = new crtAccountGatherQueryHistory();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, leaving the cache without a custom key from this component.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
