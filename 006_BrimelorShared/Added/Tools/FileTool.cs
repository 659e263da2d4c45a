using System;
using System.IO;
using System.Text;
using System.Web;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// File names and sending files to the browser.
	/// </summary>
	public static class FileTool
	{
		/// <summary>
		/// True if the file name ends in the extension (given without the dot), ignoring case.
		/// </summary>
		public static bool ExtensionMatch(string fileName, string extension)
		{
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(extension)) return false;
			return fileName.EndsWith("." + extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Gives the name the extension, unless it has it already.
		/// </summary>
		public static string SetExtension(string fileName, string extension)
		{
			if (string.IsNullOrEmpty(extension) || ExtensionMatch(fileName, extension)) return fileName;
			return fileName + "." + extension.TrimStart('.');
		}

		/// <summary>
		/// Replaces every char that is not safe in a file name or URL by '_'.
		/// </summary>
		public static string ToInternetFileName(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in name ?? "")
			{
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '_') sb.Append(c);
				else sb.Append('_');
			}
			return sb.ToString();
		}

		public static void SendStream(HttpResponse response, Stream stream, string mediaType, string fileName)
		{
			SendStream(response, StreamTool.ReadFully(stream), mediaType, fileName);
		}

		public static void SendStream(HttpResponse response, byte[] content, string mediaType, string fileName)
		{
			send(response, content, mediaType, fileName, "attachment");
		}

		public static void SendStreamInline(HttpResponse response, byte[] content, string mediaType, string fileName)
		{
			send(response, content, mediaType, fileName, "inline");
		}

		public static void SendExcelBook(HttpResponse response, ExcelBook book, string fileName)
		{
			SendStream(response, book.GetBytes(), book.MediaType, book.GenerateSafeFileName(fileName));
		}

		private static void send(HttpResponse response, byte[] content, string mediaType, string fileName, string disposition)
		{
			response.Clear();
			response.ContentType = mediaType;
			response.AddHeader("Content-Disposition", disposition + "; filename=\"" + fileName + "\"");
			response.AddHeader("Content-Length", content.Length.ToString());
			response.BinaryWrite(content);
			response.Flush();
			response.End();
		}
	}
}
