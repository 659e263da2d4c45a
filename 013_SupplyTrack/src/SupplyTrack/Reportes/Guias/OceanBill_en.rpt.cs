/*
 * Typed Crystal Reports class for the embedded OceanBill_en.rpt layout. It derives from
 * ReportClass, names the report resource through ResourceName and FullResourceName, and gives each
 * section of the report definition a named property picked by position.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using System.Drawing.Design;

namespace SupplyTrack.Reportes.Guias
{
	/// <summary>
	/// Summary description for OceanBill_en.
	/// </summary>
	public class OceanBill_en : ReportClass
	{
		public OceanBill_en() {}
		/// <summary>
		/// The getter always returns the fixed file name and the setter drops any value, so the
		/// name cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "OceanBill_en.rpt";
			}
			set
			{
				// Do nothing.  Exists for serialization purposes only.
			}
		}

        /// <summary>
        /// Always true; assignments are ignored, as with the resource names.
        /// </summary>
        public override bool NewGenerator
        {
			get
			{
				return true;
			}
			set
			{
				// Do nothing.  Exists for serialization purposes only.
			}
        }

        /// <summary>
        /// Built from the namespace SupplyTrack.Reportes.Guias plus the file name. Moving the class
        /// or renaming the .rpt leaves this string pointing at the old name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.Guias.OceanBill_en.rpt";
            }
            set
            {
                // Do nothing.  Exists for serialization purposes only.
            }
        }

		
		/// <summary>
		/// The Section properties read ReportDefinition.Sections by index 0 to 7, and their names
		/// do not follow that order: Section6 is index 2, Section3 index 3 and Section7 index 4.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
	
		/// <summary>
		/// Index 2 despite the name. Adding, removing or reordering sections in the layout shifts
		/// which section each property returns.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
	
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
	}
}
