// Plain stand-in for CrystalDecisions.Shared and CrystalDecisions.ReportSource, written from their callers in 007 and 013:
// the export formats, paper settings, parameter fields and cached-report interface the report code names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat, Excel, WordForWindows, HTML40 }

    public enum PaperSize { PaperLetter, PaperLegal, PaperA3 }

    public enum PaperOrientation { Portrait, Landscape }

    public interface IParameterField
    {
        string Name { get; }
    }

    public class ParameterField : IParameterField
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterFields : List<ParameterField>
    {
        internal void Set(string name, object value)
        {
            var field = this.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null) Add(field = new ParameterField { Name = name });
            field.Value = value;
        }
    }

    /// <summary>Named by the generated report classes (ToolboxBitmap attribute).</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is asked for.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

// Namespaces the callers import (using directives only) and use nothing from.
namespace CrystalDecisions.Web { internal static class NamespaceImported { } }
namespace CrystalDecisions.Windows.Forms { internal static class NamespaceImported { } }
namespace CrystalDecisions.ReportAppServer.DataDefModel { internal static class NamespaceImported { } }
