/*
 * Wraps the embedded MX-URUGUAY_es.rpt report in a typed ReportClass so callers can load it and
 * reach its sections through properties. The resource names and the generator flag are fixed, and
 * their setters discard any value assigned. Each Section property looks up
 * ReportDefinition.Sections by position every time it is read.
 */
namespace SupplyTrack.Reportes.Certificados {
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    

    public class MX_URUGUAY_es : ReportClass {
        
        public MX_URUGUAY_es() {
        }
        
        public override string ResourceName {
            get {
                // The file name uses a hyphen where the class name has an underscore, because a
                // hyphen is not valid in a C# identifier. This string must match the embedded file
                // name exactly.
                return "MX-URUGUAY_es.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public override string FullResourceName {
            get
            {
                // Namespace prefix plus file name form the manifest resource name. If the .rpt is
                // moved or the namespace is renamed, this string has to change with it.
                return "SupplyTrack.Reportes.Certificados.MX-URUGUAY_es.rpt";
            }
            set
            {
                // do nothing
            }
        }
        #region Sections

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get
            {
                // The number in a property name does not follow section order. Section1 is index
                // 0, but Section7 is index 1 and Section10 is index 2. Use the index, not the
                // name, to tell where a section sits in the report.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section10
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                // Section2 is the fourth section (index 3). The mapping from name to index then
                // continues 6→4, 3→5, 12→6, 4→7, 11→8 and 5→9.
                return this.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section6
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section12
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section11
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                // Index 9 is the tenth and highest position mapped here. If sections are reordered
                // in the .rpt, every property would return a different section while keeping its
                // name.
                return this.ReportDefinition.Sections[9];
            }
        }
        #endregion
    }
}
