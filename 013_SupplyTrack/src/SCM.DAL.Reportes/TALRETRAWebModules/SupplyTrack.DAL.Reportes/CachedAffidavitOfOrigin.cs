using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;


namespace SupplyTrack.Reportes {
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedAffidavitOfOrigin : Component, ICachedReport {

        public CachedAffidavitOfOrigin() {
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        public virtual bool IsCacheable {
			get { 
				return true; 
			}
			set {}
		}

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
			get { 
				return false; 
			}
			set {}
		}

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
			get {
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set {}
		}

        public virtual ReportDocument CreateReport() 
        {
			AffidavitOfOrigin rpt = new AffidavitOfOrigin();
			rpt.Site = Site;
			return rpt;
		}

        public virtual string GetCustomizedCacheKey(RequestContext request) 
        {
            //
            // The default cache key is valid for typical uses.
            // Use this method to customize the cache key if this
            // report uses special resources such as a changing
            // database or resources files and loads them through
            // code. If implementing this method, you can use
            // the request parameter to resolve dynamic parameter
            // fields. To create a cache key, append all of the 
            // information that uniquely identifies your report
            // instance to a string and return it to the caller.
            //
            string key = null;
            return key;
		}
	}
}
