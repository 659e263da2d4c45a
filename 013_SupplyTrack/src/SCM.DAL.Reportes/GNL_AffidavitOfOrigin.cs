/*
 * Strongly typed Crystal Reports wrapper for the embedded AffidavitOfOrigin.rpt report;
 * CachedAffidavitOfOrigin.CreateReport constructs it. The resource-name overrides return fixed
 * strings and ignore assignments. The section and parameter properties are positional shortcuts
 * into ReportDefinition.Sections and DataDefinition.ParameterFields, so their indexes must stay in
 * step with the layout stored inside the .rpt file.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace SupplyTrack.Reportes
{
	public class AffidavitOfOrigin : ReportClass
	{
		public AffidavitOfOrigin()
		{
		}

		/// <summary>
		/// The setter is empty, so assigning a different name has no effect.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "AffidavitOfOrigin.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Always reports true and ignores assignment.
		/// </summary>
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// Combines the class's namespace, SupplyTrack.Reportes, with the file name; keep it in
		/// step with ResourceName and the namespace if either changes.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "SupplyTrack.Reportes.AffidavitOfOrigin.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Section1 to Section5 read indexes 0 to 4, so the report must define at least five
		/// sections or the higher ones fail with an out-of-range index. The attributes keep these
		/// properties out of the designer property grid and out of generated designer code.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		/// <summary>
		/// Parameter properties map by position, from Vendor at index 0 to COMPANY_LOGO_URL at
		/// index 8, which requires nine parameter fields in this order. Inserting or reordering a
		/// field in the report shifts every later property onto the wrong parameter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_Vendor
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_VendorName
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IParameterField Parameter_PartNumber
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Description
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_OriginCountry
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_HTSOrigin
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_HTSDestination
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Tit
		{
			get
			{
				return this.DataDefinition.ParameterFields[7];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_COMPANY_LOGO_URL
		{
			get
			{
				return this.DataDefinition.ParameterFields[8];
			}
		}
	}
}
