/*
 * Typed access to the embedded ReporteFacturasLogisticasAutorizadas layout. ReportClass loads the
 * .rpt named below, and the class exposes five sections and eight parameter fields of that report
 * by their positions. Instances come from the matching cached wrapper's CreateReport or from
 * direct construction. Either way, the accessors only work while the .rpt keeps the section and
 * parameter order they assume.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace SupplyTrack.Reportes
{
    public class ReporteFacturasLogisticasAutorizadas : ReportClass
    {
        public ReporteFacturasLogisticasAutorizadas()
        {
        }
        
        /// <summary>
        /// Unqualified layout file name; the setter discards its value, so the name can't be
        /// redirected at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ReporteFacturasLogisticasAutorizadas.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true regardless of assignment.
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
        /// Must equal the namespace, a dot and ResourceName; a change to the file's name or
        /// location has to be made in both places.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.ReporteFacturasLogisticasAutorizadas.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// The section accessors are hidden from the designer and map SectionN to
        /// ReportDefinition.Sections[N - 1], so Section1 is index 0.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Section5 reads index 4, the highest one used, so at least five sections must exist.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameters are fetched by position in DataDefinition.ParameterFields. Parameter_Serie is
        /// the first, at index 0, and the accessor name is never matched against the report's own
        /// parameter name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Serie
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Position 2. InvoiceDate follows InvoiceNumber at 1, so swapping those two in the layout
        /// swaps what the accessors return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceDate
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Position 3, the fourth in the list.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroEntidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RazonSocial
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        /// <summary>
        /// Position 5, partway through the list; inserting a field before it shifts this accessor
        /// and the last two.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Total
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AuthorizedDate
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        /// <summary>
        /// Last accessor, at position 7, so the layout has to define at least eight parameter
        /// fields.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_AutorizadoPor
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
    }
}
