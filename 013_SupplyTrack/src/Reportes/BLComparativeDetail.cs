/*
 * Defines a typed Crystal Reports report for the BL comparative detail layout, plus a companion
 * component that hands out instances of it for report caching. The report class names the embedded
 * .rpt resource it loads and exposes the layout's sections and parameter fields as properties,
 * each reading its collection by position. Callers set parameter values through these properties,
 * so the property-to-index mapping must stay in step with the order inside the .rpt. The cached
 * component builds a fresh report each time one is requested.
 */
#region "Assemblies"
using System;
#endregion
namespace SupplyTrack.Reportes
{

	/// <summary>
	/// Binds to the layout named by ResourceName and FullResourceName; it has no state of its own
	/// beyond what ReportClass keeps.
	/// </summary>
	public class BLComparativeDetail : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	
		public BLComparativeDetail()
		{
		}
		
	
		/// <summary>
		/// Returns a fixed file name, and the empty setter discards any assignment, so the resource
		/// can never be redirected at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "BLComparativeDetail.rpt";
			}
			set
			{
				// Do nothing
			}
		}
		
		/// <summary>
		/// Constant true; assignments are ignored in the same way as the resource names.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// Do nothing
			}
		}
		
		/// <summary>
		/// Namespace-qualified resource name. It must match the name the .rpt is embedded under in
		/// the assembly, or the layout cannot be located.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "SupplyTrack.Reportes.BLComparativeDetail.rpt";
			}
			set
			{
				// Do nothing
			}
		}
		/// <summary>
		/// Each section property returns ReportDefinition.Sections by position, here index 0.
		/// Adding, removing or reordering sections in the .rpt shifts which section every property
		/// returns. The attributes hide these properties from the property grid and from designer
		/// serialization.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		/// <summary>
		/// Index 2. Together with DetailSection2 (index 4) and GroupFooterSection2 (index 5), this
		/// group header sits between Section2 and Section4 in the layout order.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				// Section4 is at index 6 and Section5 at index 7, so the layout is expected to
				// hold eight sections; a shorter Sections collection makes these getters fail.
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		/// <summary>
		/// The parameter properties read DataDefinition.ParameterFields by position, from 0 here to
		/// 18 for the last one. Renaming a parameter in the .rpt leaves this mapping intact, but
		/// reordering parameters silently makes a property return a different field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_BLReportDetail
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Document
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Freight
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Stop
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_TollHighway
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_FuelSurcharge
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Detention
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_DeadHeadMiles
		{
			get
			{
				return this.DataDefinition.ParameterFields[7];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Transload
		{
			get
			{
				return this.DataDefinition.ParameterFields[8];
			}
		}
		
		/// <summary>
		/// Index 9. It is distinct from Parameter_DifferenceQTBL (15) and Parameter_DifferenceQTINV
		/// (16), so a value set on the wrong one lands in a different report field.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Difference
		{
			get
			{
				return this.DataDefinition.ParameterFields[9];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_GrandTotal
		{
			get
			{
				return this.DataDefinition.ParameterFields[10];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_BL
		{
			get
			{
				return this.DataDefinition.ParameterFields[11];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Invoice
		{
			get
			{
				return this.DataDefinition.ParameterFields[12];
			}
		}

		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Others
		{
			get
			{
				return this.DataDefinition.ParameterFields[13];
			}
		}

		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Taxes
		{
			get
			{
				return this.DataDefinition.ParameterFields[14];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_DifferenceQTBL
		{
			get
			{
				return this.DataDefinition.ParameterFields[15];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_DifferenceQTINV
		{
			get
			{
				return this.DataDefinition.ParameterFields[16];
			}
		}
		
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_Quotation
		{
			get
			{
				return this.DataDefinition.ParameterFields[17];
			}
		}

		/// <summary>
		/// Index 18 is the highest one read, making 19 parameter accessors in all; the layout must
		/// declare at least that many parameters.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
		{
			get
			{
				return this.DataDefinition.ParameterFields[18];
			}
		}
	}
}
namespace SupplyTrack.Reportes
{
	/// <summary>
	/// Component wrapper used as a cached report source. The toolbox bitmap is taken from the
	/// "report.bmp" resource next to the ExportOptions type.
	/// </summary>
	[global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedBLComparativeDetail : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedBLComparativeDetail()
		{
		}

		/// <summary>
		/// Constant true with an ignored setter, so callers cannot turn caching off per instance.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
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
		/// Constant false; assignments are ignored.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Always reports the library's default cache timeout; assigned values are discarded.
		/// </summary>
		[global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual global::System.TimeSpan CacheTimeOut
		{
			get
			{
				return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Builds a new report object on every call and gives it this component's Site, so the
		/// report sees the same container services as the component.
		/// </summary>
		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			global::SupplyTrack.Reportes.BLComparativeDetail rpt = new global::SupplyTrack.Reportes.BLComparativeDetail();
			rpt.Site = this.Site;
		    return rpt;
		}

		/// <summary>
		/// Computes no key from the request and returns null in every case.
		/// </summary>
		public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
	
			return key;
		}
	}
}
