using System.IO;
using Brimelor.Shared.Tools;

namespace Brimelor.Shared.Reporting
{
	/// <summary>
	/// A report ready to be written (printed) to a stream in its format, with the media type and file name to send it with.
	/// </summary>
	public abstract class PreparedReport
	{
		/// <summary>
		/// Title of the report; it names the file.
		/// </summary>
		public string ReportTitle;

		/// <summary>
		/// Name of the output format ("PDF", "Excel", "WORD", "EXCELOPENXML", ...), where the report type uses one.
		/// </summary>
		public string ReportFormat;

		public abstract string GetMediaType();
		public abstract string GetFileExtension();
		public abstract void Print(Stream output);
		public abstract string GetFormatName(string format);
		public abstract string[] GetAvailableFormats();

		/// <summary>
		/// The title made safe as a file name, with the extension of the format.
		/// </summary>
		public string GetFileName()
		{
			string title = string.IsNullOrEmpty(ReportTitle) ? "report" : ReportTitle;
			return FileTool.SetExtension(FileTool.ToInternetFileName(title), GetFileExtension());
		}
	}
}
