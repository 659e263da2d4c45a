/*
 * Acts as the ICachedReport factory for RegularizationByModelForecast, handing a new report to the
 * cache each time CreateReport runs. It reports itself as cacheable, keeps database logon
 * information unshared, and uses CachedReportConstants.DEFAULT_TIMEOUT. The setters of these three
 * properties accept a value and drop it.
 */
namespace SupplyTrack.Reportes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using ExportOptions = CrystalDecisions.Shared.ExportOptions;
    
    
    // Cached Report object of the ReportDocument
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedRegularizationByModelForecast : Component, ICachedReport
    {
        
        public CachedRegularizationByModelForecast()
        {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            RegularizationByModelForecast rpt = new RegularizationByModelForecast();
            // Copying Site links the new report to the same container as this component.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The key is null whatever the request holds, so no request data reaches the cache key
            // from here.
            string key = null;
            return key;
        }
    }
}
