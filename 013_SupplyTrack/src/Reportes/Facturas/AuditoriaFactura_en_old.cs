/*
 * Defines a strongly typed Crystal Reports report bound to an embedded .rpt layout, plus a
 * companion component that tells a report host how to cache it and builds new instances on
 * request. The report class exposes eighteen Section accessors, each a fixed position in
 * ReportDefinition.Sections, so their meaning depends entirely on the section order stored in the
 * layout file. The cached component implements ICachedReport: the host reads IsCacheable,
 * ShareDBLogonInfo and CacheTimeOut, asks GetCustomizedCacheKey for a key, and calls CreateReport
 * whenever it needs a fresh report object. Every overridden property setter discards the assigned
 * value, so these settings are fixed by the getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using ExportOptions = CrystalDecisions.Shared.ExportOptions;

namespace SupplyTrack.Reportes.Facturas
{
    /// <summary>
    /// Summary description for AuditoriaFactura_en.
    /// </summary>
    public class AuditoriaFactura_en_old : ReportClass
    {
        public AuditoriaFactura_en_old()
        {
        }

        /// <summary>
        /// Short name of the embedded report layout; assignments are ignored, so the report always
        /// loads this same layout.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "AuditoriaFactura_en_old.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always reports true; the setter discards any value, so callers cannot switch this flag
        /// off.
        /// </summary>
        public override bool NewGenerator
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
        /// Namespace-qualified manifest resource name used to find the embedded .rpt in the
        /// assembly; it must match the file's namespace and name, so renaming or moving the .rpt
        /// without updating this string breaks loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.Facturas.AuditoriaFactura_en_old.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Each Section accessor reads ReportDefinition.Sections by position rather than by name,
        /// so reordering, adding or removing sections in the .rpt shifts which section every
        /// property returns. Browsable(false) and Hidden keep these out of the property grid and
        /// out of designer serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Position 0 is the first section in the layout's order; reading any of these
                // accessors needs the loaded layout to hold at least that many sections.
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection5
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// Section3 sits at position 10, after the five group headers and before the detail
        /// section, so the SectionN names do not follow the sections' kind or order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// The group footers are not numbered by position: GroupFooterSection2 is at 12, 3 at 13, 1
        /// at 14 and 4 at 15, so pick them by index, not by the number in the name.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[13];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[14];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[15];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[16];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Position 17 is the last section exposed here.
                return ReportDefinition.Sections[17];
            }
        }
    }

    /// <summary>
    /// Summary description for CachedAuditoriaFactura_en.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedAuditoriaFactura_en_old : Component, ICachedReport
    {
        public CachedAuditoriaFactura_en_old()
        {
        }

        /// <summary>
        /// Always tells the host that reports built by this component may be cached; assignments
        /// are ignored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Always returns false; assignments are ignored, so the value cannot be changed per
        /// instance.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Uses the library's default cache timeout constant; assignments are ignored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Each call builds a new report object rather than reusing one, and hands it this
        /// component's Site so the report joins the same hosting container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            AuditoriaFactura_en_old rpt = new AuditoriaFactura_en_old();
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The default cache key is produced in
            // CachedReportSource.GetCacheKey(request), which is called by the
            // CrystalReportSource to perform report caching. To provide a
            // customized cache key, you can provide an implementation in
            // GetCustomizedCacheKey; otherwise, just remove this override.
            string key = null;
            return key;
        }
    }
}
