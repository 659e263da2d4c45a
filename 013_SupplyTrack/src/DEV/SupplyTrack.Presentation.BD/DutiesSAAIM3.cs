/*
 * Wraps one embedded report layout in a typed class and pairs it with a component that builds new
 * instances of that report for a report cache. DutiesSAAIM3 names its embedded resource and
 * exposes each report section and each parameter field through a property that reads a fixed
 * position of the loaded definition, so callers can reach parameters by name instead of by index.
 * CachedDutiesSAAIM3 answers the cache's questions with fixed values and builds a fresh
 * DutiesSAAIM3, carrying over its own Site, whenever it is asked for one. The positional lookups
 * only match while the embedded layout keeps its sections and parameters in the same order.
 */
namespace SupplyTrack.Reportes.Pedimentos {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Typed wrapper over ReportClass that adds no state of its own: every property either returns
    /// a constant or indexes into ReportDefinition or DataDefinition, and none of the index
    /// properties checks the position against the collection's size before reading it.
    /// </summary>
    public class DutiesSAAIM3 : ReportClass {
        
        public DutiesSAAIM3() {
        }
        
        /// <summary>
        /// Short file name of the embedded layout; the setter body is empty, so any assignment is
        /// dropped and the getter keeps returning this constant.
        /// </summary>
        public override string ResourceName {
            get {
                return "DutiesSAAIM3.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always returns true; because the setter is empty, assigning false has no effect on what
        /// this property reports.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Namespace of this class followed by the short name above, e.g.
        /// SupplyTrack.Reportes.Pedimentos plus DutiesSAAIM3.rpt; if the class or the .rpt file
        /// moves to another namespace, this string and ResourceName have to be changed together or
        /// the embedded file is no longer found under this name.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.Pedimentos.DutiesSAAIM3.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// The two attributes keep this property out of the property grid and out of
        /// designer-written code, so sections are reached only at run time; the same pair sits on
        /// every Section and Parameter property below, in either order, with the same effect.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 {
            get {
                // Sections are taken by position, not by name: this property reads index 0, and
                // the following properties read 1 through 11, twelve sections in all, in the order
                // the layout lists them.
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// The four group header properties take consecutive positions 2 to 5, between the two
        /// leading sections and the detail section at 6.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1 {
            get {
                // The single detail section sits at position 6, after every group header and
                // before the group footers.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// The footer names don't follow index order: GroupFooterSection2 reads position 8 and
        /// GroupFooterSection1 reads 9, so find a footer by the index in its getter, not by the
        /// number in its name; only two footer properties exist for the four headers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            // Positions 10 and 11 close the list; a section added to the layout anywhere before
            // them shifts these positions, and each later property would then return its
            // neighbour.
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Parameter properties read DataDefinition.ParameterFields by position, 0 through 46,
        /// forty-seven fields in all; the index decides which field comes back, so renaming a
        /// parameter in the layout leaves these properties pointing at the same field while
        /// reordering the parameters does not.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Compania {
            get {
                // Position 0 of the parameter list; each property below takes the next integer,
                // with no gaps or repeats across the whole list.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Titulo {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Patente {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Pedimento {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Aduana {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Seccion {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ClavePedimento {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaPago {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_FechaEntrada {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TaxIdentificationNumber {
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Descripcion {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ValorAduana {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorComercial {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DTA {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IGIIGE {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IVA {
            get {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Multas {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Recargos {
            get {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        /// <summary>
        /// Same positional pattern at 18: a parameter inserted in the layout before this position
        /// would push this and every following property one field off.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Importe303 {
            get {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_RT {
            get {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CC {
            get {
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IEPS {
            get {
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ISAN {
            get {
                return this.DataDefinition.ParameterFields[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Otros {
            get {
                return this.DataDefinition.ParameterFields[23];
            }
        }
        
        /// <summary>
        /// An ordinary parameter at position 24 like the rest; nothing in this class adds up the
        /// amount parameters before it, so any total comes from whatever value the caller assigns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Totales {
            get {
                return this.DataDefinition.ParameterFields[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoOperacion {
            get {
                return this.DataDefinition.ParameterFields[25];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_RazonSocial {
            get {
                return this.DataDefinition.ParameterFields[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Prevalidacion {
            get {
                return this.DataDefinition.ParameterFields[27];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumeroPartida {
            get {
                return this.DataDefinition.ParameterFields[28];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Fraccion {
            get {
                return this.DataDefinition.ParameterFields[29];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumeroFactura {
            get {
                return this.DataDefinition.ParameterFields[30];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AgenteAduanal {
            get {
                return this.DataDefinition.ParameterFields[31];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Anexo {
            get {
                return this.DataDefinition.ParameterFields[32];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Control {
            get {
                return this.DataDefinition.ParameterFields[33];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_FechaCtaGastos {
            get {
                return this.DataDefinition.ParameterFields[34];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_NumeroParte {
            get {
                return this.DataDefinition.ParameterFields[35];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_NumeroPedimento {
            get {
                return this.DataDefinition.ParameterFields[36];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PaisProveedor {
            get {
                return this.DataDefinition.ParameterFields[37];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_SCMInvoice {
            get {
                return this.DataDefinition.ParameterFields[38];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorUSDFactura {
            get {
                return this.DataDefinition.ParameterFields[39];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ValorUSDPedimento {
            get {
                return this.DataDefinition.ParameterFields[40];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Proveedor {
            get {
                return this.DataDefinition.ParameterFields[41];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Seguros {
            get {
                return this.DataDefinition.ParameterFields[42];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Fletes {
            get {
                return this.DataDefinition.ParameterFields[43];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Embalajes {
            get {
                return this.DataDefinition.ParameterFields[44];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_OtrosIncrementables {
            get {
                return this.DataDefinition.ParameterFields[45];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_TipoCambio {
            get {
                // Last parameter, at position 46; a parameter appended to the layout gets no named
                // property until one is added here at index 47, though it stays reachable through
                // ParameterFields by index.
                return this.DataDefinition.ParameterFields[46];
            }
        }
    }
    
    /// <summary>
    /// Companion of DutiesSAAIM3 that implements ICachedReport, telling a report cache whether to
    /// cache, how long to keep an entry and how to build a new report; apart from the Site it
    /// inherits from Component it holds no state.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedDutiesSAAIM3 : Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedDutiesSAAIM3() {
        }
        
        /// <summary>
        /// Always true, and writes are ignored, so every instance of this component asks to be
        /// cached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always false; the empty setter means no caller can switch sharing on through this
        /// component.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // Uses the library's default timeout constant instead of a value of its own; as
                // with the two properties above, assigning a different TimeSpan changes nothing.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a new report on each call and keeps no reference to it, so whether an instance is
        /// reused is up to the caller.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            // Site is copied from this component so the new report sits in the same container;
            // when this component is not sited, Site is null and the report gets null too.
            return new SupplyTrack.Reportes.Pedimentos.DutiesSAAIM3(){Site = Site};
        }
		
		/// <summary>
		/// Returns a customized string that will be used to cache an instance of the report
		/// given the report request.
		/// </summary>
		/// <param name="request">Report request</param>
		/// <returns>The customized string that will be used when caching this report.
		/// If null is returned, a default string is used.</returns>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			// The request parameter is never read, so the key cannot vary with anything in the
			// request.
			string key = null;
			return key;
		}
    }
}
