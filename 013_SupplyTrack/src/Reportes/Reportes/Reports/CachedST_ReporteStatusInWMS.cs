/*
 * Wraps ST_ReporteStatusInWMS as a cacheable Crystal Reports component. CreateReport builds a new
 * report instance that shares this component's Site. The cache settings come from fixed getters
 * whose empty setters ignore any assigned value, so callers cannot change caching at run time.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Summary description for CachedST_ReporteStatusInWMS.
    /// </summary> 
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedST_ReporteStatusInWMS : Component , ICachedReport 
    {
        public CachedST_ReporteStatusInWMS() { }  

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false, so the cached report does not share database logon info, whatever a
            // caller assigns.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            ST_ReporteStatusInWMS rpt = new ST_ReporteStatusInWMS();
            // Passes this component's Site to the new report so both sit in the same container
            // context.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null; no customized key is built from the request.
            string key = null;
            return key;
        }
    }
}
