/*
 * Supplies RepCoberturas to the Crystal Reports report cache through ICachedReport. It declares
 * the report cacheable, keeps database logon information unshared, uses the library's default
 * timeout and builds a new report instance whenever one is asked for. Every setter is empty, so
 * these answers cannot be changed by assignment.
 */
namespace SupplyTrack.Reportes
{
    using global::System;
    using global::System.Data;
    using global::System.Drawing;
    using global::System.ComponentModel;
    using global::CrystalDecisions.Shared;
    using global::CrystalDecisions.CrystalReports.Engine;
    using global::CrystalDecisions.ReportSource;

    /// <summary>
    ///A Cached Version of the Report
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedRepCoberturas : System.ComponentModel.Component, ICachedReport
    {

#region Constructors

        public CachedRepCoberturas()
        {
        }

#endregion
                
#region ICachedReport Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

		/// <summary>
		/// Returns an instance of the Report
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
	    	RepCoberturas rpt = new RepCoberturas();
			// Passing this component's Site puts the new report in the same container as this
			// component; Site is null when the component is not sited.
			rpt.Site = this.Site;
			return rpt;
        }

		public virtual String GetCustomizedCacheKey(RequestContext request)
		{
			// No request-specific key is built, so every request gets null back.
			String key = null;
			
			return key;
		}
        #endregion
    }
}
