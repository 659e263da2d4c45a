/*
 * Provides a typed Crystal Reports document for the embedded HistorialShippingNotice.rpt together
 * with its ICachedReport factory. CachedHistorialShippingNotice answers the cache queries with
 * fixed values: cacheable, no shared logon info, the shared default timeout and a null custom key.
 * When CreateReport is called, it builds a fresh HistorialShippingNotice carrying the factory's
 * Site. HistorialShippingNotice loads its layout by resource name and maps five sections and six
 * parameter fields to properties by position. Those properties stay correct only while the .rpt
 * keeps the same order.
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
	/// <summary>
	/// Toolbox icon is the report.bmp resource from the assembly containing
	/// CrystalDecisions.Shared.ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")] 
	public class CachedHistorialShippingNotice : Component, ICachedReport
	{
		public CachedHistorialShippingNotice()
		{}
                

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool IsCacheable
		{
			get
			{
				// Fixed at true, and the empty setter makes the property read-only in effect.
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
				// Fixed at false no matter what is assigned.
				return false;
			}
			set
			{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{  
				// The timeout is taken from CachedReportConstants.DEFAULT_TIMEOUT, the same source
				// the other cached factories use.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual ReportDocument CreateReport()
		{
			// Creates a new instance per call, and the factory holds no reference to it
			// afterwards.
			HistorialShippingNotice rptH = new HistorialShippingNotice();

			// Copies the factory's Site to the report, which is null when the factory is not
			// sited.
			rptH.Site = Site; 

			return rptH;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request argument is ignored, and the key is null for every request.
			string key = null;

			return key;
		} 
        
	}

	public class HistorialShippingNotice : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		  
		public HistorialShippingNotice() 
		{
		}        
        
        public override string ResourceName
        {
            // Must match the file name of the embedded .rpt.
            get { return "HistorialShippingNotice.rpt"; }
            set { /* do nothing*/ }
        }
		
        public override bool NewGenerator
        {
            get { return true; }
            set { /* do nothing*/ }
        }
        
        public override string FullResourceName
        {
            // Must equal the manifest resource name of the embedded .rpt, the namespace plus the
            // file name, for the layout to be found.
            get { return "SupplyTrack.Reportes.HistorialShippingNotice.rpt"; }
            set { /* do nothing*/ }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are fetched by zero-based position, so reordering them in the .rpt changes
            // what Section1 through Section5 return.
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Index 4 requires the layout to contain at least five sections.
            get { return ReportDefinition.Sections[4]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                // COMPANY_LOGO_URL comes first here, at index 0, followed by Header 1, Date 2,
                // User 3, Profile 4 and Description 5. The .rpt must therefore define at least six
                // parameters in that order.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Header
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Date
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_User
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Profile
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Description
        {
            get
            {
                // Description is the last mapped slot, index 5. A parameter inserted before it in
                // the .rpt would shift it to a different field.
                return DataDefinition.ParameterFields[5];
            }
        }
	}
}
