// Module 08 (purchase orders and releases) through the running site: a purchase order is found by its typed number
// and shown with its lines; a release configuration typed into its page (locations, part, start, events, quantity) is
// stored and shown again, then changed; a release no later release follows is deleted with its events (one that another
// follows is kept); an order number that no order has gets the search page's own message; the order
// shipment status page lists the sales orders with a shipment status of the one typed; the release search lists the
// releases of the part, of the order and with events between the dates typed, not all of them; a release with a forecast
// event and no invoice is deleted; a first confirmation
// typed on a release's firm event is stored and shown; the release search lists the releases whose firm events are in
// the confirmation or authorization state picked; a firm event added to a new release is new and Confirm confirms it; a
// final reject is stored with the final remarks typed; a part picked for an order line (the picker listing the
// supplier's parts) keeps its units, the supplier's price and number.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module08OrdersTests
    {
        const string OrderSearch = "/Formas/ConsultaOrdenesCompra.aspx?TipoOrden=C&TypeMenu=774";
        readonly SiteFixture site;

        public Module08OrdersTests(SiteFixture site)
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
        public void APurchaseOrderIsFoundWithItsLines()
        {
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "txtOrdenCompra", "OC-10801" }, { "btnBusqueda", "x" } });
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=10801", c.Html);

            c.Get("/Formas/DetalleOrdenCompra.aspx?IdOrden=10801");
            Assert.Contains("OC-10801", c.Html);
            Assert.Contains("PN-1001", c.Html);
            Assert.Contains("PN-1002", c.Html);
        }

        [Fact]
        public void AnOrderTypedAfterTheReleasesCustomerIsFound()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx");
            foreach (var pair in new[] { new[] { "slSupplier", "UBPROV001" }, new[] { "slCustomer", "MTY01" }, new[] { "slOriginLocation", "UBPROV001" },
                                         new[] { "slDestinationLocation", "MTY01" }, new[] { "soOrder", "OC-10801" } })
                c.Post(new Dictionary<string, string> { { pair[0] + "$txtReferenceNumber", pair[1] }, { pair[0] + "$ValidateButton", "Ok" } });
            Assert.Matches("id=\"[^\"]*lblSummaryOrder\"[^>]*>OC-10801<", c.Html);
        }

        [Fact]
        public void AReleaseConfigurationIsStoredAndChanged()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_ReleaseConfiguration.aspx?Type=P&Create=true");
            foreach (var pair in new[] { new[] { "slSupplierLocation", "UBPROV002" }, new[] { "slCustomerLocation", "PLANTA01" },
                                         new[] { "slOriginLocation", "UBPROV002" }, new[] { "slDestinationLocation", "PLANTA01" },
                                         new[] { "spmPartModel", "PN-1002" } })
                c.Post(new Dictionary<string, string> { { pair[0] + "$txtReferenceNumber", pair[1] }, { pair[0] + "$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtInitialDate", "01/12/2026" }, { "txtFirmEvents", "4" }, { "txtForecastEvents", "2" },
                                                         { "txtEventQuantity", "250" }, { "txtMaxTime", "2" }, { "ddlTimeUnit", "D" }, { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT MAX(IdReleaseConfiguration) FROM EC_CONFIGURACION_ENTREGA WHERE IdSupplierLocation = 9002 AND IdPartModel = 9002 AND QuantityPerEvent = 250"));
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT NumberFirmEvents FROM EC_CONFIGURACION_ENTREGA WHERE IdReleaseConfiguration = " + id)));

            c.Get("/WEB/Forms/Pop_ReleaseConfiguration.aspx?Id=" + id + "&Type=P");
            Assert.Contains("value=\"4\"", c.Html);
            c.Post(new Dictionary<string, string> { { "txtInitialDate", "01/12/2026" }, { "txtFirmEvents", "5" }, { "btnApply", "x" } });
            Assert.Equal(5, Convert.ToInt32(Scalar("SELECT NumberFirmEvents FROM EC_CONFIGURACION_ENTREGA WHERE IdReleaseConfiguration = " + id)));
        }

        [Fact]
        public void DeleteRemovesAReleaseNoLaterReleaseFollows()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10821");
            c.Post(new Dictionary<string, string> { { "btnDelete", "x" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Release WHERE IdRelease = 10821")));

            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10822");
            c.Post(new Dictionary<string, string> { { "btnDelete", "x" } });
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Release WHERE IdRelease = 10822")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ReleaseDetail WHERE IdRelease = 10822")));
        }

        [Fact]
        public void TheReleaseSearchListsTheReleasesOfThePartOrderAndEventDatesTyped()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "searchPartModel$txtReferenceNumber", "PN-1002" }, { "searchPartModel$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains(">REL-9002<", c.Html);
            Assert.Contains(">REL-10821<", c.Html);
            Assert.DoesNotContain(">REL-9001<", c.Html);

            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "searchOrder$txtReferenceNumber", "OC-9002" }, { "searchOrder$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains(">REL-9002<", c.Html);
            Assert.DoesNotContain(">REL-10821<", c.Html);
            Assert.DoesNotContain(">REL-9001<", c.Html);

            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "txtEventInitialDate", "21/12/2026" }, { "txtEventEndDate", "23/12/2026" }, { "btnSearch", "OK" } });
            Assert.Contains(">REL-9001<", c.Html);
            Assert.Contains(">REL-9002<", c.Html);
            Assert.DoesNotContain(">REL-10821<", c.Html);
            Assert.DoesNotContain(">REL-53400<", c.Html);
        }

        [Fact]
        public void TheShipmentStatusSearchListsTheSalesOrdersWithTheStatusTyped()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_OrderShipmentStatus.aspx");
            c.Post(new Dictionary<string, string> { { "txtShipmentstatus", "30" }, { "btnSearch", "x" } });
            Assert.Contains(">SO-10811<", c.Html);
            Assert.Matches("lblShipment[^\"]*\"[^>]*>30<", c.Html);
            Assert.DoesNotContain(">SO-10812<", c.Html);
        }

        [Fact]
        public void AnOrderNumberNoOrderHasGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "txtOrdenCompra", "OC-NONE-" + DateTime.Now.Ticks }, { "btnBusqueda", "x" } });
            Assert.DoesNotContain("DetalleOrdenCompra.aspx?IdOrden=", c.Html);
            Assert.Matches("lblMensajes\">[^<]+<", c.Html);
        }

        [Fact]
        public void AFirstConfirmationTypedOnAReleaseIsStoredAndShown()
        {
            // REL-10822 as seeded: new, its event's first confirmation not typed yet (the delete test may have removed it)
            Scalar("REPLACE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, IdPreviousRelease, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy)"
                 + " VALUES (10822, 1, 'REL-10822', 10821, 9002, 9003, 9002, 9003, 10821, '2026-03-11', 'P', 'N', 'M', 0, 0, 400, 'admin')");
            Scalar("REPLACE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Firm, Status, ConfirmedDate,"
                 + " ConfirmedQuantity, CreatedBy) VALUES (10822, 10822, -1, 1, '2026-03-27 09:00:00', 200, 1, 'N', '2026-03-27 09:00:00', 200, 'admin')");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10822");
            c.Post(new Dictionary<string, string> { { "btnEditFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "txtConfirmedDate", "30/03/2026" }, { "txtConfirmedTime", "14:30" },
                                                         { "txtConfirmedQuantity", "180" }, { "btnUpdateFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "btnConfirm", "x" } });

            Assert.Equal(new DateTime(2026, 3, 30, 14, 30, 0), Convert.ToDateTime(Scalar("SELECT ConfirmedDate FROM ST_ReleaseDetail WHERE IdReleaseDetail = 10822")));
            Assert.Equal(180m, Convert.ToDecimal(Scalar("SELECT ConfirmedQuantity FROM ST_ReleaseDetail WHERE IdReleaseDetail = 10822")));
            Assert.Equal("C", Scalar("SELECT Status FROM ST_ReleaseDetail WHERE IdReleaseDetail = 10822"));
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10822");
            Assert.Matches("lblConfirmedDate[^\"]*\"[^>]*>30/03/2026 ", c.Html);
            Assert.Matches("lblConfirmedQuantity[^\"]*\"[^>]*>180.000<", c.Html);
        }


        [Fact]
        public void AForecastEventOfAReleaseMadeFromAConfigurationIsConfirmed()
        {
            // a release configuration of PROV001's location to the plant for PN-1002: 1 firm event and 2 forecast ones of
            // 100 a week apart; the release this test made before is removed (its number is the company's for the part)
            Scalar("REPLACE INTO EC_CONFIGURACION_ENTREGA (IdReleaseConfiguration, IdCompany, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, IdPartModel, InitialDate, NumberFirmEvents, NumberForecastEvents, MaxTimeBetweenEvents, UMTime,"
                 + " QuantityPerEvent, Type, Active) VALUES (10891, 1, 9001, 9003, 9001, 9003, 9002, '2000-01-01', 1, 2, 7, 'D', 100, 'P', 1)");
            Scalar("DELETE d FROM ST_ReleaseDetail d JOIN ST_Release r ON r.IdRelease = d.IdRelease WHERE r.Number = 'REL-10891-F'");
            Scalar("DELETE FROM ST_Release WHERE Number = 'REL-10891-F'");
            DateTime firm = DateTime.Today.AddDays(7).AddHours(9);

            // Generate release (Pop_ReleaseConfiguration) opens the page with the configuration's locations; the line and
            // one event typed, the configuration adds the two forecast events after it
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdReleaseConfiguration=10891");
            c.Post(new Dictionary<string, string> { { "soOrder$txtReferenceNumber", "OC-10801" }, { "soOrder$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "soiOrderItem$txtReferenceNumber", "2" }, { "soiOrderItem$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtReleaseNumber", "REL-10891-F" }, { "tzcDate$txtTime", firm.ToString("dd/MM/yyyy HH:mm") },
                                                         { "txtScheduledQuantity", "100" }, { "btnAddScheduledQuantity", "x" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdRelease FROM ST_Release WHERE Number = 'REL-10891-F'"));
            int forecast = Convert.ToInt32(Scalar("SELECT MIN(IdReleaseDetail) FROM ST_ReleaseDetail WHERE IdRelease = " + id + " AND Firm = 0"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ReleaseDetail WHERE IdRelease = " + id + " AND Firm = 0")));
            // each forecast event is stored with its date and quantity as its confirmed ones
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ReleaseDetail WHERE IdRelease = " + id
                                                   + " AND (ConfirmedDate IS NULL OR ConfirmedDate <> Date OR ConfirmedQuantity <> Quantity)")));

            // the release opens (before: a 500, String was not recognized as a valid DateTime), each forecast event showing its
            // first confirmation, and Confirm takes them
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=" + id);
            // it opens on the month of the event nearest today; "Todos" lists every event
            c.Post(new Dictionary<string, string> { { "chkEventFilterAll", "on" } }, "chkEventFilterAll");
            Assert.Matches("grdForecastEvents[^\"]*lblConfirmedDate[^\"]*\"[^>]*>" + firm.AddDays(7).ToString("dd/MM/yyyy") + " ", c.Html);
            c.Post(new Dictionary<string, string> { { "btnConfirm", "x" } });
            Assert.Equal(firm.AddDays(7), Convert.ToDateTime(Scalar("SELECT ConfirmedDate FROM ST_ReleaseDetail WHERE IdReleaseDetail = " + forecast)));
            Assert.Equal(100m, Convert.ToDecimal(Scalar("SELECT ConfirmedQuantity FROM ST_ReleaseDetail WHERE IdReleaseDetail = " + forecast)));
            Assert.NotEqual("N", Scalar("SELECT Status FROM ST_Release WHERE IdRelease = " + id));
        }

        [Fact]
        public void AReleaseWithAForecastEventAndNoInvoiceIsDeleted()
        {
            // PROV001's location to MTY01 for PN-1002: 1 firm event and 1 forecast one (before: "sus eventos tienen facturas")
            Scalar("REPLACE INTO EC_CONFIGURACION_ENTREGA (IdReleaseConfiguration, IdCompany, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, IdPartModel, InitialDate, NumberFirmEvents, NumberForecastEvents, MaxTimeBetweenEvents, UMTime,"
                 + " QuantityPerEvent, Type, Active) VALUES (10892, 1, 9001, 9003, 9001, 1, 9002, '2000-01-01', 1, 1, 7, 'D', 60, 'P', 1)");
            // the releases this test and the forecast one made before are removed (the order line takes one first release)
            Scalar("DELETE d FROM ST_ReleaseDetail d JOIN ST_Release r ON r.IdRelease = d.IdRelease WHERE r.Number IN ('REL-10891-F', 'REL-10892-F')");
            Scalar("DELETE FROM ST_Release WHERE Number IN ('REL-10891-F', 'REL-10892-F')");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdReleaseConfiguration=10892");
            c.Post(new Dictionary<string, string> { { "soOrder$txtReferenceNumber", "OC-10801" }, { "soOrder$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "soiOrderItem$txtReferenceNumber", "2" }, { "soiOrderItem$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtReleaseNumber", "REL-10892-F" }, { "tzcDate$txtTime", DateTime.Today.AddDays(9).AddHours(9).ToString("dd/MM/yyyy HH:mm") },
                                                         { "txtScheduledQuantity", "60" }, { "btnAddScheduledQuantity", "x" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdRelease FROM ST_Release WHERE Number = 'REL-10892-F'"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ReleaseDetail WHERE IdRelease = " + id + " AND Firm = 0")));

            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=" + id);
            c.Post(new Dictionary<string, string> { { "btnDelete", "x" } });
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Release WHERE IdRelease = " + id)));
        }

        [Fact]
        public void TheReleaseSearchListsTheReleasesOfTheConfirmationAndAuthorizationPicked()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");

            // Conf 1, Without confirmation: REL-54300's event is new (no status yet); REL-9001's and REL-53800's are confirmed
            c.Post(new Dictionary<string, string> { { "chbConf1", "on" }, { "hdnWithConf1", "false" }, { "btnSearch", "OK" } });
            Assert.Contains(">REL-54300<", c.Html);
            Assert.DoesNotContain(">REL-9001<", c.Html);
            Assert.DoesNotContain(">REL-53800<", c.Html);

            // Conf 2, With confirmation: REL-53801's event is finally confirmed, REL-53800's not yet
            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "chbConf2", "on" }, { "hdnWithConf2", "true" }, { "btnSearch", "OK" } });
            Assert.Contains(">REL-53801<", c.Html);
            Assert.DoesNotContain(">REL-53800<", c.Html);
            Assert.DoesNotContain(">REL-54300<", c.Html);

            // Aut 2, Authorized: REL-9001's and REL-9002's events are finally authorized, REL-10821's only authorized
            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string> { { "chbAut2", "on" }, { "hdnWithoutAut2", "false" }, { "hdnStatusAut2", "A" }, { "btnSearch", "OK" } });
            Assert.Contains(">REL-9001<", c.Html);
            Assert.Contains(">REL-9002<", c.Html);
            Assert.DoesNotContain(">REL-10821<", c.Html);
            Assert.DoesNotContain(">REL-53801<", c.Html);
        }

        [Fact]
        public void AFirmEventAddedToANewReleaseIsNewAndConfirmIsTaken()
        {
            // the release this test made before is removed (its line, origin and destination take one first release)
            Scalar("DELETE d FROM ST_ReleaseDetail d JOIN ST_Release r ON r.IdRelease = d.IdRelease WHERE r.Number = 'REL-10801-N'");
            Scalar("DELETE FROM ST_Release WHERE Number = 'REL-10801-N'");
            DateTime day = DateTime.Today.AddDays(7);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday) day = day.AddDays(1);

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P");
            foreach (var pair in new[] { new[] { "slSupplier", "UBPROV001" }, new[] { "slCustomer", "PLANTA01" }, new[] { "slOriginLocation", "UBPROV001" },
                                         new[] { "slDestinationLocation", "PLANTA01" }, new[] { "soOrder", "OC-10801" }, new[] { "soiOrderItem", "1" } })
                c.Post(new Dictionary<string, string> { { pair[0] + "$txtReferenceNumber", pair[1] }, { pair[0] + "$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtReleaseNumber", "REL-10801-N" }, { "tzcDate$txtTime", day.AddHours(10).ToString("dd/MM/yyyy HH:mm") },
                                                         { "txtScheduledQuantity", "150" }, { "btnAddScheduledQuantity", "x" } });
            c.Post(new Dictionary<string, string> { { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT IdRelease FROM ST_Release WHERE Number = 'REL-10801-N'"));

            // the event is new ('N', before: NULL) and the release's creator's (before: 0)
            Assert.Equal("N", Scalar("SELECT Status FROM ST_ReleaseDetail WHERE IdRelease = " + id));
            Assert.Equal("admin", Scalar("SELECT CreatedBy FROM ST_ReleaseDetail WHERE IdRelease = " + id));

            // a first confirmation of another quantity, then Confirm: the event is confirmed (before: it stayed as it was)
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=" + id);
            c.Post(new Dictionary<string, string> { { "btnEditFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "txtConfirmedDate", day.ToString("dd/MM/yyyy") }, { "txtConfirmedTime", "10:00" },
                                                         { "txtConfirmedQuantity", "140" }, { "btnUpdateFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "btnConfirm", "x" } });
            Assert.Equal("C", Scalar("SELECT Status FROM ST_ReleaseDetail WHERE IdRelease = " + id));
            Assert.Equal(140m, Convert.ToDecimal(Scalar("SELECT ConfirmedQuantity FROM ST_ReleaseDetail WHERE IdRelease = " + id)));
        }

        [Fact]
        public void AFinalRejectIsStoredWithTheFinalRemarksTyped()
        {
            // REL-53801 as seeded: its event finally confirmed, waiting for its final authorization
            Scalar("REPLACE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy)"
                 + " VALUES (53801, 1, 'REL-53801', 53400, 9001, 1, 9001, 1, '2026-12-10', 'P', 'C', 'M', 1, 0, 100, 'admin')");
            Scalar("REPLACE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Accumulated, Firm, Status,"
                 + " ConfirmedDate, ConfirmedQuantity, FinalConfirmedDate, FinalConfirmedQuantity, FinalConfirmationDate, FinalConfirmedBy, CreatedBy)"
                 + " VALUES (53802, 53801, -1, 1, '2026-12-20 09:00:00', 50, 50, 1, 'C', '2026-12-20 09:00:00', 50, '2026-12-22 09:00:00', 40,"
                 + " '2026-12-11 09:00:00', 'admin', 'admin')");
            string remarks = "Final date out of the dock window " + DateTime.Now.Ticks;

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=53801");
            c.Post(new Dictionary<string, string> { { "chkSelect", "on" }, { "txtFinalAuthorizationRemarks", remarks }, { "btnRejectFinal", "x" } });

            Assert.Equal("R", Scalar("SELECT Status FROM ST_ReleaseDetail WHERE IdReleaseDetail = 53802"));
            // stored with the final remarks typed (before: the first step's box, empty)
            Assert.Equal(remarks, Scalar("SELECT Remarks FROM ST_ReleaseHistoricalStatus WHERE IdRelease = 53801 ORDER BY IdReleaseHistoricalStatus DESC LIMIT 1"));
        }

        // a final confirmation on a Saturday, which PLANTA01 does not work, opens the final invalid dates window with its date and
        // quantity, and its Continue stores it (before: the first confirmation's window, whose Continue lost the final confirmation)
        [Fact]
        public void AFinalConfirmationOnAnInvalidDateIsListedAndContinueStoresIt()
        {
            Scalar("REPLACE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, IdPreviousRelease, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy)"
                 + " VALUES (10893, 1, 'REL-10893', 10821, 9002, 9003, 9002, 9003, -1, '2026-03-12', 'P', 'A', 'M', 0, 0, 400, 'admin')");
            Scalar("REPLACE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Firm, Status, ConfirmedDate,"
                 + " ConfirmedQuantity, CreatedBy) VALUES (10893, 10893, -1, 1, '2026-03-26 09:00:00', 200, 1, 'A', '2026-03-26 09:00:00', 200, 'admin')");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10893");
            c.Post(new Dictionary<string, string> { { "btnEditFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "txtConfirmedDate", "28/03/2026" }, { "txtConfirmedTime", "11:00" },
                                                         { "txtConfirmedQuantity", "185" }, { "btnUpdateFirmEvent", "x" } });
            c.Post(new Dictionary<string, string> { { "btnFinalConfirm", "x" } });
            Assert.Contains("wdwInvalidFinalDates.Open();", c.Html);
            Assert.Matches("(?s)id=\"[^\"]*grdDatesFinal\"(?:(?!</table>).)*>28/03/2026<(?:(?!</table>).)*>185.000<", c.Html);
            c.Post(new Dictionary<string, string> { { "btnContinueFinal", "x" } });

            Assert.Equal(185m, Convert.ToDecimal(Scalar("SELECT FinalConfirmedQuantity FROM ST_ReleaseDetail WHERE IdReleaseDetail = 10893")));
            Assert.Equal(new DateTime(2026, 3, 28, 11, 0, 0), Convert.ToDateTime(Scalar("SELECT FinalConfirmedDate FROM ST_ReleaseDetail WHERE IdReleaseDetail = 10893")));
        }

        // the company location picked finds the orders stored at it (OrdenesCompra keeps it in IdUbicacion)
        [Fact]
        public void TheCompanyLocationPickedFindsTheOrdersAtIt()
        {
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "cmbUbicacionesCompania", "9003" }, { "txtFecOrdenIni", "01/01/2010" }, { "btnBusqueda", "x" } });
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=1911", c.Html);
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=9001", c.Html);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "cmbUbicacionesCompania", "9001" }, { "txtFecOrdenIni", "01/01/2010" }, { "btnBusqueda", "x" } });
            Assert.DoesNotContain("DetalleOrdenCompra.aspx?IdOrden=9001", c.Html);
        }

        // #197 item 10: the buyer picked (the user who made the order, ST_OrdenCompra.Login) finds that buyer's orders only
        // (before: every order, ST_MotorBusquedaOrdenCompra read no buyer)
        [Fact]
        public void TheBuyerPickedFindsThatBuyersOrdersOnly()
        {
            Scalar("UPDATE ST_OrdenCompra SET Login = 'desarrollo' WHERE IdOrden = 10821");
            Scalar("UPDATE ST_OrdenCompra SET Login = 'admin' WHERE IdOrden = 10801");
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "txtAutoCompBuyer$txtAutoCompleteAdd", "Desarrollo SupplyTrack" }, { "txtAutoCompBuyer$hfdId", "desarrollo" },
                { "txtFecOrdenIni", "01/01/2010" }, { "btnBusqueda", "x" } });
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=10821", c.Html);
            Assert.DoesNotContain("DetalleOrdenCompra.aspx?IdOrden=10801", c.Html);
        }

        // #202 item 9: the order-line picker given a part (IdPartModel) lists only that part's lines of the order
        [Fact]
        public void TheOrderLinePickerListsOnlyThePartsLines()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_SearchOrderDetails.aspx?Type=P&IdOrden=10801&IdPartModel=9001");
            Assert.Contains("PN-1001", c.Html);
            Assert.DoesNotContain("PN-1002", c.Html);
        }

        // a release shows the number of the release it follows and moves to it, and the release that follows it (no Delete there)
        [Fact]
        public void AReleaseShowsTheReleaseItFollowsAndTheOneThatFollowsIt()
        {
            // REL-10822 as seeded, following REL-10821 (the delete test may have removed it)
            Scalar("REPLACE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,"
                 + " IdDestinationLocation, IdPreviousRelease, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy)"
                 + " VALUES (10822, 1, 'REL-10822', 10821, 9002, 9003, 9002, 9003, 10821, '2026-03-11', 'P', 'N', 'M', 0, 0, 400, 'admin')");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10822");
            Assert.Matches("id=\"[^\"]*lblPreviousReleaseNumber\"[^>]*>REL-10821<", c.Html);
            Assert.Matches("id=\"[^\"]*btnPreviousRelease\"[^>]*IdRelease=10821&#39;", c.Html);
            Assert.DoesNotMatch("id=\"[^\"]*btnNextRelease\"", c.Html);

            // REL-10821, which REL-10822 follows: Next release goes to it, and Delete is not offered (nor done when posted)
            c.Get("/WEB/Forms/Pag_AddRelease.aspx?Tipo=P&IdRelease=10821");
            Assert.Matches("id=\"[^\"]*btnNextRelease\"[^>]*IdRelease=10822&#39;", c.Html);
            Assert.DoesNotMatch("id=\"[^\"]*btnDelete\"", c.Html);
            Assert.DoesNotMatch("id=\"[^\"]*btnPreviousRelease\"", c.Html);
            c.Post(new Dictionary<string, string> { { "btnDelete", "x" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Release WHERE IdRelease = 10821")));
        }

        // #224 item 12: the part picker of a PROV002 (9002) order lists that supplier's parts only, and the part picked
        // (PN-1002) hands back its units and the supplier's price; the line keeps them and the supplier's number PI-TAP-50,
        // by which the order search finds the order (before: every part, units -1, price 0, no supplier's number)
        [Fact]
        public void APartPickedForAnOrderLineKeepsItsUnitsPriceAndSuppliersNumber()
        {
            string number = "OC-P" + DateTime.Now.Ticks % 100000000;
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=774");
            c.Post(new Dictionary<string, string> { { "cmbProveedor", "9002" }, { "txtNumeroOrden", number }, { "txtFechaCreacion", "12/01/2026" },
                { "txtFechaEntrega", "12/20/2026" }, { "btnGuardar", "Guardar" } });
            object id = Scalar("SELECT IdOrden FROM ST_OrdenCompra WHERE NumeroOrden = '" + number + "' AND IdProveedor = 9002");
            Assert.NotNull(id);

            var p = new SiteClient(site, culture: "en-US");
            p.Get("/Formas/ConsultarParteOC.aspx?win=OC&TipoOrden=Compra&IdProveedor=9002&IdOrdenCompra=" + id + "&NumeroOrden=" + number + "&NumParte=");
            Assert.Contains("PN-1002", p.Html);
            Assert.DoesNotContain("PN-1001", p.Html);
            p.Post(new Dictionary<string, string>(), Regex.Match(p.Html, "__doPostBack\\((?:'|&#39;)([\\w$]*grdParte\\$ctl\\d+\\$ctl\\d+)(?:'|&#39;)[^>]*>PN-1002<").Groups[1].Value);
            Match picked = Regex.Match(p.Html, "SetValueOC\\('9002','[^']*','([^']*)','([^']*)','([^']*)','[^']*','OC'\\)");
            Assert.True(picked.Success);

            c.Post(new Dictionary<string, string> { { "txtIdParte", "9002" }, { "txtNumeroParte", "PN-1002" }, { "txtPrecioUnitario", picked.Groups[1].Value },
                { "txtIdUMP", picked.Groups[2].Value }, { "txtIdUMC", picked.Groups[3].Value }, { "txtCantidad", "300" }, { "btnAgregar", "Add" } });
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra WHERE IdOrden = " + id + " AND IdParte = 9002"
                + " AND IdUMC = 70703 AND IdUMP = 70703 AND PrecioUnitario = 0.75 AND NumeroParteXProveedor = 'PI-TAP-50'")));

            var s = new SiteClient(site);
            s.Get(OrderSearch);
            s.Post(new Dictionary<string, string> { { "rbPartes", "Pr" }, { "txtNumParte", "PI-TAP-50" }, { "btnBusqueda", "x" } });
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=" + id, s.Html);
        }

        // #229 item 1: a sales order's lines (SO-52771, customer CL901) show the part's fraction, the customer's fraction of
        // it, the line's unit and the customer (before: both fractions, the unit and the customer blank)
        [Fact]
        public void ASalesOrdersLinesShowTheirFractionsUnitAndCustomer()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/DetalleOrdenCompra.aspx?IdOrden=52771");
            Assert.Contains("M52-SOPORTE</td><td>73181501</td><td>73181501</td>", c.Html);
            Assert.Contains("<td>Pieza</td><td>&nbsp;</td><td>Cliente Norte, S.A. de C.V.</td><td>CN-SOP-52</td>", c.Html);
        }

        // Pop_SearchPurchaseOrders with Services=1, as Pag_AddPurchaseInvoice?SCM=1 opens it for supplier PROV002 (9002):
        // its service order OS-1102, not its goods orders OC-9002 and OC-10821 (SelectOrdenCompra fixed Tipo 'P')
        [Fact]
        public void TheServiceOrderSearchListsTheSuppliersServiceOrders()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_SearchPurchaseOrders.aspx?controlClientId=btnValidateOrder&val=9002&Services=1");
            Assert.Contains("OS-1102", c.Html);
            Assert.DoesNotContain("OC-9002", c.Html);
            Assert.DoesNotContain("OC-10821", c.Html);
        }
    }
}
