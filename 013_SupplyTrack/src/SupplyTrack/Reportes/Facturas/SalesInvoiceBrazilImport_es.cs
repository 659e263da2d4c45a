/*
 * Typed wrapper around the embedded Crystal Reports layout SalesInvoiceBrazilImport_es.rpt, built
 * on ReportClass. It names the embedded resource and exposes each report section and parameter
 * field by fixed position. The mapping from property to index must therefore stay in step with the
 * layout's own order of sections and parameters. The property setters are empty, so these names
 * cannot be changed at run time.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes.Facturas {
    public class SalesInvoiceBrazilImport_es : ReportClass {
        public SalesInvoiceBrazilImport_es() {
        }
        
        /// <summary>
        /// Setting ResourceName has no effect; the getter always returns the layout's file name.
        /// </summary>
        public override string ResourceName {
            get {
                return "SalesInvoiceBrazilImport_es.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always true; the empty setter ignores any assigned value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Joins the namespace path with the .rpt file name, which is the form an embedded
        /// resource's name takes in the assembly.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.Facturas.SalesInvoiceBrazilImport_es.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// These attributes hide each wrapper property from the property grid and keep it out of
        /// designer serialization; each value is read from the loaded report on every access rather
        /// than stored.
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
        
        /// <summary>
        /// Sections are listed in the report's order, indexes 0 to 9, but the names do not follow
        /// that order: PageHeaderSection2 is index 2 and PageHeaderSection1 is index 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// ReportFooterSection6 and ReportFooterSection7 are indexes 6 and 7, and the two page
        /// footers follow at 8 and 9; adding a section to the layout shifts every later index.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// Parameter fields are read by position 0 to 4 from DataDefinition.ParameterFields, so
        /// reordering parameters in the layout changes which field each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_tituloDocumento {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Parameter_leyendaEs and Parameter_leyendaEn are positions 2 and 3, followed by
        /// Parameter_TipoLeyenda at 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_leyendaEs {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_leyendaEn {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TipoLeyenda {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }
}
