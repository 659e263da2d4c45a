/*
 * Gives fixed report-cache settings for the inventory adjustment report and creates a new
 * ReportInventoryAdjustment each time CreateReport is called. Caching is enabled, database logon
 * info is not shared, and the timeout is CachedReportConstants.DEFAULT_TIMEOUT.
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
    public class CachedReportInventoryAdjustment : Component, ICachedReport
    {
        /// <summary>
        /// These three properties ignore any assigned value, so designer or caller changes never
        /// alter the cache behaviour. They are hidden from the property grid and designer
        /// serialization.
        /// </summary>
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
            // Every call builds a separate report object and gives it this component's Site.
            return new ReportInventoryAdjustment
            {
                Site = Site
            };
        }

        /// <summary>
        /// Returns null for every request; the request is not inspected.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
    }
}
