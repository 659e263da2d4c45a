// Module 11 (purchase SCM invoices, TPS and service invoices) through the running site: an SCM invoice typed into
// Pag_AddPurchaseInvoice (supplier, customer and destination looked up by their numbers) is stored and found by
// Pag_SearchSCMInvoice; a second invoice of the same supplier, serie and number gets the page's own message; a TPS
// invoice typed into Pag_AddTPSInvoice is stored and found by Pag_SearchTPSInvoice; the seeded SCM-1101, which bills
// BL-9001, is approved in Pag_CarrierInvoiceApproval; an SCM invoice typed with its buyer is approved on its own page.
using System;
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module11PurchaseInvoicesTests
    {
        readonly SiteFixture site;

        public Module11PurchaseInvoicesTests(SiteFixture site)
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

        // an SCM invoice of supplier location UBPROV001 (Aceros del Norte) to the plant MTY01, dated today
        static SiteClient TypeScmInvoice(SiteFixture site, string number, string serie, string buyer = null)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1");
            c.Post(new Dictionary<string, string> { { "txtSupplierLocation", "UBPROV001" }, { "btnValidateSupplierLocation", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "MTY01" }, { "btnValidateCustomerLocation", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtDestinationLocation", "MTY01" }, { "btnValidateDestination", "Ok" } });
            DateTime today = DateTime.Today;
            c.Post(new Dictionary<string, string> {
                { "txtInvoiceNumber", number }, { "txtSerie", serie }, { "txtInvoiceDate", today.ToString("dd/MM/yyyy") },
                { "dteInvoice", today.ToString("yyyy-MM-dd") }, { "cmbCurrency", "2" }, { "txtCurrencyFactor", "1" },
                { "txtCurrencyChange", "17.25" }, { "cmbPaymentTerms", "10302" }, { "txtAdvances", "0" },
                { "txtObservations", "Flete y maniobras" }, { "chkActive", "on" }, { "btnAply", "Ok" },
                { "txtAutoCompBuyer$txtAutoCompleteAdd", buyer == null ? "" : "Administrador SupplyTrack" }, { "txtAutoCompBuyer$hfdId", buyer ?? "0" } });
            return c;
        }

        [Fact]
        public void AnScmInvoiceIsStoredAndFound()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'SCM-T11'");
            var c = TypeScmInvoice(site, "SCM-T11", "T");
            Assert.Equal(1L, Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'SCM-T11' AND Serie = 'T' AND Tipo = 'S' AND IdProveedor = 9001 " +
                "AND IdUbicacionProveedor = 9001 AND IdUbicacionCliente = 1 AND IdMoneda = 2 AND Observaciones = 'Flete y maniobras'")));
            Assert.Contains("lblInvoiceNumberHeaderData\">SCM-T11<", c.Html); // the saved invoice is shown

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchSCMInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtSCMInvoiceNumber", "SCM-T11" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-T11<", s.Html);
            Assert.DoesNotContain(">SCM-1102<", s.Html);
        }

        [Fact]
        public void ARepeatedInvoiceNumberGetsThePagesMessage()
        {
            // SCM-1101, serie A, is the seeded invoice of the same supplier
            var c = TypeScmInvoice(site, "SCM-1101", "A");
            Assert.True(c.Html.Contains("Invoice already exists") || c.Html.Contains("Factura ya existe"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'SCM-1101'")));
        }

        [Fact]
        public void ATpsInvoiceIsStoredAndFound()
        {
            Scalar("DELETE FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-T11'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddTPSInvoice.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplierLocation", "UBPROV001" }, { "btnValidateSupplier", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "MTY01" }, { "btnValidateCustomer", "Ok" } });
            c.Post(new Dictionary<string, string> {
                { "TextBoxInvoiceNumber", "TPS-T11" }, { "TextBoxControlNumber", "CTL-T11" }, { "TextBoxDate", "11/12/2026" },
                { "DropDownListCurrency", "2" }, { "TextBoxCurrencyConversion", "1" }, { "TextBoxExchangeRate", "17.25" },
                { "TextBoxComments", "Maniobras de descarga" }, { "btnSave", "Ok" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-T11' AND NoControl = 'CTL-T11' " +
                "AND IdProveedorUbicacion = 9001 AND IdClienteUbicacion = 1 AND IdMoneda = 2 AND Comentarios = 'Maniobras de descarga'")));

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchTPSInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "TPS-T11" }, { "__EVENTARGUMENT", "Search" } }, "UpdatePanelResults");
            Assert.Contains(">TPS-T11<", s.Html);
            Assert.Contains(">CTL-T11<", s.Html);
        }

        [Fact]
        public void AnScmInvoiceBillingABLIsApproved()
        {
            Scalar("UPDATE Factura SET Status = '0', Motivo = NULL WHERE IdFactura = 1101");
            var c = new SiteClient(site);
            c.Get("/WEB/Pag_CarrierInvoiceApproval.aspx");
            Assert.Contains(">SCM-1101<", c.Html); // pending, with the BL it bills
            Assert.Contains(">BL-9001<", c.Html);
            c.Post(new Dictionary<string, string> {
                { "grdSCMInvoces$ctl02$ddlStatusIndicator", "1" }, { "grdSCMInvoces$ctl02$txtRemarks", "Flete conforme" }, { "btnApply", "Ok" } });
            Assert.Equal("1", Convert.ToString(Scalar("SELECT Status FROM Factura WHERE IdFactura = 1101")));
            Assert.Equal("Flete conforme", Convert.ToString(Scalar("SELECT Motivo FROM Factura WHERE IdFactura = 1101")));
            Assert.DoesNotContain(">SCM-1101<", c.Html); // no longer pending
        }

        [Fact]
        public void AnScmInvoiceWithItsBuyerIsApproved()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'SCM-A11'");
            TypeScmInvoice(site, "SCM-A11", "A", "admin"); // the buyer picked in the buyer box is the invoice's Login
            int id = Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'SCM-A11' AND Login = 'admin'"));
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1&IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "txtComments", "Flete conforme" }, { "btnAuthorize", "Ok" } });
            Assert.Equal("1", Convert.ToString(Scalar("SELECT Status FROM Factura WHERE IdFactura = " + id)));
            Assert.Equal("admin", Convert.ToString(Scalar("SELECT AutorizadoPor FROM Factura WHERE IdFactura = " + id)));
        }
    }
}
