using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
namespace SupplyTrack.Reportes
{

	public class BuyersReport : ReportClass
	{
		public BuyersReport() : base() {	}

		public override string ResourceName
		{
			get { return "BuyersReport.rpt"; }
			set {	/* Do nothing - and should not be called */	}
		}
	
		public override bool NewGenerator
		{
			get { return true; }
			set {	/* Do nothing - and should not be called */ }
		}

		public override string FullResourceName
		{
			get { return "SupplyTrack.Reportes.BuyersReport.rpt"; }
			set {	/* Do nothing - and should not be called */	}
		}

		/// <summary>
		/// This is strongly typed property for accessing section Section1.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 { get { return ( this.ReportDefinition.Sections[0] as Section );} }

		/// <summary>
		/// This is strongly typed property for accessing section Section2.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 { get { return ( this.ReportDefinition.Sections[1] as Section );} }

		/// <summary>
		/// This is strongly typed property for accessing section Section3.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 { get { return ( this.ReportDefinition.Sections[2] as Section );} }

		/// <summary>
		/// This is strongly typed property for accessing section Section4.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 { get { return ( this.ReportDefinition.Sections[3] as Section );} }

		/// <summary>
		/// This is strongly typed property for accessing section Section5.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 { get { return ( this.ReportDefinition.Sections[4] as Section );} }

		/// <summary>
		/// This is a strongly typed property for accessing Parameter_TrackingNumber.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TrackingNumber { get { return ( this.DataDefinition.ParameterFields[0] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_FTN.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FTN { get { return ( this.DataDefinition.ParameterFields[1] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Bundles.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Bundles { get { return ( this.DataDefinition.ParameterFields[2] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Type.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Type { get { return ( this.DataDefinition.ParameterFields[3] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Carrier.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Carrier { get { return ( this.DataDefinition.ParameterFields[4] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Supplier.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Supplier { get { return ( this.DataDefinition.ParameterFields[5] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_PartNumber.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PartNumber { get { return ( this.DataDefinition.ParameterFields[6] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Quantity.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Quantity { get { return ( this.DataDefinition.ParameterFields[7] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_PO.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PO { get { return ( this.DataDefinition.ParameterFields[8] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_ImpInv.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ImpInv { get { return ( this.DataDefinition.ParameterFields[9] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_ImpDate.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ImpDate { get { return ( this.DataDefinition.ParameterFields[10] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Project.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Project { get { return ( this.DataDefinition.ParameterFields[11] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Header.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Header { get { return ( this.DataDefinition.ParameterFields[12] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_Reception.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Reception { get { return ( this.DataDefinition.ParameterFields[13] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_CrossDock.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CrossDock { get { return ( this.DataDefinition.ParameterFields[14] as IParameterField );} }


		/// <summary>
		/// This is a strongly typed property for accessing Parameter_CountryOfOrigin.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CountryOfOrigin { get { return ( this.DataDefinition.ParameterFields[15] as IParameterField );} }


	}

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedBuyersReport : Component, ICachedReport
	{
		public CachedBuyersReport()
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
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			BuyersReport rpt = new BuyersReport();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}

}
