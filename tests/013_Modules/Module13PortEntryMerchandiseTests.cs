// Module 13's port entry through the running site: on Pag_PortEntry of the seeded shipment TR-0001, picking invoice
// FAC-9001 in the merchandise control opens its subdivision dialog; subdivided by items (PI) with 100 of its line's 500,
// the items and then the merchandise applied store a package line of the port entry carrying that part of the invoice
// line (ST_InvoiceMerchandiseTrafico, ST_InvoiceSubdivisionTrafico), shown in the entry's grid with its share of the weight.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module13PortEntryMerchandiseTests
    {
        readonly SiteFixture site;

        public Module13PortEntryMerchandiseTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AnInvoiceSubdividedByItemsIsStoredOnAPackageLine()
        {
            const string line = " FROM ST_PortEntryDetail d LEFT JOIN ST_InvoiceMerchandiseTrafico m ON m.IdInvoiceMerchandiseTrafico = d.IdInvoiceMerchandiseTrafico"
                + " LEFT JOIN ST_InvoiceSubdivisionTrafico s ON s.IdPortEntryDetail = d.IdPortEntryDetail WHERE d.IdPortEntry = 1 AND d.Brand = 'T13-PE'";
            Scalar("DELETE d, m, s" + line);
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=1&Id=1");
            c.Post(new Dictionary<string, string> { { "ddlInvoices", "1" } }, "ddlInvoices");
            Assert.Matches("id=\"ctl00_ContentPlaceHolder1_STM_dlgSubdivisionInvoice\"[^>]*display:block|display:block[^>]*id=\"ctl00_ContentPlaceHolder1_STM_dlgSubdivisionInvoice\"", c.Html);
            c.Post(new Dictionary<string, string> { { "rblInvoiceSubdivision", "PI" }, { "btnContinueSubdivision", "" } });
            c.Post(new Dictionary<string, string> { { "txtCantidadItem", "100" }, { "btnApplyItemsMerch", "" } });
            c.Post(new Dictionary<string, string> { { "ddlEquipment", "5" }, { "ddlLocation", "1" }, { "txaBrands", "T13-PE" }, { "btnApplyMerchandise", "" } });
            Assert.Equal("PI", Scalar("SELECT m.InvoiceSubdivision" + line));
            Assert.Equal(100m, Scalar("SELECT s.QuantityRequired" + line + " AND s.IdInvoiceDetail = 9001"));
            Assert.Contains("<td>24.1000</td>", c.Html);
        }

        // the port entry's quantity discrepancy picked (Si/No) is what Aplicar cabecera stores on the entry
        [Fact]
        public void TheQuantityDiscrepancyPickedIsStoredOnThePortEntry()
        {
            Scalar("UPDATE ST_PortEntry SET MaterialQtyDiscr = NULL WHERE IdPortEntry = 1");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=1&Id=1");
            Assert.Matches("name=\"ctl00\\$ContentPlaceHolder1\\$rblMaterialQtyDiscr\" value=\"Y\"", c.Html);
            c.Post(new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$rblMaterialQtyDiscr", "Y" }, { "ctl00$ContentPlaceHolder1$btnApplyCabecera", "" } });
            Assert.Equal("Y", Scalar("SELECT MaterialQtyDiscr FROM ST_PortEntry WHERE IdPortEntry = 1"));
        }
    }
}
