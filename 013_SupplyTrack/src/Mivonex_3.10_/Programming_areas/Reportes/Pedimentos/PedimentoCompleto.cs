/*
 * Typed wrapper around a Crystal Reports layout embedded as a resource, plus a cache-aware factory
 * for it. PedimentoCompleto fixes the resource name and exposes the layout's sections and its
 * three parameter fields as properties that each look up a hard-coded index in
 * ReportDefinition.Sections or DataDefinition.ParameterFields. CachedPedimentoCompleto implements
 * ICachedReport so a caching report host can build fresh PedimentoCompleto instances through
 * CreateReport, with caching turned on, logon sharing not requested, and the library's default
 * timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace SupplyTrack.Reportes.Pedimentos {
    /// <summary>
    /// The constructor loads nothing; the layout is tied to this class only through the resource
    /// names returned below.
    /// </summary>
    public class PedimentoCompleto : ReportClass {
        public PedimentoCompleto() {
        }

        /// <summary>
        /// Returns the bare file name of the layout; the setter discards any assigned value, so the
        /// name cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get { return "PedimentoCompleto.rpt"; }
            set {
            // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Always reports true and ignores assignment, like the other overridden settings in this
        /// class.
        /// </summary>
        public override bool NewGenerator {
            get { return true; }
            set {
            // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Must match the manifest name of the embedded layout, which .NET forms from the namespace
        /// path plus the file name; renaming the file, its folder or the namespace without updating
        /// this string leaves it pointing at a name that no longer exists.
        /// </summary>
        public override string FullResourceName {
            get { return "SupplyTrack.Reportes.Pedimentos.PedimentoCompleto.rpt"; }
            set {
            // Method intentionally left empty.
            }
        }

        #region Section Properties

        /// <summary>
        /// Each section property returns the section at a fixed position in
        /// ReportDefinition.Sections, here 0; the attributes hide it from the property grid and
        /// keep designers from writing it into generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get { return ReportDefinition.Sections[0]; }
        }

        /// <summary>
        /// The report header properties occupy positions 1 through 8 in order, ReportHeaderSection1
        /// at 1 up to ReportHeaderSection8 at 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3 {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4 {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection5 {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection6 {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection7 {
            get { return ReportDefinition.Sections[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection8 {
            get { return ReportDefinition.Sections[8]; }
        }

        /// <summary>
        /// Section2 sits at position 9, between the last report header and the first detail
        /// section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get { return ReportDefinition.Sections[9]; }
        }

        /// <summary>
        /// Detail section names do not follow their positions: DetailSection15 comes first at 10,
        /// DetailSection1 to DetailSection9 follow at 11 to 19, then DetailSection12 at 20,
        /// DetailSection10 and 11 at 21 and 22, and DetailSection13 and 14 at 23 and 24.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection15 {
            get { return ReportDefinition.Sections[10]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get { return ReportDefinition.Sections[11]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 {
            get { return ReportDefinition.Sections[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection3 {
            get { return ReportDefinition.Sections[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection4 {
            get { return ReportDefinition.Sections[14]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection5 {
            get { return ReportDefinition.Sections[15]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection6 {
            get { return ReportDefinition.Sections[16]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection7 {
            get { return ReportDefinition.Sections[17]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection8 {
            get { return ReportDefinition.Sections[18]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection9 {
            get { return ReportDefinition.Sections[19]; }
        }

        /// <summary>
        /// Position 20, not 12: the number in the name is not an index, so find a section by the
        /// index in its getter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection12 {
            get { return ReportDefinition.Sections[20]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection10 {
            get { return ReportDefinition.Sections[21]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection11 {
            get { return ReportDefinition.Sections[22]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection13 {
            get { return ReportDefinition.Sections[23]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection14 {
            get { return ReportDefinition.Sections[24]; }
        }

        /// <summary>
        /// Section4 and Section5 take positions 25 and 26, right after the last detail section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get { return ReportDefinition.Sections[25]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get { return ReportDefinition.Sections[26]; }
        }

        /// <summary>
        /// Position 27 is the highest index used, so the layout needs at least 28 sections for
        /// every section property to resolve; if sections are added, removed or reordered in the
        /// layout, these indexes have to be updated to match.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2 {
            get { return ReportDefinition.Sections[27]; }
        }

        #endregion

        #region Parameter Fields

        /// <summary>
        /// Parameter properties index DataDefinition.ParameterFields the same way, TipoLeyenda at
        /// 0, LoginActual at 1 and Subdivision at 2, so the parameter order in the layout must stay
        /// as it is.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoLeyenda {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LoginActual {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Subdivision {
            get { return DataDefinition.ParameterFields[2]; }
        }

        #endregion
    }

    /// <summary>
    /// The toolbox attribute borrows the icon named report.bmp from the assembly that holds
    /// CrystalDecisions.Shared.ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedPedimentoCompleto : Component, ICachedReport {
        public CachedPedimentoCompleto() {
        }

        /// <summary>
        /// Caching is always reported as enabled; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get { return true; }
            set {
            // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Always false and the setter has no effect, so sharing of database logon information is
        /// never requested.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get { return false; }
            set {
            // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Uses the library's default timeout constant; a different value can only come from a
        /// subclass overriding this property, since the setter is empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set {
            // Method intentionally left empty.
            }
        }

        /// <summary>
        /// Each call builds a new PedimentoCompleto, so callers never share a report instance
        /// through this method.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            ReportDocument result = new SupplyTrack.Reportes.Pedimentos.PedimentoCompleto();
            // Copies this component's Site to the report so it sits in the same container context.
            result.Site = this.Site;
            return result;
        }

        /// <summary>
        /// Always returns null for every request, so no custom cache key is supplied and the
        /// request context is not read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string result = null;
            return result;
        }
    }
}
