/*
 * Parses a comma-separated list of daily hour ranges such as "8-12, 14-18:30" and tests whether a
 * time of day falls inside any of them. The constructor splits on commas and dashes, parses and
 * validates both bounds, and keeps the pairs in input order. Applies scans that list, and ToString
 * rebuilds a compact text form from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SupplyTrack.Tools
{
    public class HoursRange
    {
        private readonly List<KeyValuePair<TimeSpan, TimeSpan>> ranges;

        public HoursRange(string format)
        {
            ranges = new List<KeyValuePair<TimeSpan, TimeSpan>>();
            // Null input throws here. An empty string splits into one empty piece, which then
            // fails as "invalid range format".
            if (format == null) throw new Exception("input string cannot be null");

            string[] rs = format.Split(',');
            if (rs.Length == 0) throw new Exception("input string must contains one or more ranges");

            string[] ab;
            TimeSpan a, b;
            foreach (string r in rs)
            {
                ab = r.Split('-');
                if (ab.Length != 2) throw new Exception("invalid range format");
                a = parse(ab[0].Trim());
                b = parse(ab[1].Trim());
                if (!is_valid_hour(a) || !is_valid_hour(b)) throw new Exception("invalid ranges hours");
                // Start must be strictly before end, so a range cannot wrap past midnight. "22-2"
                // throws and has to be written as "22-23:59:59, 0-2".
                if (a >= b) throw new Exception("invalid range limits");
                ranges.Add(new KeyValuePair<TimeSpan, TimeSpan>(a, b));
            }
        }

        public bool Applies(DateTime time)
        {
            return Applies(time.TimeOfDay);
        }

        public bool Applies(TimeSpan time)
        {
            TimeSpan a, b;
            foreach (KeyValuePair<TimeSpan, TimeSpan> kv in ranges)
            {
                a = kv.Key;
                b = kv.Value;
                // Both ends are inclusive. With "8-12", 12:00:00 applies but 12:00:01 does not,
                // and the first matching range ends the scan.
                if (time >= a && time <= b) return true;
            }
            return false;
        }

        private bool is_valid_hour(TimeSpan span)
        {
            double hours = span.TotalHours;
            return hours >= 0d && hours < 24d;
        }

        private TimeSpan parse(string text)
        {
            int hour;
            // A bare integer is taken as whole hours; without this step TimeSpan.Parse would read
            // "8" as eight days. "24" becomes 24:00 and is then rejected by is_valid_hour, while
            // "8:30" goes to TimeSpan.Parse as 8 hours 30 minutes.
            if (int.TryParse(text, out hour)) return new TimeSpan(hour, 0, 0);
            return TimeSpan.Parse(text);
        }

        private void format(TimeSpan span, StringBuilder output)
        {
            // Minutes and seconds are written only when nonzero. So 8:00 prints "8", 18:30 prints
            // "18:30" and 9:00:05 prints "9:00:05".
            int hours = span.Hours + span.Days * 24;
            int minutes = span.Minutes;
            int seconds = span.Seconds;

            output.Append(hours);
            if (minutes != 0 || seconds != 0)
            {
                output.Append(':');
                output.Append(minutes.ToString("00"));
                if (seconds != 0)
                {
                    output.Append(':');
                    output.Append(seconds.ToString("00"));
                }
            }
        }

        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            foreach (KeyValuePair<TimeSpan, TimeSpan> kv in ranges)
            {
                if (output.Length > 0) output.Append(", ");
                format(kv.Key, output);
                output.Append("-");
                format(kv.Value, output);
            }
            return output.ToString();
        }
    }
}
