/*
 * Binds the embedded Crystal Reports definition ConsumptionReport.rpt to a typed ReportClass and
 * gives typed access to its five sections and thirteen parameter fields. Each accessor reads by
 * position from ReportDefinition.Sections or DataDefinition.ParameterFields, so the accessors
 * depend on the order of the sections and parameters inside the .rpt file.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    public class ConsumptionReport : ReportClass
    {
        /// <summary>
        /// The resource names are fixed: their setters ignore the value, so the report always loads
        /// the same embedded definition.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ConsumptionReport.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// NewGenerator is fixed at true, and its setter also ignores the value.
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
        /// FullResourceName is the namespace-qualified name of the embedded .rpt, so it must stay
        /// in step with the file's name and namespace in the build.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.ConsumptionReport.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section1 to Section5 map to positions 0 to 4 of the definition's section list, in the
        /// order the sections appear in the .rpt. The attributes keep these accessors out of the
        /// property grid and out of designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// The parameter accessors map to positions 0 to 12 of the parameter list. Reordering,
        /// adding or removing a parameter in the .rpt shifts which field each name returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ConsumptionOrder
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Model
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WorkOrder
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Parameter_Date is position 3, so a value set through it goes to whichever parameter sits
        /// fourth in the .rpt.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Date
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SalesOrder
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Parameter_Part is position 5 here but position 1 in ReportInventoryAdjustment, so the
        /// same accessor name does not mean the same index across report classes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Part
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Quantity
        {
            get
            {
                return DataDefinition.ParameterFields[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ModelUOM
        {
            get
            {
                return DataDefinition.ParameterFields[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Incorporated
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Parameter_Scrap and Parameter_Wastage are positions 9 and 10; swapping those parameters
        /// in the .rpt would swap what these two names return without any error here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Scrap
        {
            get
            {
                return DataDefinition.ParameterFields[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Wastage
        {
            get
            {
                return DataDefinition.ParameterFields[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PartUOM
        {
            get
            {
                return DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Parameter_Variance is the last accessor, position 12, so the .rpt needs at least
        /// thirteen parameters for every accessor to resolve.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Variance
        {
            get
            {
                return DataDefinition.ParameterFields[12];
            }
        }
    }
}
