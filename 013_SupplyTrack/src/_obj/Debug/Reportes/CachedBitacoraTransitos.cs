/*
 * Supplies the Crystal Reports cache with BitacoraTransitos instances through ICachedReport.
 * CreateReport builds a fresh report that shares this component's Site. The fixed property values
 * mark the report as cacheable, with ShareDBLogonInfo off and the library's default timeout.
 */
namespace SupplyTrack.Reportes {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;


    // Provides a cached version of the report.
    [System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedBitacoraTransitos : Component, ICachedReport {
        
        public CachedBitacoraTransitos() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always true; the setter ignores assignments, so the report is always offered as
            // cacheable.
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Always false, whatever a caller assigns.
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // Uses the library's default timeout constant; assignments are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // A new report object on every call; copying Site ties it to the same container as
            // this component.
            BitacoraTransitos rpt = new BitacoraTransitos();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returns null, so no custom cache key is supplied for any request.
            string key = null;
            return key;
        }
    }
}
