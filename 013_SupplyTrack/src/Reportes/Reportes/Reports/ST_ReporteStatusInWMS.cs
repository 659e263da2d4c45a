/*
 * Typed Crystal Reports class for the embedded ST_ReporteStatusInWMS.rpt resource. It points the
 * ReportClass base at that resource and exposes its five sections and nine parameter fields as
 * properties that look each one up by position. Setters on the overridden properties are empty, so
 * the resource and generator settings cannot be changed at run time.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes 
{
    /// <summary>
    /// Summary description for ST_ReporteStatusInWMS.
    /// </summary>
    public class ST_ReporteStatusInWMS : ReportClass
    {
        public ST_ReporteStatusInWMS() { }  

        public override string ResourceName
        {
            // Short file name of the report definition; the empty setter keeps it fixed.
            get { return "ST_ReporteStatusInWMS.rpt"; }
            set {}
        }
    
        public override bool NewGenerator 
        {
            // Always true; assignments are discarded like those of the resource-name properties.
            get { return true; }
            set {}
        }
    
        public override string FullResourceName
        {
            // This namespace-qualified name has to match the embedded .rpt resource name, so
            // renaming the namespace or the file without updating it breaks the lookup.
            get { return "SupplyTrack.Reportes.ST_ReporteStatusInWMS.rpt"; }
            set {}
        }
        
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections are fetched by zero-based position, Section1 at index 0 through Section5 at
            // index 4, so reordering sections in the .rpt file changes what each property returns.
            get { return ReportDefinition.Sections[0]; }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Id
        {
            // Parameter fields are read by position too, index 0 through 8. Adding, removing or
            // reordering parameters in the report shifts these mappings so the names would no
            // longer match their fields.
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Descripction
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Quantity
        {
            get { return this.DataDefinition.ParameterFields[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_DescriptionCum
        {
            get { return this.DataDefinition.ParameterFields[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Status
        {
            get { return this.DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_title
        {
            get { return this.DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumeroParte
        {
            get { return this.DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DescriptionPum
        {
            get { return this.DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_COMPANY_LOGO_URL
        {
            // Index 8 is the ninth and last parameter exposed; any new report parameter would need
            // its own property at index 9.
            get { return this.DataDefinition.ParameterFields[8]; }
        }
    }
}
