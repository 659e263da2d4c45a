/*
 * Wraps an embedded Crystal Reports definition in a typed ReportClass. The overridden ResourceName
 * and FullResourceName tell the engine which embedded .rpt to use, and the Section and Parameter
 * properties expose the definition's sections and parameter fields by fixed position.
 * CachedExpeditionReport implements ICachedReport so the report cache can build fresh
 * ExpeditionReport instances that share its Site. Because every accessor indexes by position, the
 * order of sections and parameters in the .rpt design must match these properties. Reordering
 * fields there shifts which parameter each property returns.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Summary description for ExpeditionReport.
    /// </summary>
    public class ExpeditionReport : ReportClass
    {
        /// <summary>
        /// Empty; the report definition is located through the resource names overridden below.
        /// </summary>
        public ExpeditionReport() { }

        /// <summary>
        /// The empty setter discards any assignment, so the name stays fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "ExpeditionReport.rpt"; }
            set { }
        }

        /// <summary>
        /// Fixed to true; as with the names, the empty setter ignores assignment.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace plus file name; it must match the name under which the .rpt is embedded in
            // the assembly.
            get { return "SupplyTrack.Reportes.ExpeditionReport.rpt"; }
            set { }
        }

        // For each section in the report, declare a public property 
        // to access the section.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Reads Sections by position, so Section1 is the first section and Section5 reads
            // index 4; the definition needs at least five sections for all of them to resolve.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }


        // For each parameter on the report, declare a public property 
        // that gives you access to that parameter.
        // The parameters are located in the ParameterFields collection 
        // of the report's DataDefinition property.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_title
        {
            // Parameter properties map to ParameterFields positions 0 through 13 in the order
            // shown. For example, Parameter_PO is whatever field sits third.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_country
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PO
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SupplierN
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SupplierName
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_planner
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PartNumber
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_description
        {
            get { return DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Delivery
        {
            get { return DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ReleaseId
        {
            get { return DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AuthorizedRelease
        {
            get { return DataDefinition.ParameterFields[10]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Quantity
        {
            get { return DataDefinition.ParameterFields[11]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NFactura
        {
            get { return DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_COMPANY_LOGO_URL
        {
            // Last position, 13; a parameter added to the design would need a new property reading
            // index 14.
            get { return DataDefinition.ParameterFields[13]; }
        }



    }
    /// <summary>
    /// Summary description for CachedExpeditionReport.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
    public class CachedExpeditionReport : Component, ICachedReport
    {
        /// <summary>
        /// Left empty; the component holds no state beyond its inherited Site.
        /// </summary>
        public CachedExpeditionReport()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Always true, so the cache may keep instances of this report; the empty setter
            // ignores assignment.
            get { return true; }
            set { }
        }
	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // False, so database logon information is not shared between cached copies.
            get { return false; }
            set { }
        }
	
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        virtual public System.TimeSpan CacheTimeOut
        {
            // Uses the library's default timeout constant; assignments are discarded.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        // This method is called when the cache engine needs to refresh the cached report object.
        public virtual ReportDocument CreateReport()
        {
            // Each refresh builds a new report and gives it this component's Site, so the created
            // report belongs to the same container as the wrapper.
            return new ExpeditionReport(){Site = this.Site}; 
        }

        // This method is called by the caching mechanism to obtain the cache key for this cachable report object.
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No customization is applied: the method always returns null, leaving the cache key
            // to the cache engine.
            string key = null;

            return key;
        }
    }
}
