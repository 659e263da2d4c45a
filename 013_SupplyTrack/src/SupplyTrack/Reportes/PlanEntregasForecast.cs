/*
 * Binds an embedded Crystal Reports layout to two classes: PlanEntregasForecast is the typed
 * report document, and CachedPlanEntregasForecast is a component that gives out new instances of
 * it for report caching. The report class names its embedded resource and exposes five sections
 * and seven parameter fields by fixed position in the report definition, so those indexes have to
 * follow the order inside the .rpt file. The cached wrapper reports itself cacheable with the
 * default timeout and does not share database logon info. It builds a new report on each
 * CreateReport call.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
namespace SupplyTrack.Reportes {
public class PlanEntregasForecast : ReportClass {

   public PlanEntregasForecast() {
   }
   /// <summary>
   /// Both resource names are fixed values, and their setters ignore anything assigned, so the
   /// report always loads the same embedded layout.
   /// </summary>
   public override string ResourceName {
      get {
         return "PlanEntregasForecast.rpt";
      }
      set {
         // Do nothing
      }
   }

   public   override bool NewGenerator {
      get { return true; }
      set { }
   }

   /// <summary>
   /// The full name joins the namespace and the file name. It has to match the manifest resource
   /// name the .rpt is embedded under, or the report cannot be loaded.
   /// </summary>
   public   override string FullResourceName {
      get {
               return "SupplyTrack.Reportes.PlanEntregasForecast.rpt";
      }
      set { }
   }
   
   /// <summary>
   /// The section accessors index ReportDefinition.Sections by position, from Section1 at index 0
   /// to Section5 at index 4. They are hidden from the designer so they are not serialized.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.CrystalReports.Engine.Section Section1 {
      get {
         return ReportDefinition.Sections[0];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.CrystalReports.Engine.Section Section2 {
      get {
         return ReportDefinition.Sections[1];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.CrystalReports.Engine.Section Section3 {
      get {
         return ReportDefinition.Sections[2];
      }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.CrystalReports.Engine.Section Section4 {
      get {
         return ReportDefinition.Sections[3];
      }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.CrystalReports.Engine.Section Section5 {
      get {
         return ReportDefinition.Sections[4];
      }
   }
   
   /// <summary>
   /// The parameter accessors map to DataDefinition.ParameterFields at positions 0 to 6, in
   /// declaration order. Reordering the parameters in the .rpt changes which field each property
   /// returns.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_NumeroParteCompania {
      get {
         return DataDefinition.ParameterFields[0];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.Shared.IParameterField Parameter_Description {
      get {
         return DataDefinition.ParameterFields[1];
      }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_NoProv {
      get {
         return DataDefinition.ParameterFields[2];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.Shared.IParameterField Parameter_Proveedor {
      get {
         return DataDefinition.ParameterFields[3];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.Shared.IParameterField Parameter_Titulo {
      get {
         return DataDefinition.ParameterFields[4];
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public CrystalDecisions.Shared.IParameterField Parameter_PoweredMELTEMEX {
      get {
         return DataDefinition.ParameterFields[5];
      }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL {
      get {
         return DataDefinition.ParameterFields[6];
      }
   }
   
}

/// <summary>
/// This design-time component implements ICachedReport. Its setters discard values, so caching
/// behaviour is fixed by what the getters return.
/// </summary>
[global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedPlanEntregasForecast : Component, ICachedReport {
   public CachedPlanEntregasForecast() {
   }   
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public virtual bool IsCacheable {
      get {
         return true;
      }
      set {
         // Do nothing
      }
   }
   
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public virtual bool ShareDBLogonInfo {
      get {
         return false;
      }
      set {
         // Do nothing
      }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public virtual TimeSpan CacheTimeOut {
      get {
         return CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set {
         // Do nothing
      }
   }
   
   /// <summary>
   /// Each call builds a new report and passes on this component's Site to it.
   /// </summary>
   public virtual ReportDocument CreateReport() {
      PlanEntregasForecast rpt = new PlanEntregasForecast ();
rpt.Site = Site;
      return (rpt);
   }
   
   /// <summary>
   /// Returns null, so no custom part is added to the cache key.
   /// </summary>
   public virtual string GetCustomizedCacheKey(RequestContext request) {
      string key = null;

      return key;
   }
}

}
