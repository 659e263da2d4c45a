using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace SupplyTrack.Reportes {
    /// <summary>
    /// For more information on how to use the CachedReport class, please see the
    /// Caching .NET components documentation
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedYMS : Component, ICachedReport {
        public CachedYMS() {
        }

        /// <summary>
        /// Gets a value indicating whether the report can be cached.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get { return true;}
            set {}
        }

        /// <summary>
        /// Gets a value indicating whether the report should be shared across all users.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get { return false;}
            set {}
        }

        /// <summary>
        /// Gets the time that the report should be cached for.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set {}
        }

        /// <summary>
        /// Creates the report
        /// </summary>
        public virtual ReportDocument CreateReport() {
            YMS rpt = new YMS();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Gets a customized cache key for the sub report
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null; // return the default key
        }
    }
}
