/*
 * Typed access to the embedded ValuesAudit layout. The ReportClass base loads the .rpt named by
 * the resource properties, and each other property pulls a section or parameter field out of the
 * loaded report by its zero-based position. The report has ten section accessors and twenty-three
 * parameter accessors, more than the other report classes here, and their names do not follow
 * index order. Instances come from direct construction or from the cached ValuesAudit wrapper's
 * CreateReport, and every accessor relies on the .rpt keeping the order assumed here.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Adds no fields; all state lives in the ReportClass base.
    /// </summary>
    public class ValuesAudit : ReportClass
    {
        public ValuesAudit()
        {
        }
        
        /// <summary>
        /// Bare file name of the layout; assignments are discarded.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ValuesAudit.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true; the setter has no effect.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Joins the namespace, a dot and ResourceName; both strings must change together if the
        /// .rpt is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.ValuesAudit.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer serialization. Section1 to Section4 map
        /// to indices 0 to 3 in order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Section4, at index 3, is the last section before the footer group.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// The five footer accessors fill indices 4 to 8 in the order 6, 4, 3, 1, 2, so the number
        /// in a name is not its position; ReportFooterSection6 is index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// ReportFooterSection4 is index 5, directly after ReportFooterSection6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// ReportFooterSection3 sits at index 6, between footers 4 and 1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// ReportFooterSection1 is index 7, so footers 1 and 2 sit last in the footer group.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// ReportFooterSection2 is index 8, the last of the footer accessors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Section5 is index 9, after all the footer sections. It is the highest section index
        /// used, so the layout needs at least ten sections; in the other report classes here,
        /// Section5 is index 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// Parameter accessors index DataDefinition.ParameterFields by position, starting with
        /// Parameter_patente at 0. The names are used as they stand and are never compared with the
        /// layout's parameter names.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_patente
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Pedimento
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Parameter_Aduana is index 2, after Pedimento at 1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Aduana
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TipoOperacion
        {
            // TipoOperacion is index 3, the fourth field.
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// FechaPago at 4 and FechaEntrega at 5 are adjacent, so swapping them in the layout swaps
        /// the values these accessors return.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaPago
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaEntrega
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        /// <summary>
        /// TipoCambio is index 6, just before the Valor fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TipoCambio
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        /// <summary>
        /// Positions 7 to 9 hold the three Valor fields, in the order ValorAduana, ValorDolares,
        /// ValorComercial.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ValorAduana
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ValorDolares
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ValorComercial
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        /// <summary>
        /// Parameter_Otros is index 10, directly after the Valor fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Otros
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        /// <summary>
        /// Parameter_Clave is index 11, separate from Parameter_ClaveCompany at 15 and
        /// Parameter_ClavePedimento at 21.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Clave
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        /// <summary>
        /// Totales at 12 comes just before Factura at 13.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Totales
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        /// <summary>
        /// Position 13, followed by Proveedor at 14.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Factura
        {
            get
            {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Proveedor
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        /// <summary>
        /// ClaveCompany, at index 15, is the last field before the first Title accessor.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ClaveCompany
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        /// <summary>
        /// The Title accessors are not contiguous: Title_1 is index 16, Title_2 is 19, Title_3 is
        /// 20 and Title_4 is 22, with the Pais and ClavePedimento fields between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title_1
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        /// <summary>
        /// PaisOrigen at 17 and PaisVendedor at 18 sit between Title_1 and Title_2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PaisOrigen
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PaisVendedor
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        /// <summary>
        /// Title_2 at 19 and Title_3 at 20 are the only adjacent Title fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title_2
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title_3
        {
            get
            {
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        /// <summary>
        /// Index 21, between Title_3 and Title_4; inserting a field before it shifts both this
        /// accessor and Title_4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ClavePedimento
        {
            get
            {
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        /// <summary>
        /// The highest index used is 22, so the layout must define at least twenty-three parameter
        /// fields for every accessor to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title_4
        {
            get
            {
                return this.DataDefinition.ParameterFields[22];
            }
        }
    }
}
