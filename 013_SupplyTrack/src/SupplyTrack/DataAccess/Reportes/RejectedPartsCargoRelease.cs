/*
 * Defines a typed Crystal Reports document tied to the embedded RejectedPartsCargoRelease.rpt
 * resource, plus a cached-report component that builds it. RejectedPartsCargoRelease exposes the
 * report's five sections and thirteen parameter fields as properties that read by fixed position
 * from ReportDefinition and DataDefinition, so they match the layout only while the .rpt keeps
 * that order. CachedRejectedPartsCargoRelease implements ICachedReport, so a caching host can read
 * its cache settings and call CreateReport to get a fresh report instance that carries the
 * component's Site.
 */
using System;
using System.Drawing;
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using System.ComponentModel.Design;
using CrystalDecisions.ReportSource;

namespace SupplyTrack.Reportes {
    
    /// <summary>
    /// Report class whose layout and data definition come from the embedded .rpt; its own members
    /// add only fixed resource names and positional access to sections and parameters.
    /// </summary>
    public class RejectedPartsCargoRelease : ReportClass {
        
        /// <summary>
        /// Does no work of its own; all report state lives in the ReportClass base.
        /// </summary>
        public RejectedPartsCargoRelease() {
        }
        
        /// <summary>
        /// Short resource file name; the setter is empty, so any assigned value is discarded and
        /// the name stays fixed.
        /// </summary>
        public override string ResourceName {
            get {
                return "RejectedPartsCargoRelease.rpt";
            }
                set {
            }
        }
        
        /// <summary>
        /// Reports true regardless of assignment, since the setter ignores its value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
                set {
            }
        }

        /// <summary>
        /// Namespace-qualified resource name with the SupplyTrack.Reportes prefix; like the other
        /// overrides, assignments are ignored.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.RejectedPartsCargoRelease.rpt";
            }
                set {
            }
        }

        /// <summary>
        /// Section1 through Section5 map to Sections indices 0 to 4 in order; adding, removing or
        /// reordering sections in the .rpt shifts what each property returns, and a report with
        /// fewer than five sections makes the higher-numbered properties fail on access.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 {
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            // Index 4 is the last section read, so the report is expected to define at least five
            // sections.
            get {
                return ReportDefinition.Sections[4];
            }
        }
        
        
        /// <summary>
        /// The parameter properties map to ParameterFields indices 0 through 12 in the order
        /// declared below, so each name is only a label for a position: if the parameter order in
        /// the .rpt changes, Parameter_CargoReleaseNumber returns whichever field is first,
        /// whatever its name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CargoReleaseNumber {
            get {
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Destination {
            get {
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Date {
            get {
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Equipment {
            get {
                return DataDefinition.ParameterFields[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Item {
            get {
                return DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartModel {
            get {
                return DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Description {
            get {
                return DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Supplier {
            get {
                return DataDefinition.ParameterFields[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Release {
            get {
                return DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CUM {
            get {
                return DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Quantity {
            get {
                return DataDefinition.ParameterFields[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Authorized {
            get {
                return DataDefinition.ParameterFields[11];
            }
        }
        
        /// <summary>
        /// Index 12 is the last parameter slot read, so the report is expected to define at least
        /// thirteen parameter fields.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
            get {
                return DataDefinition.ParameterFields[12];
            }
        }
    }
    /// <summary>
    /// ToolboxBitmap only sets the designer toolbox icon, taken from the report.bmp resource next
    /// to ExportOptions; it has no effect at run time.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRejectedPartsCargoRelease : Component, ICachedReport {
        
        public CachedRejectedPartsCargoRelease() {
        }

        /// <summary>
        /// Fixed at true, so a host honoring ICachedReport may keep built reports in its cache; the
        /// setter ignores values.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed at false with an empty setter, so each cached report declares that it does not
        /// share database logon info.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Uses the library's default timeout constant; setting a different span has no effect
        /// because the setter is empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a new report on every call rather than reusing one, and copies this component's
        /// Site so the report sits in the same container as the component.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            RejectedPartsCargoRelease rpt = new RejectedPartsCargoRelease();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request, so no customized cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            String key = null;
            return key;
        }
    }
}
