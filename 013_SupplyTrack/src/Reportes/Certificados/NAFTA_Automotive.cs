/*
 * Binds the embedded Crystal Reports layout NAFTA_Automotive.rpt to a typed ReportClass and adds a
 * cacheable wrapper for it. The report class names its resource and exposes each layout section by
 * position. The cached class reports fixed caching settings through ICachedReport and builds a
 * fresh report instance whenever one is requested.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace SupplyTrack.Reportes.Certificados
{
    /// <summary>
    /// Has no state of its own; all content comes from the .rpt resource named below.
    /// </summary>
    public class NAFTA_Automotive : ReportClass
    {
        public NAFTA_Automotive() { }

        /// <summary>
        /// The setter is empty, so assigning ResourceName has no effect and the getter always
        /// returns the same file name.
        /// </summary>
        public override string ResourceName
        {
            get { return "NAFTA_Automotive.rpt"; }
            set { }
        }

        /// <summary>
        /// Fixed at true; any assignment is ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Joins the namespace path and the .rpt file name into one string. If the namespace or
        /// file is renamed without changing this string, it no longer matches the new name.
        /// </summary>
        public override string FullResourceName
        {
            get { return "SupplyTrack.Reportes.Certificados.NAFTA_Automotive.rpt"; }
            set { }
        }

        /// <summary>
        /// The nine section accessors read ReportDefinition.Sections by index, covering 0 to 8.
        /// Their names do not follow that order: Section7 returns index 2 and Section10 returns
        /// index 8. If sections are added, removed or reordered in the .rpt file, each accessor
        /// returns whatever section now sits at its index.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection5
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section10
        {
            get { return ReportDefinition.Sections[8]; }
        }

    }

    /// <summary>
    /// Reports fixed caching settings (cacheable, no shared database logon, the library's default
    /// timeout). Its setters ignore assignments, so these values cannot be changed at runtime.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedNAFTA_Automotive : Component, ICachedReport
    {
        public CachedNAFTA_Automotive() { }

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
            // Uses the library's DEFAULT_TIMEOUT constant instead of a value chosen here.
            get{return CachedReportConstants.DEFAULT_TIMEOUT;}
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Creates a new report on every call and gives it this component's Site, so the report
            // sits in the same container as its wrapper.
            NAFTA_Automotive rpt = new NAFTA_Automotive() { Site = Site };
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null whatever the request contains, so no request-specific cache key is
            // provided.
            string key = null;
            return key;
        }
    }
}
