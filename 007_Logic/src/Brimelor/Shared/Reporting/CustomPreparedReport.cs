/*
 * Wraps a caller-supplied writer routine as a prepared report. The media type and extension are
 * fixed at construction and returned as given, and Print passes the output stream straight to the
 * delegate, which decides everything that gets written.
 */
using System.IO;
using Brimelor.Shared.Reporting;

namespace SupplyTrack.Tools
{
    public class CustomPreparedReport : PreparedReport
    {
        private readonly GenerateDelegate generate;
        private readonly string title;
        private readonly string mediaType;
        private readonly string fileExtension;

        /// <summary>
        /// Receives the stream to write into; Print adds nothing before or after the call, so any
        /// flushing is up to the delegate.
        /// </summary>
        public delegate void GenerateDelegate(Stream output);

        public CustomPreparedReport(string title, string mediaType, string fileExtension, GenerateDelegate generate)
        {
            this.generate = generate;
            this.title = title;
            this.mediaType = mediaType;
            this.fileExtension = fileExtension;
        }

        public override string GetMediaType()
        {
            return mediaType;
        }

        public override string GetFileExtension()
        {
            return fileExtension;
        }

        public override void Print(Stream output)
        {
            generate(output);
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
