/*
 * Supplies fixed report-cache settings for the consumption report and builds a new
 * ConsumptionReport on each CreateReport call. Caching is on, database logon sharing is off, and
 * the timeout is CachedReportConstants.DEFAULT_TIMEOUT.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using SupplyTrack.Reportes;

namespace SupplyTrack.Reportes
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedConsumptionReport : Component, ICachedReport
    {
        /// <summary>
        /// The setters of all three settings discard the assigned value, so the answers stay fixed
        /// whatever a caller or designer assigns. The attributes hide them from the property grid
        /// and from designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            // Each call returns a fresh report instance that shares this component's Site.
            return new ConsumptionReport
            {
                Site = Site
            };
        }

        /// <summary>
        /// Always returns null; no cache key is built from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
    }
}
