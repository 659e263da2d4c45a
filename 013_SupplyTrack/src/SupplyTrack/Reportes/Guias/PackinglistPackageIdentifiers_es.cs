/*
 * Binds a Crystal Reports definition, embedded as PackinglistPackageIdentifiers_es.rpt, to a
 * strongly typed ReportClass, and adds a cacheable wrapper that creates it. The report class fixes
 * its resource names and exposes each report section through a property read by position, and the
 * property names do not follow that position order. CachedPackinglistPackageIdentifiers_es
 * implements ICachedReport: it allows caching with the default timeout, reports false for sharing
 * database logon info, and builds a fresh report instance given its own Site each time one is
 * requested.
 */
namespace SupplyTrack.Reportes.Guias {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Drawing;
    
    
    public class PackinglistPackageIdentifiers_es : ReportClass {
        
        public PackinglistPackageIdentifiers_es() {
        }
        
        /// <summary>
        /// This setter and every other setter in both classes ignore the assigned value, so these
        /// names and flags cannot be changed at runtime.
        /// </summary>
        public override string ResourceName {
            get {
                return "PackinglistPackageIdentifiers_es.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Namespace-qualified form of ResourceName, pointing at the embedded .rpt resource.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.Guias.PackinglistPackageIdentifiers_es.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Each Section property returns ReportDefinition.Sections at a fixed position. Adding,
        /// removing or reordering sections in the .rpt shifts which section each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section11 {
            // Section11 sits at position 2, right after Section1 and Section2, so the numbers in
            // these names are not positions.
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section8 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Group headers at positions 4 and 5 and their footers at 9 and 8 nest around
        /// DetailSection2 at position 6.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section13 {
            // Section13 comes before Section12 in the definition, at position 10.
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section12 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Position 13 is the last index any property reads, so the definition must hold at
                // least 14 sections for every property to resolve.
                return this.ReportDefinition.Sections[13];
            }
        }
    }
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPackinglistPackageIdentifiers_es : Component, ICachedReport {
        
        public CachedPackinglistPackageIdentifiers_es() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                // Fixed at true, which marks this report as cacheable.
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Fixed at false; the setter cannot turn it on.
                return false;
            }
            set {
                // Do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // Uses the library's default cache timeout constant.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // Start modifications to code
            return new PackinglistPackageIdentifiers_es() { Site = Site };
            // End modifications to code
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Start modifications to code
            string key = null;
            // Always returns null, so no customized cache key is supplied.
            return key;
            // End modifications to code
        }
    }
}
