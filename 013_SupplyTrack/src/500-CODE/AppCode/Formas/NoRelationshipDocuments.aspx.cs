/*
 * Strongly typed Crystal Reports wrapper for the embedded NoRelationshipDocuments report, with a
 * companion ICachedReport component. The report class fixes the resource names used to load the
 * .rpt and exposes five sections and five parameters, each fetched by position from the report
 * definition. CachedNoRelationshipDocuments lets a viewer or cache create new instances through
 * CreateReport, with caching enabled and the default timeout.
 */
using System;

namespace SupplyTrack.Reportes
{
	/// <summary>
	/// Summary description for NoRelationshipDocuments.
	/// </summary>
	public class NoRelationshipDocuments : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		/// <summary>
		/// The constructor does no work; the layout is read from the resource named below.
		/// </summary>
		public NoRelationshipDocuments()
		{
		}
		/// <summary>
		/// Fixed short resource name; assignments are ignored.
		/// </summary>
		public override string ResourceName
		{
			get	{return "NoRelationshipDocuments.rpt";}
			set	{}
		}
		/// <summary>
		/// Always true; the empty setter discards assignments.
		/// </summary>
		public override bool NewGenerator
		{
			get	{return true;}
			set	{}
		}
		/// <summary>
		/// Manifest name of the embedded .rpt. It must match the resource exactly for the report to
		/// be located.
		/// </summary>
		public override string FullResourceName 
		{
            get { return "SupplyTrack.Reportes.NoRelationshipDocuments.rpt"; }
			set	{}
		}

        /// <summary>
        /// Section1 is position 0 in ReportDefinition.Sections. The attributes hide it from the
        /// property grid and from designer serialization, as on every property here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Position 1. Lookups use indexes, so changing the section order in the .rpt changes what
        /// these properties return.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }


        /// <summary>
        /// Position 2.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }


        /// <summary>
        /// This report has no detail-section property, so Section4 and Section5 are positions 3 and
        /// 4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Position 4, the last of the five sections.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }


        /// <summary>
        /// Parameters are looked up by position in DataDefinition.ParameterFields, from 0 to 4. The
        /// document number is 0, and adding a parameter before it in the .rpt would shift every
        /// property below.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_DocumentNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }


        /// <summary>
        /// Position 1, the date.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Date
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Position 2.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Tipo
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Position 3; the lowercase name is kept as declared.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_title
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Position 4, the last of the five parameters.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
    }

    /// <summary>
    /// Summary description for NoRelationshipDocuments.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedNoRelationshipDocuments : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {

        /// <summary>
        /// The constructor does nothing; reports are created in CreateReport.
        /// </summary>
        public CachedNoRelationshipDocuments()
        {
        }

        /// <summary>
        /// Always true, and assignments are ignored.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {}
        }

        /// <summary>
        /// Always false; the setter discards assignments.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {}
        }

        /// <summary>
        /// Returns the Crystal default timeout constant; the setter does nothing.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        /// <summary>
        /// Creates a new NoRelationshipDocuments on each call and passes on this component's Site,
        /// which is null when the component is not sited.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            NoRelationshipDocuments rpt = new NoRelationshipDocuments();
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Always null, whatever the request, so no customized cache key is given.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;

            return key;
        }
    }
}
