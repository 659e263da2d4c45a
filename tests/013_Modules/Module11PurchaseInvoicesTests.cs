// Module 11 (purchase SCM invoices, TPS and service invoices) through the running site: an SCM invoice typed into
// Pag_AddPurchaseInvoice (supplier, customer and destination looked up by their numbers) is stored and found by
// Pag_SearchSCMInvoice, and by the BL or BL master its service lines bill; a second invoice of the same supplier, serie and number gets the page's own message; a TPS
// invoice typed into Pag_AddTPSInvoice is stored and found by Pag_SearchTPSInvoice; the seeded SCM-1101, which bills
// BL-9001, is approved in Pag_CarrierInvoiceApproval; an SCM invoice typed with its buyer is approved on its own page;
// service lines are added to an SCM invoice with their tax: typed on its services page, from a BL, a pedimento, a cargo
// release, a storage reception and a service order; an order's lines listed by Out_AddPurchaseInvoiceDetails are billed to a
// purchase invoice; a service order's lines become a BL's charges
// (Pop_ConsultingServiceOrders), and a BL's service orders become a purchase invoice (Pag_PurchaseInvoiceOrderServiceBL);
// a TPS invoice is found by the service number and annex of its lines only; an SCM invoice stored inactive is found on
// Pag_SearchSCMInvoice with Active unticked and not with it ticked; a TPS line takes a contract of its invoice's
// supplier, offered by the contract search.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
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
                { "dteInvoice", today.ToString("yyyy-MM-dd") }, { "cmbCurrency", "1902" }, { "txtCurrencyFactor", "1" },
                { "txtCurrencyChange", "17.25" }, { "cmbPaymentTerms", "27541" }, { "txtAdvances", "0" },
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
                "AND IdUbicacionProveedor = 9001 AND IdUbicacionCliente = 1 AND IdMoneda = 1902 AND Observaciones = 'Flete y maniobras'")));
            Assert.Contains("lblInvoiceNumberHeaderData\">SCM-T11<", c.Html); // the saved invoice is shown

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchSCMInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtSCMInvoiceNumber", "SCM-T11" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-T11<", s.Html);
            Assert.DoesNotContain(">SCM-1102<", s.Html);
        }

        [Fact]
        public void TheScmInvoiceSearchFindsTheInvoicesOfABLOrBLMaster()
        {
            // the seeded SCM-1101 bills BL-9001, which is under the BL master MBL-9001; SCM-1102 bills no BL
            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchSCMInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtBL", "BL-9001" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-1101<", s.Html);
            Assert.DoesNotContain(">SCM-1102<", s.Html);
            s.Post(new Dictionary<string, string> { { "txtBL", "" }, { "txtBLMaster", "MBL-9001" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-1101<", s.Html);
            Assert.DoesNotContain(">SCM-1102<", s.Html);
            s.Post(new Dictionary<string, string> { { "txtBL", "BL-99999" }, { "txtBLMaster", "" }, { "btnSearch", "Ok" } });
            Assert.DoesNotContain(">SCM-1101<", s.Html);
        }

        [Fact]
        public void ARepeatedInvoiceNumberGetsThePagesMessage()
        {
            // SCM-1101, serie A, is the seeded invoice of the same supplier
            var c = TypeScmInvoice(site, "SCM-1101", "A");
            Assert.True(c.Html.Contains("The invoice already exists.") || c.Html.Contains("La factura ya existe."));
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
                { "DropDownListCurrency", "1902" }, { "TextBoxCurrencyConversion", "1" }, { "TextBoxExchangeRate", "17.25" },
                { "TextBoxComments", "Maniobras de descarga" }, { "btnSave", "Ok" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-T11' AND NoControl = 'CTL-T11' " +
                "AND IdProveedorUbicacion = 9001 AND IdClienteUbicacion = 1 AND IdMoneda = 1902 AND Comentarios = 'Maniobras de descarga'")));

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
            // its row: other pending invoices (the service line tests' of today) may come before it
            string row = "grdSCMInvoces$ctl" + (2 + System.Text.RegularExpressions.Regex.Matches(
                c.Html.Substring(0, c.Html.IndexOf(">SCM-1101<")), "\\$ddlStatusIndicator\"").Count).ToString("00") + "$";
            c.Post(new Dictionary<string, string> {
                { row + "ddlStatusIndicator", "1" }, { row + "txtRemarks", "Flete conforme" }, { "btnApply", "Ok" } });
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
            // a new SCM invoice of the test, its id; its service lines and their documents go first
        static int NewScmInvoice(SiteFixture site, string number, out SiteClient c)
        {
            Scalar("DELETE r FROM RelFacturaDetalleServicioDocumento r JOIN InvoiceServiceDetail d ON d.IdInvoiceServiceDetail = r.IdDetalleServicio " +
                   "JOIN Factura f ON f.IdFactura = d.IdInvoice WHERE f.NumeroFactura = '" + number + "'");
            Scalar("DELETE d FROM InvoiceServiceDetail d JOIN Factura f ON f.IdFactura = d.IdInvoice WHERE f.NumeroFactura = '" + number + "'");
            Scalar("DELETE FROM Factura WHERE NumeroFactura = '" + number + "'");
            c = TypeScmInvoice(site, number, "S");
            return Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = '" + number + "'"));
        }

        // the shared fields of a Pop_ServiceDetail* popup: the service by its number (its annex and the supplier's IVA 16%
        // come with it), quantity, price and currency
        static void TypeServiceLine(SiteClient c, string service, string quantity, string price, Dictionary<string, string> more)
        {
            c.Post(new Dictionary<string, string> { { "common$txtServiceNumber", service }, { "common$btnValidateService", "Ok" } });
            var fields = new Dictionary<string, string> { { "common$txtQuantity", quantity }, { "common$txtUnitPrice", price },
                { "common$ddlCurrency", "1902" }, { "common$txtCurrencyConversion", "1" }, { "common$txtExchangeRate", "17.25" },
                { "btnAddAndClose", "Ok" } };
            foreach (var f in more) fields[f.Key] = f.Value;
            c.Post(fields);
        }

        static object Line(int invoice, string column) =>
            Scalar("SELECT " + column + " FROM InvoiceServiceDetail d LEFT JOIN RelFacturaDetalleServicioDocumento r ON r.IdDetalleServicio = d.IdInvoiceServiceDetail " +
                   "WHERE d.IdInvoice = " + invoice);

        [Fact]
        public void AServiceLineTypedWithItsTaxIsStored()
        {
            int id = NewScmInvoice(site, "SCM-S11", out SiteClient c);
            c.Get("/WEB/Forms/Out_AddPurchaseInvoiceServiceDetails.aspx");
            Assert.Contains(">IVA 16%<", c.Html); // the supplier location's taxes
            c.Post(new Dictionary<string, string> { { "txtAddServiceNumber", "SRV-MAN" }, { "btnValidateServiceClient", "Ok" } });
            Assert.Contains(">Maniobras<", c.Html);
            c.Post(new Dictionary<string, string> { { "txtAddItem", "10" }, { "txtAddQuantity", "2" }, { "txtAddUnitPrice", "150.50" },
                { "txtComments", "Maniobra de descarga" },
                { "grdPurchaseInvoiceItems", "update|ItemType=Add&Taxes=" + WebUtility.UrlEncode("1|IVA 16%|16.0000|False|01/01/2000|") } });
            Assert.Equal(48.16m, Convert.ToDecimal(Scalar("SELECT Tax FROM InvoiceServiceDetail WHERE IdInvoice = " + id +
                " AND IdService = 1101 AND IdAnnex = 10301 AND Amount = 301")));
            Assert.Equal(349.16m, Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
            Assert.Contains(">SRV-MAN<", c.Html); // listed with its service's number
        }

        [Fact]
        public void AServiceLineFromABLIsBilledToIt()
        {
            int id = NewScmInvoice(site, "SCM-B11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailBL.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "ssBL$txtReferenceNumber", "BL-9002" }, { "ssBL$ValidateButton", "Ok" } });
            TypeServiceLine(c, "SRV-MAN", "1", "1450", new Dictionary<string, string>());
            Assert.Equal("3/9002/232.0000", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdDocumento, '/', d.Tax)")));
        }

        [Fact]
        public void AServiceLineFromAPedimentoIsBilledToIt()
        {
            int id = NewScmInvoice(site, "SCM-P11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailPedimento.aspx?IdInvoice=" + id + "&OpenedFromInvoicePage=1&selectedIdPedimentos=");
            c.Post(new Dictionary<string, string> { { "ssPedimento$txtReferenceNumber", "26 24 3420 6002101" }, { "ssPedimento$ValidateButton", "Ok" } });
            TypeServiceLine(c, "SRV-MAN", "1", "800", new Dictionary<string, string>());
            Assert.Equal("1/2101/128.0000", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdDocumento, '/', d.Tax)")));
        }

        // an extra-charges line (Pop_ServiceDetailPedimento on an invoice with ExtraCharges) bills the pedimentos listed: the
        // two validated are listed by number, one taken out with its row's Delete, the other is billed
        [Fact]
        public void APedimentoTakenOutOfAnExtraChargesLineIsNotBilled()
        {
            int id = NewScmInvoice(site, "SCM-X11", out SiteClient c);
            Scalar("UPDATE Factura SET ExtraCharges = 1 WHERE IdFactura = " + id);
            c.Get("/WEB/Forms/Pop_ServiceDetailPedimento.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "ssPedimento$txtReferenceNumber", "26 24 3420 6002101" }, { "ssPedimento$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "ssPedimento$txtReferenceNumber", "26 24 3420 6002102" }, { "ssPedimento$ValidateButton", "Ok" } });
            Assert.Contains(">26 24 3420 6002101<", c.Html);
            Assert.Contains(">26 24 3420 6002102<", c.Html);
            // the row's Delete sends its record; the grid answers the pedimentos left, which the page keeps (its callback error handler)
            string record = WebUtility.HtmlDecode(Regex.Match(c.Html, "data-record=\"(IdPrepedimento=2101&amp;[^\"]*)\"").Groups[1].Value);
            Assert.NotEqual("", record);
            c.Post(new Dictionary<string, string> { { "grdPedimentosToRelate", "delete|" + record } });
            Assert.DoesNotContain(">26 24 3420 6002101<", c.Html);
            string left = Regex.Unescape(Regex.Match(c.Html, "grdPedimentosToRelate_OnCallbackError\\(\"lst(?:&|\\\\u0026)=(.*?)\", \"delete\"\\);").Groups[1].Value);
            Assert.Contains("6002102", left);
            TypeServiceLine(c, "SRV-MAN", "1", "800", new Dictionary<string, string> { { "hdnPedimentosToRelate", left } });
            Assert.Equal("2102", Convert.ToString(Line(id, "GROUP_CONCAT(r.IdDocumento)")));
        }

        [Fact]
        public void AServiceLineFromACargoReleaseIsBilledToIt()
        {
            int id = NewScmInvoice(site, "SCM-C11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailCargoRelease.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "txtCargoReleaseNumber", "CR-9001" }, { "btnSearch", "Ok" } });
            Assert.Contains(">CR-9001<", c.Html);
            c.Post(new Dictionary<string, string> { { "grdSelectedCargoReleases", "update|Selected=9001" }, { "hdnSelectedCargoReleases", "9001" } });
            Assert.DoesNotContain(">CR-9002<", c.Html); // only the one chosen
            TypeServiceLine(c, "SRV-ALM", "3", "45", new Dictionary<string, string>());
            Assert.Equal("8/9001/21.6000", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdDocumento, '/', d.Tax)")));
        }

        // a release found on Pop_ServiceDetailCargoReleaseDetail is listed with its number, and picked lists its lines (the
        // lines grid's update command the release's pick sends); the line stored bills the release picked
        [Fact]
        public void AReleasePickedOnTheReleaseDetailPopupListsItsLinesAndIsBilled()
        {
            int id = NewScmInvoice(site, "SCM-CD11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailCargoReleaseDetail.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "txtCargoReleaseNumber", "CR-54901" }, { "btnSearch", "Ok" } });
            Assert.Contains(">CR-54901<", c.Html);
            c.Post(new Dictionary<string, string> { { "grdCargoReleaseDetails", "update|IdCargoRelease=54901" } });
            Assert.Contains(">P52-LAMINA<", c.Html); // the release's line, by its part
            TypeServiceLine(c, "SRV-ALM", "2", "45", new Dictionary<string, string> { { "grdCargoReleases", "select|IdCargoRelease=54901" } });
            Assert.Equal("8/54901", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdDocumento)")));
        }

        // a purchase invoice typed on Pop_ServiceDetailGenPurchaseInv is listed; on Pop_ServiceDetailPurchaseInvDet its lines are
        // listed and the line stored bills the invoice and its line, so Pag_SearchSCMInvoice finds the SCM invoice by it
        [Fact]
        public void APurchaseInvoicesLinesAreBilledAndTheScmInvoiceIsFoundByIt()
        {
            int id = NewScmInvoice(site, "SCM-PI11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailGenPurchaseInv.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "ssInvoice$txtReferenceNumber", "FAC-54600" }, { "ssInvoice$ValidateButton", "Ok" } });
            Assert.Contains(">FAC-54600<", c.Html);
            c.Get("/WEB/Forms/Pop_ServiceDetailPurchaseInvDet.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "ssInvoice$txtReferenceNumber", "FAC-54600" }, { "ssInvoice$ValidateButton", "Ok" } });
            Assert.Contains(">HZ-54100<", c.Html); // the invoice's line, by its part
            TypeServiceLine(c, "SRV-MAN", "1", "100", new Dictionary<string, string>());
            Assert.Equal("4/54600/54600", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdDocumento, '/', r.IdInvoiceDetail)")));

            var s = new SiteClient(site, culture: "en-US");
            s.Get("/WEB/Forms/Pag_SearchSCMInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FAC-54600" }, { "chkActive", "on" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-PI11<", s.Html);
        }

        [Fact]
        public void AStorageServiceLineIsBilledToItsReception()
        {
            int id = NewScmInvoice(site, "SCM-R11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_ServiceDetailGeneralStorage.aspx?IdInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "swrReception$txtReferenceNumber", "REC-9001" }, { "swrReception$ValidateButton", "Ok" } });
            Assert.Contains(">REC-9001<", c.Html);
            TypeServiceLine(c, "SRV-ALM", "10", "45", new Dictionary<string, string>());
            Assert.Equal("5/9001/72.0000", Convert.ToString(Line(id, "CONCAT(r.IdTipoDocumento, '/', r.IdReception, '/', d.Tax)")));
        }

        [Fact]
        public void AServiceLineFromAServiceOrderIsBilledToItsLine()
        {
            int id = NewScmInvoice(site, "SCM-O11", out SiteClient c);
            c.Get("/WEB/Forms/Pop_AddInvoiceDetailFromOrderService.aspx?idSupplier=9001&idInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrders", "select|IdOrder=1101" } });
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrderDetails$ctl02$cbSelect_grdPurchaseOrderDetails", "on" } },
                "grdPurchaseOrderDetails$ctl02$cbSelect_grdPurchaseOrderDetails");
            c.Post(new Dictionary<string, string>(), "SaveOrderItems");
            Assert.Equal(1101, Convert.ToInt32(Scalar("SELECT x.IdPartesXOrdenCompra FROM ST_InvoiceServiceDetailXOrderDetail x " +
                "JOIN InvoiceServiceDetail d ON d.IdInvoiceServiceDetail = x.IdDetalleFacturaServicio WHERE d.IdInvoice = " + id)));
            Assert.True(Convert.ToDecimal(Scalar("SELECT Tax FROM InvoiceServiceDetail WHERE IdService = 1101 AND IdInvoice = " + id)) > 0);
        }

        [Fact]
        public void AnOrdersLinesAreListedAndBilledToAPurchaseInvoice()
        {
            Scalar("DELETE x, d FROM FacturaDetalle d JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = d.IdDetalleFactura " +
                "WHERE d.IdFactura = 10321 AND x.IdPartesXOrdenCompra = 2702");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=10321");
            c.Get("/WEB/Forms/Out_AddPurchaseInvoiceDetails.aspx");
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrderItems", "update|IdOrden=2701" } }); // OC-2701 picked
            Assert.Contains("name=\"txtQuantity\" value='2000.0000'", c.Html); // line 2 (PI-TAP-50) offers all it has not billed
            // its line 2 ticked, 50 pieces at 0.80 (no inventory nor release event), as Apply hands it to the invoice's lines
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=10321");
            c.Post(new Dictionary<string, string> { { "grdPurchaseInvoiceItems",
                "update|ItemType=Rel&LstOrderItems=" + Uri.EscapeDataString("2702|50|0.80|-1|-1|\u2191|PZA|1") } });
            Assert.Equal(46.40m, Convert.ToDecimal(Scalar("SELECT d.Total FROM FacturaDetalle d JOIN ST_FacturaXOrdenCompra x " +
                "ON x.IdDetalleFactura = d.IdDetalleFactura WHERE d.IdFactura = 10321 AND x.IdPartesXOrdenCompra = 2702 AND x.Cantidad = 50")));
            Assert.Contains("Tapa de pl", c.Html);
        }

        [Fact]
        public void AServiceOrdersLinesBecomeABLsCharges()
        {
            Scalar("DELETE FROM ST_CargoExtraDocumento WHERE IdDocumentoTransporte = 9002");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_ConsultingServiceOrders.aspx?IdDocumentoTransporte=9002&IdPackingList=&ctrlRefresh=btnRefresh");
            c.Post(new Dictionary<string, string> { { "chkActivo", "on" }, { "txtOrdenCompra", "OS-1101" }, { "btnBusqueda", "Ok" } });
            Assert.Contains(">OS-1101<", c.Html);
            c.Post(new Dictionary<string, string>(), "ctl00$ContentPlaceHolder1$grdOrdenesCompra$ctl01$ctl00");
            Assert.Contains(">SRV-ALM<", c.Html); // the order's lines, by their service
            c.Post(new Dictionary<string, string> { { "grdDetalleOrden$ctl02$cbSelect", "on" }, { "btnApply", "Ok" } });
            Assert.Equal("1102/1350.0000/10301", Convert.ToString(Scalar("SELECT CONCAT(IdServicio, '/', Monto, '/', IdAnexo) FROM ST_CargoExtraDocumento " +
                "WHERE IdDocumentoTransporte = 9002 AND IdOrderDetail = 1102 AND IdPackingList IS NULL")));
        }

        [Fact]
        public void ABLsServiceOrdersBecomeAPurchaseInvoice()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'BLS-T11'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_OrdersServiceBL.aspx?IdDocumentoTransporte=9001");
            c.Post(new Dictionary<string, string> { { "grdOrdersService$ctl02$cbSelect", "on" }, { "grdOrdersService$ctl03$cbSelect", "on" }, { "btnApply", "Ok" } });
            c.Get("/WEB/Forms/Pag_PurchaseInvoiceOrderServiceBL.aspx?IdDocumentoTransporte=9001");
            Assert.Contains(">SRV-ALM<", c.Html);
            c.Post(new Dictionary<string, string> { { "txtSupplierLocation", "TRANS001-MTY" }, { "btnValidateSupplierLocation", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "BLS-T11" }, { "txtControlNumber", "CTL-T11" },
                { "txtInvoiceDate", DateTime.Today.ToString("dd/MM/yyyy") }, { "txtCurrencyChange", "17.25" }, { "btnApply", "Ok" } });
            int id = Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'BLS-T11' AND IdProveedor = 9003"));
            Assert.Equal(3190m, Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = " + id)));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CargoExtraDocumento c JOIN InvoiceServiceDetail d " +
                "ON d.IdInvoiceServiceDetail = c.IdInvoiceDetailService WHERE d.IdInvoice = " + id)));
        }

        [Fact]
        public void AnObservationTypedAfterTheAddNewLinkOfPopAddObservationsIsStoredAndListed()
        {
            string name = "Dock unload " + DateTime.Now.Ticks % 1000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddObservations.aspx?controlClientId=txtObservations");
            // the grid's Add New link opens its edit row, whose Save posts "insert|" and the fields typed
            string edit = Regex.Match(c.Html, "<div id=\"[^\"]*grdObservations_edit\".*?</div>", RegexOptions.Singleline).Value;
            string field = Regex.Match(edit, "obGridSave\\('[^']*','([^']*)'\\)").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { field, "insert|IdCatalog=&Name=" + Uri.EscapeDataString(name) + "&Description=Descarga+en+anden" } });
            try
            {
                // stored in the observations catalogue (GT_CATALOGOS domain 4) in Spanish, its English marked not translated
                Assert.Equal("Descarga en anden", Scalar("SELECT Descripcion FROM GT_CATALOGOS WHERE IdDominio = 4 AND Nombre = '" + name + "'"));
                Assert.Equal(name + " - NT", Scalar("SELECT Name FROM GT_CATALOGOS WHERE IdDominio = 4 AND Nombre = '" + name + "'"));
                Assert.Contains("<td>" + name + "</td>", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM GT_CATALOGOS WHERE IdDominio = 4 AND Nombre = '" + name + "'");
            }
        }

        // A TPS invoice stored with no lines is not found by a service number or an annex, and once it has a line of SRV-MAN under Customs services it is found by those and not by SRV-ALM or Freight.
        [Fact]
        public void ATpsInvoiceIsFoundByItsLinesServiceAndAnnex()
        {
            Scalar("DELETE FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice IN (SELECT IdTPSInvoice FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-A-5521')");
            Scalar("DELETE FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-A-5521'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddTPSInvoice.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplierLocation", "UBPROV001" }, { "btnValidateSupplier", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "MTY01" }, { "btnValidateCustomer", "Ok" } });
            c.Post(new Dictionary<string, string> {
                { "TextBoxInvoiceNumber", "TPS-A-5521" }, { "TextBoxControlNumber", "CTL-5521" }, { "TextBoxDate", "11/12/2026" },
                { "DropDownListCurrency", "1902" }, { "TextBoxCurrencyConversion", "1" }, { "TextBoxExchangeRate", "17.25" },
                { "TextBoxComments", "Sin líneas" }, { "btnSave", "Ok" } });
            object id = Scalar("SELECT IdTPSInvoice FROM ST_TPSInvoice WHERE NumeroFactura = 'TPS-A-5521'");
            Assert.NotNull(id);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchTPSInvoice.aspx");
            Func<string, string, bool> found = (service, annex) =>
            {
                s.Post(new Dictionary<string, string> { { "txtServiceNumber", service }, { "DropDownListAnnex", annex },
                    { "__EVENTARGUMENT", "Search" } }, "UpdatePanelResults");
                return s.Html.Contains(">TPS-A-5521<");
            };
            Assert.True(found("", ""));
            Assert.False(found("SRV-MAN", ""));
            Assert.False(found("SRV-ALM", ""));
            Assert.False(found("", "10301"));
            Assert.False(found("", "10302"));

            Scalar("INSERT INTO ST_TPSInvoiceDetail (IdTPSInvoice, Item, IdServicio, IdAnexo, Cantidad, PrecioUnitario, Total) VALUES (" + id + ", 10, 1101, 10301, 3, 250, 750)");
            Assert.True(found("SRV-MAN", ""));
            Assert.False(found("SRV-ALM", ""));
            Assert.True(found("", "10301"));
            Assert.False(found("", "10302"));
        }

        [Fact]
        public void AnInactiveScmInvoiceIsFoundWithActiveUnticked()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'SCM-OFF11'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1");
            c.Post(new Dictionary<string, string> { { "txtSupplierLocation", "UBPROV001" }, { "btnValidateSupplierLocation", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "MTY01" }, { "btnValidateCustomerLocation", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtDestinationLocation", "MTY01" }, { "btnValidateDestination", "Ok" } });
            DateTime today = DateTime.Today;
            c.Post(new Dictionary<string, string> {
                { "txtInvoiceNumber", "SCM-OFF11" }, { "txtSerie", "A" }, { "txtInvoiceDate", today.ToString("dd/MM/yyyy") },
                { "dteInvoice", today.ToString("yyyy-MM-dd") }, { "cmbCurrency", "1902" }, { "txtCurrencyFactor", "1" },
                { "txtCurrencyChange", "17.25" }, { "cmbPaymentTerms", "27541" }, { "txtAdvances", "0" },
                { "txtObservations", "Flete inactivo" }, { "chkActive", "" }, { "btnAply", "Ok" } });
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT Activo FROM Factura WHERE NumeroFactura = 'SCM-OFF11' AND Tipo = 'S'")));

            var s = new SiteClient(site, culture: "en-US");
            s.Get("/WEB/Forms/Pag_SearchSCMInvoice.aspx");
            s.Post(new Dictionary<string, string> { { "txtSCMInvoiceNumber", "SCM-OFF11" }, { "chkActive", "" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-OFF11<", s.Html);          // Active unticked: the inactive invoice
            s.Post(new Dictionary<string, string> { { "txtSCMInvoiceNumber", "SCM-OFF11" }, { "chkActive", "on" }, { "btnSearch", "Ok" } });
            Assert.DoesNotContain(">SCM-OFF11<", s.Html);    // Active ticked: not it
            s.Post(new Dictionary<string, string> { { "txtSCMInvoiceNumber", "SCM-110" }, { "chkActive", "on" }, { "btnSearch", "Ok" } });
            Assert.Contains(">SCM-1101<", s.Html);           // the active ones still found
        }

        [Fact]
        public void ATpsLineTakesAContractOfTheInvoicesSupplier()
        {
            Scalar("DELETE FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice = 9101 AND Item = 77");
            var c = new SiteClient(site);
            // the TPS line popup hands the invoice's supplier (UBPROV101, PROV101's office) to the contract search
            c.Get("/WEB/Forms/Pop_TPSInvoiceDetail.aspx?TPSID=9101");
            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pop_TPSInvoiceDetail.aspx?TPSID=9101");
            s.Get("/WEB/Forms/Pop_SearchContract.aspx?controlClientId=btnContract&val=01/01/2027&filterParam=CT-");
            Assert.Contains("CT-1101", s.Html);
            Assert.DoesNotContain("CT-1501", s.Html);   // a carrier's contract, not PROV101's
            c.Post(new Dictionary<string, string> {
                { "txtItem", "77" }, { "txtQuantity", "2" }, { "txtServiceNumber", "SRV-MAN" }, { "hdnIdService", "1101" },
                { "txtUnitPrice", "125" }, { "hdnIdAnnex", "10301" }, { "txtAddContract", "CT-1101" }, { "hdnAddIdContract", "1101" },
                { "ButtonAdd", "Add" } });
            Assert.Equal("1101", Convert.ToString(Scalar("SELECT IdContrato FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice = 9101 AND Item = 77")));
        }

        // an SCM invoice's line deleted from its grid is gone, and the invoice's totals are computed again without it
        [Fact]
        public void DeletingTheLinesOfAnScmInvoiceRecomputesItsTotals()
        {
            Scalar("DELETE FROM FacturaDetalle WHERE IdFactura = 1102");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1&IdInvoice=1102");   // the page keeps the invoice in the session
            // part MP-901 (901), 3 pieces at 10.50, through the taxes grid's update command, as Add new item's popup saves it
            c.Get("/WEB/Forms/Pop_AddEditInvoiceItem.aspx?IdInvoice=1102");
            Record.Exception(() => c.Post(new Dictionary<string, string> { { "txtItem", "1" }, { "txtPartModel", "MP-901" }, { "hdnIdPartModel", "901" },
                { "txtPartModelDescription", "Lamina" }, { "ddlCMU", "70703" }, { "txtCMUQuantity", "3" }, { "ddlPMU", "70703" }, { "txtPMUQuantity", "3" },
                { "txtUnitaryPrice", "10.50" }, { "txtHtscode", "72091601" }, { "cmbUMT", "70703" }, { "txtCantidadUMT", "3" }, { "ddlCOO", "193" },
                { "txtWeight", "12" }, { "txtNetWeight", "10" }, { "grdTaxes", "update|ItemType=AddDetail&Taxes=[]" } }));
            string idDetail = Convert.ToString(Scalar("SELECT IdDetalleFactura FROM FacturaDetalle WHERE IdFactura = 1102 AND IdParte = 901"));
            Assert.NotEqual("", idDetail);
            // the line's Delete: the grid's delete command with that line (deleteInvoiceItem sets it as the form posts)
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1&IdInvoice=1102");
            c.Post(new Dictionary<string, string> { { "grdPurchaseInvoiceItems", "delete|IdDetalleFactura=" + idDetail } });
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaDetalle WHERE IdFactura = 1102")));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT Subtotal FROM Factura WHERE IdFactura = 1102")));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT Total FROM Factura WHERE IdFactura = 1102")));
        }

        [Fact]
        public void ATpsLinesTaxIsListedChangedAndDeletedInItsGrid()
        {
            Scalar("DELETE FROM ST_RelTPSInvoiceDetailTaxes WHERE IdTPSInvoiceDetail IN (SELECT IdTPSInvoiceDetail FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice = 9102 AND Item = 88)");
            Scalar("DELETE FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice = 9102 AND Item = 88");
            Scalar("DELETE FROM ST_Tax WHERE Name = 'IVA 16% T11'");
            // a line of 4 x 125 with its own copy of IVA 16% (80), as Pop_TPSInvoiceDetail stores a tax ticked
            Scalar("INSERT INTO ST_Tax (Name, Rate, TaxOverTax, Rounding, Template, Active, InitialEffectiveDate, FinalEffectiveDate) " +
                "VALUES ('IVA 16% T11', 16, 0, 0, 0, 1, '2020-01-01', '2099-12-31')");
            string idTax = Convert.ToString(Scalar("SELECT IdTax FROM ST_Tax WHERE Name = 'IVA 16% T11'"));
            Scalar("INSERT INTO ST_TPSInvoiceDetail (IdTPSInvoice, Item, IdServicio, IdAnexo, Cantidad, PrecioUnitario, Total, Impuesto) " +
                "VALUES (9102, 88, 1101, 10301, 4, 125, 500, 80)");
            string idDetail = Convert.ToString(Scalar("SELECT IdTPSInvoiceDetail FROM ST_TPSInvoiceDetail WHERE IdTPSInvoice = 9102 AND Item = 88"));
            Scalar("INSERT INTO ST_RelTPSInvoiceDetailTaxes (IdTPSInvoiceDetail, IdTax, Importe, Activo) VALUES (" + idDetail + ", " + idTax + ", 80, 1)");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddTPSInvoice.aspx?TPSKey=9102");
            Assert.Contains("ShowTaxes(this)", c.Html);
            Assert.DoesNotContain("data-record=\"IdTax=" + idTax + "&amp;", c.Html);
            // what ShowTaxes posts: the line in HiddenIDTPSDetail and the taxes grid's rebind
            c.Post(new Dictionary<string, string> { { "HiddenIDTPSDetail", idDetail }, { "grdTaxes", "rebind|" } });
            string record = WebUtility.HtmlDecode(Regex.Match(c.Html, "data-record=\"(IdTax=" + idTax + "&amp;[^\"]*)\"").Groups[1].Value);
            Assert.Contains("Name=IVA+16%25+T11", record);
            // the edit row's Save: the row's record with the rate typed (8)
            c.Post(new Dictionary<string, string> { { "grdTaxes", "update|" + Regex.Replace(record, "Rate=[^&]*", "Rate=8") } });
            Assert.Equal(8m, Convert.ToDecimal(Scalar("SELECT Rate FROM ST_Tax WHERE IdTax = " + idTax)));
            Assert.Equal("2020-01-01", Convert.ToDateTime(Scalar("SELECT InitialEffectiveDate FROM ST_Tax WHERE IdTax = " + idTax)).ToString("yyyy-MM-dd"));
            Assert.Equal(40m, Convert.ToDecimal(Scalar("SELECT Importe FROM ST_RelTPSInvoiceDetailTaxes WHERE IdTPSInvoiceDetail = " + idDetail)));
            Assert.Equal(40m, Convert.ToDecimal(Scalar("SELECT Impuesto FROM ST_TPSInvoiceDetail WHERE IdTPSInvoiceDetail = " + idDetail)));
            Assert.Contains("<td>8.0000</td>", c.Html);
            // the row's Delete
            c.Post(new Dictionary<string, string> { { "grdTaxes", "delete|" + record } });
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_RelTPSInvoiceDetailTaxes WHERE IdTPSInvoiceDetail = " + idDetail)));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("SELECT Impuesto FROM ST_TPSInvoiceDetail WHERE IdTPSInvoiceDetail = " + idDetail)));
            Assert.DoesNotContain("data-record=\"IdTax=" + idTax + "&amp;", c.Html);

            // the line popup's taxes grid: an edited tax saved as an "Update" lists the location's taxes again
            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_TPSInvoiceDetail.aspx?TPSID=9102");
            Assert.Contains("r.set('ItemType', 'Update')", p.Html);
            string tax = WebUtility.HtmlDecode(Regex.Match(p.Html, "data-record=\"(IdTax=1&amp;[^\"]*)\"").Groups[1].Value);
            Assert.NotEqual("", tax);
            p.Post(new Dictionary<string, string> { { "grdTaxes", "update|" + Regex.Replace(tax, "Rate=[^&]*", "Rate=8") + "&ItemType=Update" } });
            Assert.Contains("data-record=\"IdTax=1&amp;", p.Html);
            Scalar("DELETE FROM ST_TPSInvoiceDetail WHERE IdTPSInvoiceDetail = " + idDetail);
        }


        // an order line's TPS invoice typed in its row (grdPurchaseOrderDetailsSelected) is validated by the row's own
        // Validate button, which the box's onchange finds from the box's id (the row's "_0" kept), and the line is billed to it
        [Fact]
        public void AServiceOrderLinesTPSInvoiceTypedInItsRowIsValidatedAndBilled()
        {
            int id = NewScmInvoice(site, "SCM-T5", out SiteClient c);
            c.Get("/WEB/Forms/Pop_AddInvoiceDetailFromOrderService.aspx?idSupplier=9001&idInvoice=" + id);
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrders", "select|IdOrder=1101" } });
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrderDetails$ctl02$cbSelect_grdPurchaseOrderDetails", "on" } },
                "grdPurchaseOrderDetails$ctl02$cbSelect_grdPurchaseOrderDetails");
            // the row's box: its onchange pattern, applied to its id, names the row's Validate button
            Match box = Regex.Match(WebUtility.HtmlDecode(c.Html), "id=\"([^\"]*ssTPSInvoice[^\"]*txtReferenceNumber[^\"]*)\" onchange=\"[^\"]*replace\\(/([^/]*)/, '([^']*)'\\)");
            Assert.True(box.Success);
            string button = Regex.Replace(box.Groups[1].Value, box.Groups[2].Value, box.Groups[3].Value);
            Assert.NotEqual(box.Groups[1].Value, button);
            Assert.Contains("id=\"" + button + "\"", c.Html);
            c.Post(new Dictionary<string, string> { { "grdPurchaseOrderDetailsSelected$ctl02$cmbMethodType", "TPSInvoice" },
                { "grdPurchaseOrderDetailsSelected$ctl02$ssTPSInvoice$txtReferenceNumber", "TPS-9102" },
                { "grdPurchaseOrderDetailsSelected$ctl02$ssTPSInvoice$ValidateButton", "Ok" } });
            Assert.Matches("ssTPSInvoice[^\"]*hdnObjectId[^>]*value=\"9102\"|value=\"9102\"[^>]*ssTPSInvoice[^\"]*hdnObjectId", c.Html);
            c.Post(new Dictionary<string, string>(), "SaveOrderItems");
            Assert.Equal(9102, Convert.ToInt32(Scalar("SELECT r.IdTPSInvoice FROM RelFacturaDetalleServicioDocumento r " +
                "JOIN InvoiceServiceDetail d ON d.IdInvoiceServiceDetail = r.IdDetalleServicio WHERE d.IdInvoice = " + id)));
        }

        // Pag_AddPurchaseInvoice's rebilling of a closed invoice (FAC-54402, its button shown): the copy opened says which
        // invoice it replaces, and the rebilled one, cancelled, says which replaced it
        [Fact]
        public void AClosedInvoiceRebilledLinksItsCopyBothWays()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=54402");
            Assert.Contains("btnRebilling", c.Html);
            try
            {
                c.Post(new Dictionary<string, string> { { "hdnReinvoiceType", "Rebilling" } }, "reinvoicePostBack");
                int copy = System.Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE IdFacturaAscendente = 54402"));
                Assert.Equal("C", System.Convert.ToString(Scalar("SELECT IndicadorEstado FROM Factura WHERE IdFactura = 54402")));
                Assert.Contains("Pag_AddPurchaseInvoice.aspx?IdInvoice=54402\"", c.Html);
                c.Get("/WEB/Forms/Pag_AddPurchaseInvoice.aspx?IdInvoice=54402");
                Assert.Contains("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + copy + "\"", c.Html);
                Assert.DoesNotContain("btnRebilling", c.Html);
            }
            finally
            {
                Scalar("UPDATE ST_FacturaXOrdenCompra x JOIN FacturaDetalle d ON d.IdDetalleFactura = x.IdDetalleFactura JOIN Factura n ON n.IdFactura = d.IdFactura "
                    + "SET x.IdDetalleFactura = 54402 WHERE n.IdFacturaAscendente = 54402; DELETE d FROM FacturaDetalle d JOIN Factura n ON n.IdFactura = d.IdFactura "
                    + "WHERE n.IdFacturaAscendente = 54402; DELETE FROM Factura WHERE IdFacturaAscendente = 54402; UPDATE Factura SET IndicadorEstado = 'F' WHERE IdFactura = 54402");
            }
        }
    }
}
