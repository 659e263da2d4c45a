// Module 17 (warehouse and yard, WMS and YMS) through the running site: a yard reception typed into
// Pag_AddYMSReception at the yard location PATIO01 (11701) is stored with its transport and found by its receiver in
// Pag_SearchYMSReception, and an equipment in transit to it put at the yard's place A-01 is found there; a warehouse
// reception opened in Pag_WMSReception at ALM01 (11702) is stored, and the same number again at that location gets the
// page's own message; one is found by its number in Pag_SearchWMSReception (the menu's Consult) and opened from there; the pending packing list line of MP-902 is received into a reception
// (Pop_SearchReceptionMerchandise), placed at R01-N1 and part of it relocated to R01-N2 (Pag_WMSRelocation); the
// cross-dock popup lists the equipments ALM01 took in and placed nowhere, with their freight payment; a storage place typed into ALM01's
// WMS locations popup (where Ubicaciones opens it) with one of the location's statuses is stored.
// Pag_SearchYMSReception's release and supplier filters list only the yard receptions whose packing list lines bill that release or come from that supplier.
// A warehouse reception a partner sends to WMSReceptionWS is stored; sent again under its number at that location it is refused.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Belongs to the xUnit collection "Site", so it shares one SiteFixture instance with the
    /// collection's other classes, and xUnit does not run these tests in parallel with them.
    /// </summary>
    [Collection("Site")]
    public class Module17WarehouseTests
    {
        /// <summary>
        /// The running site these tests drive through SiteClient; the last test also reads its
        /// BaseUrl for a raw SOAP call.
        /// </summary>
        readonly SiteFixture site;

        /// <summary>
        /// xUnit passes in the collection's shared fixture; the class keeps no other state between
        /// tests.
        /// </summary>
        public Module17WarehouseTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a fresh connection to SiteFixture.Db for each call and returns ExecuteScalar's
        /// result: the first column of the first row, or null when the statement returns no rows,
        /// as a DELETE or UPDATE does. Setup strings joined by semicolons run as one batch on that
        /// connection.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AYardReceptionIsStoredAndFound()
        {
            // Removes rows a previous run left behind, so the lookup below finds only this run's
            // reception and the count of the transport row can be exactly 1.
            Scalar("DELETE FROM ST_YMSInOut WHERE Identifier = 'TRK-T17'; DELETE FROM YMSReception WHERE Receiver = 'Vigilante T17'");
            var c = new SiteClient(site);
            // Each Post in these tests follows a Get of the same page and sends only the fields
            // named in its dictionary.
            c.Get("/WEB/Forms/Pag_AddYMSReception.aspx?IdLocation=11701");
            // The transport type posted as "2" is what the check below expects to find as
            // IdEquipment = 2, and TRK-T17 as the row's Identifier.
            c.Post(new Dictionary<string, string> {
                { "txtDriverName", "Chofer T17" }, { "txtReceivedData", "Vigilante T17" }, { "cmbGuardHouse", "11702" },
                { "txtComments", "Caja de prueba" }, { "ddlTypeTransport", "2" }, { "txtTransportIdentifier", "TRK-T17" },
                { "btnApply", "Apply" } });
            // Matches on receiver, driver and location together, so a reception another test
            // stores at the same location is not picked up.
            object id = Scalar("SELECT IdYMSReception FROM YMSReception WHERE Receiver = 'Vigilante T17' AND DriverName = 'Chofer T17' AND IdLocation = 11701");
            Assert.NotNull(id);
            // COUNT(*) comes back boxed, so Convert.ToInt64 makes it comparable with 1L.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_YMSInOut WHERE Identifier = 'TRK-T17' AND IdEquipment = 2 AND IdYMSReception = " + id)));

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
            // "T17" is only part of "Vigilante T17"; other T17 receptions may be listed too, and
            // the test only needs this one among them.
            s.Post(new Dictionary<string, string> { { "txtReceivedby", "T17" }, { "btnSearch", "Search" } });
            // Wrapping the id in > and < requires it as a whole cell's text, so an id of 5 would
            // not match inside 53701.
            Assert.Contains(">" + id + "<", s.Html);
            Assert.Contains("Chofer T17", s.Html);
        }

        [Fact]
        public void AnEquipmentInTransitIsPutAtAPlaceOfTheYardAndFoundThere()
        {
            // Deletes the packing list's detail rows and resets its ReceptionYMS flag, so packing
            // list 11703 is offered again as in transit.
            Scalar("DELETE FROM ST_YMSReceptionDetail WHERE IdPackingList = 11703; UPDATE ST_PackingList SET ReceptionYMS = 0 WHERE IdPackingList = 11703");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddYMSReception.aspx?IdLocation=11701");
            // Raises the postback from btnValidateAddEquipment with the packing list id in
            // __EVENTARGUMENT, the ASP.NET field that carries an event's argument.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "11703" } }, "btnValidateAddEquipment");
            Assert.Contains("CAJA-53-119", c.Html);
            // ddlYMSLocation names the yard place; 11703 here is a place id, while the same number
            // below in IdPackingList is the packing list.
            c.Post(new Dictionary<string, string> {
                { "txtDriverName", "Chofer T17B" }, { "txtReceivedData", "Vigilante T17B" }, { "cmbGuardHouse", "11701" },
                { "ddlTypeTransport", "2" }, { "txtTransportIdentifier", "TRK-T17B" }, { "ddlYMSLocation", "11703" }, { "btnApply", "Apply" } });
            // The join ties the stored detail row to this run's reception through its receiver and
            // location.
            object id = Scalar("SELECT d.IdYMSReception FROM ST_YMSReceptionDetail d JOIN YMSReception r ON r.IdYMSReception = d.IdYMSReception"
                + " WHERE d.IdPackingList = 11703 AND d.IdYMSLocation = 11703 AND r.IdLocation = 11701 AND r.Receiver = 'Vigilante T17B'");
            Assert.NotNull(id);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
            // Validates the location number first, and only then searches with one of its places
            // and the equipment number.
            s.Post(new Dictionary<string, string> { { "txtLocationNumber", "PATIO01" }, { "btnValidateLocation", "Validate" } });
            s.Post(new Dictionary<string, string> { { "cmbYMSLocation", "11703" }, { "txtEquipmentNumber", "CAJA-53-119" }, { "btnSearch", "Search" } });
            Assert.Contains(">" + id + "<", s.Html);
        }

        [Fact]
        public void AWarehouseReceptionIsOpenedOnceAtItsLocation()
        {
            // Clears the number so the first Apply creates a new reception rather than meeting the
            // duplicate check.
            Scalar("DELETE FROM Reception WHERE Number = 'REC-T17'");
            // English culture, so the duplicate message asserted below comes out in the wording
            // the test expects.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17" }, { "txtComments", "Resina" }, { "btnApply", "Apply" } });
            // Besides number and location, the row must carry Login admin and the typed comment in
            // Remarks.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reception WHERE Number = 'REC-T17' AND IdLocation = 11702 AND Login = 'admin' AND Remarks = 'Resina'")));

            // Reloads the page in create mode (TipoOperacion=1) before trying the same number a
            // second time.
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17" }, { "btnApply", "Apply" } });
            Assert.Contains("WMS reception number already exists", c.Html);
            // Counting without a location filter shows the refused attempt stored no second row
            // anywhere.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reception WHERE Number = 'REC-T17'")));
        }

        [Fact]
        public void AWarehouseReceptionIsFoundByItsNumberFromTheMenuAndOpened()
        {
            Scalar("DELETE FROM Reception WHERE Number = 'REC-T17C'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17C" }, { "txtComments", "Busqueda" }, { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdReception FROM Reception WHERE Number = 'REC-T17C'");
            Assert.NotNull(id);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_WMSReceptionMenu.aspx");
            s.Post(new Dictionary<string, string> { { "ButtonConsultar", "Consult" } });
            // Pressing Consult on the menu must land the client on the search page, where the next
            // post is sent.
            Assert.Contains("Pag_SearchWMSReception.aspx", s.Url);
            s.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17C" }, { "btnSearch", "Search" } });
            // The result links to the reception by location and id; the ampersand appears as &amp;
            // because the link sits in HTML.
            Assert.Contains("Pag_WMSReception.aspx?idLocation=11702&amp;idReception=" + id + "\">REC-T17C<", s.Html);
            // REC-T17B, stored by another test, must not show, so the number search does not match
            // other REC-T17 numbers.
            Assert.DoesNotContain("REC-T17B<", s.Html);

            // Opens the same address the link holds, with a plain ampersand, and expects the
            // number and its comment.
            s.Get("/WEB/Forms/Pag_WMSReception.aspx?idLocation=11702&idReception=" + id);
            Assert.Contains("REC-T17C", s.Html);
            Assert.Contains("Busqueda", s.Html);
        }

        [Fact]
        public void MerchandiseIsReceivedPlacedAndRelocated()
        {
            Scalar("DELETE FROM ST_StorageWMS WHERE IdPackingListDetail = 11702; DELETE FROM ReceptionDetail WHERE IdPackingListDetail = 11702;"
                + " UPDATE ST_PackingListDetail SET Recibida = 0 WHERE IdPackingListDetail = 11702; DELETE FROM Reception WHERE Number = 'REC-T17B'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17B" }, { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdReception FROM Reception WHERE Number = 'REC-T17B'");

            var p = new SiteClient(site);
            // controlClientId names btnReload on the reception page; the test presses that button
            // itself at the step after receiving.
            p.Get("/WEB/Forms/Pop_SearchReceptionMerchandise.aspx?controlClientId=btnReload&idWMSReception=" + id + "&idLocation=11702&idCurrentInvoice=-2147483648");
            p.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            // Finds the generated ctl index of the grid row whose hidden id label shows 11702 and
            // builds the row's posted-name prefix with ASP.NET's $ separators. With no match the
            // group is empty, the prefix names no row, and the quantity check below fails.
            string row = "ctl00$ContentPlaceHolder1$grdTransit$" + Regex.Match(p.Html, "grdTransit_(ctl\\d+)_lblIdPackingListDetail[^\"]*\">11702<").Groups[1].Value + "$";
            p.Post(new Dictionary<string, string> { { row + "chkReceive", "on" }, { row + "txtReceivedQuantity", "10" }, { row + "ddlStorehouse", "11702" }, { "btnApply", "Receive" } });
            // Decimal equality ignores scale, so a stored 10.0000 equals 10m.
            Assert.Equal(10m, Scalar("SELECT QuantityCUM FROM ReceptionDetail WHERE IdPackingListDetail = 11702 AND IdStorehouse = 11702 AND IdReception = " + id));
            // Pressing btnReload refreshes the reception page so it lists the received part
            // MP-902.
            c.Post(new Dictionary<string, string> { { "btnReload", "Reload" } });
            Assert.Contains("MP-902", c.Html);

            var r = new SiteClient(site);
            // ctl02 is the first data row of a GridView whose header row is ctl01; both posts
            // below act on that row.
            string line = "ctl00$ContentPlaceHolder1$grdChangeWithoutPackageContent$ctl02$";
            r.Get("/WEB/Forms/Pag_WMSRelocation.aspx?idLocation=11702&idWMSReception=" + id);
            // Lists goods not yet assigned to a place, then assigns all 10 received units to place
            // 11701.
            r.Post(new Dictionary<string, string> { { "rbGoods", "rbWithoutAssign" }, { "btnSearch", "Search" } });
            r.Post(new Dictionary<string, string> { { line + "cbAsign", "on" }, { line + "txtQuantity", "10" }, { line + "hdnWMSLocation", "11701" }, { "btnApply", "Apply" } });
            // Lists assigned goods and moves 4 of them to 11703: 10 - 4 leaves 6 at 11701, with 4
            // at 11703.
            r.Post(new Dictionary<string, string> { { "rbGoods", "rbAssigned" }, { "btnSearch", "Search" } });
            r.Post(new Dictionary<string, string> { { line + "cbAsign", "on" }, { line + "txtQuantity", "4" }, { line + "hdnWMSLocation", "11703" }, { "btnApply", "Apply" } });
            // SUM covers the case where the move leaves more than one storage row for a place.
            Assert.Equal(6m, Scalar("SELECT SUM(InStock) FROM ST_StorageWMS WHERE IdPackingListDetail = 11702 AND IdWMSLocation = 11701"));
            Assert.Equal(4m, Scalar("SELECT SUM(InStock) FROM ST_StorageWMS WHERE IdPackingListDetail = 11702 AND IdWMSLocation = 11703"));
            // The page shows the moved quantity with four decimals.
            Assert.Contains("4.0000", r.Html);
        }

        [Fact]
        public void APackageInTransitIsReceivedIntoAStorehouse()
        {
            // Deletes the rows that point at package 11795 before the package itself, then inserts
            // a package, its content and an identifier, each holding 4 units of part 901, so the
            // popup has one pending package.
            Scalar("DELETE FROM ST_RelReceptionPackageContent WHERE IdBLPackage = 11795; DELETE FROM ST_PackageIdentifier WHERE IdPackageIdentifier = 11795;"
                + " DELETE FROM ST_PackageContent WHERE IdBLPackage = 11795; DELETE FROM ST_BLPackage WHERE IdBLPackage = 11795; DELETE FROM Reception WHERE Number = 'REC-T17P';"
                + " INSERT INTO ST_BLPackage (IdBLPackage, IdPackingList, IdPackageSetting, IdPackageType, Quantity, BulkQuantity, GrossWeight, NetWeight) VALUES (11795, 11701, 1402, 1, 1, 1, 12, 10);"
                + " INSERT INTO ST_PackageContent (IdPackageContent, IdBLPackage, IdPart, IdInvoiceDetail, Total) VALUES (11795, 11795, 901, 1911, 4);"
                + " INSERT INTO ST_PackageIdentifier (IdPackageIdentifier, IdPackingList, Number, IdPackageType, IdPart, Quantity, Active, IdBLPackage) VALUES (11795, 11701, 'PKG-T17P', 1, 901, 4, 1, 11795)");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?TipoOperacion=1&idLocation=11702");
            c.Post(new Dictionary<string, string> { { "txtReceptionNumber", "REC-T17P" }, { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdReception FROM Reception WHERE Number = 'REC-T17P'");

            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_SearchReceptionMerchandise.aspx?controlClientId=btnReload&idWMSReception=" + id + "&idLocation=11702&idCurrentInvoice=-2147483648");
            p.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            Assert.Contains("PKG-T17P", p.Html);
            // The label text continues after the package number, so the pattern ends with a space
            // after PKG-T17P.
            string row = "ctl00$ContentPlaceHolder1$grdPackageinTransit$" + Regex.Match(p.Html, "grdPackageinTransit_(ctl\\d+)_lblIdentifierSerial[^\"]*\">PKG-T17P ").Groups[1].Value + "$";
            // Quantity and storehouse are posted into the nested details grid of the package's
            // row.
            p.Post(new Dictionary<string, string> { { row + "chkReceive", "on" }, { row + "grdDetails$ctl01$txtReceivedQuantity", "4" },
                { row + "grdDetails$ctl01$ddlStorehouse", "11702" }, { "btnApply", "Receive" } });
            // All 4 units of the content line must be recorded against this reception.
            Assert.Equal(4m, Scalar("SELECT ReceivedQuantity FROM ST_RelReceptionPackageContent WHERE IdBLPackage = 11795 AND IdPackageContent = 11795 AND IdReception = " + id));
            p.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            Assert.DoesNotContain("PKG-T17P", p.Html);   // received: no longer pending in the popup
        }

        [Fact]
        public void TheCrossDockPopupListsTheEquipmentsTakenInAtTheLocation()
        {
            var c = new SiteClient(site);
            // Opens the cross-dock popup for release 11701 at location ALM01 (11702).
            c.Get("/WEB/Forms/Pop_AddCrossDocking.aspx?idCargoRelease=11701&idLocation=11702");
            Assert.Contains("CAJA-53-120", c.Html);          // its lines received at ALM01, placed nowhere: Aplicar cross-docks them
            Assert.DoesNotContain("CAJA-53-118", c.Html);    // going to ALM01, not received there
            // Either P or C may be selected, so the test requires only that a freight payment is
            // chosen, not which one.
            Assert.Matches("selected=\"selected\" value=\"[PC]\"", c.Html);
        }

        [Fact]
        public void AStoragePlaceTypedInTheLocationsPopupIsStored()
        {
            // Frees the code so Apply creates the place instead of meeting an existing one.
            Scalar("DELETE FROM ST_WMSLocation WHERE IdLocation = 11702 AND Code = 'T17-A'");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/web/forms/Pop_AddWMSLocation.aspx?IdLocation=11702");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "11702" } }, "btnPostBack");   // the location's node of the tree
            c.Post(new Dictionary<string, string> { { "btnNew", "New" } });
            // Posts back from the checkbox itself; only after ticking it does the status list
            // offer "In inspection".
            c.Post(new Dictionary<string, string> { { "chkCanReceive", "on" } }, "chkCanReceive");
            Assert.Contains(">In inspection</label>", c.Html);
            // The chosen status 2 must be stored as IdStatusWMS, and the ticked box as CanRecive =
            // 1, spelled as the column is.
            c.Post(new Dictionary<string, string> { { "txtCode", "T17-A" }, { "txtERPCode", "ERP-T17" }, { "txtDescription", "Anaquel T17" }, { "rblStatus", "2" }, { "btnApply", "Apply" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_WMSLocation WHERE IdLocation = 11702 AND Code = 'T17-A' AND ERPCode = 'ERP-T17' AND IdStatusWMS = 2 AND CanRecive = 1")));
        }

        [Fact]
        public void AShipmentDateRangeListsOnlyTheYardReceptionsShippedInIt()
        {
            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
            // The dates are day-first; the second search's final date starts with 30, which can
            // only be a day. A range of a single day must list 53701 alone.
            s.Post(new Dictionary<string, string> { { "txtInitShipmentDate", "02/12/2026" }, { "txtFinalShipmentDate", "02/12/2026" }, { "btnSearch", "Search" } });
            Assert.Contains(">53701<", s.Html);
            Assert.DoesNotContain(">53702<", s.Html);
            Assert.DoesNotContain(">53704<", s.Html);

            s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
            // A whole month in which none of these receptions shipped lists none of them.
            s.Post(new Dictionary<string, string> { { "txtInitShipmentDate", "01/11/2026" }, { "txtFinalShipmentDate", "30/11/2026" }, { "btnSearch", "Search" } });
            Assert.DoesNotContain(">53701<", s.Html);
            Assert.DoesNotContain(">53702<", s.Html);
            Assert.DoesNotContain(">11701<", s.Html);
        }

        [Fact]
        public void TheReleaseAndSupplierListOnlyTheYardReceptionsCarryingThem()
        {
            // BL-53702 (yard reception 53702) carries a packing list whose line is FAC-53403's (supplier 9001), which bills
            // OC-53400's line under REL-53400
            Scalar("INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, Active) VALUES (51799, 1, 53702, 'PL-T17R', 1)");
            // INSERT IGNORE lets the test run even when a leftover row already holds these ids;
            // the finally block removes both rows again.
            Scalar("INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES (51799, 51799, 53403, 52772, 10, 0)");
            try
            {
                var s = new SiteClient(site);
                s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
                s.Post(new Dictionary<string, string> { { "txtRelease", "REL-53400" }, { "btnSearch", "Search" } });
                Assert.Contains(">53702<", s.Html);
                Assert.DoesNotContain(">53701<", s.Html);
                s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
                // The supplier's number typed as a release matches nothing, so 53702 must be
                // absent.
                s.Post(new Dictionary<string, string> { { "txtRelease", "REL-9001" }, { "btnSearch", "Search" } });
                Assert.DoesNotContain(">53702<", s.Html);

                s.Get("/WEB/Forms/Pag_SearchYMSReception.aspx");
                // The filter goes by the id in hdnSupplier; 9002 is a supplier other than the
                // line's 9001, so 53702 must not be listed.
                s.Post(new Dictionary<string, string> { { "txtSupplier", "PROV002" }, { "hdnSupplier", "9002" }, { "btnSearch", "Search" } });
                Assert.DoesNotContain(">53702<", s.Html);
            }
            finally
            {
                // Deletes the line before the packing list it belongs to.
                Scalar("DELETE FROM ST_PackingListDetail WHERE IdPackingListDetail = 51799");
                Scalar("DELETE FROM ST_PackingList WHERE IdPackingList = 51799");
            }
        }

        [Fact]
        public void AWarehouseReceptionSentAgainUnderItsNumberIsNotStoredTwice()
        {
            Scalar("DELETE FROM Reception WHERE Number = 'WMS-T17-230'");
            // Builds and posts the same SOAP 1.1 request on each call and returns the response
            // body.
            System.Func<string> send = () =>
            {
                const string ns = "urn:brimelor:MLD.WS.WMSReceptionWS";
                // xmlns="" keeps the reception's elements out of the service namespace, even
                // though they sit inside xmlDoc, which is in it.
                string reception = "<Root xmlns=\"\"><Receptions><Reception><CompanyNumber>ST001</CompanyNumber><EntityNumber>ST001</EntityNumber>"
                    + "<LocationNumber>ALM01</LocationNumber><SupplierNumber>PROV001</SupplierNumber><InvoiceNumber>AN-1911</InvoiceNumber><Status>Open</Status>"
                    + "<ReceptionNumber>WMS-T17-230</ReceptionNumber><ReceptionDate>2026-12-17</ReceptionDate><CurrentTime>2026-12-17T10:00:00</CurrentTime><Log/>"
                    + "</Reception></Receptions></Root>";
                // WebClient.UploadString posts the body and returns the response; an error status
                // such as a SOAP fault's HTTP 500 makes it throw.
                var client = new System.Net.WebClient();
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // The SOAPAction header is the service namespace followed by the operation name,
                // in quotes.
                client.Headers["SOAPAction"] = "\"" + ns + "/AddWMSReception\"";
                return client.UploadString(site.BaseUrl + "/Servicios/WMSReceptionWS.asmx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope "
                    + "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><AddWMSReception xmlns=\"" + ns + "\"><xmlDoc>" + reception + "</xmlDoc><login>admin</login>"
                    + "<password>C063C70BEB61708E9C54129EC4ED0762BDCA34B9</password><mails></mails></AddWMSReception></soap:Body></soap:Envelope>");
            };
            try
            {
                // The first send must return OK; the second, with the same number at ALM01, must
                // not.
                Assert.Contains("<Result>OK</Result>", send());
                Assert.DoesNotContain("<Result>OK</Result>", send()); // the same number again at ALM01
                // Only one row exists at the location after both sends, so the refused one stored
                // nothing.
                Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Reception WHERE Number = 'WMS-T17-230' AND IdLocation = 11702")));
            }
            finally
            {
                // Runs even when an assertion fails, so the next run starts without this number.
                Scalar("DELETE FROM Reception WHERE Number = 'WMS-T17-230'");
            }
        }
    }
}
