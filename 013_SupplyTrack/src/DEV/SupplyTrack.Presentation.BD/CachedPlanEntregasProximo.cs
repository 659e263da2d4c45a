namespace SupplyTrack.Reportes {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPlanEntregasProximo : Component, CrystalDecisions.ReportSource.ICachedReport    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CachedPlanEntregasProximo()        {
        }

        /// <summary>
        /// Indicates if the report should be cached.
        /// </summary>
        [Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get { return true; } set {} }


        /// <summary>
        /// Indicates if page and group tree information should be shared across
        /// different users and locales
        /// </summary>
        [Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get { return false; } set {} }


        /// <summary>
        /// Expiration timeout
        /// </summary>
        [Browsable(false)] [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; } set {} }

        /// <summary>
        /// Called to create the instance of the report if necessary.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
			return new SupplyTrack.Reportes.PlanEntregasProximo {Site = Site};
        }

		/// <summary>
		/// Returns a customized string that will be used to cache an instance of the report
		/// given the report request.
		/// </summary>
		/// <param name="request">Report request</param>
		/// <returns>The customized string that will be used when caching this report.
		/// If null is returned, a default string is used.</returns>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
			return key;
		}
    }
}
