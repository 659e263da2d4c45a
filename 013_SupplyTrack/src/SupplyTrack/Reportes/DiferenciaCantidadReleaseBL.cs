/*
 * Strongly typed handle on a Crystal Reports layout stored as an embedded resource. The
 * ReportClass base loads the .rpt that the resource-name properties point to, and the remaining
 * properties reach into the loaded report's sections and parameter fields by position. The cached
 * wrapper in this folder creates instances through its CreateReport method. Every accessor depends
 * on the section and parameter order inside the .rpt file, so reordering them there changes what
 * each accessor returns without any compile error.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel.Design;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Derives from ReportClass and adds only fixed resource settings and index-based accessors; it
    /// holds no fields of its own.
    /// </summary>
    public class DiferenciaCantidadReleaseBL : ReportClass
    {
        public DiferenciaCantidadReleaseBL()
        {
        }
        
        /// <summary>
        /// Bare file name of the layout, without the namespace; it is fixed, and the setter throws
        /// away whatever is assigned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "DiferenciaCantidadReleaseBL.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Constant true; like the other overridden settings, its setter does nothing.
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
        /// Namespace-qualified form of ResourceName, built from the namespace, a dot and the file
        /// name; renaming or moving the .rpt means changing both strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.DiferenciaCantidadReleaseBL.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer-generated code. Returns the first
        /// section, index 0 of ReportDefinition.Sections; the digit in each SectionN name is the
        /// index plus one.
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Section3 resolves to index 2; the names say nothing about a section's kind, only its
        /// place in the layout.
        /// </summary>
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
        /// Section5, at index 4, is the last section accessor, so the layout is expected to hold at
        /// least five sections.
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
        /// Parameter accessors read DataDefinition.ParameterFields by zero-based index, not by
        /// name. Parameter_Title is position 0, and the .rpt must list its parameters in the same
        /// order as these accessors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Position 1. If a parameter were inserted ahead of this one in the layout, this accessor
        /// would return the new field instead, and each later accessor would be off by one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BL
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PurchaseOrder
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Part
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Description
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReleaseNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        /// <summary>
        /// Position 6, the seventh field. The part after Parameter_ is only a label; the lookup
        /// never compares it with the field's name in the layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReleaseQty
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Invoice
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        /// <summary>
        /// Position 8, so Parameter_Invoice and Parameter_InvoiceQty are neighbours at 7 and 8 in
        /// the layout's list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceQty
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        /// <summary>
        /// Position 9. The field is returned as the report defines it; this class performs no
        /// arithmetic on the quantity fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Difference
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CUM
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Carrier
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        /// <summary>
        /// Parameter_Supplier is position 12, and Parameter_Planner comes next at 13.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Supplier
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Planner
        {
            get
            {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        /// <summary>
        /// Positions 14 to 18 hold consecutive pack and quantity fields; adding or removing a field
        /// among them shifts every accessor from that point on.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PackRelease
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_QtyPackRelease
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_QtyParts
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PackPickup
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_QtyPackPickup
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        /// <summary>
        /// Position 19, the second-to-last field accessed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_TemporaryNote
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        /// <summary>
        /// The highest position used is 20, so the layout needs at least twenty-one parameter
        /// fields for every accessor here to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                return this.DataDefinition.ParameterFields[20];
            }
        }
    }
}
