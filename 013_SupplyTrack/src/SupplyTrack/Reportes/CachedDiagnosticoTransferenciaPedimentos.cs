/*
 * Cache wrapper for the DiagnosticoTransferenciaPedimentos report. Each CreateReport call returns
 * a new report instance that shares this component's Site. The caching settings are fixed:
 * cacheable, no shared database logon, and the default timeout.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using ExportOptions = CrystalDecisions.Shared.ExportOptions;

namespace SupplyTrack.Reportes
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedDiagnosticoTransferenciaPedimentos : Component, ICachedReport
	{

		
		public CachedDiagnosticoTransferenciaPedimentos()
		{
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Boolean IsCacheable
		{
			get { return true;}
			// The setter ignores its value, so IsCacheable reads true whatever a designer or
			// caller assigns, and the same holds for the other two settings below.
			set { /* do nothing */ }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Boolean ShareDBLogonInfo
		{
			get { return false;}
			set { /* do nothing */ }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT;}
			set { /* do nothing */ }
		}
		public virtual ReportDocument CreateReport() 
		{
            return new SupplyTrack.Reportes.DiagnosticoTransferenciaPedimentos() { Site = this.Site };
		}
		
		/// <summary>
		/// Always returns null and never reads the request, so no key part specific to the request
		/// is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
				string key = null;
				return key;
		}
	}
}
