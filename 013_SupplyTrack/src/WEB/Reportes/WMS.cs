/*
 * Gives Crystal Reports a strongly typed handle on the WMS.rpt report embedded in the assembly,
 * plus a cacheable component that creates it. WMS derives from ReportClass and returns fixed
 * resource names; the setters of those names ignore assigned values. Its section properties index
 * ReportDefinition.Sections from 0 to 8, and its parameter properties index
 * DataDefinition.ParameterFields from 0 to 10, both by position. CachedWMS implements
 * ICachedReport: it reports itself as cacheable, does not share database logon information and
 * uses the default timeout. Each call to its CreateReport builds a new WMS that carries the
 * component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using CrystalDecisions.CrystalReports.Engine;

using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


namespace SupplyTrack.Reportes
{
using System;
using CrystalDecisions.Shared;

/// <summary>
/// All layout, fields and parameters come from the embedded .rpt. The positional accessors below
/// therefore stay correct only while the report keeps its sections and parameters in the same
/// order.
/// </summary>
public class WMS : ReportClass
{
  public WMS() : base()
  {
  }

  /// <summary>
  /// The setter discards any value, so the short resource name cannot be changed at runtime.
  /// </summary>
  public override string ResourceName
  {
    get
      {
        return "WMS.rpt";
      }
    set
      {
        // do nothing
      }
  }

  /// <summary>
  /// Always reports true; assignments are ignored.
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
  /// The namespace-qualified name of the embedded .rpt inside the assembly. If the namespace or the
  /// report file is renamed without updating this string, the name no longer points at the
  /// resource.
  /// </summary>
  public override string FullResourceName
  {
    get
      {
        return "SupplyTrack.Reportes.WMS.rpt";
      }
    set
      {
        // do nothing
      }
  }

  /// <summary>
  /// The attributes hide each section property from the designer's property grid and keep it out of
  /// designer-generated code. Section1 is the first entry, at index 0, in the report's section
  /// collection.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section1
  {
    get
      {
        return ReportDefinition.Sections[0] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section2
  {
    get
      {
        return ReportDefinition.Sections[1] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  /// <summary>
  /// The two group headers sit at indexes 2 and 3, after Section1 and Section2. A report with two
  /// group levels therefore nests GroupHeaderSection2 inside GroupHeaderSection1.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
  {
    get
      {
        return ReportDefinition.Sections[2] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
  {
    get
      {
        return ReportDefinition.Sections[3] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section3
  {
    get
      {
        return ReportDefinition.Sections[4] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  /// <summary>
  /// The footers run in reverse order of the headers: GroupFooterSection2 is index 5 and
  /// GroupFooterSection1 is index 6, so the inner group closes before the outer one.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
  {
    get
      {
        return ReportDefinition.Sections[5] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
  {
    get
      {
        return ReportDefinition.Sections[6] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  /// <summary>
  /// Section4 and Section5, at indexes 7 and 8, are the last two sections; the report exposes nine
  /// in total through these properties.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section4
  {
    get
      {
        return ReportDefinition.Sections[7] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.CrystalReports.Engine.Section Section5
  {
    get
      {
        return ReportDefinition.Sections[8] as CrystalDecisions.CrystalReports.Engine.Section;
      }
  }

  /// <summary>
  /// Each parameter property returns the field at a fixed position in ParameterFields. For example,
  /// Parameter_StorageLocation is 0 and Parameter_Guide is 1. If the report's parameter list is
  /// reordered, these names point at different parameters.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_StorageLocation
  {
    get
      {
        return DataDefinition.ParameterFields[0];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Guide
  {
    get
      {
        return DataDefinition.ParameterFields[1];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Equipment
  {
    get
      {
        return DataDefinition.ParameterFields[2];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Identifier
  {
    get
      {
        return DataDefinition.ParameterFields[3];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Package
  {
    get
      {
        return DataDefinition.ParameterFields[4];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_SerialNumber
  {
    get
      {
        return DataDefinition.ParameterFields[5];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Part
  {
    get
      {
        return DataDefinition.ParameterFields[6];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_QtyXPackage
  {
    get
      {
        return DataDefinition.ParameterFields[7];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Total
  {
    get
      {
        return DataDefinition.ParameterFields[8];
      }
  }

  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Title
  {
    get
      {
        return DataDefinition.ParameterFields[9];
      }
  }

  /// <summary>
  /// Index 10 is the last parameter exposed, making eleven parameters counted from 0.
  /// </summary>
  [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
  {
    get
      {
        return DataDefinition.ParameterFields[10];
      }
  }

}

/// <summary>
/// The component a report viewer can use to get WMS instances through the caching interface. The
/// toolbox bitmap is taken from the "report.bmp" resource located next to the ExportOptions type.
/// </summary>
[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
public class CachedWMS : Component, ICachedReport
{

  public CachedWMS() : base()
  {
  }

  /// <summary>
  /// Always reports the report as cacheable; the setter ignores assignments.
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
  /// Always false; the setter ignores assignments.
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
  /// Always returns the library's default timeout constant; the setter ignores assignments.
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
  /// Builds a new WMS on every call and copies this component's Site onto it, so a report created
  /// at design time shares the component's site.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    WMS report = new WMS();
    report.Site = Site;
    return report;
  }

  /// <summary>
  /// Returns null, so no customised key is supplied for caching.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    string key = null;
    return key;
  }    

}

}
