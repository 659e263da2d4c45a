/*
 * Wraps the embedded layout RemesaDSSeals.rpt as a typed ReportClass, and pairs it with an
 * ICachedReport component that creates instances under constant caching settings. The five section
 * properties are indexed lookups into the report definition.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Has no state of its own; the report's content comes from the named .rpt resource.
    /// </summary>
    public class RemesaDSSeals : ReportClass
    {
        public RemesaDSSeals() { }

        /// <summary>
        /// Constant value; assignments are ignored.
        /// </summary>
        public override string ResourceName
        {
            get { return "RemesaDSSeals.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // This namespace-plus-file string has to be kept in step with the report's namespace
            // and file name when either is renamed.
            get { return "SupplyTrack.Reportes.RemesaDSSeals.rpt"; }
            set { }
        }

        /// <summary>
        /// Section1 to Section5 map to indices 0 to 4, so each name is its index plus one.
        /// Reordering sections in the .rpt file breaks that match.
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
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }

    }

    /// <summary>
    /// Cacheable with the default timeout and no shared database logon; its setters do nothing.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRemesaDSSeals : Component, ICachedReport
    {
        public CachedRemesaDSSeals() { }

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
            get{return CachedReportConstants.DEFAULT_TIMEOUT;}
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call returns a new RemesaDSSeals that shares this component's Site.
            RemesaDSSeals rpt = new RemesaDSSeals() { Site = Site };
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no per-request cache key is built.
            string key = null;
            return key;
        }
    }
}
