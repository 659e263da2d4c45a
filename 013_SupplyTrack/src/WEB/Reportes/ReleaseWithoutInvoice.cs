/*
 * Cache-aware factory for the ReleaseWithoutInvoice Crystal report. It reports fixed answers on
 * cacheability, logon sharing and timeout, and CreateReport hands out a new report instance on
 * each call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes {
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedReleaseWithoutInvoice: Component, ICachedReport
	{
		public CachedReleaseWithoutInvoice()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// Setters here and below are empty, so assigned values are discarded and each getter
			// always returns its fixed value.
			set
			{
			}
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
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// Uses the library's default timeout constant rather than a report-specific one.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual  ReportDocument CreateReport()
		{
			ReleaseWithoutInvoice rpt = new ReleaseWithoutInvoice();
			// Copies this component's Site onto the new report.
			rpt.Site = this.Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null key supplies no custom cache key.
			string key = null;
			return key;
		}
	}
}
