/*
 * Strongly typed Crystal Reports wrapper for the FacturasTransito report embedded in the assembly,
 * plus a cache-aware component that creates it. The report class fixes the resource names used to
 * load the .rpt. It exposes six sections and twenty-one parameter fields as properties that look
 * up the report definition by position. CachedFacturasTransito implements ICachedReport, so a
 * viewer or cache can obtain a new FacturasTransito through CreateReport, with caching allowed and
 * the default timeout.
 */
using System;

namespace SupplyTrack.Reportes
{
	/// <summary>
	/// Summary description for FacturasTransito.
	/// </summary>
	public class FacturasTransito : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		/// <summary>
		/// The constructor does no work; the layout comes from the .rpt resource named by the
		/// properties below.
		/// </summary>
		public FacturasTransito()
		{
		}
		/// <summary>
		/// Short file name of the report resource. The empty setter discards assignments, so the
		/// value stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get	{return "FacturasTransito.rpt";}
			set	{}
		}
		/// <summary>
		/// Always true, and assignments are ignored.
		/// </summary>
		public override bool NewGenerator
		{
			get	{return true;}
			set	{}
		}
		/// <summary>
		/// Manifest resource name, built from namespace plus file name. It has to match the
		/// embedded .rpt's resource name for the report to be found.
		/// </summary>
		public override string FullResourceName 
		{
            get { return "SupplyTrack.Reportes.FacturasTransito.rpt"; }
            set { }
		}

        /// <summary>
        /// Browsable(false) hides the property from the designer's property grid, and Hidden keeps
        /// the designer from serializing it; every section and parameter property carries the same
        /// pair. Section1 is position 0 in ReportDefinition.Sections.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Position 1. Sections are looked up by index, not by name, so reordering or inserting
        /// sections in the .rpt changes what each property returns.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }


        /// <summary>
        /// Position 2; the attributes are listed in a different order than on Section1, which has
        /// no effect.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }


        /// <summary>
        /// DetailSection1 is position 3, between Section3 and Section4, so Section4 and Section5
        /// map to positions 4 and 5.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Position 4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Position 5, the last of the six sections.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }


        /// <summary>
        /// Parameters are also fetched by position in DataDefinition.ParameterFields, from 0 to 20,
        /// and the invoice number is position 0. Adding a parameter in the .rpt ahead of one of
        /// these would make its property return the new parameter instead.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Position 1, the supplier.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Supplier
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// Position 2, the client.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Client
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Position 3, the invoice date. Every parameter property returns IParameterField, so the
        /// value type is decided by the .rpt, not here.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceDate
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Position 4, the payment term.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PaymentTerm
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Position 5, the incoterm.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Incoterm
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        /// <summary>
        /// Position 6, the carrier.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Carrier
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }


        /// <summary>
        /// Position 7. The company location description comes just before the plain location
        /// description at position 8.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyLocationDescription
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Position 8.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_LocationDescription
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Positions 9 to 11 hold retentions, taxes and advances, in that order; this is 9.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Retentions
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// Position 10.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Taxes
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        /// <summary>
        /// Position 11.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Advances
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Position 12, followed by the currency factor at 13.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ExchangeRate
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }

        /// <summary>
        /// Position 13.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CurrencyFactor
        {
            get
            {
                return this.DataDefinition.ParameterFields[13];
            }
        }

        /// <summary>
        /// Position 14. The services and materials values take positions 14 and 15, before the
        /// subtotal at 16 and the total at 17.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ValueServices
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }

        /// <summary>
        /// Position 15.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ValueMaterials
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }

        /// <summary>
        /// Position 16.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SubTotal
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }

        /// <summary>
        /// Position 17.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Total
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }


        /// <summary>
        /// Position 18, the title.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }

        /// <summary>
        /// Position 19.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Temporary
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }

        /// <summary>
        /// Position 20, the last of the twenty-one parameters.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                return this.DataDefinition.ParameterFields[20];
            }
        }
    }

    /// <summary>
    /// Summary description for FacturasTransito.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedFacturasTransito : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {

        /// <summary>
        /// The constructor does nothing; each report instance is made in CreateReport.
        /// </summary>
        public CachedFacturasTransito()
        {
        }
        
        /// <summary>
        /// Always true, and the setter ignores assignments.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
        /// Always false; assignments are discarded.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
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
        /// Returns the Crystal default timeout constant; the setter ignores assignments.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {}
        }

        /// <summary>
        /// Builds a new FacturasTransito on every call and gives it this component's Site. When the
        /// component is not sited, the report gets a null site as well.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            FacturasTransito rpt = new FacturasTransito();
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request and never reads the request argument, so no customized
        /// key is produced.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;

            return key;
        }
    }
}
