/*
 * Wraps one Crystal Reports layout, stored as an embedded .rpt resource, in a typed report class.
 * It pairs that class with a component the report-source caching layer can use to make copies of
 * it. The component's CreateReport returns a new report instance each time. The report class gives
 * access to the layout's sections and its first parameter by position.
 */
namespace StockSellStorageClient.CrystalReport {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    [Serializable()]
    public class Crystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public Crystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B() {
        }
        
        /// <summary>
        /// Names the embedded .rpt resource the engine loads for this report; the setter ignores
        /// any value, so the resource cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "{16ABFBEB-0F22-47F8-B7BF-B80CA156339B}.rpt";
            }
            set {
                // this is a read-only property
            }
        }
        
        /// <summary>
        /// Sections are taken by index, so Section1 is the layout's first section and Section5 is
        /// its fifth; reading past the layout's last section fails.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// The report header parameter is whichever parameter field comes first in the layout, so
        /// reordering the parameters in the .rpt changes what this property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReportHeader {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
    }
    
    /// <summary>
    /// ToolboxBitmap takes the icon resource named report.bmp from the assembly that holds the
    /// ExportOptions type.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B : System.ComponentModel.Component, ICachedReport {
        
        public CachedCrystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B() {
        }
        
        /// <summary>
        /// These are fixed answers for the cache: copies may be cached, database logon details are
        /// not shared, and entries expire after the library's default timeout. All three setters
        /// discard what is assigned to them.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call builds a new report and gives it this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            Crystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B rpt = new Crystal_Report116ABFBEB_0F22_47F8_B7BF_B80CA156339B();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, so the component supplies no cache key of its own.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
