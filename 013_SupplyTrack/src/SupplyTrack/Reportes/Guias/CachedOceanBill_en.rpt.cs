using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;



namespace SupplyTrack.Reportes.Guias
{
	/// <summary>
	/// Represents a cached version of OceanBill_en.
	/// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedOceanBill_en : Component, ICachedReport
	{
		public CachedOceanBill_en()
        {
        }

        // Gets a value indicating whether the report supports saving data
        // as a shared cache on the server.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
           get{ return true;}
        set{}
        }

        // Gets or sets a value indicating whether the report should be shared
        // among users.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
		get{ return false;}
		set{}
        }

        // Gets or sets a value indicating how long a cached instance should
        // live in the server's memory cache.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
		get{return CachedReportConstants.DEFAULT_TIMEOUT;}
		set{}
        }


		// Gets the custom report document.
		public virtual ReportDocument CreateReport()
		{
			OceanBill_en rpt = new OceanBill_en();
			rpt.Site = this.Site;
			return rpt;
		}

		// Gets the customized key to the cached report
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The default key will suffice
			String key = null;
			return key;
		}
	}

}
