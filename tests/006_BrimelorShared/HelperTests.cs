/*
 * Checks three small helpers: a time span written as its largest whole unit, code and description
 * joining, and a culture switch undone on dispose.
 */
using System;
using System.Globalization;
using System.Threading;
using Brimelor.Shared.ORM;
using Brimelor.Shared.Tools;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class HelperTests
    {
        [Fact]
        public void TimeAmountIsLargestWholeUnit()
        {
            // 50 hours rounds down to 2 days. −95 minutes loses its sign and becomes 1 hour. 5.7
            // seconds truncates to 5.
            Assert.Equal("2 days", DateTimeTool.TimeAmountString(TimeSpan.FromHours(50)));
            Assert.Equal("1 hour", DateTimeTool.TimeAmountString(TimeSpan.FromMinutes(-95)));
            Assert.Equal("5 seconds", DateTimeTool.TimeAmountString(TimeSpan.FromSeconds(5.7)));
        }

        [Fact]
        public void CodeDescJoinsCodeAndDescription()
        {
            Assert.Equal("FAC - Factura", new CodeDesc { Code = "FAC", Description = "Factura" }.Code_Desc);
            // With no Code set, neither the code nor the separator is written.
            Assert.Equal("Factura", new CodeDesc { Description = "Factura" }.Code_Desc);
        }

        [Fact]
        public void CultureSwapRestoresPreviousCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // Disposing the swap puts back the culture that was current before it.
            using (new CurrentCultureSwap(new CultureInfo("es-MX")))
                Assert.Equal("es-MX", Thread.CurrentThread.CurrentCulture.Name);
            Assert.Equal(before, Thread.CurrentThread.CurrentCulture);
        }
    }
}
