using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Microsoft.Reporting.WebForms;

namespace Brimelor.Shared.Reporting
{
	/// <summary>
	/// A report from a report definition file (RDLC) with its parameters and data, in the format that
	/// <see cref="PreparedReport.ReportFormat"/> names: "PDF", "Excel", "WORD", "EXCELOPENXML", "WORDOPENXML", "PNG"/"IMAGE".
	/// </summary>
	public class DefinitionPreparedReport : PreparedReport
	{
		public readonly string DefinitionPath;
		public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();
		public DataSet DataSource;

		private static readonly string[][] formats =
		{
			// name, media type, extension
			new[] { "PDF", "application/pdf", "pdf" },
			new[] { "Excel", "application/vnd.ms-excel", "xls" },
			new[] { "WORD", "application/msword", "doc" },
			new[] { "EXCELOPENXML", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "xlsx" },
			new[] { "WORDOPENXML", "application/vnd.openxmlformats-officedocument.wordprocessingml.document", "docx" },
			new[] { "PNG", "image/png", "png" },
			new[] { "IMAGE", "image/tiff", "tif" },
		};

		public DefinitionPreparedReport(string definitionPath)
		{
			DefinitionPath = definitionPath;
			ReportFormat = "PDF";
		}

		public void SetParameter(string name, object value)
		{
			Parameters[name] = value;
		}

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		private string[] format()
		{
			foreach (string[] f in formats)
				if (f[0].Equals(ReportFormat ?? "", StringComparison.OrdinalIgnoreCase)) return f;
			throw new NotSupportedException("report format '" + ReportFormat + "'");
		}

		public override string GetMediaType() { return format()[1]; }
		public override string GetFileExtension() { return format()[2]; }

		public override string GetFormatName(string reportFormat)
		{
			foreach (string[] f in formats)
				if (f[0].Equals(reportFormat ?? "", StringComparison.OrdinalIgnoreCase)) return f[0];
			return null;
		}

		public override string[] GetAvailableFormats()
		{
			List<string> names = new List<string>();
			foreach (string[] f in formats) names.Add(f[0]);
			return names.ToArray();
		}

		/// <summary>
		/// Renders the definition through the report viewer's LocalReport: the tables of the data source in order feed
		/// the data sets the definition declares (by their names), the parameters go as text.
		/// </summary>
		public override void Print(Stream output)
		{
			LocalReport report = new LocalReport();
			report.ReportPath = DefinitionPath;

			List<string> dataSetNames = new List<string>();
			XmlDocument definition = new XmlDocument();
			definition.Load(DefinitionPath);
			foreach (XmlNode node in definition.GetElementsByTagName("DataSet"))
				if (node.Attributes["Name"] != null) dataSetNames.Add(node.Attributes["Name"].Value);

			if (DataSource != null)
				for (int i = 0; i < DataSource.Tables.Count; i++)
					report.DataSources.Add(new ReportDataSource(i < dataSetNames.Count ? dataSetNames[i] : DataSource.Tables[i].TableName, DataSource.Tables[i]));

			foreach (KeyValuePair<string, object> parameter in Parameters)
				report.SetParameters(new ReportParameter(parameter.Key, parameter.Value == null ? null : Convert.ToString(parameter.Value)));

			string mimeType, encoding, extension;
			string[] streams;
			Warning[] warnings;
			byte[] content = report.Render(format()[0], null, out mimeType, out encoding, out extension, out streams, out warnings);
			output.Write(content, 0, content.Length);
		}
	}
}
