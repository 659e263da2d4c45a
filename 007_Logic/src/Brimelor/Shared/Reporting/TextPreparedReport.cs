/*
 * Writes a DataSet as delimited text to a stream, using a DSVTable for the layout and optionally a
 * header line. The media type and extension default to plain text. The setters can replace them so
 * the same output can be served under another type.
 */
using System.Data;
using System.IO;
using System.Text;
using Brimelor.Shared.Reporting;
using Brimelor.Shared.Tools;
using SupplyTrack.FileFormats;

namespace SupplyTrack.Tools
{
    public class TextPreparedReport : PreparedReport
    {
        private readonly DSVTable table;
        private readonly string title;
        private readonly DataSet dataSet;
        private bool includeHeaders;
        private Encoding _encoding;
        private string mediaType = "text/plain";
        private string extension = "txt";

        public TextPreparedReport(string title, DataSet dataSet, DSVTable table)
        {
            this.ReportTitle = title;
            this.dataSet = dataSet;
            this.table = table;
        }

        public TextPreparedReport(string title, DataSet dataSet)
        {
            this.ReportTitle = title;
            this.dataSet = dataSet;
            // Without a supplied layout a default DSVTable is created; the Table property exposes
            // it so callers can adjust it before Print.
            table = new DSVTable();
        }

        public bool IncludeHeaders { get => includeHeaders; set => includeHeaders = value; }
        public Encoding Encoding { get => _encoding; set => _encoding = value; }

        public DSVTable Table
        {
            get { return table; }
        }

        public void SetMediaType(string mediaType)
        {
            this.mediaType = mediaType;
        }

        public override string GetMediaType()
        {
            return this.mediaType;
        }

        public void SetFileExtension(string ext)
        {
            this.extension = ext;
        }
        public override string GetFileExtension()
        {
            return extension;
        }

        public override void Print(Stream output)
        {
            // write csv to stream
            TextWriter writer = new StreamWriter(output, this.Encoding ?? Encoding.Default);
            table.WriteDataSet(writer, this.dataSet, this.IncludeHeaders);
            // Flushing without disposing leaves the caller's output open, since disposing a
            // StreamWriter also closes the stream it wraps.
            writer.Flush();
        }

        public override string GetFormatName(string format)
        {
            return null;
        }

        public override string[] GetAvailableFormats()
        {
            return null;
        }
    }
}
