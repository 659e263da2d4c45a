/*
 * Binds the embedded Crystal Reports definition ReportInventoryAdjustment.rpt to a typed
 * ReportClass and exposes its five sections and ten parameter fields as properties. Every accessor
 * indexes ReportDefinition.Sections or DataDefinition.ParameterFields by position, so each one
 * depends on where that section or parameter sits in the .rpt file.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    public class ReportInventoryAdjustment : ReportClass
    {
        /// <summary>
        /// ResourceName and FullResourceName are constants whose setters discard the value, so the
        /// same embedded definition is always loaded.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ReportInventoryAdjustment.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// NewGenerator always reports true; assignments to it are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The full name includes the SupplyTrack.Reportes namespace prefix and must match the
        /// embedded resource name of the .rpt in the build.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.ReportInventoryAdjustment.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section1 to Section5 return sections 0 to 4 in their .rpt order. The attributes hide
        /// them from the property grid and from designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// The parameter accessors map to positions 0 to 9 of the parameter list, so any reordering
        /// of parameters in the .rpt changes which field each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AdjustmentType
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Parameter_Part is position 1 here but position 5 in ConsumptionReport; code that fills
        /// both reports must not assume one shared index.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Part
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Quantity
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// The part unit of measure (3) and the adjustment unit of measure (4) are separate
        /// parameters at adjacent positions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_PartUnitOfMeasure
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AdjustmentUnitOfMeasure
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Reference
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Explanation
        {
            get
            {
                return DataDefinition.ParameterFields[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Class
        {
            get
            {
                return DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Parameter_lblTitulo is position 8, like any other parameter field, and is filled in the
        /// same way as the others.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_lblTitulo
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Parameter_ModifiedDate is the last accessor, position 9, so the .rpt needs at least ten
        /// parameters for all of them to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ModifiedDate
        {
            get
            {
                return DataDefinition.ParameterFields[9];
            }
        }
    }
}
