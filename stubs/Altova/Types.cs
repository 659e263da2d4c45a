// Altova runtime replacement (written from its callers): Altova.Types.DateTime, the xs:dateTime value of the
// generated accessors (built from a System.DateTime or parsed from its ISO 8601 text, e.g. ToString("s")).
using System.Globalization;
using System.Xml;

namespace Altova.Types
{
	public class DateTime
	{
		System.DateTime value;

		public DateTime() { }
		public DateTime(System.DateTime value) { this.value = value; }

		// The value as a System.DateTime: with correctTimezone a value that carries a zone is given in this machine's
		// local time, otherwise (or without a zone) its clock time is returned as written.
		public System.DateTime GetDateTime(bool correctTimezone)
		{
			if (value.Kind == System.DateTimeKind.Unspecified) return value;
			return correctTimezone ? value.ToLocalTime() : System.DateTime.SpecifyKind(value, System.DateTimeKind.Unspecified);
		}

		public System.DateTime Value { get { return value; } set { this.value = value; } }

		public static DateTime Parse(string s)
		{
			return new DateTime(XmlConvert.ToDateTime(s.Trim(), XmlDateTimeSerializationMode.RoundtripKind));
		}

		public static explicit operator System.DateTime(DateTime d) { return d.value; }

		public override string ToString()
		{
			return value.ToString(value.Kind == System.DateTimeKind.Unspecified ? "yyyy-MM-ddTHH:mm:ss.FFFFFFF" : "o", CultureInfo.InvariantCulture).TrimEnd('.');
		}
	}
}
