// Plain stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine), written from its callers in 007 and 013.
// The report engine is a renderer and is not rebuilt: a ReportDocument keeps the report file name, the data and the parameter
// values it is given, and ExportToStream/ExportToDisk write a plain XML document of them: as it is for every format but
// PortableDocFormat, which gets a plain PDF (iTextSharp, content uncompressed) whose pages carry that XML text line by line.
// No .rpt file is read: the report's sections, parameter fields and tables are the ones the caller gave it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CrystalDecisions.Shared;
using iTextSharp.text.pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);

        public ReportDocument()
        {
            PrintOptions = new PrintOptions();
            // In this stub Database.Tables starts empty and holds only the tables passed to
            // SetDataSource, whereas Crystal Reports fills it with the tables defined in the
            // loaded .rpt file.
            Database = new Database();
            ParameterFields = new ParameterFields();
            DataDefinition = new DataDefinition { ParameterFields = ParameterFields };
            ReportDefinition = new ReportDefinition();
            ReportOptions = new ReportOptions();
        }

        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
        public string FileName { get; private set; }
        public PrintOptions PrintOptions { get; private set; }
        public Database Database { get; private set; }
        public ParameterFields ParameterFields { get; private set; }
        public DataDefinition DataDefinition { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public ReportOptions ReportOptions { get; private set; }

        /// <summary>Keeps the report's file name (the stand-in does not read the file).</summary>
        public virtual void Load(string filename)
        {
            // This stub keeps only the name, while Crystal Reports' Load opens and reads the .rpt
            // file and throws when it cannot be loaded.
            FileName = filename;
        }

        public virtual ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument subreport;
            if (!subreports.TryGetValue(subreportName, out subreport))
                subreports[subreportName] = subreport = new ReportDocument { FileName = subreportName };
            return subreport;
        }

        public virtual void SetDataSource(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables) Database.Tables.Set(table);
        }

        public virtual void SetDataSource(DataTable dataTable)
        {
            Database.Tables.Set(dataTable);
        }

        public virtual void SetDataSource(object enumerable)
        {
            if (enumerable is DataSet) SetDataSource((DataSet)enumerable);
            else if (enumerable is DataTable) SetDataSource((DataTable)enumerable);
            else Database.Tables.Set(ReportTable.ToDataTable(enumerable as IEnumerable));
        }

        public virtual void SetParameterValue(string name, object val)
        {
            ParameterFields.Set(name, val);
        }

        /// <summary>By position: the report's index-th parameter (named by its position when the report has not named it).</summary>
        public virtual void SetParameterValue(int index, object val)
        {
            if (index < ParameterFields.Count) ParameterFields[index].Value = val;
            else ParameterFields.Set(index.ToString(CultureInfo.InvariantCulture), val);
        }

        public virtual void SetParameterValue(string name, object val, string subreport)
        {
            OpenSubreport(subreport).SetParameterValue(name, val);
        }

        public virtual Stream ExportToStream(ExportFormatType formatType)
        {
            var stream = new MemoryStream();
            // This stub exports an XML listing of the file name, paper settings, parameter values,
            // table rows and subreports, which becomes plain PDF text lines for PortableDocFormat,
            // whereas Crystal Reports renders the report's designed layout in the requested
            // format.
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false }))
            {
                writer.WriteStartElement("report");
                writer.WriteAttributeString("format", formatType.ToString());
                Write(writer);
                writer.WriteEndElement();
            }
            stream.Position = 0;
            if (formatType != ExportFormatType.PortableDocFormat) return stream;
            var pdf = new MemoryStream();
            WritePdf(new StreamReader(stream, Encoding.UTF8), pdf);
            pdf.Position = 0;
            return pdf;
        }

        /// <summary>A plain PDF of the lines of a text, one text line per line (not wrapped), as many Letter pages as they take.</summary>
        private static void WritePdf(TextReader text, Stream output)
        {
            var document = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter);
            PdfWriter pdf = PdfWriter.GetInstance(document, output);
            pdf.CloseStream = false;
            // Content not compressed (stored), so the text stays readable in the bytes: this iTextSharp's Document.Compress is
            // read-only and its PdfWriter.CompressionLevel setter keeps the default, so the writer's level is set directly.
            typeof(PdfWriter).GetField("compressionLevel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(pdf, PdfStream.NO_COMPRESSION);
            document.Open();
            BaseFont font = BaseFont.CreateFont(BaseFont.COURIER, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            PdfContentByte content = pdf.DirectContent;
            float y = document.Top;
            for (string line = text.ReadLine(); line != null; line = text.ReadLine())
            {
                if (y < document.Bottom)
                {
                    document.NewPage();
                    y = document.Top;
                }
                content.BeginText();
                content.SetFontAndSize(font, 8);
                content.SetTextMatrix(document.Left, y);
                content.ShowText(line);
                content.EndText();
                y -= 10;
            }
            document.Close();
        }

        /// <summary>
        /// This stub's file holds the same XML listing or PDF text as ExportToStream, not a
        /// rendered report as Crystal Reports writes.
        /// </summary>
        public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            using (var stream = ExportToStream(formatType))
            using (var file = File.Create(fileName))
                stream.CopyTo(file);
        }

        public virtual void Close()
        {
            Database.Tables.Clear();
            subreports.Clear();
        }

        private void Write(XmlWriter writer)
        {
            if (FileName != null) writer.WriteAttributeString("file", FileName);
            writer.WriteAttributeString("paperSize", PrintOptions.PaperSize.ToString());
            writer.WriteAttributeString("paperOrientation", PrintOptions.PaperOrientation.ToString());
            foreach (ParameterField field in ParameterFields)
            {
                writer.WriteStartElement("parameter");
                writer.WriteAttributeString("name", field.Name);
                writer.WriteString(Convert.ToString(field.Value, CultureInfo.CurrentCulture));
                writer.WriteEndElement();
            }
            for (int t = 0; t < Database.Tables.Count; t++)
            {
                DataTable table = Database.Tables[t].Data;
                writer.WriteStartElement("table");
                writer.WriteAttributeString("name", table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    writer.WriteStartElement("row");
                    foreach (DataColumn column in table.Columns)
                    {
                        writer.WriteStartElement("column");
                        writer.WriteAttributeString("name", column.ColumnName);
                        writer.WriteString(Convert.ToString(row[column], CultureInfo.CurrentCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            foreach (var subreport in subreports.Values)
            {
                writer.WriteStartElement("subreport");
                subreport.Write(writer);
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>Base of the report classes generated for each .rpt file.</summary>
    public class ReportClass : ReportDocument
    {
    }

    public class DataSourceException : Exception
    {
        public DataSourceException(string message) : base(message) { }
    }

    public class ReportOptions
    {
        public bool EnableSavePreviewPicture { get; set; }
    }

    public class PrintOptions
    {
        public PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class Database
    {
        public Database() { Tables = new ReportTables(); }

        public ReportTables Tables { get; private set; }
    }

    public class ReportTables
    {
        private readonly List<ReportTable> tables = new List<ReportTable>();

        public int Count { get { return tables.Count; } }

        public ReportTable this[int index] { get { return tables[index]; } }

        internal void Set(DataTable data)
        {
            var table = tables.FirstOrDefault(t => t.Name == data.TableName);
            if (table == null) tables.Add(table = new ReportTable(data.TableName));
            table.SetDataSource(data);
        }

        internal void Clear() { tables.Clear(); }
    }

    public class ReportTable
    {
        internal ReportTable(string name) { Name = name; }

        public string Name { get; private set; }

        internal DataTable Data { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            Data = dataTable ?? new DataTable(Name);
        }

        public void SetDataSource(object val)
        {
            SetDataSource(val as DataTable ?? ToDataTable(val as IEnumerable));
        }

        /// <summary>A list of objects as a table of their public properties.</summary>
        internal static DataTable ToDataTable(IEnumerable items)
        {
            var table = new DataTable("Table");
            if (items == null) return table;
            foreach (object item in items)
            {
                var properties = item.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
                if (table.Columns.Count == 0) foreach (var p in properties) table.Columns.Add(p.Name);
                table.Rows.Add(properties.Select(p => p.GetValue(item, null)).ToArray());
            }
            return table;
        }
    }

    public class DataDefinition
    {
        public ParameterFields ParameterFields { get; internal set; }
    }

    public class ReportDefinition
    {
        /// <summary>
        /// Sections starts empty in this stub and gets only what the caller adds, unlike Crystal
        /// Reports, where it lists the sections of the loaded report.
        /// </summary>
        public ReportDefinition() { Sections = new Sections(); }

        public Sections Sections { get; private set; }
    }

    public class Sections : List<Section>
    {
    }

    public class Section
    {
        public string Name { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.ViewerObjectModel { internal static class NamespaceImported { } }
