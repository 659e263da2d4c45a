using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using SupplyTrack.WEB.Forms;
using Xunit;

namespace SupplyTrack.Tests.Pages2
{
    // The query-string rules of the pages of the "pages2" list, read through the pages' own properties on a request
    // built in memory (no host): the page gets the request the way ProcessRequest gives it.
    public class QueryStringRulesTests
    {
        private class ManifestacionValorPage : Pop_FacturasManifestacionValor
        {
            public ManifestacionValorPage(string query)
            {
                HttpRequest request = new HttpRequest("Pop_FacturasManifestacionValor.aspx",
                    "http://127.0.0.1/WEB/Forms/Pop_FacturasManifestacionValor.aspx", query);
                typeof(Page).GetField("_request", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, request);
            }

            public DateTime Start { get { return FechaInicial; } }
            public DateTime End { get { return FechaFinal; } }
            public int Regimen { get { return IdRegimen; } }
            public int Proveedor { get { return IdProveedor; } }
        }

        [Fact]
        public void PeriodDatesAreReadDayFirstAndMissingOnesAreMinValue()
        {
            ManifestacionValorPage page = new ManifestacionValorPage("fI=05/03/2024");

            Assert.Equal(new DateTime(2024, 3, 5), page.Start);
            Assert.Equal(DateTime.MinValue, page.End);
        }

        [Fact]
        public void NumericFiltersFallBackToMinusOneWhenNotANumber()
        {
            ManifestacionValorPage page = new ManifestacionValorPage("Regimen=A1&Proveedor=42");

            Assert.Equal(-1, page.Regimen);
            Assert.Equal(42, page.Proveedor);
        }
    }
}
