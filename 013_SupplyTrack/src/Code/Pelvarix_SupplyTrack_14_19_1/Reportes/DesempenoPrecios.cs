/*
 * Typed wrapper around a Crystal Reports report loaded from the embedded DesempenoPrecios.rpt
 * resource. DesempenoPrecios names the resource and gives typed access to the report's seven
 * sections and eighteen parameter fields by their fixed position in the report definition.
 * CachedDesempenoPrecios plugs into the Crystal report cache: the cache asks it whether caching is
 * allowed, for how long, and for a key, and calls CreateReport to build a fresh DesempenoPrecios
 * when it needs one. Every index used here has to match the layout stored in the .rpt file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// ReportClass does the loading and rendering; this subclass only supplies the resource names
    /// and typed accessors.
    /// </summary>
    public class DesempenoPrecios : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        /// <summary>
        /// No setup is done here; the report definition is read from the resource named below when
        /// the base class loads it.
        /// </summary>
        public DesempenoPrecios() { }

        /// <summary>
        /// Short file name of the report resource; the setter discards any assigned value, so the
        /// name is fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "DesempenoPrecios.rpt"; }
            set {}
        }

        /// <summary>
        /// Always true, and assignments are ignored, so no caller can switch this report to the
        /// other generator mode.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set {}
        }

        /// <summary>
        /// Fully qualified resource name, namespace prefix plus file name; it has to stay in step
        /// with the namespace and file under which the .rpt is embedded in the assembly, or the
        /// report definition cannot be found.
        /// </summary>
        public override string FullResourceName
        {
            get { return "SupplyTrack.Reportes.DesempenoPrecios.rpt"; }
            set {}
        }
    
        /// <summary>
        /// Hidden from the designer property grid and from designer serialization, as are the other
        /// accessors, so they are only reached from code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are taken by position, 0 to 6 in the order they appear in the report
                // layout; adding, removing or reordering sections in the .rpt shifts these indices
                // and makes each property return a different section.
                return ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                // Index 2 is the group header, placed between the second plain section and the
                // detail-level Section3.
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                // Index 4 closes the group opened at index 2; Section4 and Section5 follow it at 5
                // and 6.
                return ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Title
        {
            get
            {
                // Parameter fields are also read by position, 0 to 17; the index here, not the
                // property name, decides which report parameter a caller sets, so the order must
                // match the parameter list in the .rpt.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InitialDate
        {
            get
            {
                // Positions 1 and 2 hold the start and end dates of the reported range.
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_FinalDate
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceNumber
        {
            get
            {
                // Positions 3 to 6 describe the invoice line: number, date, unit price and
                // incoterm.
                return DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceDate
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_UnitaryPrice
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Incoterm
        {
            get
            {
                return DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartNumber
        {
            get
            {
                // Positions 7 to 14 come in two groups: the part, model, supplier and customer
                // numbers first, then their descriptions in the same order.
                return DataDefinition.ParameterFields[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ModelNumber
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_SupplierNumber
        {
            get
            {
                return DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerNumber
        {
            get
            {
                return DataDefinition.ParameterFields[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartDescription
        {
            get
            {
                return DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ModelDescription
        {
            get
            {
                return DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SupplierDescription
        {
            get
            {
                return DataDefinition.ParameterFields[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerDescription
        {
            get
            {
                return DataDefinition.ParameterFields[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ListPrice
        {
            get
            {
                // Position 15 is the list price and 16 the difference, the two price values the
                // report sets beside the unit price at position 5.
                return DataDefinition.ParameterFields[15];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Difference
        {
            get
            {
                return DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                // Last field, index 17; a report with fewer parameters makes this accessor fail
                // when it is read.
                return DataDefinition.ParameterFields[17];
            }
        }
    }


    /// <summary>
    ///This is a cached version of the Crystal Report. If you do not wish to use the cache version of the report, you may safely delete this file.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedDesempenoPrecios : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Holds no state; every setting is returned by the property getters below.
        /// </summary>
        public CachedDesempenoPrecios() { }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always true, so the cache may keep instances of this report; the setter ignores
                // assignments.
                return true;
            }

            set {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, and assignments are ignored, so cached instances do not share
                // database logon information.
                return false;
            }

            set {}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache timeout; the empty setter means it cannot be
                // changed per instance.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }

            set {}
        }

        public virtual ReportDocument CreateReport()
        {
            // Every call builds a new report object rather than handing back a shared one.
            DesempenoPrecios rpt = new DesempenoPrecios();
            // Passes this component's Site on, so the report is sited in the same container as the
            // component that created it.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Always null: no request data goes into the cache key here.
            string key = null;
            
            return key;
        }
    }
}
