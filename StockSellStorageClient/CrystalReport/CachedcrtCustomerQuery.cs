/*
 * Gives the Crystal Reports cache new crtCustomerQuery reports through ICachedReport. Caching is
 * on, database logon info is not shared, and the timeout is the library default. Empty setters
 * keep these values fixed, and no custom cache key is supplied.
 */
namespace StockSellStorageClient.CrystalReport
{
    
    
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrtCustomerQuery : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedcrtCustomerQuery() {
        }
        
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // The setter ignores its value, so IsCacheable remains true.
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
        
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Returns a separate crtCustomerQuery each call, sited in this component's container.
        /// </summary>
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            crtCustomerQuery report = new crtCustomerQuery();
            report.Site = this.Site;
            return report;
        }
        
        /// <summary>
        /// Null, so no request-specific cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            
            return key;
        }
    }
}
