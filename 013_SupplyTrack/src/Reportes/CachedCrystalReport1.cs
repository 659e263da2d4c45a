/*
 * Lets a Crystal Report Viewer use CrystalReport1 as a cacheable report source. The viewer reads
 * the cache settings from the properties and calls CreateReport to get a new CrystalReport1
 * document. Every cache setting is fixed, and each setter throws away the value it is given.
 */
namespace SupplyTrack.Reportes {
    using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Drawing;
    

    /// <summary>
    /// A strongly-typed wrapper for "SupplyTrack.Reportes.CrystalReport1.rpt".
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedCrystalReport1 : Component, ICachedReport {
        
        public CachedCrystalReport1() {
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        
        /// <summary>
        /// Copies this component's Site onto the new report so it joins the same container. Site is
        /// null when the component has not been placed on a designer surface.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            CrystalReport1 rpt = new CrystalReport1();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Provides a customized caching key to the Crystal Report Viewer control when
        /// caching is used.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returning null supplies no customized key of its own, so the viewer uses its default
            // key.
            string key = null;
            return key;
        }
    }
}
