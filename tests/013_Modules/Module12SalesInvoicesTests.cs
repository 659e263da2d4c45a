// Module 12 (sales invoices, CFDI and foreign trade complement) through the running site: a sale invoice typed into
// Pag_AddSaleInvoice (its customer and destination validated by their location number) is stored and shown again by
// its id and applied again; its foreign trade complement typed into Pop_CFDIComplementoComercioExterior is stored with its issuer and
// receiver; a supplier's CFD folio range typed into Pag_AddFoliosCFD is stored and listed with its approval, and a range whose final
// folio is below its initial one gets the page's own message; a loaded CFDI is completed on Pag_CompleteInvoiceCFDI as a purchase
// invoice in the peso of the CFDIs and the page shows its lines again; a sales order's line added to a sale invoice through its
// items grid is stored with its order link and listed again when the invoice is opened; the sale invoices whose CFDI is
// loaded are found on Pag_SearchSaleInvoiceCFDI by their number and by their dates; on Pag_SaleCarrierSelection the
// lines of the open cargo releases are listed by the cargo release typed, all with none, and only authorized ones when asked;
// a deliver-to location picked on a sale invoice is stored, shown when the invoice is opened again and kept by a second Aplicar;
// Pag_SearchSaleInvoice finds active invoices as it opens and only the closed ones when Closed is picked.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module12SalesInvoicesTests
    {
        readonly SiteFixture site;

        public Module12SalesInvoicesTests(SiteFixture site)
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

        [Fact]
        public void ASaleInvoiceIsCreatedShownAndGetsItsComplement()
        {
            Scalar("DELETE FROM ST_ComercioExterior WHERE IdFactura IN (SELECT IdFactura FROM Factura WHERE NumeroFactura = 'FV-TEST-1')");
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'FV-TEST-1'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx");
            // the customer's plant CLN01 (Cliente Norte, 901) as customer and destination
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "CLN01" }, { "btnValidateCustomerLocation", "OK" } });
            Assert.Equal("Cliente Norte, S.A. de C.V.", Label(c, "lblInfoCustomerName"));
            c.Post(new Dictionary<string, string> { { "txtDestinationLocation", "CLN01" }, { "btnValidateDestination", "OK" } });
            // the first payment term the page lists
            var terms = Regex.Match(c.Html, "<select[^>]*cmbPaymentTerms\"[^>]*>.*?<option[^>]*value=\"(-1)\"[^>]*>[^<]*</option>\\s*<option[^>]*value=\"([^\"]+)\"", RegexOptions.Singleline).Groups[2].Value;
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FV-TEST-1" }, { "ddlInvoiceType", "V" }, { "txtInvoiceDate", "11/12/2026" },
                { "cmbCurrency", "1902" }, { "txtCurrencyFactor", "1" }, { "txtCurrencyChange", "17.5" }, { "cmbPaymentTerms", terms },
                { "cmbIncoterm", "1" }, { "txtAdvances", "0" }, { "txtObservations", "Prueba de modulo 12" }, { "txtAutoCompleteAdd", "admin" },
                { "hfdId", "admin" }, { "hfdName", "admin" }, { "chkActive", "on" }, { "btnApply", "OK" } });
            var id = System.Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'FV-TEST-1' AND Compra = 0 AND IdCliente = 901 AND IdUbicacionCliente = 1201 AND IdUbicacion = 1201 AND IdMoneda = 1902 AND IdIncoterm = 1 AND IdFormaPago = " + terms + " AND Login = 'admin' AND Observaciones = 'Prueba de modulo 12'"));
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=" + id);
            Assert.Contains("value=\"FV-TEST-1\"", c.Html);
            Assert.Contains("value=\"Prueba de modulo 12\"", c.Html);
            // applied again with a new exchange rate: the open invoice is checked for a repeated number and recalculated
            c.Post(new Dictionary<string, string> { { "txtCurrencyChange", "18.25" }, { "btnApply", "OK" } });
            Assert.Equal(18.25m, System.Convert.ToDecimal(Scalar("SELECT TipoCambio FROM Factura WHERE IdFactura = " + id)));

            c.Get("/WEB/Forms/Pop_CFDIComplementoComercioExterior.aspx?IdInvoice=" + id + "&IdUbicacionCompania=1&IdUbicacionCliente=1201&IdUbicacion=1201");
            Assert.Equal("FV-TEST-1", Label(c, "lblInvoiceNumber"));
            c.Post(new Dictionary<string, string> { { "ddlMotivoTraslado", "02" }, { "ddlClavePedimento", "1" }, { "cmbIncoterm", "1" },
                { "txtTipoCambio", "17.25" }, { "txtNumeroExportadorConfiable", "EXP-77" }, { "txtObservaciones", "Reubicacion" }, { "btnGuardar", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ComercioExterior c JOIN ST_ReceptorCFDI r ON r.IdComercioExterior = c.IdComercioExterior WHERE c.IdFactura = " + id + " AND c.MotivoTraslado = '02' AND c.NumeroExportadorConfiable = 'EXP-77' AND r.IdEntidad = 901")));
            Assert.Contains("value=\"EXP-77\"", c.Html);
        }

        [Fact]
        public void AnOrdersLineAddedToASaleInvoiceIsListedWithItsOrder()
        {
            // SO-54600's line of HZ-54100 (order line 54600), 5 pieces at 120, added to FV-54601 through the items grid
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=54601");
            c.Post(new Dictionary<string, string> { { "grdPurchaseInvoiceItems", "update|ItemType=Rel&LstOrderItems="
                + System.Net.WebUtility.UrlEncode("54600|5|120|-1|\u00ac|0|-|0|") + "&IdFactura=54601" } });
            Assert.Equal(5m, System.Convert.ToDecimal(Scalar("SELECT d.CantidadUMC FROM FacturaDetalle d JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = d.IdDetalleFactura WHERE d.IdFactura = 54601 AND x.IdPartesXOrdenCompra = 54600 LIMIT 1")));
            Assert.Contains("HZ-54100", c.Html);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=54601");
            Assert.Contains("HZ-54100", c.Html);
            Assert.Contains("SO-54600", c.Html);
        }

        [Fact]
        public void ALoadedCFDIIsCompletedInThePesoAndShowsItsLines()
        {
            // the CFDI 1203 (A-120 of Proveedora del Norte, one line without part) as its load left it: still to complete
            Scalar("DELETE FROM Factura WHERE IdFactura IN (SELECT IdInvoice FROM ST_InvoiceCFD WHERE IdInvoiceCFD = 1203)");
            Scalar("UPDATE ST_InvoiceCFD SET IdInvoice = NULL WHERE IdInvoiceCFD = 1203");
            Scalar("UPDATE ST_InvoiceDetailCFD SET IdDetalleFactura = NULL WHERE IdInvoiceCFD = 1203");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_LoadCfdi.aspx");
            Assert.Contains(">120<", c.Html);
            // its Edit link opens the completion page, which takes the CFDI's peso
            c.Get("/WEB/Forms/Pag_CompleteInvoiceCFDI.aspx?IdInvoiceCFD=1203");
            Assert.Matches("<option[^>]*selected[^>]*value=\"1901\"|<option[^>]*value=\"1901\"[^>]*selected", c.Html);
            c.Post(new Dictionary<string, string> { { "txtDestinationLocation", "ALM01" }, { "btnValidateDestination", "OK" } });
            var terms = Regex.Match(c.Html, "<select[^>]*cmbPaymentTerms\"[^>]*>.*?<option[^>]*value=\"(-1)\"[^>]*>[^<]*</option>\\s*<option[^>]*value=\"([^\"]+)\"", RegexOptions.Singleline).Groups[2].Value;
            c.Post(new Dictionary<string, string> { { "ddlInvoiceType", "C" }, { "cmbPaymentTerms", terms }, { "cmbIncoterm", "1201" }, { "txtAdvances", "0" },
                { "txtControlNumber", "CN-120" }, { "txtObservations", "Factura A-120 del CFDI" }, { "chkActive", "on" }, { "btnApply", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_InvoiceCFD c JOIN Factura f ON f.IdFactura = c.IdInvoice WHERE c.IdInvoiceCFD = 1203 AND f.NumeroFactura = '120' AND f.Serie = 'A' AND f.Compra = 1 AND f.IdProveedor = 9301 AND f.IdMoneda = 1901 AND f.IdIncoterm = 1201 AND f.NoControl = 'CN-120'")));
            // the page it opens again shows the CFDI's lines
            Assert.Contains("Tornillo hexagonal 1/2", c.Html);
        }

        [Fact]
        public void SaleInvoicesAreFoundForTheirCFDIByNumberAndDates()
        {
            // FV-1201 of 5 March and FV-1202 of 6 March 2026, sale invoices of the demo company
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchSaleInvoiceCFDI.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroFactura", "FV-1201" }, { "btnSearch", "OK" } });
            Assert.Contains(">FV-1201<", c.Html);
            Assert.DoesNotContain(">FV-1202<", c.Html);
            c.Get("/WEB/Forms/Pag_SearchSaleInvoiceCFDI.aspx");
            c.Post(new Dictionary<string, string> { { "txtInitDate", "01/03/2026" }, { "txtEndDate", "31/03/2026" }, { "btnSearch", "OK" } });
            Assert.Contains(">FV-1201<", c.Html);
            Assert.Contains(">FV-1202<", c.Html);
            // the end date is the whole day: FV-1202 of the 6th is left out of a search to the 5th
            c.Get("/WEB/Forms/Pag_SearchSaleInvoiceCFDI.aspx");
            c.Post(new Dictionary<string, string> { { "txtInitDate", "01/03/2026" }, { "txtEndDate", "05/03/2026" }, { "btnSearch", "OK" } });
            Assert.Contains(">FV-1201<", c.Html);
            Assert.DoesNotContain(">FV-1202<", c.Html);
        }

        static SiteClient ApplyFolios(SiteFixture site, string initial, string final, string serie)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddFoliosCFD.aspx");
            c.Post(new Dictionary<string, string> { { "txtReferenceNumber", "PROV9301" }, { "ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtInicialFolio", initial }, { "txtFinalFolio", final }, { "txtSerie", serie },
                { "txtApprov", "15/03/2026" }, { "txtAppYear", "2026" }, { "txtAppNumber", "77001" }, { "txtValidity", "31/12/2027" }, { "btnApply", "OK" } });
            return c;
        }

        [Fact]
        public void AFolioRangeIsStoredAndListed()
        {
            Scalar("DELETE FROM ST_FoliosCFD WHERE Serie = 'TST'");
            var c = ApplyFolios(site, "2001", "2500", "TST");
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_FoliosCFD WHERE Serie = 'TST' AND IdEntidad = 9301 AND InitialFolio = 2001 AND FinalFolio = 2500 AND ApprovalNumber = 77001")));
            Assert.Contains(">2001<", c.Html);
            Assert.Contains(">77001<", c.Html);
        }

        [Fact]
        public void AFolioRangeBackwardsGetsThePagesMessage()
        {
            Scalar("DELETE FROM ST_FoliosCFD WHERE Serie = 'TSX'");
            var c = ApplyFolios(site, "900", "100", "TSX");
            Assert.False(string.IsNullOrEmpty(Label(c, "lblMessages")));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_FoliosCFD WHERE Serie = 'TSX'")));
        }

        static string CargoReleaseGrid(SiteClient c)
        {
            return Regex.Match(c.Html, "id=\"ctl00_ContentPlaceHolder1_grdCarrierCargoRelease\".*?</table>", RegexOptions.Singleline).Value;
        }

        [Fact]
        public void ACargoReleaseLineIsListedForItsCarrierChoice()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_SaleCarrierSelection.aspx");
            // pickup type Cargo release, CR-54400 typed in the cargo release box and validated, Apply filter cargo release
            c.Post(new Dictionary<string, string> { { "rblPickupType", "CargoRelease" } }, "rblPickupType");
            c.Post(new Dictionary<string, string> { { "scCargoRelease$txtReferenceNumber", "CR-54400" }, { "scCargoRelease$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "btnApplyFilterCargoRelease", "Apply filter cargo release" } });
            var grid = CargoReleaseGrid(c);
            Assert.Contains("<td>54400</td>", grid);
            Assert.Contains(">CR-54400<", grid);
            Assert.Contains(">Lamina rolada<", grid);
            Assert.DoesNotContain(">CR-54401<", grid);
            // with no cargo release given: every open cargo release's lines, not the closed CR-53901's
            c.Post(new Dictionary<string, string> { { "scCargoRelease$txtReferenceNumber", "" }, { "scCargoRelease$hdnObjectId", "" },
                { "btnApplyFilterCargoRelease", "Apply filter cargo release" } });
            grid = CargoReleaseGrid(c);
            Assert.Contains(">CR-54400<", grid);
            Assert.Contains(">CR-54401<", grid);
            Assert.DoesNotContain(">CR-53901<", grid);
            // only the authorized ones (Only editable cargo release): CR-54400's line is not authorized
            c.Post(new Dictionary<string, string> { { "chkOnlyEditableCargoRelease", "on" }, { "btnApplyFilterCargoRelease", "Apply filter cargo release" } });
            Assert.DoesNotContain(">CR-54400<", CargoReleaseGrid(c));
        }

        [Fact]
        public void ADeliverToPickedAppliedReopenedAndAppliedAgainKeepsItsLocation()
        {
            Scalar("DELETE FROM Factura WHERE NumeroFactura = 'FV-TEST-DT'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx");
            c.Post(new Dictionary<string, string> { { "txtCustomerLocation", "CLN01" }, { "btnValidateCustomerLocation", "OK" } });
            c.Post(new Dictionary<string, string> { { "txtDestinationLocation", "CLN01" }, { "btnValidateDestination", "OK" } });
            var terms = Regex.Match(c.Html, "<select[^>]*cmbPaymentTerms\"[^>]*>.*?<option[^>]*value=\"(-1)\"[^>]*>[^<]*</option>\\s*<option[^>]*value=\"([^\"]+)\"", RegexOptions.Singleline).Groups[2].Value;
            // the deliver-to box's pick of CLN01 (Customer.asmx GetListCustomerLocation) puts location 1201 in hdnDeliverTo
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FV-TEST-DT" }, { "ddlInvoiceType", "V" }, { "txtInvoiceDate", "11/12/2026" },
                { "cmbCurrency", "1902" }, { "txtCurrencyFactor", "1" }, { "txtCurrencyChange", "17.5" }, { "cmbPaymentTerms", terms },
                { "cmbIncoterm", "1" }, { "txtAdvances", "0" }, { "txtAutoCompleteAdd", "admin" }, { "hfdId", "admin" }, { "hfdName", "admin" },
                { "chkActive", "on" }, { "txtDeliverTo", "CL901 - CLN01" }, { "hdnDeliverTo", "1201" }, { "btnApply", "OK" } });
            var id = System.Convert.ToInt32(Scalar("SELECT IdFactura FROM Factura WHERE NumeroFactura = 'FV-TEST-DT' AND Compra = 0 AND IdDeliverTo = 1201"));
            // opened again: the deliver-to shown is the location, its id kept in hdnDeliverTo
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=" + id);
            Assert.Matches("hdnDeliverTo\"[^>]*value=\"1201\"", c.Html);
            Assert.Contains("value=\"Cliente Norte, S.A. de C.V.\"", c.Html);
            // applied again with nothing changed in the box: the location stays
            c.Post(new Dictionary<string, string> { { "btnApply", "OK" } });
            Assert.Equal(1201, System.Convert.ToInt32(Scalar("SELECT IdDeliverTo FROM Factura WHERE IdFactura = " + id)));
        }

        [Fact]
        public void TheSaleInvoiceSearchFindsActiveInvoicesAndTheStatePicked()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchSaleInvoice.aspx");
            // the Active box opens ticked, so FV-53302 (active) is found by its number
            Assert.Matches("<input[^>]*id=\"ctl00_ContentPlaceHolder1_chkActive\"[^>]*checked", c.Html);
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FV-53302" }, { "btnSearch", "Search" } });
            Assert.Contains("FV-53302", c.Html);
            // the Closed radio writes F into the hidden field the code reads: of FV-54100, FV-54401 and FV-54601 only the closed FV-54401
            Assert.Matches("id=\"ctl00_ContentPlaceHolder1_RadioInvoiceStateClosed\"[^>]*onclick=\"stControl\\(&#39;HiddenFieldInvoiceState&#39;\\).value = &#39;F&#39;\"", c.Html);
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FV-54" }, { "HiddenFieldInvoiceState", "F" }, { "btnSearch", "Search" } });
            Assert.Contains("FV-54401", c.Html);
            Assert.DoesNotContain("FV-54100", c.Html);
            Assert.DoesNotContain("FV-54601", c.Html);
        }

        // FV-1202's ISR and IVA retentions added and applied are both stored, their sum the invoice's, and listed again when it is opened
        [Fact]
        public void TwoRetentionsOfASaleInvoiceAreStoredAndListedWhenItIsOpenedAgain()
        {
            Scalar("DELETE FROM ST_RelRetentionInvoice WHERE IdInvoice = 1202");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=1202");
            c.Post(new Dictionary<string, string> { { "ddlRetention", "1" }, { "txtAmountRetention", "41.25" }, { "btnAddRetention", "Add retention" } });
            c.Post(new Dictionary<string, string> { { "ddlRetention", "2" }, { "txtAmountRetention", "18.60" }, { "btnAddRetention", "Add retention" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "OK" } });
            Assert.DoesNotContain("repetida", c.Html);
            Assert.Equal("1:41.2500,2:18.6000", Scalar("SELECT GROUP_CONCAT(IdRetention, ':', Amount ORDER BY IdRetention) FROM ST_RelRetentionInvoice WHERE IdInvoice = 1202"));
            Assert.Equal(59.85m, System.Convert.ToDecimal(Scalar("SELECT Retenciones FROM Factura WHERE IdFactura = 1202")));
            Assert.Equal("1", System.Convert.ToString(Scalar("SELECT Subtotal > 0 AND Subtotal = ValorMateriales FROM Factura WHERE IdFactura = 1202")));
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?IdInvoice=1202");
            Assert.Matches("ISR[\\s\\S]*41\\.25[\\s\\S]*IVA[\\s\\S]*18\\.6", c.Html);
        }

        // an incoterm added on Pop_AddIncoterms is offered on Pag_AddSaleInvoice under the id the incoterm catalogue (domain 8,
        // which the sales invoice service and the orders load read) gives it, as EXW is
        [Fact]
        public void AnIncotermAddedIsOfferedOnTheSaleInvoiceUnderItsCatalogueId()
        {
            const string clean = "DELETE FROM CatIncoterm WHERE Name = 'H6Z'; DELETE FROM GT_CATALOGOS WHERE IdDominio = 8 AND Codigo = 'H6Z'";
            Scalar(clean);
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pop_AddIncoterms.aspx?controlClientId=x");
                c.Post(new Dictionary<string, string> { { "grdIncoterms", "insert|Name=H6Z&Description=Incoterm%20H6" } });
                var id = Scalar("SELECT IdCatalogo FROM GT_CATALOGOS WHERE IdDominio = 8 AND Codigo = 'H6Z'");
                var exw = Scalar("SELECT IdCatalogo FROM GT_CATALOGOS WHERE IdDominio = 8 AND Codigo = 'EXW'");
                c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx");
                Assert.Contains("<option value=\"" + id + "\">H6Z</option>", c.Html);
                Assert.Contains("<option value=\"" + exw + "\">EXW</option>", c.Html);
            }
            finally
            {
                Scalar(clean);
            }
        }

        // a catalogue finder given no culture reads the user's: the payment terms read English for an English user
        [Fact]
        public void TheSaleInvoiceSearchListsThePaymentTermsInTheUsersLanguage()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_SearchSaleInvoice.aspx");
            Assert.Contains(">Cash payment</option>", c.Html);
            Assert.DoesNotContain("Pago de contado", c.Html);
        }
    }
}
