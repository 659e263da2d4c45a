/*
 * Strongly typed Crystal Reports wrapper for the embedded FreightWeightCost.rpt layout, plus a
 * cache-aware component that builds it. FreightWeightCost gives the engine fixed resource names.
 * It exposes the report's sections and parameter fields as named properties, each of which simply
 * indexes into ReportDefinition.Sections or DataDefinition.ParameterFields by position, so every
 * name is correct only while the .rpt keeps that order. CachedFreightWeightCost implements
 * ICachedReport: its fixed settings describe how the report may be cached, and CreateReport is the
 * factory that returns a fresh FreightWeightCost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Web;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace SupplyTrack.Reportes.LandedCost {
	/// <summary>
	/// Summary description for FreightWeightCost.
	/// </summary>
    public class FreightWeightCost : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
      	/// <summary>
      	/// Empty constructor; all report state comes from the ReportClass base.
      	/// </summary>
      	public FreightWeightCost()
		{
		}
		/// <summary>
		/// Short file name of the report resource; the setter discards assignments, so the name
		/// cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "FreightWeightCost.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Always returns true, and like the other overrides here it discards any value set.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{ 
				return true;
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Namespace-qualified resource name of the .rpt; it is a fixed string, so it does not
		/// follow a rename of the namespace or folder.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "SupplyTrack.Reportes.LandedCost.FreightWeightCost.rpt";
			}
			set
			{
				// do nothing
			}
		}

		
		/// <summary>
		/// The section accessors map to ReportDefinition.Sections by index 0 to 4. Browsable(false)
		/// and Hidden serialization keep them out of the designer property grid and out of
		/// generated designer code. An index past the report's section count fails when the getter
		/// runs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			// Despite its name, this is simply the third section by position, index 2.
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	
		/// <summary>
		/// The parameter accessors return DataDefinition.ParameterFields by position, from 0 for
		/// Supplier through 18 for Currency. Inserting or reordering a parameter in the .rpt shifts
		/// every later name onto the wrong field.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Supplier
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Invoice
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Date
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PartNumber
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Description
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SCMInvoice
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Weight
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Part
		{
			get
			{
				return this.DataDefinition.ParameterFields[7];
			}
		}

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Quantity
		{
			get
			{
				return this.DataDefinition.ParameterFields[8];
			}
		}

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Invoiced
		{
			get
			{
				return this.DataDefinition.ParameterFields[9];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Shipped
		{
			get
			{
				return this.DataDefinition.ParameterFields[10];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Original
		{
			get
			{
				return this.DataDefinition.ParameterFields[11];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_UnitPrice
		{
			get
			{
				return this.DataDefinition.ParameterFields[12];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Increment
		{
			get
			{
				return this.DataDefinition.ParameterFields[13];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PerUnit
		{
			get
			{
				return this.DataDefinition.ParameterFields[14];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Totals
		{
			get
			{
				return this.DataDefinition.ParameterFields[15];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SCMInvoiceDetails
		{
			get
			{
				return this.DataDefinition.ParameterFields[16];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Increasement
		{
			get
			{
				return this.DataDefinition.ParameterFields[17];
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Currency
		{
			get
			{
				// This is the last accessor, at index 18, so the report needs at least 19
				// parameter fields for every property to resolve.
				return this.DataDefinition.ParameterFields[18];
			}
		}
	}
	
	 /// <summary>
	 ///Used for caching strong typed report as typed report source.
	 /// </summary>
[global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedFreightWeightCost : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		/// <summary>
		/// Empty constructor; any Site a designer container assigns to this component is what
		/// CreateReport passes on.
		/// </summary>
		public CachedFreightWeightCost()
		{
		}
        
        /// <summary>
        /// Always true, marking the report as cacheable; assignments are ignored.
        /// </summary>
        [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
		    get
		    {
		        return true;
		    }
		    set
		    {}
		}

        /// <summary>
        /// Always false, so cached instances do not share database logon info; the empty setter
        /// keeps this fixed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
		    get
		    {
		        return false;
		    }
            set
            {}
		}
    
        /// <summary>
        /// Returns the library's default timeout constant; set is a no-op, so the timeout cannot be
        /// tuned per instance.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
		    get
		    {
		        return CachedReportConstants.DEFAULT_TIMEOUT;
		    }
            set
            {}
		}
	
		/// <summary>
		/// Factory used for caching: each call builds a new FreightWeightCost and copies this
		/// component's Site onto it, so the report sits in the same container, if there is one.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{

		      FreightWeightCost rptH = new FreightWeightCost();
		      rptH.Site = Site;
		      return rptH;
		}

		/// <summary>
		/// Always returns null; no part of the RequestContext goes into a cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey (RequestContext request)
		{
			string key = null;
		  	return key;
		}
	}
}
