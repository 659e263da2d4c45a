// Module 12 (sales invoices) through the running site: Pag_AddSaleInvoice's MAIN X30 of a sale invoice (the postback
// SendMainx30ToCustomBroker) answers the file built from the MAINX30 data-separated structure: its header, the invoice's
// record and the trailer.
using System.Collections.Generic;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module12MainX30Tests
    {
        readonly SiteFixture site;

        public Module12MainX30Tests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ASaleInvoicesMainX30IsBuiltFromItsStructure()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=1201");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "false" } }, "SendMainx30ToCustomBroker");
            Assert.Equal("ASDE010101AB1 20260305\r\nIV01FV-1201             202603051000.0000      \r\nZ 00001", c.Html.TrimEnd());
        }
    }
}
