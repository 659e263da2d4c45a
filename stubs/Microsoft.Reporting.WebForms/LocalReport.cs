// Microsoft.Reporting.WebForms: a plain stand-in for the Reporting Services local report host, written from what
// SupplyTrack (013) calls. It keeps the report path, data sources and parameters it is given; the RDLC renderer
// is not rebuilt, so Render reports that no renderer is present.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WebForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Values.Add(value); }
        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
    }

    public class Warning { }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public IDictionary<string, ReportParameter> Parameters { get; } = new Dictionary<string, ReportParameter>();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();
        private readonly Dictionary<string, System.IO.Stream> subreports = new Dictionary<string, System.IO.Stream>();
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void LoadSubreportDefinition(string reportName, System.IO.Stream report) => subreports[reportName] = report;
        public void SetParameters(ReportParameter parameter) => parameters[parameter.Name] = parameter;

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            throw new NotSupportedException("The report renderer (Reporting Services) is not available: " + ReportPath + " was not rendered as " + format + ".");
        }
    }
}

namespace Microsoft.ReportingServices { internal class NamespaceMarker { } }
