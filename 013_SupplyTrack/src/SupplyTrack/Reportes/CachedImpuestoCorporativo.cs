/*
 * Supplies cached ImpuestoCorporativo reports to the Crystal Reports cache with fixed settings.
 * Every setter throws its value away. CreateReport builds a fresh report that shares this
 * component's Site.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Drawing.Design;
using CrystalDecisions.ReportSource;
using System.ComponentModel;

namespace SupplyTrack.Reportes {
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedImpuestoCorporativo : Component, ICachedReport {
        
        public CachedImpuestoCorporativo() {
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
               // Always true, so every instance is marked as cacheable.
               return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Comes from the shared CachedReportConstants default rather than a value kept per
                // instance.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // Builds a new report on each call, and nothing is reused between calls.
            ImpuestoCorporativo rptDoc = new ImpuestoCorporativo();
            rptDoc.Site = this.Site;
            return rptDoc;
        }

        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            // Stays null, because nothing is read from the request.
            String key = null;

            return key;
        }
    }
}
