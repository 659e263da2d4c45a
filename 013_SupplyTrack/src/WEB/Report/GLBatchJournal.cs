/*
 * Wraps an embedded Crystal Reports definition as a typed report, plus a component that builds it
 * for the report caching framework. GLBatchJournal tells the engine which embedded resource to
 * load and exposes the first five report sections by position. CachedGLBatchJournal implements
 * ICachedReport so the framework can ask it for new report instances and decide how long to cache
 * them. Every property setter in both classes discards the assigned value, so the getters' fixed
 * values always apply.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace SupplyTrack.Reportes {
	#region Report Class
	public class GLBatchJournal : ReportClass {
		public GLBatchJournal() {}

		/// <summary>
		/// The engine loads the layout from this resource name, so it must match the embedded .rpt
		/// file; FullResourceName adds the namespace prefix that the assembly manifest uses.
		/// </summary>
		public override string ResourceName {
			get { return "GLBatchJournal.rpt"; }
			set {}
		}

		public override bool NewGenerator {
			get { return true; }
			set {}
		}

		public override string FullResourceName {
			get { return "SupplyTrack.Reportes.GLBatchJournal.rpt"; }
			set {}
		}

		
#region Report Designer generated code
		/// <summary>
		/// Each SectionN getter reads ReportDefinition.Sections at index N-1, so Section1 is the
		/// first section in the loaded layout.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
			get { return ReportDefinition.Sections[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 {
			get { return ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get { return ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get { return ReportDefinition.Sections[4]; }
		}

#endregion


	}
	#endregion

	#region Cached Report Class
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedGLBatchJournal : System.ComponentModel.Component, ICachedReport
	{

		public CachedGLBatchJournal()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			 get{ return true;}
			set{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Returning false means cached instances of this report do not share database logon
			// information.
			get{ return false;}
			set{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get{ return CachedReportConstants.DEFAULT_TIMEOUT;}
			set{}
		}

		public virtual ReportDocument CreateReport()
		{
			GLBatchJournal rpt = new GLBatchJournal();
			// Copying Site places the new report in the same component container as this factory
			// component.
			rpt.Site = this.Site;
			return rpt;
	           
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null leaves the framework to build its own cache key for the request.
			String key = null;
			// The following is the default implementation
			// Generated report caching logic by the Framework will continue to function as before
			// If you want to customize the cachekey for each request, please modify the logic here and return 
			// the key you want to use.
			return key;
		}
	}
	#endregion


}
