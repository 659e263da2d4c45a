/*
 * Wraps the embedded CrystalReport1.rpt report in a typed ReportClass that CachedCrystalReport1
 * creates for the viewer. The resource names and the generator flag are fixed, and each setter
 * ignores what is assigned. The Section properties read ReportDefinition.Sections by position on
 * every access.
 */
namespace SupplyTrack.Reportes {
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    

    public class CrystalReport1 : ReportClass {
        
        public CrystalReport1() {
        }
        
        public override string ResourceName {
            get {
                // Short file name of the embedded report. It must agree with the file part of
                // FullResourceName below.
                return "CrystalReport1.rpt";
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
                // Full manifest name: the namespace folder path followed by the file name.
                return "SupplyTrack.Reportes.CrystalReport1.rpt";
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
                // Section names do not follow their positions. Section1 and Section2 are indexes 0
                // and 1, but Section6 is index 2 and Section3 is index 3.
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
        public Section Section6
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                // Section7 is index 4, between Section3 and Section4. If the report layout is
                // reordered, these indexes must be remapped by hand.
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                // Index 6 is the seventh and last section this class maps.
                return this.ReportDefinition.Sections[6];
            }
        }
        #endregion
    }
}
