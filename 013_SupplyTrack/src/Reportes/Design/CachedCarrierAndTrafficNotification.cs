/*
 * Supplies CarrierAndTrafficNotification reports to the Crystal report-caching layer through
 * ICachedReport. Fixed property values mark the report as cacheable for the library's default
 * timeout, with no shared database logon. CreateReport builds a new report instance on each call.
 */
namespace SupplyTrack.Reportes {
    
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCarrierAndTrafficNotification : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedCarrierAndTrafficNotification() {
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            CarrierAndTrafficNotification rpt = new CarrierAndTrafficNotification();
            // Passes this component's Site to the new report, so the report sits in the same
            // component container context as the wrapper that created it.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            // A null or empty key invalidates caching for this particular instance.
            
            return key;
        }
    }
}
