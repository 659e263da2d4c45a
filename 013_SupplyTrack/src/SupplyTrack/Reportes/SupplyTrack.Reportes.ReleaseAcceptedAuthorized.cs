/*
 * Wraps the embedded Crystal Reports file ReleaseAcceptedAuthorized.rpt in a strongly typed class,
 * with a cached-report component that creates it. The ReportClass base loads the layout through
 * FullResourceName. The five section properties and fifteen parameter properties then read
 * ReportDefinition.Sections and DataDefinition.ParameterFields at fixed positions, so the .rpt
 * must keep that exact order. CachedReleaseAcceptedAuthorized implements ICachedReport. Each
 * CreateReport call hands a report host a new instance, marked cacheable under the default
 * timeout.
 */
namespace SupplyTrack.Reportes {
    
    
    /// <summary>
    /// Summary description for ReleaseAcceptedAuthorized.
    /// </summary>
    public class ReleaseAcceptedAuthorized : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Empty constructor; the layout is loaded by the ReportClass base from the resource names
        /// below, not here.
        /// </summary>
        public ReleaseAcceptedAuthorized() {
        }
        
        /// <summary>
        /// The getter returns a constant and the setter is a no-op, so the short resource name
        /// cannot be redirected at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "ReleaseAcceptedAuthorized.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true; assignments are ignored.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// This namespace-qualified name has to equal the embedded resource name in the assembly.
        /// Renaming the namespace, moving the .rpt or changing the root namespace breaks loading
        /// unless this string follows.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.ReleaseAcceptedAuthorized.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section1 is ReportDefinition.Sections[0], and the rest follow in order. Because lookup
        /// is positional, adding or removing a section in the .rpt shifts what each property
        /// returns, or makes the last ones throw. The attributes hide these properties from the
        /// designer grid and from generated designer code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Index 1, the second section.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Index 2, the third section.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Index 3, the fourth section.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4, the fifth and last section exposed here. It throws if the loaded report defines
        /// fewer than five.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameters are looked up by position, not by name: this title parameter is 0, and the
        /// list runs in declared order to COMPANY_LOGO_URL at 14, fifteen in all. If parameters are
        /// reordered in the report designer, each property quietly returns a different field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TituloReleaseAcceptedAuthorized {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReleaseNumber {
            // Index 1.
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Supplier {
            // Index 2.
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Customer {
            // Index 3.
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Origin {
            // Index 4.
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Destination {
            // Index 5.
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartNumber {
            // Index 6.
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateCreated {
            // Index 7.
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateAccepted {
            // Index 8. DateAcceptedFinal follows directly at 9, so this pair must stay adjacent
            // and in this order in the .rpt.
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateAcceptedFinal {
            // Index 9, right after DateAccepted at 8.
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateAuthorized {
            // Index 10. DateAuthorizedFinal follows at 11, so this pair also depends on keeping
            // the same order in the .rpt.
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateAuthorizedFinal {
            // Index 11.
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DateRevised {
            // Index 12.
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TO {
            // Index 13.
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
            // Index 14, the fifteenth and last parameter. Reading it throws if the report has
            // fewer than fifteen parameter fields.
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }
    }
    /// <summary>
    /// Represents the strongly typed cached report object that 
    /// is returned by the CreateReport() method on the Factory class.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReleaseAcceptedAuthorized : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        /// <summary>
        /// Holds no state of its own; each report instance is created in CreateReport.
        /// </summary>
        public CachedReleaseAcceptedAuthorized() {
        }
        
        /// <summary>
        /// Always true; setting it does nothing, so this report cannot be made uncacheable through
        /// the property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always false; assigned values are dropped.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Returns the library's default cache timeout. The no-op setter means the timeout cannot
        /// be tuned per report here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Creates a brand-new report on each call and passes on this component's Site, so a
        /// designer-hosted component and its report share one container. When no designer is
        /// involved, Site is null and is passed on as null.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            ReleaseAcceptedAuthorized rpt = new ReleaseAcceptedAuthorized();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Ignores the request and returns null every time, so no per-request cache key is
        /// provided.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
