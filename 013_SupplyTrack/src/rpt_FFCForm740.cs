/*
 * Defines the typed Crystal Reports document for the embedded FFCForm740.rpt and a cache-aware
 * factory for it. FFCForm740 loads its layout by resource name and exposes five sections and one
 * parameter field by position. CachedFFCForm740 implements ICachedReport with fixed cache answers
 * and builds a new FFCForm740, sharing its Site, on each CreateReport call.
 */
namespace SupplyTrack.Reportes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.Runtime.Serialization;

	public class FFCForm740 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		  
		public FFCForm740() 
		{
		}        
        
        public override string ResourceName
        {
            get { return "FFCForm740.rpt"; }
            set { /* do nothing*/ }
        }
		
        public override bool NewGenerator
        {
            get { return true; }
            set { /* do nothing*/ }
        }
        
        public override string FullResourceName
        {
            // Must equal the manifest resource name of the embedded .rpt, while ResourceName above
            // holds only the file name.
            get { return "SupplyTrack.Reportes.FFCForm740.rpt"; }
            set { /* do nothing*/ }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Positional access: Section1 through Section5 follow the order in which the .rpt
            // lists its sections.
            get { return ReportDefinition.Sections[0]; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                // COMPANY_LOGO_URL is the only parameter here, at index 0, whereas
                // DiferenciasFacturaOrdenCompra keeps it at 18. Code that sets it by index cannot
                // be shared between those reports.
                return DataDefinition.ParameterFields[0];
            }
        }
	}

	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")] 
	public class CachedFFCForm740 : Component, ICachedReport
	{
		public CachedFFCForm740()
		{}
                

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool IsCacheable
		{
			get
			{
				// Cacheable for every instance, and the setter ignores assignments.
				return true;
			}
			set
			{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{  
				// Uses the shared DEFAULT_TIMEOUT rather than a value of its own.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual ReportDocument CreateReport()
		{
			// A new report object is built on every call, so nothing is shared between callers
			// here.
			FFCForm740 rptH = new FFCForm740();

			// The report inherits the factory's Site, which is null if the factory is not sited.
			rptH.Site = Site; 

			return rptH;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is not read, and null is returned for every call.
			string key = null;

			return key;
		} 
        
	}
}
