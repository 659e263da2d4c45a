// Module 13 (shipments, shipping notices, clearance and port entry) through the running site: a shipping notice typed
// into Pag_AddShippingNotice is stored with the next folio and found by Pag_SearchShipping_Notice; a shipment typed into
// Pag_Shipment is stored and shown again; a shipment dated after today gets the page's own message and is not stored;
// Pag_SearchShipmentTrafico by an order lists only the shipments whose invoices carry it;
// the seeded shipment TR-0001 found in Pag_CustomsClearance is cleared on the date picked (its remittance under the DODA
// that covers its pedimento); a partial
// shipment built in Pop_PartialShipments from pedimento 603's items is stored, found in Pag_SearchShipment and reopened;
// a partial shipment deleted in Pop_PartialShipments is gone with its items (the search page shown), while one sent to
// its customs broker (an ITN process kept) is not deleted.
// Pag_SearchShipping_Notice by a sales order picked from its lookup lists only the notice whose lines carry the order.
// A line added to a shipping notice by its sales order line stores the order, part and line number.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// The "Site" collection puts these tests in xUnit's shared collection, so they run one after
    /// another with the other classes in it and receive the same SiteFixture; they read and change
    /// the same seeded rows.
    /// </summary>
    [Collection("Site")]
    public class Module13ShipmentsTests
    {
        readonly SiteFixture site;

        /// <summary>
        /// xUnit hands in the collection's SiteFixture; each test builds new SiteClient objects
        /// from it rather than keeping one in a field.
        /// </summary>
        public Module13ShipmentsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Scalar runs one SQL statement on a new connection to SiteFixture.Db and returns the
        /// first column of the first row, or null when there is no row; the tests use it both for
        /// setup DELETE/INSERT statements, whose result they ignore, and for reading back what the
        /// pages stored.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                // The using blocks close the command and connection on return, and no transaction
                // is opened here, so nothing is held between calls.
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AShippingNoticeIsStoredAndFound()
        {
            // Removing any notice left by an earlier run keeps the folio lookup below tied to the
            // notice this run stores, since Scalar would take only the first of several matching
            // rows.
            Scalar("DELETE FROM ST_ShippingNotice WHERE EntryNumber = 'EN-T13-01'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddShippingNotice.aspx");
            // The destination autocomplete is posted both as its visible text and as its hidden
            // id, and the date as both its typed text and its ISO value.
            c.Post(new Dictionary<string, string> {
                { "txtDateFrom", "11/12/2026" }, { "dteInitialDate", "2026-12-11" },
                { "txtDestination$txtAutoCompleteAdd", "Planta Monterrey" }, { "txtDestination$hfdId", "1" },
                { "txtEntryNumber", "EN-T13-01" }, { "txtComment", "Aviso de prueba" }, { "btnApply", "" } });
            // The folio is never typed; it is read back from the stored row and then looked for
            // both in the reopened page and in the search results.
            string folio = (string)Scalar("SELECT Folio FROM ST_ShippingNotice WHERE EntryNumber = 'EN-T13-01'");
            Assert.NotNull(folio);
            // Convert.ToInt32 is needed because Assert.Equal on a raw object would compare a boxed
            // int against whatever integer type the connector returns, and 1 would not equal a
            // boxed long 1.
            Assert.Equal(1, System.Convert.ToInt32(Scalar("SELECT IdCustomer FROM ST_ShippingNotice WHERE EntryNumber = 'EN-T13-01'")));
            // The client's URL now carries IdShippingNotice=, so after Apply the page moved on to
            // the stored notice.
            Assert.Contains("IdShippingNotice=", c.Url);
            Assert.Contains("value=\"" + folio + "\"", c.Html);

            // The search starts from a new client and a fresh GET, so none of the entry page's
            // posted fields go along with it.
            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchShipping_Notice.aspx");
            s.Post(new Dictionary<string, string> { { "txtEntryNumber", "EN-T13-01" }, { "btnSearch", "" } });
            Assert.Contains(">" + folio + "</a>", s.Html);
        }

        /// <summary>
        /// Error returns the HTML-decoded text of the page's lblError span, or the current URL when
        /// no such span is found; used as an assertion message, it tells either why a save was
        /// refused or where the client ended up.
        /// </summary>
        static string Error(SiteClient c)
        {
            // The capture stops at the first '<', so a message that contains markup is cut at that
            // tag.
            var m = System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"ctl00_ContentPlaceHolder1_lblError\"[^>]*>([^<]*)<");
            return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : c.Url;
        }

        /// <summary>
        /// TypeShipment fills Pag_Shipment in the en-US culture, so "01/01/2026" is read
        /// month-first. It sends the tracking number, the typed date with its ISO calendar value,
        /// and a fixed customs broker and office (text plus hidden id), presses Aplicar, and
        /// returns the client wherever that post leaves it.
        /// </summary>
        static SiteClient TypeShipment(SiteFixture site, string tracking, string date, string calendar)
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_Shipment.aspx");
            c.Post(new Dictionary<string, string> {
                { "ctl00$ContentPlaceHolder1$txtTrackingNumber", tracking }, { "ctl00$ContentPlaceHolder1$txtFecha", date },
                { "ctl00$ContentPlaceHolder1$calCreatedDate", calendar }, { "txtCustomsBroker", "3001" }, { "hdnIdCustomsBroker", "1" },
                { "txtOffice", "Planta Monterrey" }, { "hdnIdOffice", "1" }, { "btnAplicar", "" } });
            return c;
        }

        [Fact]
        public void AShipmentIsStoredAndShown()
        {
            // Without this cleanup, a row left by an earlier run would satisfy the lookups below
            // even if this save failed.
            Scalar("DELETE FROM ST_ShipmentTrafico WHERE TrackingNumber = 'TR-T13-01'");
            var c = TypeShipment(site, "TR-T13-01", "01/01/2026", "2026-01-01");
            // The first check only asks whether a row exists and carries Error(c) as its message,
            // so a refused save reports the page's own text before the value itself is compared.
            Assert.True(Scalar("SELECT OperationType FROM ST_ShipmentTrafico WHERE TrackingNumber = 'TR-T13-01'") != null, Error(c));
            Assert.Equal("I", Scalar("SELECT OperationType FROM ST_ShipmentTrafico WHERE TrackingNumber = 'TR-T13-01'"));
            // After saving, the URL carries the new shipment's Id and the reopened form shows the
            // tracking number again.
            Assert.Contains("Pag_Shipment.aspx?Id=", c.Url);
            Assert.Contains("value=\"TR-T13-01\"", c.Html);
        }

        [Fact]
        public void AShipmentDatedAfterTodayIsRefused()
        {
            // 2099 lies after any run date. No cleanup comes first, so the zero count below also
            // shows that no earlier run stored TR-T13-02.
            var c = TypeShipment(site, "TR-T13-02", "01/01/2099", "2099-01-01");
            Assert.Contains("later than today", Error(c)); // CreatedDateCantBePastToday, as the page's culture words it
            // COUNT(*) is converted to Int64 and compared with 0L, since comparing the raw boxed
            // value with 0L would fail on a type mismatch.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ShipmentTrafico WHERE TrackingNumber = 'TR-T13-02'")));
        }

        [Fact]
        public void TheTrafficSearchByOrderListsOnlyItsShipments()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchShipmentTrafico.aspx");
            // Rows are matched on whole <td> cells, so a tracking number merely containing TR-0001
            // would not satisfy the checks.
            c.Post(new Dictionary<string, string> { { "txtOrdenCompraVenta", "PO-1002" }, { "btnSearch", "" } });
            Assert.Contains("<td>TR-13001</td>", c.Html); // the seeded shipments carrying order PO-1002: TR-13001 and TR-0001
            Assert.Contains("<td>TR-0001</td>", c.Html);
            Assert.DoesNotContain("<td>TR-54000</td>", c.Html); // order PO-1001's
        }

        [Fact]
        public void AShipmentsRemittanceIsCleared()
        {
            // Both the remesa 10301 and the DODA 401 clearance rows are removed, so the row read
            // back below is the one this post wrote.
            Scalar("DELETE FROM ST_Desaduanamiento WHERE IdRemesa = 10301 OR IdDODA = 401");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CustomsClearance.aspx");
            c.Post(new Dictionary<string, string> { { "txtNumeroTrafico", "TR-0001" }, { "btnSearch", "" } });
            Assert.Contains("$ctl01$chkSeleccion\"", c.Html); // the row of the DODA that covers the remesa's pedimento (its ids are hidden cells the page reads)
            // The checkbox of the first grid row (ctl01) is ticked and the date is typed
            // day-first: 10/12/2026 is stored as 10 December 2026.
            c.Post(new Dictionary<string, string> { { "ctl01$chkSeleccion", "on" }, { "txtFechaDesaduanamientoDlg", "10/12/2026" }, { "btnApply", "" } });
            // The stored DATETIME is formatted to its date alone; the page then shows the same
            // value back with a 00:00 time.
            Assert.Equal("2026-12-10", ((System.DateTime)Scalar("SELECT FechaDesaduanamiento FROM ST_Desaduanamiento WHERE IdDODA = 401")).ToString("yyyy-MM-dd"));
            Assert.Contains("value=\"10/12/2026 00:00\"", c.Html);
        }
        [Fact]
        public void APartialShipmentIsBuiltFoundAndReopened()
        {
            Scalar("DELETE FROM ST_PartialShipmentDetail WHERE IdDetallePrepedimento IN (603, 604)");
            Scalar("DELETE FROM ST_PartialShipment WHERE PlateNumber = 'PLT-T13-01'");
            var c = new SiteClient(site);
            // A new partial shipment is opened with Compra=1, the same value the stored row is
            // matched on below.
            c.Get("/Web/Forms/Pop_PartialShipments.aspx?Nuevo=1&Compra=1");
            c.Post(new Dictionary<string, string> { { "rblCreatedBy", "P" }, { "btnContinueCB", "" } });
            // The pedimento is posted as its hidden id 603 together with its visible number, as
            // the lookup would fill them.
            c.Post(new Dictionary<string, string> { { "hdfAcIdPedimento", "603" }, { "acPedimento", "6000603" }, { "btnPedimento", "" } });
            // Two grid rows, ctl02 and ctl03, are ticked along with the vehicle data, which is why
            // two detail rows are expected below.
            c.Post(new Dictionary<string, string> { { "ctl02$grdchkActive", "on" }, { "ctl03$grdchkActive", "on" },
                { "txtPlateNumber", "PLT-T13-01" }, { "txtVehicleModel", "Kenworth T680" }, { "txtSerieNo", "SN-T13" }, { "btnApply", "" } });
            // The row is found by plate together with Compra = 1 and CreatedBy = 'P', so the
            // choices made in the earlier posts are checked as well; id stays an object and is
            // pasted into the later SQL.
            object id = Scalar("SELECT IdPartialShipment FROM ST_PartialShipment WHERE PlateNumber = 'PLT-T13-01' AND Compra = 1 AND CreatedBy = 'P'");
            Assert.True(id != null, Error(c));
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartialShipmentDetail WHERE IdPartialShipment = " + id)));

            var s = new SiteClient(site);
            s.Get("/Web/Forms/Pag_SearchShipment.aspx?Compra=1");
            s.Post(new Dictionary<string, string> { { "txtPlateNumber", "PLT-T13-01" }, { "btnSearch", "" } });
            Assert.Contains("PLT-T13-01", s.Html);
            // The grid's row selection is posted as the command "select|IdPartialShipment=<id>";
            // the page then opens the popup for that id, which shows the plate and the pedimento
            // line's item description.
            s.Post(new Dictionary<string, string> { { "grdPartialShipment", "select|IdPartialShipment=" + id } });
            Assert.Contains("Pop_PartialShipments.aspx?IdPartialShipment=" + id, s.Url);
            Assert.Contains("value=\"PLT-T13-01\"", s.Html);
            Assert.Contains("Tornillo hexagonal 1/4", s.Html);
        }

        [Fact]
        public void APartialShipmentIsDeletedUnlessSentToItsBroker()
        {
            // Details and ITN processes are found by joining on their parent's plate, so they must
            // go before the partial shipments; deleting the parents first would leave these rows
            // out of reach of the queries.
            Scalar("DELETE d FROM ST_PartialShipmentDetail d JOIN ST_PartialShipment p ON p.IdPartialShipment = d.IdPartialShipment WHERE p.PlateNumber IN ('PLT-T13-D1', 'PLT-T13-D2')");
            Scalar("DELETE i FROM ST_ITNProcess i JOIN ST_PartialShipment p ON p.IdPartialShipment = i.IdPartialShipment WHERE p.PlateNumber IN ('PLT-T13-D1', 'PLT-T13-D2')");
            Scalar("DELETE FROM ST_PartialShipment WHERE PlateNumber IN ('PLT-T13-D1', 'PLT-T13-D2')");
            // D1 gets one detail row and no ITN status; D2 below gets ITNStatus 3 and an ITN
            // process row, so the two differ only in having been sent.
            Scalar("INSERT INTO ST_PartialShipment (IdCompania, ShipmentNumber, PlateNumber, Compra, CreatedDate) VALUES (1, 1391, 'PLT-T13-D1', 0, NOW())");
            // An INSERT gives Scalar no row to return, so the generated id is read back by plate.
            object id = Scalar("SELECT IdPartialShipment FROM ST_PartialShipment WHERE PlateNumber = 'PLT-T13-D1'");
            Scalar("INSERT INTO ST_PartialShipmentDetail (IdPartialShipment, IdPrepedimento, IdDetallePrepedimento, Item, CantidadUMC) VALUES (" + id + ", 603, 603, 1, 5)");
            // sent to the broker: its MAINX30 file kept as an ITN process, ITN status 3 (sent)
            Scalar("INSERT INTO ST_PartialShipment (IdCompania, ShipmentNumber, PlateNumber, ITNStatus, Compra, CreatedDate) VALUES (1, 1392, 'PLT-T13-D2', 3, 0, NOW())");
            object sent = Scalar("SELECT IdPartialShipment FROM ST_PartialShipment WHERE PlateNumber = 'PLT-T13-D2'");
            Scalar("INSERT INTO ST_ITNProcess (IdPartialShipment, Mainx30Text) VALUES (" + sent + ", 'MF01')");

            var c = new SiteClient(site);
            c.Get("/Web/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + id);
            Assert.Contains("value=\"PLT-T13-D1\"", c.Html);
            c.Post(new Dictionary<string, string> { { "btnDelete", "" } });
            // Deleting D1 leads to the search page, and neither the header nor its detail row
            // remains.
            Assert.Contains("Pag_SearchShipment.aspx", c.Url);
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartialShipment WHERE IdPartialShipment = " + id)));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartialShipmentDetail WHERE IdPartialShipment = " + id)));

            // The same delete on D2 leaves the client on D2's popup, and its row is still stored.
            c.Get("/Web/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + sent);
            c.Post(new Dictionary<string, string> { { "btnDelete", "" } });
            Assert.Contains("Pop_PartialShipments.aspx?IdPartialShipment=" + sent, c.Url);
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartialShipment WHERE IdPartialShipment = " + sent)));
        }

        [Fact]
        public void ANoticeOfSoldLinesMakesItsSalesInvoice()
        {
            // Invoice lines are removed before their invoices because they are found by joining on
            // the invoice's notice id.
            Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.IdShippingNotice = 13901");
            Scalar("DELETE FROM Factura WHERE IdShippingNotice = 13901");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddShippingNotice.aspx?IdShippingNotice=13901");
            // A single post of btnCreateInvoiceFromSNO on notice 13901 is enough; the page answers
            // with a script call that opens the invoice it created.
            c.Post(new Dictionary<string, string> { { "btnCreateInvoiceFromSNO", "" } });
            Assert.Contains("openCreatedInvoiceFromShippingNotice(", c.Html);
            // Exactly one invoice must exist for the notice, for customer 901, with a number
            // starting "FV13-", and it must have one line for part 13901 with a quantity of 8.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE IdShippingNotice = 13901 AND IdCliente = 901 AND NumeroFactura LIKE 'FV13-%'")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.IdShippingNotice = 13901 AND d.IdParte = 13901 AND d.CantidadUMC = 8")));
        }

        [Fact]
        public void TheManualInvoicePopupOfANoticeStoresItsInvoiceWithItsLines()
        {
            Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.IdShippingNotice = 54600");
            Scalar("DELETE FROM Factura WHERE IdShippingNotice = 54600");
            var c = new SiteClient(site);
            // MasterType=pop opens the invoice page as the popup for notice 54600, and it already
            // shows a 1.000000 value before anything is posted.
            c.Get("/WEB/Forms/Pag_AddSaleInvoice.aspx?MasterType=pop&IdShippingNotice=54600");
            Assert.Contains("value=\"1.000000\"", c.Html);
            // Only the invoice number, the payment terms id and the Incoterm id are typed;
            // btnApply is sent with the value "OK".
            c.Post(new Dictionary<string, string> { { "txtInvoiceNumber", "FV-SNO-T13" }, { "cmbPaymentTerms", "10301" }, { "cmbIncoterm", "27542" }, { "btnApply", "OK" } });
            // The header must carry the notice's customer 901, be active, store the login 'admin',
            // and keep the posted Incoterm and payment terms.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE NumeroFactura = 'FV-SNO-T13' AND IdShippingNotice = 54600 AND IdCliente = 901 AND Activo = 1 AND Login = 'admin' AND IdIncoterm = 27542 AND IdFormaPago = 10301")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.NumeroFactura = 'FV-SNO-T13' AND d.IdParte = 54100 AND d.CantidadUMC = 5")));
        }

        [Fact]
        public void TheTrafficSearchOfExportsListsTheExportShipments()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchShipmentTrafico.aspx");
            // Only "O" is picked, and the post's second argument names rblOperationType, before
            // any search is made.
            c.Post(new Dictionary<string, string> { { "rblOperationType", "O" } }, "rblOperationType");
            // the page's own "O" (exports): the supplier is the company
            Assert.Contains("value=\"SupplyTrack Demo", System.Text.RegularExpressions.Regex.Match(c.Html, "<input[^>]*txtAutoProveedor_txtAutoCompleteAdd[^>]*>").Value);
            c.Post(new Dictionary<string, string> { { "btnSearch", "" } });
            Assert.Contains("<td>TR-0002</td>", c.Html); // the seeded export shipment (stored 'E'), with the company's invoice EXP-901
            Assert.DoesNotContain("<td>TR-0001</td>", c.Html); // an import
        }

        [Fact]
        public void TheShippingNoticeSearchByOrderListsOnlyItsNotice()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_SearchShipping_Notice.aspx");
            // Both dates are blanked and the status is set to All, so the order alone filters; its
            // hidden id is posted with the typed text, as the lookup would fill it.
            c.Post(new Dictionary<string, string> {
                { "txtDateFrom", "" }, { "txtDateTo", "" }, { "radStatus", "All" },
                { "txtSalesOrder$txtAutoCompleteAdd", "SO-2701" }, { "txtSalesOrder$hfdId", "13903" }, { "btnSearch", "" } });
            Assert.Contains(">0000002701</a>", c.Html);
            Assert.DoesNotContain(">0000013901</a>", c.Html);
            Assert.DoesNotContain(">0000054600</a>", c.Html);
        }


        [Fact]
        public void ALineAddedToAShippingNoticeStoresItsOrderPartAndLine()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddShippingNotice.aspx?IdShippingNotice=2");
            // Add detail looks the typed order and line up (GetIDSalesOrder, the order's lines, GetPartNumber) and evaluaHfdIDSO
            // asks for the line found before Update posts the grid's record with it: SO-10811's line 2 (10812, part 902)
            Assert.Contains("stPageMethod('GetIDSalesOrder'", c.Html);
            // These checks confirm that the page still carries the scripts its Add detail relies
            // on before the test posts the grid record itself.
            Assert.Contains("function evaluaHfdIDSO(", c.Html);
            // The grid's insert command is posted directly as "insert|" followed by the record's
            // fields, with IdSalesOrderDetail set to the line the scripts would find; TRK-T13-SND
            // marks the row so it can be read back.
            c.Post(new Dictionary<string, string> { { "grdResults", "insert|SKID=False&IdPackingListDetail=&Project=&CustomerPO=&CustomerInvoice="
                + "&IdSalesOrderDetail=10812&CarriersShippingInstructions=&TrackingNumber=TRK-T13-SND&Comments=&PackagePercentWeight="
                + "&QuantityShipped=100&QuantityOfBundles=&SKIDNumber=&QuantityBoxesPerSKID=&QuantityPiecesPerBox=&WeightPerBox=&TotalWeight="
                + "&SKIDHeight=&SKIDLength=&SKIDWidth=&QuantityRequest=120&PackingListNumber=" } });
            // The order 10811, part 902 and line number 2 were never posted; only the order line
            // id was, so the stored row proves the rest was filled in from it.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ShippingNoticeDetail WHERE TrackingNumber = 'TRK-T13-SND'"
                + " AND IdShippingNotice = 2 AND IdSalesOrder = 10811 AND IdSalesOrderDetail = 10812 AND IdParte = 902 AND LineNumber = 2")));
        }

        // a notice line's history column opens the line's changes
        [Fact]
        public void ANoticeLinesHistoryColumnOpensTheLinesHistory()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddShippingNotice.aspx?IdShippingNotice=2701");
            // The page is HTML-decoded before matching, and group 1 keeps the relative popup path
            // with its IdDetail.
            var popup = System.Text.RegularExpressions.Regex.Match(System.Net.WebUtility.HtmlDecode(c.Html), "window.open\\('(Pop_HistoryShippingNotice.aspx\\?IdDetail=\\d+)'").Groups[1].Value;
            Assert.Equal("Pop_HistoryShippingNotice.aspx?IdDetail=2701", popup);
            // The captured path is relative, so it is fetched under /WEB/Forms/.
            c.Get("/WEB/Forms/" + popup);
            Assert.Contains("Cantidad enviada: 50", c.Html);
        }

        // the traffic search by status lists only the shipments in it; Clear picks All again
        [Fact]
        public void TheTrafficSearchByStatusListsOnlyThoseShipments()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchShipmentTrafico.aspx");
            // Status 5 is picked alone, so only the shipments in that status may appear.
            c.Post(new Dictionary<string, string> { { "rblEstatus", "5" }, { "btnSearch", "" } });
            Assert.Contains("<td>TR-61302</td>", c.Html); // at its port of arrival (5)
            Assert.DoesNotContain("<td>TR-61301</td>", c.Html); // delivered (8)
            Assert.DoesNotContain("<td>TR-0001</td>", c.Html); // waiting for pick-up (1)
            c.Post(new Dictionary<string, string> { { "btnClear", "" } });
            // The pattern accepts either attribute order for the checked "0" option.
            Assert.Matches("value=\"0\" checked=\"checked\"|checked=\"checked\" value=\"0\"", c.Html);
        }

        // the search by shipping date reads the dates typed in the user's culture: in English 11/01/2026-11/30/2026 and in
        // Spanish 01/11/2026-30/11/2026 list the November notices 0000000001 (2 Nov) and 0000000002 (9 Nov) and no other;
        // in English 11/05/2026-12/01/2026 (5 Nov - 1 Dec) lists 0000000002 and 0000002701 (1 Dec, the last day whole)
        [Fact]
        public void TheShippingNoticeSearchByDateReadsTheDatesInTheUsersCulture()
        {
            // Each entry is a culture followed by the same November range written in that
            // culture's day/month order; each gets its own client, so the culture differs from
            // pass to pass.
            foreach (var typed in new[] { new[] { "en-US", "11/01/2026", "11/30/2026" }, new[] { "es-MX", "01/11/2026", "30/11/2026" } })
            {
                var c = new SiteClient(site, culture: typed[0]);
                c.Get("/WEB/Forms/Pag_SearchShipping_Notice.aspx");
                c.Post(new Dictionary<string, string> {
                    { "txtDateFrom", typed[1] }, { "txtDateTo", typed[2] }, { "radStatus", "All" }, { "btnSearch", "" } });
                Assert.Contains(">0000000001</a>", c.Html);
                Assert.Contains(">0000000002</a>", c.Html);
                Assert.DoesNotContain(">0000002701</a>", c.Html);
                Assert.DoesNotContain(">0000013901</a>", c.Html);
            }
            var e = new SiteClient(site, culture: "en-US");
            e.Get("/WEB/Forms/Pag_SearchShipping_Notice.aspx");
            e.Post(new Dictionary<string, string> {
                { "txtDateFrom", "11/05/2026" }, { "txtDateTo", "12/01/2026" }, { "radStatus", "All" }, { "btnSearch", "" } });
            Assert.DoesNotContain(">0000000001</a>", e.Html);
            Assert.Contains(">0000000002</a>", e.Html);
            Assert.Contains(">0000002701</a>", e.Html);
            // Notice 54600 falls outside 5 Nov - 1 Dec and must not be listed.
            Assert.DoesNotContain(">0000054600</a>", e.Html);
        }
    }
}
