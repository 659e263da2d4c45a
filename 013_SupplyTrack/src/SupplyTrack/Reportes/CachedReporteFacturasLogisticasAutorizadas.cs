/*
 * Exposes the ReporteFacturasLogisticasAutorizadas report to a report cache through ICachedReport.
 * The cache reads fixed settings from this component and asks it to build report instances. The
 * settings are hard-coded, and their setters discard any value they are given.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SupplyTrack.Reportes
{
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReporteFacturasLogisticasAutorizadas : Component, ICachedReport
    {
        public CachedReporteFacturasLogisticasAutorizadas()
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
            // The assignment is ignored, so IsCacheable stays true however it is set.
            set
            {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout comes from a shared constant, which each cached wrapper in this
                // folder also reads, so changing it there affects all of them.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            ReporteFacturasLogisticasAutorizadas rpt = new ReporteFacturasLogisticasAutorizadas();
            // Copies the site so the new report belongs to the same container as this component,
            // or to none when the site is null.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The key is null and the request is never read.
            string key = null;
            return key;
        }
    }
}
