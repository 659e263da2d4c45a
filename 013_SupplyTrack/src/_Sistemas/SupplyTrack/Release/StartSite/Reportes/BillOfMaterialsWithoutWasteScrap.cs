/*
 * Binds a Crystal Reports document class to the embedded BillOfMaterialsWithoutWasteScrap.rpt
 * layout and exposes its five sections and twelve parameter fields as typed properties. The
 * resource properties return constants, so the base class always loads this one layout. Each
 * Section and Parameter accessor reads by position from ReportDefinition.Sections or
 * DataDefinition.ParameterFields. Those accessors therefore match their names only while the .rpt
 * keeps the same order. CachedBillOfMaterialsWithoutWasteScrap creates instances of this class for
 * report caching.
 */
namespace SupplyTrack.Reportes
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class BillOfMaterialsWithoutWasteScrap : ReportClass
    {
        
        public BillOfMaterialsWithoutWasteScrap()
        {
        }
        
        /// <summary>
        /// The base class always gets this short name back, whatever a caller tries to assign.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "BillOfMaterialsWithoutWasteScrap.rpt";
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// Fixed at true; assigning false has no effect.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// This is the namespace-qualified form of ResourceName. If the layout file is renamed or
        /// moved, both names have to change together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.BillOfMaterialsWithoutWasteScrap.rpt";
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// Browsable(false) hides the property from the property grid, and Hidden keeps the
        /// designer from writing it into serialized code. Every section and parameter accessor in
        /// this class carries the same pair.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are numbered from zero: Section1 through Section5 map to indexes 0
                // through 4.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyNumber
        {
            get
            {
                // Parameters are looked up by position, not by name: CompanyNumber is index 0 and
                // Reference is index 11. Inserting or reordering a parameter in the .rpt changes
                // which field each property returns. For example, a new field inserted at 1 would
                // make Parameter_ModelNumber return that field and Parameter_Level return the
                // former ModelNumber field.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ModelNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Level
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_StartDate
        {
            get
            {
                // StartDate at 4 and EndDate at 5 are separate fields, each kept at its own index.
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_EndDate
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Required
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Scrap
        {
            get
            {
                // The accessor only hands back the IParameterField object and sets no value, so
                // assigning Scrap, Waste or any other value is left to the caller.
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Waste
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Total
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Unit
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Reference
        {
            get
            {
                // Index 11 is the highest position read, so the layout needs at least twelve
                // parameter fields for every accessor to resolve. A parameter added after this one
                // gets no typed property.
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
