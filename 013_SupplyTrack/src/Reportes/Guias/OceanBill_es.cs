/*
 * Wraps the embedded OceanBill_es.rpt report in a typed ReportClass; CachedOceanBill_es builds
 * instances of it for the viewer. Its resource names and generator flag are constants whose
 * setters do nothing. The eight Section properties index ReportDefinition.Sections by position on
 * each read.
 */
namespace SupplyTrack.Reportes.Guias {
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    

    public class OceanBill_es : ReportClass {
        
        public OceanBill_es() {
        }
        
        public override string ResourceName {
            get {
                // Unlike the certificate report, this file name matches the class name, underscore
                // included.
                return "OceanBill_es.rpt";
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
                // Manifest resource name, made of the Guias namespace path plus the file name. It
                // must match how the .rpt is embedded.
                return "SupplyTrack.Reportes.Guias.OceanBill_es.rpt";
            }
            set
            {
                // do nothing
            }
        }
        #region Sections

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Section numbers in the names are not the positions. Section1 is index 0 and
                // Section2 is index 1, but Section6 is index 2.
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
        public Section Section6
        {
            get
            {
                // Section6 sits before Section3 in the report, so code looping by number would
                // visit the sections in a different order than the layout.
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            get
            {
                // Section8 is index 7, the last of the eight sections mapped here.
                return this.ReportDefinition.Sections[7];
            }
        }
        #endregion
    }
}
