/*
 * Renders a Crystal report to a stream. The report file at ReportVirtualPath is loaded with the
 * held DataSet and the Parameters dictionary. It is then exported in the engine format mapped from
 * Format and copied into the caller's output. GetMediaType and GetFileExtension are derived from
 * the same mapped format, so Format and ReportVirtualPath must be set before any of these members
 * is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Brimelor.Shared.Reporting;
using Brimelor.Shared.Tools;
using System.Data;

namespace SupplyTrack.Tools
{
    public class CrystalPreparedReport : PreparedReport
    {
        private readonly DataSet dataSet;
        private readonly string title;
        private ReportFormat _format;
        private IDictionary<string,object> _parameters;
        private string _reportVirtualPath;

        public CrystalPreparedReport(string title, DataSet dataSet)
        {
            this.dataSet = dataSet;
            this.title = title;
        }

        public ReportFormat Format { get => _format; set => _format = value; }

        /// <summary>
        /// Recomputed from Format on each read, so the media type, the extension and the exported
        /// bytes always follow the current Format.
        /// </summary>
        public ExportFormatType ExportFormat
        {
            get { return ReportTool.ToExportFormatType(this.Format); }
        }

        public IDictionary<string, object> Parameters { get => _parameters; set => _parameters = value; }
        public string ReportVirtualPath { get => _reportVirtualPath; set => _reportVirtualPath = value; }

        public override string GetMediaType()
        {
            return MediaTypes.GetMediaType(ExportFormat);
        }

        public override string GetFileExtension()
        {
            return MediaTypes.GetExtension(ExportFormat);
        }

        public override void Print(Stream output)
        {
            // Declared outside the try so the finally block can release whatever LoadReport
            // returned; it stays null when loading throws, which the null check covers.
            ReportDocument report = null;
            try
            {
                report = ReportTool.LoadReport(ReportVirtualPath, dataSet, Parameters);
                using (Stream stream = report.ExportToStream(this.ExportFormat)) StreamTool.Pipeline(stream, output);
            }
            catch (Exception ex)
            {
                // Any failure while loading, exporting or copying is rethrown under one generic
                // message, with the original exception kept as InnerException.
                throw new Exception("Report creation error", ex);
            }
            finally
            {
                // Cleanup
                if (report != null)
                {
                    report.Close();
                    report.Dispose();
                }
            }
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
