// Microsoft.Reporting.WebForms: a plain stand-in for the Reporting Services local report host, written from what
// SupplyTrack (013) calls. It keeps the report path, data sources and parameters it is given; the RDLC renderer
// is not rebuilt (no .rdlc is read): Render writes a plain XML document of them, whatever the format asked for.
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
            var stream = new System.IO.MemoryStream();
            using (var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { Indent = true, Encoding = new System.Text.UTF8Encoding(false) }))
            {
                writer.WriteStartElement("report");
                writer.WriteAttributeString("format", format ?? "");
                if (ReportPath != null) writer.WriteAttributeString("file", ReportPath);
                foreach (ReportParameter parameter in parameters.Values)
                {
                    writer.WriteStartElement("parameter");
                    writer.WriteAttributeString("name", parameter.Name);
                    writer.WriteString(string.Join(",", parameter.Values));
                    writer.WriteEndElement();
                }
                foreach (ReportDataSource source in DataSources)
                {
                    writer.WriteStartElement("table");
                    writer.WriteAttributeString("name", source.Name ?? "");
                    System.Collections.IEnumerable rows = source.Value is System.Data.DataTable table ? table.DefaultView
                        : source.Value is System.Data.DataSet set && set.Tables.Count > 0 ? set.Tables[0].DefaultView : source.Value as System.Collections.IEnumerable;
                    foreach (object row in rows ?? new object[0])
                    {
                        writer.WriteStartElement("row");
                        foreach (System.ComponentModel.PropertyDescriptor field in System.ComponentModel.TypeDescriptor.GetProperties(row))
                        {
                            writer.WriteStartElement("field");
                            writer.WriteAttributeString("name", field.Name);
                            writer.WriteString(Convert.ToString(field.GetValue(row), System.Globalization.CultureInfo.InvariantCulture));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            mimeType = "text/xml";
            encoding = "utf-8";
            fileNameExtension = "xml";
            streams = new string[0];
            warnings = new Warning[0];
            return stream.ToArray();
        }
    }
}

namespace Microsoft.ReportingServices { internal class NamespaceMarker { } }
