/*
 * Wraps the embedded StatementofAccount.rpt Crystal report in a typed class and a cacheable
 * factory. The report class fixes its resource names and has five section properties mapped to
 * ReportDefinition.Sections 0 to 4. It also has fourteen Parameter_ properties mapped to
 * DataDefinition.ParameterFields 0 to 13, so callers can fill report parameters by name instead of
 * by index. CachedStatementofAccount lets the report engine create new instances and cache them
 * with a fixed configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CommonObjects = SupplyTrack.Objects;

namespace SupplyTrack.Reportes
{
	public class StatementofAccount : ReportClass
	{
		public StatementofAccount()
		{
		}

		/// <summary>
		/// This is the short file name of the report. The setter ignores any value, so the name
		/// cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get { return "StatementofAccount.rpt"; }
			set { /* do nothing */ }
		}
        public override bool NewGenerator
        {
            get { return true; }
            set { /* do nothing */ }
        }  
        /// <summary>
        /// This name must stay in step with ResourceName and the namespace if either is renamed.
        /// </summary>
        public override string FullResourceName
		{
			get { return "SupplyTrack.Reportes.StatementofAccount.rpt"; }
			set { /* do nothing */ }
		}
		
		/// <summary>
		/// Sections are found by position: Section1 is index 0 and Section5 is index 4. Reordering
		/// sections in the .rpt changes what each property returns.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get { return this.ReportDefinition.Sections[0]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get { return this.ReportDefinition.Sections[1]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return this.ReportDefinition.Sections[2]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return this.ReportDefinition.Sections[3]; }
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get { return this.ReportDefinition.Sections[4]; }
		}

	
		/// <summary>
		/// Parameter properties also map by position, from Parameter_TituloInforme at index 0 to
		/// Parameter_FechaTitulo at index 13. Inserting or removing a parameter in the .rpt shifts
		/// every later index, so these properties must be renumbered to match.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_TituloInforme
		{
			get 
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_AgenteAduanal
		{
			get { return this.DataDefinition.ParameterFields[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_NumeroCuenta
		{
			get { return this.DataDefinition.ParameterFields[2];}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Banco
		{
			get { return this.DataDefinition.ParameterFields[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Sucursal
		{ 
			get { return this.DataDefinition.ParameterFields[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Moneda
		{
			get { return this.DataDefinition.ParameterFields[5];}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_SaldoInicial
		{
			get { return this.DataDefinition.ParameterFields[6]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_SaldoFinal
		{
			get { return this.DataDefinition.ParameterFields[7]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Fecha
		{
			get { return this.DataDefinition.ParameterFields[8];}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Concepto
		{
			get { return this.DataDefinition.ParameterFields[9]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Retiro
		{ 
			get { return this.DataDefinition.ParameterFields[10]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_Deposito
		{
			get { return this.DataDefinition.ParameterFields[11]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_SaldoAcumulado
		{
			get { return this.DataDefinition.ParameterFields[12]; }
		}

		/// <summary>
		/// This is the last mapped parameter, at index 13. The report needs at least fourteen
		/// parameter fields for every property here to resolve.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		public CrystalDecisions.Shared.IParameterField Parameter_FechaTitulo
		{
			get { return this.DataDefinition.ParameterFields[13]; }
		}
	}


	/// <summary>
	/// The toolbox icon is the report.bmp resource taken from the assembly that holds
	/// ExportOptions.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedStatementofAccount : Component, ICachedReport
	{
		public CachedStatementofAccount()
		{
		}

		/// <summary>
		/// The setters of IsCacheable, ShareDBLogonInfo and CacheTimeOut discard their value. These
		/// settings therefore stay fixed: cacheable, no shared database logon info, and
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
		/// Each call creates a new StatementofAccount and gives it this component's Site, so cached
		/// and fresh reports both come from this factory.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
            StatementofAccount rpt = new StatementofAccount();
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
