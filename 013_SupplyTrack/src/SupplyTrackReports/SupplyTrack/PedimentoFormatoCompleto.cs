/*
 * Wraps an embedded Crystal Reports definition in a typed report class and a cacheable factory for
 * it. PedimentoFormatoCompleto names the .rpt resource it loads and gives indexed access to six
 * report sections. Its property setters discard any value. CachedPedimentoFormatoCompleto
 * implements ICachedReport, so the report engine can create the report through CreateReport and
 * cache it with the default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CommonObjects = SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Pedimentos
{
	public class PedimentoFormatoCompleto : ReportClass
	{
		public PedimentoFormatoCompleto()
		{
		}

		public override string ResourceName
		{
			get { return "PedimentoFormatoCompleto.rpt"; }
			set { /* do nothing */ }
		}
        public override bool NewGenerator
        {
            get { return true; }
            set { /* do nothing */ }
        }  
        /// <summary>
        /// This namespace-qualified name and ResourceName both point at the same .rpt file. If the
        /// file or the namespace is renamed, both must change together.
        /// </summary>
        public override string FullResourceName
		{
			get { return "SupplyTrack.Reportes.Pedimentos.PedimentoFormatoCompleto.rpt"; }
			set { /* do nothing */ }
		}
		
		/// <summary>
		/// Each section property reads ReportDefinition.Sections by a fixed position, from 0 to 5
		/// here. Reordering sections in the .rpt changes which section a property returns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get { return this.ReportDefinition.Sections[0]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
		{
			get { return this.ReportDefinition.Sections[1]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get { return this.ReportDefinition.Sections[2]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return this.ReportDefinition.Sections[3]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return this.ReportDefinition.Sections[4]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get { return this.ReportDefinition.Sections[5]; }
		}

	}


	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedPedimentoFormatoCompleto : Component, ICachedReport
	{
		public CachedPedimentoFormatoCompleto()
		{
		}

		/// <summary>
		/// The setters of IsCacheable, ShareDBLogonInfo and CacheTimeOut ignore the value. The
		/// cache settings therefore stay fixed: cacheable, no shared database logon, and
		/// CachedReportConstants.DEFAULT_TIMEOUT.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		/// <summary>
		/// Each call builds a new report instance and passes this component's Site on to it.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            PedimentoFormatoCompleto rpt = new PedimentoFormatoCompleto();
            rpt.Site = Site;
            return rpt;
		}

		/// <summary>
		/// Returning null adds no request-specific part to the cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
