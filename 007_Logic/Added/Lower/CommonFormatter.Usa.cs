// Written for the build: the US formats of FormatStyle (DecimalUsa, DateUsa) that VGrid columns ask for
// (GLBatchJournalBLL's grid: amounts and the payment/posting dates, 10 characters wide).
namespace SupplyTrack.Tools
{
    using System;
    using System.Globalization;
    using Brimelor.Shared.Tools;

    public static partial class CommonFormatter
    {
        private static readonly CultureInfo usa = CultureInfo.GetCultureInfo("en-US");

        /// <summary>A number written the US way whatever the page's culture: thousands with ',' and two decimals after '.'.</summary>
        public static string DecimalUsa(object value, string fallback)
        {
            decimal? number = Transform.ToDecimal(value);

            if (number.HasValue) return number.Value.ToString("#,##0.00", usa);
            else return fallback;
        }

        /// <summary>A date written the US way whatever the page's culture: MM/dd/yyyy.</summary>
        public static string DateUsa(object value, string fallback)
        {
            DateTime? date = Transform.ToDateTime(value);

            if (date.HasValue) return date.Value.ToString("MM/dd/yyyy", usa);
            else return fallback;
        }
    }
}
