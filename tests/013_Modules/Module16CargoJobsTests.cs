// Module 16's jobs through the running site, besides Module16CargoTests: a pickup confirmed on Pag_PickupConfirmation
// (quantity and package type typed in the event's row) is stored; a pickup request's special instructions typed on
// Pag_PickupRequest are kept and the request is sent; a package of a cargo order scanned on Pag_ScanCargoOrder is kept
// and shown scanned; a cargo order's print button opens Pop_GenerateCargoOrderReport, which prints the cargo order; a
// new cargo order closed on its page is closed; a port entry line picked for a new cargo order is added to it; a stored
// cargo release's driver, carrier and currency changed on its page are kept; the cargo release search by part or by
// invoice lists only the releases that hold them, and by supplier only the releases with a line of that supplier; an
// authorized cargo release line takes the carrier picked on Pag_CarrierRelease, with its pickup request.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module16CargoJobsTests
    {
        /// <summary>
        /// Shared fixture from the "Site" collection; each test makes its own SiteClient on it.
        /// </summary>
        readonly SiteFixture site;

        public Module16CargoJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Runs one statement on a new connection and returns ExecuteScalar's result: the first
        /// column of the first row, or null for no row or for DELETE and UPDATE.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns the full postback name that ends in $id, taken from a __doPostBack call whose
        /// quotes are HTML-encoded as &amp;#39;. For example, a grid button yields grdX$ctl02$id.
        /// The first match wins, and an empty string comes back when there is none.
        /// </summary>
        static string PostBackTarget(string html, string id)
        {
            return Regex.Match(html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value;
        }

        [Fact]
        public void APickupIsConfirmed()
        {
            // Clears confirmations for both seeded packages so the rows read below come from this
            // run.
            Scalar("DELETE FROM ST_PickupConfirmation WHERE IdPreBLPackage IN (9003, 9004)");
            // English culture, so the package type option reads Box and can be matched by its
            // text.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_PickupConfirmation.aspx");
            // Edit opens the event's row, Update saves the typed row, and Confirm then stores the
            // confirmation. Skipping a step leaves nothing stored.
            c.Post(new Dictionary<string, string> { { "btnEdit", "" } });
            string box = Regex.Match(c.Html, "<option value=\"(\\d+)\">Box<").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "txtConfirmation", "2026-12-15" }, { "txtQtyPackConfirmation", "80" }, { "ddlPackageType", box }, { "btnUpdate", "" } });
            c.Post(new Dictionary<string, string> { { "btnConfirm", "" } });
            Assert.Equal(80, Convert.ToInt32(Scalar("SELECT ConfirmedQty FROM ST_PickupConfirmation WHERE IdPreBLPackage = 9003 AND IdPickupRequest = 9101")));
            // Compared as strings, because box is the option value text taken from the page.
            Assert.Equal(box, Scalar("SELECT IdPackTypeConfirmed FROM ST_PickupConfirmation WHERE IdPreBLPackage = 9003").ToString());
        }

        [Fact]
        public void APickupRequestsInstructionsAreKeptAndItIsSent()
        {
            // Resets the request so the stored instructions and the Sent flag can only come from
            // this run.
            Scalar("UPDATE ST_PickupRequest SET SpecialInstructions = NULL, Sent = 0 WHERE IdPickupRequest = 9102");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_PickupRequest.aspx");
            // The grid's add-instructions and update buttons are postback links, not posted
            // buttons. Their generated names are read from the page each time.
            c.Post(new Dictionary<string, string>(), PostBackTarget(c.Html, "btnAddInstructions"));
            c.Post(new Dictionary<string, string> { { "txtInstructions", "Recoger en puerta 5" } }, PostBackTarget(c.Html, "btnUpdate"));
            Assert.Equal("Recoger en puerta 5", Scalar("SELECT SpecialInstructions FROM ST_PickupRequest WHERE IdPickupRequest = 9102"));
            Assert.Contains("Recoger en puerta 5", c.Html);
            c.Post(new Dictionary<string, string> { { "btnSend", "" } });
            Assert.True(Convert.ToBoolean(Scalar("SELECT Sent FROM ST_PickupRequest WHERE IdPickupRequest = 9102")));
        }

        [Fact]
        public void ACargoOrdersPackageIsScanned()
        {
            // Removes an earlier scan of the same package so the count can expect 1.
            Scalar("DELETE FROM ST_CargoOrderScan WHERE IdCargoOrder = 1 AND IdPortEntryDetail = 2 AND NoBulto = 1");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ScanCargoOrder.aspx");
            // The autocomplete's hidden id picks cargo order 1 with no typing in the visible box.
            c.Post(new Dictionary<string, string> { { "hdfIdcargoOrderAutoComplete", "1" }, { "btnSelectCargoOrder", "" } });
            Assert.Contains("EXP-7002", c.Html);
            // The scanned text 2-2-1 is stored as port entry detail 2, item 2 and package number
            // 1.
            c.Post(new Dictionary<string, string> { { "txtScannedItem", "2-2-1" }, { "btnScannedItem", "" } });
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ST_CargoOrderScan WHERE IdCargoOrder = 1 AND IdPortEntryDetail = 2 AND Item = 2 AND NoBulto = 1")));
            // The row's scanned label must read True after the scan.
            Assert.Matches("lblBultoEsc[^>]*>True<", c.Html);
        }

        [Fact]
        public void ACargoOrderIsPrinted()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=E&Id=1");
            c.Post(new Dictionary<string, string> { { "btnImprimir", "" } });
            // Print does not print directly: it puts the popup's URL, with Id and OT taken from
            // the page's own query string, into the response.
            Assert.Contains("Pop_GenerateCargoOrderReport.aspx?Id=1&OT=E", c.Html);
            c.Get("/WEB/Forms/Pop_GenerateCargoOrderReport.aspx?Id=1&OT=E");
            c.Post(new Dictionary<string, string> { { "cblTiposDocumentos$0", "CO" }, { "btnContinuar", "" } });
            Assert.Matches("ImpresionDocumentos.aspx\\?Tipo(=|\\\\u003d)COR", c.Html);
            // The document endpoint must return a body that starts with the PDF signature %PDF.
            Assert.StartsWith("%PDF", c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=COR&Format=1&Id=1&OT=E"));
        }

        /// <summary>
        /// Creates a cargo order and returns its id. The office is validated first, then the header
        /// is applied. The row is found by the operator name, so callers pass a name unique to the
        /// run. The page is reopened with the id so later posts act on that order.
        /// </summary>
        static int NewCargoOrder(SiteClient c, string operador)
        {
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1");
            c.Post(new Dictionary<string, string> { { "txtOficina", "PLANTA01" }, { "txtIdOficina", "9003" }, { "btnOficina", "x" } });
            c.Post(new Dictionary<string, string> { { "txtOperador", operador }, { "txtNumeroTalonGuia", "G-C16" }, { "txtFecha", "15/12/2026" },
                                                         { "ddlTipoFlete", "1" }, { "ddlTipoTransporte", "1" }, { "ddlMonedaFlete", "1901" }, { "txtCostoFlete", "1500" },
                                                         { "rdlFacturarA", "C" }, { "rdlEntregarA", "A" }, { "btnAplicar", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdCargoOrder FROM CargoOrder WHERE Operator = '" + operador + "'"));
            c.Get("/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1&Id=" + id);
            return id;
        }

        [Fact]
        public void ANewCargoOrderIsClosed()
        {
            var c = new SiteClient(site);
            // Ticks modulo 100000000 gives a suffix of up to eight digits, such as Operador
            // C12345678, keeping the operator unique across runs.
            int id = NewCargoOrder(c, "Operador C" + DateTime.Now.Ticks % 100000000);
            c.Post(new Dictionary<string, string> { { "btnCerrar", "" } });
            // Closing sets the order's status to C.
            Assert.Equal("C", Scalar("SELECT Status FROM CargoOrder WHERE IdCargoOrder = " + id));
        }

        [Fact]
        public void APortEntryLineIsAddedToACargoOrder()
        {
            // Removes the port entry line from any cargo order an earlier run added it to.
            Scalar("DELETE FROM CargoOrderDetail WHERE IdPortEntryDetail = 1601");
            var c = new SiteClient(site);
            int id = NewCargoOrder(c, "Operador L" + DateTime.Now.Ticks % 100000000);
            c.Post(new Dictionary<string, string> { { "btnAddEntryDetail", "" } });
            // Picks the one table row holding PE-1601/1. The tempered (?!</tr>) keeps the match
            // inside a single row, and Singleline lets it cross line breaks.
            string row = Regex.Match(c.Html, "<tr>(?:(?!</tr>).)*PE-1601/1(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
            string check = Regex.Match(row, "name=\"([^\"]*chkSeleccion)\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { check, "on" }, { "btnApplyEntryDetail", "" } });
            // The added line is stored with 3 packages.
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT Bultos FROM CargoOrderDetail WHERE IdCargoOrder = " + id + " AND IdPortEntryDetail = 1601")));
            Assert.Contains("PE-1601", c.Html);
        }

        [Fact]
        public void ACargoReleaseIsChanged()
        {
            // A driver name unique to the run proves the stored value came from this post.
            string driver = "Chofer T" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?idCargoRelease=9001");
            // The carrier autocomplete posts its text and its hidden id. The stored
            // IdTransportSupplier is checked against the hidden 9003.
            c.Post(new Dictionary<string, string> { { "txtCarrier$txtAutoCompleteAdd", "TRANS001 - Transportes Rápidos, S.A. de C.V." }, { "txtCarrier$hfdId", "9003" },
                                                         { "ddlCurrency", "1901" }, { "txtDriver", driver }, { "btnApply", "x" } });
            Assert.Equal(driver, Scalar("SELECT Driver FROM CargoRelease WHERE IdCargoRelease = 9001"));
            Assert.Equal(9003, Convert.ToInt32(Scalar("SELECT IdTransportSupplier FROM CargoRelease WHERE IdCargoRelease = 9001")));
            // The release is reopened to show the driver as read back from storage.
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?idCargoRelease=9001");
            Assert.Contains(driver, c.Html);
        }

        [Fact]
        public void TheCargoReleaseSearchByPartInvoiceOrSupplierListsOnlyTheReleasesHoldingThem()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            // The part button resolves the typed part before Search. Each search starts from a
            // fresh page so earlier filters do not carry over.
            c.Post(new Dictionary<string, string> { { "txtPart", "MP-901" }, { "btnPartNumber", "" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "" } });
            Assert.Contains("CR-16901", c.Html);
            Assert.DoesNotContain("CR-53900", c.Html);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            c.Post(new Dictionary<string, string> { { "txtInvoice", "FAC-53900" }, { "btnSearch", "" } });
            Assert.Contains("CR-53901", c.Html);
            Assert.DoesNotContain("CR-16901", c.Html);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplier", "PROV001" }, { "btnSupplier", "" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "" } });
            Assert.Contains("CR-16901", c.Html);
            Assert.DoesNotContain("CR-54800", c.Html);
            c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
            // With the other supplier, CR-16901 must drop out, proving that the supplier filter
            // excludes as well as includes.
            c.Post(new Dictionary<string, string> { { "txtSupplier", "PROV002" }, { "btnSupplier", "" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "" } });
            Assert.DoesNotContain("CR-16901", c.Html);
        }

        // #215 item 10: a new cargo release's two lines wait for their authorization (status P, where they were stored "A"),
        // and the closed release's Authorize authorizes them with their date, which Pag_CarrierRelease asks of a line
        [Fact]
        public void ANewCargoReleasesLinesAreAuthorized()
        {
            // A release number unique to the run, used below to find the new row.
            string number = "CR-A" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?TipoOperacion=1");
            // Location and destination are each validated, and the container is added, before
            // Apply stores the release.
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "x" } });
            c.Post(new Dictionary<string, string> { { "txtDestination", "NLD01" }, { "btnDestination", "x" } });
            c.Post(new Dictionary<string, string> { { "ddlEquipmentTypeDlg", "10311" }, { "grdtxtContainers", "TRLR1601" }, { "btnAddContainers", "x" } });
            c.Post(new Dictionary<string, string> { { "txtCarrier$txtAutoCompleteAdd", "TRANS001 / Transportes Rapidos" }, { "txtCarrier$hfdId", "9003" },
                { "txtCargoReleaseNumber", number }, { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdCargoRelease FROM CargoRelease WHERE Number = '" + number + "'"));

            // The merchandise popup gets its own client and takes the location and the release
            // from its query string.
            var m = new SiteClient(site);
            m.Get("/WEB/Forms/Pop_SearchMerchandizeCargoRelease.aspx?IdLocation=9003&IdCargoRelease=" + id);
            m.Post(new Dictionary<string, string> { { "btnSearch", "x" } });
            var lines = new Dictionary<string, string> { { "btnAdd", "x" } }; // to the release's destination, the one the list holds
            // Matches only grid rows ctl02 and ctl03, the first two data rows. Each gets its add
            // box ticked and a quantity of 1, so exactly two lines are added.
            foreach (Match row in Regex.Matches(m.Html, "name=\"([^\"]*grdWithoutMerchandise\\$ctl0[23]\\$)ckbAdd\""))
            {
                lines[row.Groups[1].Value + "ckbAdd"] = "on";
                lines[row.Groups[1].Value + "txtQuantity"] = "1";
            }
            m.Post(lines);
            // GROUP_CONCAT joins both lines' statuses, so P,P means two lines and both waiting.
            Assert.Equal("P,P", Scalar("SELECT GROUP_CONCAT(Status) FROM CargoReleaseDetail WHERE IdCargoRelease = " + id));

            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?idCargoRelease=" + id);
            // The release is closed and then reloaded, so the authorize check boxes are on the
            // page that is read.
            c.Post(new Dictionary<string, string> { { "btnCloseCargoRelease", "x" } });
            c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?idCargoRelease=" + id);
            var authorize = new Dictionary<string, string> { { "btnAuthorize", "x" } };
            // Every authorize box on the page is ticked.
            foreach (Match check in Regex.Matches(c.Html, "name=\"([^\"]*chkAuthorized)\"")) authorize[check.Groups[1].Value] = "on";
            c.Post(authorize);
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CargoReleaseDetail WHERE IdCargoRelease = " + id + " AND Status = 'A' AND DateAuthorized IS NOT NULL")));
        }

        // A carrier chosen on Pag_CarrierRelease (cargo release) for an authorized cargo release line, ticked and applied, is stored on the line with its pickup request, whose popup opens.
        [Fact]
        public void ACarrierIsGivenToAnAuthorizedCargoReleaseLine()
        {
            // Deletes any pickup request, with its details, tied to this line, so the query below
            // finds only the one this test creates.
            Scalar("DELETE q, qd FROM ST_PickupRequest q JOIN ST_PickupRequestDetail qd ON qd.IdPickupRequest = q.IdPickupRequest WHERE qd.IdCargoReleaseDetail = 54900");
            // Puts the line back to authorized with no carrier, whatever an earlier run left on
            // it.
            Scalar("UPDATE CargoReleaseDetail SET Status = 'A', DateAuthorized = NOW(), Authorized = 'admin', IdCarrier = NULL WHERE IdCargoReleaseDetail = 54900");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CarrierRelease.aspx");
            // The pickup type is posted back on its own before the filter is applied.
            c.Post(new Dictionary<string, string> { { "rblPickupType", "Warehouse" } }, "rblPickupType");
            c.Post(new Dictionary<string, string> { { "btnApplyFilterCargoRelease", "" } });
            // Isolates the table row holding CR-54900 as exact cell text, with the same single-row
            // technique as above.
            string row = Regex.Match(c.Html, "<tr[^>]*>(?:(?!</tr>).)*>CR-54900<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
            Assert.DoesNotContain("La liberación no está autorizada.", row);
            string carrier = Regex.Match(row, "<select name=\"([^\"]*cmbSelectCarrierCargoRelease)\"").Groups[1].Value;
            string check = Regex.Match(row, "name=\"([^\"]*CheckBoxSelect)\"").Groups[1].Value;
            // The row's first select must not be disabled, or the carrier picked below could not
            // be posted.
            Assert.DoesNotContain("disabled", Regex.Match(row, "<select[^>]*>").Value);
            c.Post(new Dictionary<string, string> { { carrier, "9003" }, { check, "on" }, { "ButtonApplyCargoRelease", "" } });
            Assert.Equal(9003, Convert.ToInt32(Scalar("SELECT IdCarrier FROM CargoReleaseDetail WHERE IdCargoReleaseDetail = 54900")));
            // Only the active pickup request is read. It must carry the carrier just chosen.
            Assert.Equal(9003, Convert.ToInt32(Scalar("SELECT q.IdCarrier FROM ST_PickupRequest q JOIN ST_PickupRequestDetail qd ON qd.IdPickupRequest = q.IdPickupRequest WHERE qd.IdCargoReleaseDetail = 54900 AND q.Active = 1")));
            Assert.Contains("Pop_PickupRequest.aspx?", c.Html);
            Scalar("DELETE q, qd FROM ST_PickupRequest q JOIN ST_PickupRequestDetail qd ON qd.IdPickupRequest = q.IdPickupRequest WHERE qd.IdCargoReleaseDetail = 54900");
        }

        // Pag_SearchCargoRelease by a typed customer: the customer's button fills the customer alone, and the search lists its releases, by the header or by a line (CR-54800)
        [Fact]
        public void TheCargoReleaseSearchByATypedCustomerListsThatCustomersReleases()
        {
            // Gives release 54600 a header customer for this test. The finally block clears it
            // again even when an assertion fails.
            Scalar("UPDATE CargoRelease SET IdCustomer = 901 WHERE IdCargoRelease = 54600");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_SearchCargoRelease.aspx");
                c.Post(new Dictionary<string, string> { { "txtCustomer", "CL901" }, { "btnCustomer", "" } });
                Assert.Contains("Cliente Norte", c.Html);
                // The customer button must not put the customer number into the supplier box.
                Assert.DoesNotMatch("name=\"[^\"]*txtSupplier\"[^>]*value=\"CL901\"", c.Html);
                c.Post(new Dictionary<string, string> { { "btnSearch", "" } });
                Assert.Contains("Pag_AddCargoRelease.aspx?idCargoRelease=54600", c.Html);
                Assert.Contains("Pag_AddCargoRelease.aspx?idCargoRelease=54800", c.Html); // a line of that customer's, none on the header
                Assert.DoesNotContain("CR-16901", c.Html);
            }
            finally
            {
                Scalar("UPDATE CargoRelease SET IdCustomer = NULL WHERE IdCargoRelease = 54600");
            }
        }
    }
}
