/*
 * Maps a report export format, given as any enum value, to a media type and a file extension by
 * the text of its member name, so the enum's own type is never referenced. Unknown names give
 * application/octet-stream and bin, and a null format throws on ToString.
 */
using System;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// Media type and file extension of a report export format, by the name of the format (Crystal Reports' ExportFormatType).
	/// </summary>
	public static class MediaTypes
	{
		public static string GetMediaType(Enum format)
		{
			switch (format.ToString())
			{
				case "PortableDocFormat": return "application/pdf";
				case "Excel":
				case "ExcelRecord": return "application/vnd.ms-excel";
				case "ExcelWorkbook": return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
				case "WordForWindows": return "application/msword";
				case "EditableRTF":
				case "RichText": return "application/rtf";
				case "HTML32":
				case "HTML40": return "text/html";
				case "CharacterSeparatedValues": return "text/csv";
				// The member name is matched as spelled, TabSeperatedText.
				case "TabSeperatedText": return "text/tab-separated-values";
				case "Text": return "text/plain";
				case "Xml": return "text/xml";
				default: return "application/octet-stream";
			}
		}

		public static string GetExtension(Enum format)
		{
			switch (format.ToString())
			{
				case "PortableDocFormat": return "pdf";
				case "Excel":
				case "ExcelRecord": return "xls";
				case "ExcelWorkbook": return "xlsx";
				case "WordForWindows": return "doc";
				case "EditableRTF":
				case "RichText": return "rtf";
				case "HTML32":
				case "HTML40": return "html";
				case "CharacterSeparatedValues": return "csv";
				case "TabSeperatedText": return "ttx";
				case "Text": return "txt";
				case "Xml": return "xml";
				// CrystalReport has an extension only; GetMediaType sends it to
				// application/octet-stream.
				case "CrystalReport": return "rpt";
				default: return "bin";
			}
		}
	}
}
