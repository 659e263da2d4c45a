/*
 * Defines a strongly typed Crystal Reports report bound to the embedded
 * PuchaseInvoiceCombinada.rpt definition, and a cacheable component that hands out new instances
 * of it. The report class reaches its nine sections and three parameter fields by fixed position
 * in the loaded definition. The logo URL and the Spanish and English legend parameters are reached
 * the same way. The cached class implements ICachedReport with fixed answers and builds the report
 * through CreateReport.
 */
namespace SupplyTrack.Reportes.Facturas {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    public class PuchaseInvoiceCombinada : ReportClass {
        
        public PuchaseInvoiceCombinada() {
        }

        /// <summary>
        /// The setter is empty, so the resource name stays fixed whatever a caller assigns.
        /// </summary>
        public override string ResourceName {
            get {
                return "PuchaseInvoiceCombinada.rpt";
            }
            set {
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// The namespace-qualified name of the embedded report resource, which must match where the
        /// .rpt is embedded in the assembly; the setter discards assignments.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.Facturas.PuchaseInvoiceCombinada.rpt";
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            // Sections are taken by index, so accessors 0 through 8 depend on the section order
            // inside the .rpt, and reordering or removing sections in the designer changes which
            // section each name returns or makes a later index go out of range.
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
            get {
                // Parameters are also taken by index, so the logo URL, Spanish legend and English
                // legend must stay at positions 0, 1 and 2 of the report's parameter list.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_leyendaEs {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_leyendaEn {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
    }
    
    /// <summary>
    /// Wraps the report as a component for report caching, and each of its settings returns a
    /// constant.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedPuchaseInvoiceCombinada : Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedPuchaseInvoiceCombinada() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Always reports the report as cacheable; assignments are ignored.
            get {
                return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Always false, so logon information is not shared; the setter does nothing.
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
                // Uses the library's default cache timeout, and the setter cannot change it.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a new report instance on every call and gives it this component's Site, so the
        /// report sees the same hosting container as the component.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            PuchaseInvoiceCombinada rpt = new PuchaseInvoiceCombinada();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, so no custom cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
