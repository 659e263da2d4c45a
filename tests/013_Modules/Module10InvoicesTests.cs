// Module 10 (commercial invoices) through the running site: an invoice template typed into Pag_InvoiceTemplate is
// stored and listed; a second template of the same name gets the page's own message; a lite purchase invoice typed
// into Pag_FacturasLite (its supplier and destination picked as the page's autocompletes give them) is stored open
// and shown back with its number.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module10InvoicesTests
    {
        readonly SiteFixture site;

        public Module10InvoicesTests(SiteFixture site)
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

        static string Label(SiteClient c, string id)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Match(c.Html, "id=\"ctl00_ContentPlaceHolder1_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        static SiteClient ApplyTemplate(SiteFixture site, string name)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_InvoiceTemplate.aspx");
            c.Post(new Dictionary<string, string> { { "txtTemplateName", name }, { "txtSequence", "5" }, { "txtPrefix", "TST" },
                { "txtInitialValue", "100" }, { "ddlCurrency", "2" }, { "ddlPaymentTerms", "1" }, { "btnApply", "OK" } });
            return c;
        }

        [Fact]
        public void ATemplateIsStoredAndListed()
        {
            Scalar("DELETE FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA TST'");
            var c = ApplyTemplate(site, "PRUEBA TST");
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA TST' AND Compra = 1 AND SequenceLength = 5 AND PatternPrefix = 'TST' AND StartNumber = 100 AND IdMoneda = 2")));
            Assert.Contains(">PRUEBA TST<", c.Html);
        }

        [Fact]
        public void ARepeatedTemplateNameGetsThePagesMessage()
        {
            Scalar("DELETE FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA DOBLE'");
            ApplyTemplate(site, "PRUEBA DOBLE");
            var c = ApplyTemplate(site, "PRUEBA DOBLE");
            Assert.Contains("PRUEBA DOBLE", Label(c, "lblError"));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_InvoiceTemplate WHERE TemplateName = 'PRUEBA DOBLE'")));
        }

        [Fact]
        public void ALiteInvoiceIsCreated()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'FL-TEST-1'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_FacturasLite.aspx?Compra=1");
            c.Post(new Dictionary<string, string> { { "btnNew", "OK" } });
            // supplier location UBPROV001 of PROV001 (9001) and destination MTY01 of the company (1), as FillSupplierForPurchase and FillPortIO give them
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FL-TEST-1" }, { "txtSuplierLocationNumber", "UBPROV001" },
                { "hdnSupplierId", "9001" }, { "hdnSupplierLocationId", "9001" }, { "txtDestination", "MTY01" }, { "hdnDestinationId", "1" },
                { "hdnDestinationLocationId", "1" }, { "cmbCurrency", "2" }, { "txtCurrencyConversion", "1" }, { "txtExchangeRate", "18.50" },
                { "txtObservations", "Prueba de modulo 10" }, { "btnApply", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'FL-TEST-1' AND Compra = 1 AND IdProveedor = 9001 AND IdUbicacionProveedor = 9001 AND IdUbicacion = 1 AND IdMoneda = 2 AND IndicadorEstado = 'O' AND Observaciones = 'Prueba de modulo 10'")));
            Assert.Contains("FL-TEST-1", c.Html);
            Assert.False(string.IsNullOrEmpty(Label(c, "lblMesaggeOfbtnApply")));
        }
    }
}
