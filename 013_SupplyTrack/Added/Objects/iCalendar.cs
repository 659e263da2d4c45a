// Written for the build: no first-commit file holds iCalendar; its members are the ones its callers use.
// An iCalendar (RFC 5545) file: one all-day VEVENT per release detail, written out by ToString() for a .ics download.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class iCalendar
    {
        private readonly StringBuilder events = new StringBuilder();

        /// <summary>One event per detail on its (final) confirmed date, or its date, titled in the culture's language.</summary>
        public void AddEventFromReleaseDetail(IList<SupplyTrack.Objects.ReleaseDetail> details, string culture)
        {
            bool spanish = culture != null && culture.StartsWith("es", StringComparison.OrdinalIgnoreCase);
            foreach (ReleaseDetail detail in details)
            {
                DateTime date = detail.FinalConfirmedDate ?? detail.ConfirmedDate ?? detail.Date ?? DateTime.Today;
                string summary = string.Format(CultureInfo.InvariantCulture, spanish ? "Entrega {0} {1}: {2} pzas." : "Delivery {0} {1}: {2} pcs.",
                    detail.ReleaseNumber, detail.PartNumber ?? detail.Item.ToString(), detail.ConfirmedQuantity != 0 ? detail.ConfirmedQuantity : detail.Quantity);
                events.Append("BEGIN:VEVENT\r\n")
                      .Append("UID:release-detail-").Append(detail.IdReleaseDetail).Append("@supplytrack\r\n")
                      .Append("DTSTAMP:").Append(DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture)).Append("\r\n")
                      .Append("DTSTART;VALUE=DATE:").Append(date.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append("\r\n")
                      .Append("SUMMARY:").Append(Escape(summary)).Append("\r\n")
                      .Append("END:VEVENT\r\n");
            }
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\n", "\\n");
        }

        public override string ToString()
        {
            return "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//SupplyTrack//Releases//EN\r\n" + events + "END:VCALENDAR\r\n";
        }
    }
}
