/*
 * Wraps the embedded Crystal Reports file OrdenCompraXProveedor.rpt in a strongly typed class and
 * adds a cached-report component that produces instances of it. ReportClass loads the layout from
 * the resource named by FullResourceName. The Section and Parameter_ properties then read the
 * loaded ReportDefinition and DataDefinition by fixed position, so their indexes must match the
 * order of sections and parameter fields inside the .rpt. CachedOrdenCompraXProveedor implements
 * ICachedReport, so a report host can request new instances through CreateReport and cache them
 * for the default timeout.
 */
namespace SupplyTrack.Reportes {
    
    
    /// <summary>
    /// Summary description for OrdenCompraXProveedor.
    /// </summary>
    public class OrdenCompraXProveedor : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Performs no setup of its own; the report layout comes from the ReportClass base using
        /// the resource names declared below.
        /// </summary>
        public OrdenCompraXProveedor() {
        }
        
        /// <summary>
        /// The setter discards its value, so the short resource name stays fixed and assigning
        /// another name has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "OrdenCompraXProveedor.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true; as with the other overridden properties here, assignments are silently
        /// ignored.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Must match the assembly's embedded resource name exactly, namespace included. If the
        /// class or the .rpt moves to another namespace or folder, loading fails until this string
        /// matches again.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.OrdenCompraXProveedor.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Sections are fetched by position, and Section1 maps to index 0. If sections are added or
        /// removed in the .rpt, these indexes point at different sections, or past the end and
        /// throw. The two attributes hide the property from the designer's property grid and keep
        /// it out of designer-generated code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Second section of the report definition, index 1.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Third section, index 2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Fourth section, index 3.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Fifth and last exposed section, index 4. Reading it throws if the loaded report has
        /// fewer than five sections.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameter properties index DataDefinition.ParameterFields by the declared order in the
        /// .rpt, not by name: Login is 0, IdOrdenCompra is 1, and so on up to COMPANY_LOGO_URL at
        /// 13. If parameters are renamed or reordered in the report designer, these properties
        /// quietly return different fields than their names suggest.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Login {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_IdOrdenCompra {
            // Index 1 in the parameter list.
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_LinkFacturas {
            // Index 2.
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumOrdenCompra {
            // Index 3.
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Tipo {
            // Index 4.
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaCreacion {
            // Index 5.
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaEntrega {
            // Index 6, directly after FechaCreacion at 5.
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Activo {
            // Index 7.
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_IdProveedor {
            // Index 8.
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroEntidad {
            // Index 9.
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Date {
            // Index 10.
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TituloOrdenesCompraXProveedor {
            // Index 11.
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Proveedor {
            // Index 12.
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
            // Index 13, the fourteenth and last parameter exposed. Reading it throws if the report
            // defines fewer than fourteen parameter fields.
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }
    }
    /// <summary>
    /// Represents the strongly typed cached report object that 
    /// is returned by the CreateReport() method on the Factory class.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedOrdenCompraXProveedor : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Has an empty constructor, so the component holds no state besides what Component
        /// provides. Each report is built on demand in CreateReport.
        /// </summary>
        public CachedOrdenCompraXProveedor() {
        }
        
        /// <summary>
        /// Always reports the report as cacheable; the setter ignores its value, so caching cannot
        /// be turned off through this property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at false; any assignment is discarded.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always the library's default timeout; callers cannot shorten or extend it through the
        /// setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Builds a new report on every call rather than reusing one, then copies this component's
        /// Site onto it. A report created on a design surface therefore sees the same container.
        /// Outside a designer, Site may be null and is copied as null.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            OrdenCompraXProveedor rpt = new OrdenCompraXProveedor();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request and ignores the argument, so no request-specific cache
        /// key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
