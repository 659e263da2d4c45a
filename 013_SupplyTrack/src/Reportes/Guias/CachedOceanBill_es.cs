/*
 * Lets a Crystal Report Viewer use OceanBill_es as a cacheable report source. The viewer reads the
 * fixed cache settings from the properties and calls CreateReport for a new OceanBill_es document.
 * Each setter discards the value it is given.
 */
namespace SupplyTrack.Reportes.Guias {
    using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Drawing;
    

    /// <summary>
    /// A strongly-typed wrapper for "SupplyTrack.Reportes.Guias.OceanBill_es.rpt".
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedOceanBill_es : Component, ICachedReport {
        
        public CachedOceanBill_es() {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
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
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // The new report takes this component's Site, which is null when the component is not
            // sited in a container.
            OceanBill_es rpt = new OceanBill_es();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Provides a customized caching key to the Crystal Report Viewer control when
        /// caching is used.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returning null supplies no customized key of its own, so the viewer uses its default
            // caching key.
            string key = null;
            return key;
        }
    }
}
