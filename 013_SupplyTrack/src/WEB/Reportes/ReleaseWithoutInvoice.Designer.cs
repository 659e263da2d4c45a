using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace SupplyTrack.Reportes {
	public class ReleaseWithoutInvoice : ReportClass
	{
		public ReleaseWithoutInvoice() : base()
		{
		}
		
		public override string ResourceName
		{
			get
			{
				return @"ReleaseWithoutInvoice.rpt";
			}
			set
			{
			}
		}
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
		public override string FullResourceName
		{
			get
			{
				return @"SupplyTrack.Reportes.ReleaseWithoutInvoice.rpt";
			}
			set
			{
			}
		}


		// Metadata and field definition region
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 { get { return ReportDefinition.Sections[0]; } }
    
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 { get { return ReportDefinition.Sections[1]; } }
    
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 { get { return ReportDefinition.Sections[2]; } }
    
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 { get { return ReportDefinition.Sections[3]; } }
    
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 { get { return ReportDefinition.Sections[4]; } }
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ReleaseWithoutInvoiceTitle { get { return DataDefinition.ParameterFields[0]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ReleaseNumber { get { return DataDefinition.ParameterFields[1]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Date { get { return DataDefinition.ParameterFields[2]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Quantity { get { return DataDefinition.ParameterFields[3]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PartNumber { get { return DataDefinition.ParameterFields[4]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PartDescription { get { return DataDefinition.ParameterFields[5]; } }

		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_COMPANY_LOGO_URL { get { return DataDefinition.ParameterFields[6]; } }

		
	}
}
