/*
 * Links the embedded layout MovementNoticeReport.rpt to a typed ReportClass and adds a companion
 * component that hands out new instances under fixed caching settings. Section properties look up
 * the report's sections by position, and the companion's setters ignore every assignment.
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
    /// Carries no fields; its content is loaded from the resource named by ResourceName and
    /// FullResourceName.
    /// </summary>
    public class MovementNoticeReport : ReportClass
    {
        public MovementNoticeReport() { }

        /// <summary>
        /// The getter returns a constant and the setter discards its value.
        /// </summary>
        public override string ResourceName
        {
            get { return "MovementNoticeReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Must keep matching the namespace plus .rpt file name. Renaming either one without
        /// updating this string leaves it pointing at the old name.
        /// </summary>
        public override string FullResourceName
        {
            get { return "SupplyTrack.Reportes.MovementNoticeReport.rpt"; }
            set { }
        }

        /// <summary>
        /// The eight section accessors index ReportDefinition.Sections from 0 to 7. Group headers
        /// sit at indices 2 and 3, Section3 at index 4 and the group footer at index 5. Changing
        /// the section layout in the .rpt file shifts which section each property returns.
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            // Despite its name, GroupHeaderSection3 is the second group header in position order
            // (index 3).
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return ReportDefinition.Sections[7]; }
        }

    }

    /// <summary>
    /// Fixed ICachedReport settings: cacheable, database logon not shared, default timeout. The
    /// empty setters make them read-only in effect.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedMovementNoticeReport : Component, ICachedReport
    {
        public CachedMovementNoticeReport() { }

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
            // Creates a new MovementNoticeReport on each call and copies this component's Site
            // onto it.
            MovementNoticeReport rpt = new MovementNoticeReport() { Site = Site };
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null, so caching does not vary with the request passed in.
            string key = null;
            return key;
        }
    }
}
