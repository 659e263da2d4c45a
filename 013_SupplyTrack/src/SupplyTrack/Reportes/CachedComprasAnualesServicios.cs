/*
 * Wraps the ComprasAnualesServicios Crystal report for report caching. It reports itself cacheable
 * with the default timeout and without shared database logon. It creates a new report instance
 * that gets this component's Site, and returns a null custom cache key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
namespace SupplyTrack.Reportes
{
	/// <summary>
	/// Summary description for CachedComprasAnualesServicios.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedComprasAnualesServicios : Component, ICachedReport
	{
		public CachedComprasAnualesServicios()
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
			// Assigned values are discarded, so IsCacheable always reads true.
			set{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get 
			{
				return false;
			}
			// Assigned values are discarded; ShareDBLogonInfo always reads false.
			set{}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get 
			{
				 return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			// The timeout can't be changed; it always returns the default constant.
			set{}
		}

		public virtual ReportDocument CreateReport()
		{
			ComprasAnualesServicios rpt = new ComprasAnualesServicios();
			rpt.Site = Site;
		    return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
