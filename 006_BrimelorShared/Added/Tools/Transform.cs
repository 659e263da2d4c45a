using System;
using System.Globalization;
using System.Web;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// Tolerant conversions of loose values (form fields, view state, cells): null, DBNull, blank or unparsable give null or the default.
	/// </summary>
	public static class Transform
	{
		private static string text(object value)
		{
			if (value == null || value is DBNull) return null;
			string s = value.ToString().Trim();
			return s.Length == 0 ? null : s;
		}

		public static int? ToInt32(object value)
		{
			if (value is int) return (int)value;
			string s = text(value);
			int result;
			if (s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out result)) return result;
			if (s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result)) return result;
			return null;
		}

		public static int ToInt32(object value, int defaultValue)
		{
			return ToInt32(value) ?? defaultValue;
		}

		public static decimal? ToDecimal(object value)
		{
			if (value == null || value is DBNull) return null;
			if (value is decimal) return (decimal)value;
			if (value is IConvertible && !(value is string)) return Convert.ToDecimal(value);
			string s = text(value);
			decimal result;
			if (s != null && decimal.TryParse(s, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out result)) return result;
			if (s != null && decimal.TryParse(s, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out result)) return result;
			return null;
		}

		public static decimal ToDecimal(object value, decimal defaultValue)
		{
			return ToDecimal(value) ?? defaultValue;
		}

		/// <summary>
		/// "true"/"false", and numbers (0 is false).
		/// </summary>
		public static bool? ToBoolean(object value)
		{
			if (value is bool) return (bool)value;
			string s = text(value);
			bool result;
			if (s != null && bool.TryParse(s, out result)) return result;
			int? number = ToInt32(s);
			if (number.HasValue) return number.Value != 0;
			return null;
		}

		public static bool ToBoolean(object value, bool defaultValue)
		{
			return ToBoolean(value) ?? defaultValue;
		}

		public static DateTime? ToDateTime(object value)
		{
			if (value is DateTime) return (DateTime)value;
			string s = text(value);
			DateTime result;
			if (s != null && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out result)) return result;
			if (s != null && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) return result;
			return null;
		}

		/// <summary>
		/// Parses the enum member name (ignoring case); a blank or unknown name gives the default member.
		/// </summary>
		public static T ToEnum<T>(string value) where T : struct
		{
			T result;
			if (!string.IsNullOrEmpty(value) && Enum.TryParse<T>(value.Trim(), true, out result)) return result;
			return default(T);
		}

		public static string EnumToString<T>(T value) where T : struct
		{
			return value.ToString();
		}

		/// <summary>
		/// Encodes plain text as HTML, keeping its line breaks.
		/// </summary>
		public static string PlainToHtml(string value)
		{
			if (value == null) return null;
			return HttpUtility.HtmlEncode(value).Replace("\r\n", "\n").Replace("\n", "<br/>");
		}

		/// <summary>
		/// Encodes text so it can be written inside a JavaScript string that is itself HTML content.
		/// </summary>
		public static string JavaScriptToHtml(string value)
		{
			if (value == null) return null;
			return HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(value));
		}
	}
}
