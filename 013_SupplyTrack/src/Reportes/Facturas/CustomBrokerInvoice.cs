/*
 * Defines a typed wrapper for the embedded Crystal Reports file "CustomBrokerInvoice.rpt", plus a
 * cacheable component that builds it. The report class reads its ten sections and forty-nine
 * parameter fields from the loaded report by position, so each accessor is only correct while the
 * order inside the .rpt file matches the indices used here. The cached class is what a
 * report-hosting component calls: it builds a new report on each CreateReport call, hands over its
 * own Site, and fixes the caching settings through getters whose setters discard the value. Build
 * a report before reading any section or parameter.
 */
namespace SupplyTrack.Reportes.Facturas
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Strongly typed view over the invoice report; the base ReportClass loads the layout from the
    /// embedded resource named below, and every property here is a positional lookup into that
    /// loaded definition.
    /// </summary>
    public class CustomBrokerInvoice : ReportClass
    {
        // Methods
        public CustomBrokerInvoice()
        {
        }
    
        // Properties
        public override string FullResourceName
        {
            // The full name must match the embedded resource path (default namespace, folder and
            // file name) or the report cannot be loaded from the assembly.
            get
            {
                return "SupplyTrack.Reportes.Facturas.CustomBrokerInvoice.rpt";
            }
            // Assignments are discarded, so the resource name stays fixed no matter what a
            // designer or caller writes.
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the property grid and never serialized by the designer; the same pair of
        /// attributes on every accessor keeps designer-written code from persisting live report
        /// objects.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Section3 maps to index 4, not 2; the report's own section order (page header at 2, group
        /// header at 3) places the third plain section after them, so renumbering these getters to
        /// look tidy would return the wrong bands.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    
        /// <summary>
        /// The two detail bands sit at consecutive indices 5 and 6, between the group header at 3
        /// and the group footer at 7.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection1
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }
    
        /// <summary>
        /// The group header is at index 3 and its footer at 7, enclosing the detail bands at 5 and
        /// 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
        /// <summary>
        /// Index 9 is the highest section used here, so the report is expected to hold ten
        /// sections, 0 to 9.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[9];
            }
        }
    
        /// <summary>
        /// The page header is read from index 2, right after the two plain sections at 0 and 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }
    
        /// <summary>
        /// The report footer at 8 comes before the page footer at 9 in the section collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }
    
        /// <summary>
        /// Each Parameter_ accessor returns the IParameterField at a fixed position in
        /// DataDefinition.ParameterFields, so the field's real name, type and prompt come from the
        /// .rpt file; if a parameter is added, removed or reordered there, every accessor after
        /// that position points at a different field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_WayBillNumber
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Insurance
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_TPSInvoice
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Invoice
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WMSReception
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CargoRelease
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Documents
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }
    
        /// <summary>
        /// Title is read from position 7 and Page from position 8; both are ordinary report
        /// parameters fetched the same way as the header values around them.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Title
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Page
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Supplier
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Customer
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }
    
        /// <summary>
        /// InvoiceNo at position 11 and Invoice at position 3 are separate fields; since lookup is
        /// by index, confusing the two only shows up as wrong values on the printed report.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_InvoiceNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ControlNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }
    
        /// <summary>
        /// Date and DueDate are separate parameters at positions 13 and 17.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Date
        {
            get
            {
                return base.DataDefinition.ParameterFields[13];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_TermsOfSale
        {
            get
            {
                return base.DataDefinition.ParameterFields[14];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Bank
        {
            get
            {
                return base.DataDefinition.ParameterFields[15];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Contract
        {
            get
            {
                return base.DataDefinition.ParameterFields[16];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DueDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[17];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CustomerPhone
        {
            get
            {
                return base.DataDefinition.ParameterFields[18];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Purchaser
        {
            get
            {
                return base.DataDefinition.ParameterFields[19];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DeliveryTo
        {
            get
            {
                return base.DataDefinition.ParameterFields[20];
            }
        }
    
        /// <summary>
        /// Item, PartNo, Description, Quantity, UnitPrice, Tax and Value occupy consecutive
        /// positions 21 to 27; inserting a parameter before them in the report file shifts every
        /// one of these accessors by one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Item
        {
            get
            {
                return base.DataDefinition.ParameterFields[21];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PartNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[22];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Description
        {
            get
            {
                return base.DataDefinition.ParameterFields[23];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Quantity
        {
            get
            {
                return base.DataDefinition.ParameterFields[24];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_UnitPrice
        {
            get
            {
                return base.DataDefinition.ParameterFields[25];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Tax
        {
            get
            {
                return base.DataDefinition.ParameterFields[26];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Value
        {
            get
            {
                return base.DataDefinition.ParameterFields[27];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Remarks
        {
            get
            {
                return base.DataDefinition.ParameterFields[28];
            }
        }
    
        /// <summary>
        /// CP sits at position 29 between Remarks and TaxID; it is returned as it stands with no
        /// further handling here.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CP
        {
            get
            {
                return base.DataDefinition.ParameterFields[29];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_TaxID
        {
            get
            {
                return base.DataDefinition.ParameterFields[30];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Location
        {
            get
            {
                return base.DataDefinition.ParameterFields[31];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Unit
        {
            get
            {
                return base.DataDefinition.ParameterFields[32];
            }
        }
    
        /// <summary>
        /// SubTotals at 33 and SubTotal at 38, and Totals at 34 and Total at 40, are distinct
        /// fields whose names differ only by a trailing letter, so pick the accessor by position
        /// when matching them to the report.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SubTotals
        {
            get
            {
                return base.DataDefinition.ParameterFields[33];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Totals
        {
            get
            {
                return base.DataDefinition.ParameterFields[34];
            }
        }
    
        /// <summary>
        /// The charge and tax block runs from SurchargesSCM at 35 through TotalUS at 41.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_SurchargesSCM
        {
            get
            {
                return base.DataDefinition.ParameterFields[35];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Taxes
        {
            get
            {
                return base.DataDefinition.ParameterFields[36];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SalesTax
        {
            get
            {
                return base.DataDefinition.ParameterFields[37];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SubTotal
        {
            get
            {
                return base.DataDefinition.ParameterFields[38];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_AdvancePayment
        {
            get
            {
                return base.DataDefinition.ParameterFields[39];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Total
        {
            get
            {
                return base.DataDefinition.ParameterFields[40];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalUS
        {
            get
            {
                return base.DataDefinition.ParameterFields[41];
            }
        }
    
        /// <summary>
        /// CustomForm, Reference, Number and Rate use positions 42 to 45.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CustomForm
        {
            get
            {
                return base.DataDefinition.ParameterFields[42];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Reference
        {
            get
            {
                return base.DataDefinition.ParameterFields[43];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Number
        {
            get
            {
                return base.DataDefinition.ParameterFields[44];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Rate
        {
            get
            {
                return base.DataDefinition.ParameterFields[45];
            }
        }
    
        /// <summary>
        /// OtherCharges at 46 and Fees at 47 are the last two amount fields before the final remark
        /// parameter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_OtherCharges
        {
            get
            {
                return base.DataDefinition.ParameterFields[46];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Fees
        {
            get
            {
                return base.DataDefinition.ParameterFields[47];
            }
        }
    
        /// <summary>
        /// Position 48 is the last one read here, so the report must expose at least forty-nine
        /// parameter fields for every accessor to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DocumentRelatedToAnotherInvoiceRemark
        {
            get
            {
                return base.DataDefinition.ParameterFields[48];
            }
        }
    
        /// <summary>
        /// Returns a constant true and ignores any assignment; the base ReportClass reads this flag
        /// when it loads the embedded report.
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
        /// The short file name, kept alongside the full resource path above; like it, the setter
        /// discards any value.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CustomBrokerInvoice.rpt";
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Cache-aware factory for the invoice report, shown in the toolbox with the "report.bmp"
    /// bitmap from the assembly that holds ExportOptions; its policy values are constants because
    /// every setter below ignores its input.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCustomBrokerInvoice : Component, ICachedReport
    {
        // Methods
        public CachedCustomBrokerInvoice()
        {
        }

        /// <summary>
        /// Builds a fresh, unshared CustomBrokerInvoice on each call, so no report state carries
        /// over between callers.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportClass report = new CustomBrokerInvoice();
            // Passing this component's Site on gives the new report the same design-time or
            // hosting context as the component that created it.
            report.Site = base.Site;
            return report;
        }

        /// <summary>
        /// Returns null, so no request-specific key is supplied and cache keys depend only on
        /// whatever the caller derives by default.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout comes from the shared CachedReportConstants default rather than a
                // per-report value.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always reports itself as cacheable.
                return true;
            }
            set
            {
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // False, so database logon information is not shared with other cached report
                // instances.
                return false;
            }
            set
            {
            }
        }
    }
}
