/*
 * Wraps the ContribucionesPagadas report as a cacheable component for the Crystal Reports engine.
 * CreateReport returns a fresh report each time, tied to this component's Site. The cache settings
 * are fixed: the report is cacheable, does not share logon info and uses the default timeout.
 * Their setters ignore any value assigned.
 */
namespace SupplyTrack.Reportes {
    using System;
    using System.Drawing;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using System.ComponentModel;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedContribucionesPagadas : Component, ICachedReport {

        public CachedContribucionesPagadas() {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // Do Nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // Do Nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }
 
        public virtual ReportDocument CreateReport() {
            ReportDocument document = new ContribucionesPagadas();
            // The new report takes this component's Site, so it sits in the same container as the
            // wrapper.
            document.Site = this.Site;
            return document;
        }
 
        /// <summary>
        /// Always returns null, so no request-specific cache key is given.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            String key = null;
            return key;
        }
    }
}
