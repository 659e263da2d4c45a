using System;

namespace Brimelor.Shared.Tools
{
	public static class DateTimeTool
	{
		/// <summary>
		/// A span as a person reads it, in its largest whole unit: "3 days", "1 hour", "12 minutes", "5 seconds"
		/// (callers add " ago" or " left"). The sign is dropped.
		/// </summary>
		public static string TimeAmountString(TimeSpan span)
		{
			span = span.Duration();
			if (span.TotalDays >= 1) return amount((int)span.TotalDays, "day");
			if (span.TotalHours >= 1) return amount((int)span.TotalHours, "hour");
			if (span.TotalMinutes >= 1) return amount((int)span.TotalMinutes, "minute");
			return amount((int)span.TotalSeconds, "second");
		}

		private static string amount(int n, string unit)
		{
			return n + " " + unit + (n == 1 ? "" : "s");
		}
	}
}
