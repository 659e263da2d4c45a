/*
 * Typed wrapper over the embedded ContribucionesPagadas.rpt layout. The resource names tell the
 * engine which embedded layout to load. Each property returns a section or a parameter field by
 * its fixed position in the loaded definition. These positions must match the order inside the
 * .rpt file. If sections or parameters there are added, removed or reordered, an accessor returns
 * the wrong object or fails on a missing index.
 */
namespace SupplyTrack.Reportes {
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;


    public class ContribucionesPagadas : ReportClass {

        public ContribucionesPagadas() {
        }

        /// <summary>
        /// Short resource name of the layout; the setter discards values, so it cannot be changed
        /// at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "ContribucionesPagadas.rpt";
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Fixed to true, and the no-op setter means assignments have no effect.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified name of the embedded .rpt; it must match the embedded resource's
        /// name for the layout to be found.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.ContribucionesPagadas.rpt";
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Sections are read from ReportDefinition on every access rather than stored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Section2 sits at index 1; past this point, section names stop following position.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Section6 is at index 2, not 5, so the number in a name says nothing about order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Section3 comes after Section6, at index 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Section7 sits between Section3 and Section4, at index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Section4 is the second-to-last of the seven sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Section5 is the last section, so the layout must have at least seven sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Parameters are looked up by position, 0 to 37, so the report needs these 38 fields in
        /// exactly this order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Compania {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Only a getter is exposed; the returned IParameterField is what callers work with.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Titulo {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Positions 2 to 5 follow in sequence; inserting a parameter before them in the report
        /// shifts every later index.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Patente {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Pedimento is at 3, and ClavePedimento is separate at 6.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Pedimento {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Aduana is at 4; ValorAduana is a different field, at 16.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Aduana {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Seccion is at 5, the last of the first run of six parameters.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Seccion {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// From here on, each accessor steps the index by one with no gaps.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ClavePedimento {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        /// <summary>
        /// FechaPago is at 7, directly before FechaEntrada.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaPago {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// FechaEntrada is at 8; swapping it with 7 in the report would swap the two values shown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaEntrada {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Proveedor is at 9, and PaisProveedor follows at 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Proveedor {
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// PaisProveedor is at 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PaisProveedor {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        /// <summary>
        /// TaxIdentificationNumber is at 11, the only English-named field in this middle run.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TaxIdentificationNumber {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// NumeroParte is at 12.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumeroParte {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }

        /// <summary>
        /// Descripcion is at 13, directly before Anexo.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Descripcion {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }

        /// <summary>
        /// Anexo is at 14.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Anexo {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }

        /// <summary>
        /// ValorDolares opens the run of three Valor fields, at 15 to 17.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorDolares {
            get {
                return this.DataDefinition.ParameterFields[15];
            }
        }

        /// <summary>
        /// ValorAduana is at 16, the middle Valor field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorAduana {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }

        /// <summary>
        /// ValorComercial is at 17, ending the Valor run.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorComercial {
            get {
                return this.DataDefinition.ParameterFields[17];
            }
        }

        /// <summary>
        /// DTA is at 18, the first of the amounts from 18 through 28.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DTA {
            get {
                return this.DataDefinition.ParameterFields[18];
            }
        }

        /// <summary>
        /// IGI is at 19.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IGI {
            get {
                return this.DataDefinition.ParameterFields[19];
            }
        }

        /// <summary>
        /// IVA is at 20.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IVA {
            get {
                return this.DataDefinition.ParameterFields[20];
            }
        }

        /// <summary>
        /// Multas is at 21, just before Recargos.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Multas {
            get {
                return this.DataDefinition.ParameterFields[21];
            }
        }

        /// <summary>
        /// Recargos is at 22.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Recargos {
            get {
                return this.DataDefinition.ParameterFields[22];
            }
        }

        /// <summary>
        /// Importe303 is at 23.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Importe303 {
            get {
                return this.DataDefinition.ParameterFields[23];
            }
        }

        /// <summary>
        /// RT is at 24.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_RT {
            get {
                return this.DataDefinition.ParameterFields[24];
            }
        }

        /// <summary>
        /// CC is at 25.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CC {
            get {
                return this.DataDefinition.ParameterFields[25];
            }
        }

        /// <summary>
        /// IEPS is at 26.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IEPS {
            get {
                return this.DataDefinition.ParameterFields[26];
            }
        }

        /// <summary>
        /// ISAN is at 27.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ISAN {
            get {
                return this.DataDefinition.ParameterFields[27];
            }
        }

        /// <summary>
        /// Otros is at 28, the last field before Totales.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Otros {
            get {
                return this.DataDefinition.ParameterFields[28];
            }
        }

        /// <summary>
        /// Totales is at 29.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Totales {
            get {
                return this.DataDefinition.ParameterFields[29];
            }
        }

        /// <summary>
        /// Control is at 30.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Control {
            get {
                return this.DataDefinition.ParameterFields[30];
            }
        }

        /// <summary>
        /// FechaCtaGastos is at 31, far from the other Fecha fields at 7 and 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaCtaGastos {
            get {
                return this.DataDefinition.ParameterFields[31];
            }
        }

        /// <summary>
        /// AgenteAduanal is at 32.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AgenteAduanal {
            get {
                return this.DataDefinition.ParameterFields[32];
            }
        }

        /// <summary>
        /// TipoOperacion is at 33.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoOperacion {
            get {
                return this.DataDefinition.ParameterFields[33];
            }
        }

        /// <summary>
        /// RazonSocial is at 34; Compania, at 0, is a separate field.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_RazonSocial {
            get {
                return this.DataDefinition.ParameterFields[34];
            }
        }

        /// <summary>
        /// Prevalidacion is at 35.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Prevalidacion {
            get {
                return this.DataDefinition.ParameterFields[35];
            }
        }

        /// <summary>
        /// SCMInvoice is at 36.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SCMInvoice {
            get {
                return this.DataDefinition.ParameterFields[36];
            }
        }

        /// <summary>
        /// COMPANY_LOGO_URL is the last index, 37, so the report must define all 38 parameters for
        /// this getter to work.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_COMPANY_LOGO_URL {
            get {
                return this.DataDefinition.ParameterFields[37];
            }
        }
    }
}
