/*
 * Wraps a Crystal Reports layout as a typed report object. The engine base class loads the layout
 * from the embedded resource named by FullResourceName, and the five section properties then give
 * access by position to the sections of that loaded definition. The class holds no state of its
 * own: every value is either a constant or read from ReportDefinition.
 */
namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Summary description for CommercialInvoice.
    /// </summary>
    public class CommercialInvoice : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// The constructor does no work, so loading is left to the base class and the resource
        /// names below.
        /// </summary>
        public CommercialInvoice()
        {
        }

        /// <summary>
        /// Short file name of the report. The setter discards any assignment, so this value never
        /// changes.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CommercialInvoice.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Always returns true, and any value assigned to it is dropped.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified form of ResourceName, equal to the namespace plus
        /// "CommercialInvoice.rpt". It has to match the manifest name of the embedded resource for
        /// the layout to be found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.CommercialInvoice.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Gets a handle to the Section1 section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are picked by index, 0 here, so which section each property returns
                // depends on the order of sections in the layout, not on their names.
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Gets a handle to the Section2 section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Gets a handle to the Section3 section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Gets a handle to the Section4 section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Gets a handle to the Section5 section.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Index 4 is the fifth section, so this property assumes the layout has at least
                // five sections.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
