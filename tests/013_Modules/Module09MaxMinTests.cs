// Module 09 (max/min and inventory targets) through the running site: a max/min configuration typed into
// Pag_MaxMinConfiguration is stored and found by Pag_SearchMaxMinConfiguration; the console computes the seeded
// location's merchandise request (maximum - stock) and the request is confirmed in Pag_MaxMinConfirmation; an unknown
// supplier gets the page's own message; a period that overlaps a configuration of the same part is refused (BLL290);
// the target quantities and the customer inventories show the seeded stock.
// Pag_MaxMinConsole's with and without confirmation list the locations whose last request is confirmed, or not.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module09MaxMinTests
    {
        readonly SiteFixture site;

        public Module09MaxMinTests(SiteFixture site)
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

        // supplier PROV002 (9002) and part PN-1001 (9001), typed and validated in the configuration's header
        static SiteClient TypeHeader(SiteFixture site, string supplier, string part)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MaxMinConfiguration.aspx");
            c.Post(new Dictionary<string, string> { { "seSupplierCustomer$txtReferenceNumber", supplier }, { "seSupplierCustomer$ValidateButton", "Ok" } });
            if (part != null)
                c.Post(new Dictionary<string, string> { { "spmPartModel$txtReferenceNumber", part }, { "spmPartModel$ValidateButton", "Ok" } });
            return c;
        }

        static string Label(SiteClient c, string id)
        {
            return System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        [Fact]
        public void AConfigurationIsStoredAndFound()
        {
            Scalar("DELETE FROM ST_MaxMinConfig WHERE IdSupplierCustomer = 9002 AND IdPartModel = 9001");
            var c = TypeHeader(site, "PROV002", "PN-1001");
            c.Post(new Dictionary<string, string> { { "txtInitialDate", "01/04/2026" }, { "calInitialDate", "2026-04-01" }, { "btnApplyHeader", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MaxMinConfig WHERE IdSupplierCustomer = 9002 AND IdPartModel = 9001 AND StartDate = '2026-04-01'")));
            Assert.Contains("btnAddLocation", c.Html);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_SearchMaxMinConfiguration.aspx");
            s.Post(new Dictionary<string, string> { { "searchSupplierCustomer$txtReferenceNumber", "PROV002" }, { "searchSupplierCustomer$ValidateButton", "Ok" } });
            s.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains("PN-1001 / Lámina de acero 1 mm", System.Net.WebUtility.HtmlDecode(s.Html));
            Assert.Contains("01/04/2026", s.Html);
        }

        [Fact]
        public void TheConsoleComputesTheRequestAndItIsConfirmed()
        {
            Scalar("UPDATE ST_MaxMinEvent SET Status = 'N', ConfirmedQty = 0 WHERE IdMaxMinEvent = 9001; DELETE FROM ST_ExceptionTrack WHERE DocumentType = 'MaxMinEvent' AND IdDocument = 9001");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MaxMinConsole.aspx");
            Assert.Contains("PN-1001", c.Html);
            Assert.Contains(">380.00000<", c.Html); // maximum 500 - stock 120

            c.Get("/WEB/Forms/Pag_MaxMinConfirmation.aspx?Id=9001");
            Assert.Equal("380.00000", Label(c, "lblRequiredQty"));
            c.Post(new Dictionary<string, string> { { "txtConfirmedQty", "350" }, { "txtShipmentDate", "05/03/2026" }, { "calShipmentDate", "2026-03-05" }, { "btnConfirm", "OK" } });
            Assert.Equal("C", Scalar("SELECT Status FROM ST_MaxMinEvent WHERE IdMaxMinEvent = 9001"));
            Assert.Equal(350m, System.Convert.ToDecimal(Scalar("SELECT ConfirmedQty FROM ST_MaxMinEvent WHERE IdMaxMinEvent = 9001")));
            Assert.DoesNotContain("btnConfirm", c.Html); // confirmed: nothing more to confirm
        }

        [Fact]
        public void AnUnknownSupplierGetsThePagesMessage()
        {
            var c = TypeHeader(site, "NOEXISTE", null);
            Assert.Equal("No se encontró el proveedor.", Label(c, "lblMessages"));
        }

        [Fact]
        public void AnOverlappingPeriodIsRefused()
        {
            var c = TypeHeader(site, "PROV001", "PN-1001"); // configuration 9001, open since 01/01/2026
            c.Post(new Dictionary<string, string> { { "txtInitialDate", "01/05/2026" }, { "calInitialDate", "2026-05-01" }, { "btnApplyHeader", "OK" } });
            Assert.Equal("Ya existe una configuración de máximos y mínimos del proveedor y la parte en un periodo que se cruza con este.", Label(c, "lblMessages")); // BLL290
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MaxMinConfig WHERE IdSupplierCustomer = 9001 AND IdPartModel = 9001")));
        }

        [Fact]
        public void TargetAndCustomerInventoriesShowTheSeededStock()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TargetInventory.aspx");
            c.Post(new Dictionary<string, string> { { "txtPartNumber", "PN-1002" }, { "btnFilter", "OK" } });
            Assert.Contains("1200.00000", c.Html);
            c.Get("/WEB/Forms/Pag_CustomerInventorySearch.aspx");
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains("INV-CL-9001", c.Html);
            c.Get("/WEB/Forms/Pag_CustomerInventory.aspx?inventory=9b0c2f4e-0901-4c1a-9d01-000000009001");
            Assert.Contains("PT-903", c.Html);
            Assert.Contains("Gabinete metálico GM-2", System.Net.WebUtility.HtmlDecode(c.Html));
        }

        // INV-CL-9001 (issued 27/02/2026) reopened in English shows its date month first and Apply stores the date typed so
        [Fact]
        public void AReopenedCustomerInventoryIsAppliedInEnglish()
        {
            try
            {
                var c = new SiteClient(site, culture: "en-US");
                c.Get("/WEB/Forms/Pag_CustomerInventory.aspx?inventory=9b0c2f4e-0901-4c1a-9d01-000000009001");
                Assert.Contains("value=\"02/27/2026\"", c.Html);
                c.Post(new Dictionary<string, string> { { "txtIssueDateStart", "03/15/2026" }, { "btnApply", "OK" } });
                Assert.DoesNotContain("The date format is incorrect.", c.Html);
                Assert.Equal(new System.DateTime(2026, 3, 15), System.Convert.ToDateTime(Scalar("SELECT IssueDate FROM ST_CustomerInventory WHERE IdCustomerInventory = 9001")));
            }
            finally
            {
                Scalar("UPDATE ST_CustomerInventory SET IssueDate = '2026-02-27' WHERE IdCustomerInventory = 9001");
            }
        }

        // the target inventory report of PN-1002 (seeded target 1200) gives the part's unit, Pieza / Piece
        [Fact]
        public void TheTargetInventoryReportCarriesThePartsUnit()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/TargetInventoryReport.aspx");
            c.Post(new Dictionary<string, string> { { "txtMaterial", "PN-1002" }, { "rblFormats", "PDF" }, { "btnGenerate", "x" } });
            Assert.Contains("<field name=\"TargetQty\">1200.00000</field>", c.Html);
            Assert.Contains("<field name=\"PUM\">Pieza</field>", c.Html);
        }

        [Fact]
        public void AnExceptionOfARequestIsStoredForItAndListed()
        {
            Scalar("DELETE FROM ST_ExceptionTrack WHERE DocumentType IN ('MaxMinEvent', 'MMI') AND IdDocument = 9001");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MaxMinConfirmation.aspx?Id=9001");
            // cause "Supplier delay" (1), factor Proveedor (1), a forum, remarks of our own
            c.Post(new Dictionary<string, string> { { "ddlCausa", "1" }, { "ddlCauseFactor", "1" }, { "chkForumCreate", "on" },
                { "txtObservations", "Láminas retenidas en la aduana de Colombia" }, { "btnAddException", "OK" } });
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ExceptionTrack WHERE DocumentType = 'MMI' AND IdDocument = 9001 AND IdCausa = 1 AND Critico = 1 AND Observaciones = 'Láminas retenidas en la aduana de Colombia'")));

            c.Get("/WEB/Forms/Pag_MaxMinConfirmation.aspx?Id=9001"); // the request again: its exception is shown
            Assert.Equal("Crítico", Label(c, "lblCritical")); // the forum ticked: a critical exception
            Assert.Contains("Láminas retenidas en la aduana de Colombia", System.Net.WebUtility.HtmlDecode(c.Html));
            Scalar("DELETE FROM ST_ExceptionTrack WHERE DocumentType = 'MMI' AND IdDocument = 9001");
        }

        [Fact]
        public void WithAndWithoutConfirmationListTheLocationsWhoseLastRequestIsConfirmedOrNot()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MaxMinConsole.aspx");
            c.Post(new Dictionary<string, string> { { "rblWithConf", "true" }, { "btnSearch", "OK" } });
            Assert.Matches("<td>\\s*PN-1001 ", c.Html); // its last request, 9101, is confirmed
            Assert.DoesNotMatch("<td>\\s*HZ-54100 ", c.Html); // no request
            c.Post(new Dictionary<string, string> { { "rblWithConf", "false" }, { "btnSearch", "OK" } });
            Assert.Matches("<td>\\s*HZ-54100 ", c.Html);
            Assert.DoesNotMatch("<td>\\s*PN-1001 ", c.Html);
        }

        // configuration 9002 (UBPROV002 -> PLANTA01): NLD01 added after the origin, then at once ALM01 after NLD01; the chain is
        // UBPROV002 -> NLD01 -> ALM01 -> PLANTA01, in the tree (each node once) and in the stored previous locations.
        static void AddLocationAfter(SiteClient c, string nodePath, string location)
        {
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "sel|" + nodePath } }, "ctl00$ContentPlaceHolder1$trvLocations"); // the node clicked ("sel|0", "sel|0_0": Mono's TreeView)
            c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "" }, { "__EVENTARGUMENT", "" }, { "btnAddLocation", "+" } });
            c.Post(new Dictionary<string, string> { { "slDestination$txtReferenceNumber", location }, { "slDestination$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "seTransportSupplier$txtReferenceNumber", "TRANS001" }, { "seTransportSupplier$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "txtAlsoNotify", "compras@127.0.0.1" }, { "txtPackingLot", "10" }, { "txtSupplierCapacity", "1000" },
                { "txtMinimumConsumption", "5" }, { "txtMaximumConsumption", "20" }, { "txtAverageConsumption", "10" }, { "txtTransitTime", "1" },
                { "txtHandlingTime", "1" }, { "txtSafetyStockQty", "50" }, { "txtMinimumQty", "100" }, { "txtMaximumQty", "500" }, { "btnApplyDestination", "OK" } });
        }

        [Fact]
        public void TwoLocationsAddedOneAfterAnotherKeepTheChain()
        {
            Scalar("DELETE FROM ST_RelMaxMinConfigLocation WHERE IdMaxMinConfig = 9002 AND IdRelMaxMinConfigLocation NOT IN (9003, 9004); UPDATE ST_RelMaxMinConfigLocation SET IdPreviousLocation = 9002 WHERE IdRelMaxMinConfigLocation = 9004");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_MaxMinConfiguration.aspx?IdMaxMinConfiguration=9002");
            AddLocationAfter(c, "0", "NLD01");
            AddLocationAfter(c, "0_0", "ALM01");
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(c.Html, "PLANTA01 Planta Monterrey").Count); // drawn once
            Assert.Equal(2, System.Convert.ToInt32(Scalar("SELECT IdPreviousLocation FROM ST_RelMaxMinConfigLocation WHERE IdMaxMinConfig = 9002 AND IdLocation = 11702"))); // ALM01 after NLD01
            Assert.Equal(11702, System.Convert.ToInt32(Scalar("SELECT IdPreviousLocation FROM ST_RelMaxMinConfigLocation WHERE IdRelMaxMinConfigLocation = 9004"))); // PLANTA01 after ALM01
            Scalar("DELETE FROM ST_RelMaxMinConfigLocation WHERE IdMaxMinConfig = 9002 AND IdRelMaxMinConfigLocation NOT IN (9003, 9004); UPDATE ST_RelMaxMinConfigLocation SET IdPreviousLocation = 9002 WHERE IdRelMaxMinConfigLocation = 9004");
        }

        // pop_ManufacturingTime's times of two parts of PROV001 at its consignment warehouse (CONSPROV001, 9091): P52-LAMINA
        // 0.5 h, 8 h x 2 shifts, then P54700-BUJE 2.5 h, 10 h x 1; "+" after the origin of a configuration of P54700-BUJE
        // there takes that part's: 10.00 h a day and 2.500 h of supplier capacity.
        [Fact]
        public void ALocationAfterTheOriginTakesThePartsOwnManufacturingTime()
        {
            const string clean = "DELETE FROM ST_RelPartModelSupplierCustomerLocation WHERE IdUbicacion = 9091 AND IdPartesXProveedor IN (52772, 54700); "
                + "DELETE FROM ST_RelMaxMinConfigLocation WHERE IdMaxMinConfig = 9190; DELETE FROM ST_MaxMinConfig WHERE IdMaxMinConfig = 9190";
            Scalar(clean + "; INSERT INTO ST_RelPartModelSupplierCustomerLocation (IdPartesXProveedor, IdUbicacion, CycleTime, HoursPerShift, ShiftsPerDay) "
                + "VALUES (52772, 9091, 0.5, 8, 2), (54700, 9091, 2.5, 10, 1); INSERT INTO ST_MaxMinConfig (IdMaxMinConfig, IdCompany, IdSupplierCustomer, "
                + "IdPartModel, StartDate, IsPartSupplier) VALUES (9190, 1, 9001, 54700, '2026-01-01', 1); INSERT INTO ST_RelMaxMinConfigLocation "
                + "(IdRelMaxMinConfigLocation, IdMaxMinConfig, IdLocation, Position) VALUES (9190, 9190, 9091, 'O')");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_MaxMinConfiguration.aspx?IdMaxMinConfiguration=9190");
                c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "sel|0" } }, "ctl00$ContentPlaceHolder1$trvLocations");
                c.Post(new Dictionary<string, string> { { "__EVENTTARGET", "" }, { "__EVENTARGUMENT", "" }, { "btnAddLocation", "+" } });
                Assert.Equal("10.00", Label(c, "lblHoursPerDay"));
                Assert.Contains("value=\"2.500\" name=\"ctl00$ContentPlaceHolder1$txtSupplierCapacity\"", c.Html);
            }
            finally
            {
                Scalar(clean);
            }
        }

        // Pag_MaxMinConsole's next shipment dates: a confirmed request of PN-1001 (supplier 9001) on its way to
        // PLANTA01, shipped on 15/06/2030; the range 01/01/2030-31/12/2030 lists PN-1001's row and not PN-1002's (no request
        // on its way), the range of 2020 lists neither; with no dates every row is listed.
        [Fact]
        public void TheNextShipmentDatesListOnlyTheRowsShippedInRange()
        {
            Scalar("DELETE FROM ST_MaxMinEvent WHERE IdMaxMinEvent = 9190; INSERT INTO ST_MaxMinEvent (IdMaxMinEvent, IdCompany, IdPartModel, IdSupplierCustomer, "
                + "IdOriginLocation, IdDestinationLocation, Date, DeliveryDate, ShippingDate, RequiredQty, ConfirmedQty, PackingLot, Status, IdTransportSupplier, "
                + "IdRelMaxMinConfigLocation) VALUES (9190, 1, 9001, 9001, 9091, 9003, '2030-06-01', '2030-06-20', '2030-06-15', 380, 350, 50, 'C', 9003, 9001)");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_MaxMinConsole.aspx");
                Assert.Matches("<td>\\s*PN-1001 ", c.Html);
                Assert.Matches("<td>\\s*PN-1002 ", c.Html);

                c.Post(new Dictionary<string, string> { { "txtInitialNextDate", "01/01/2030" }, { "txtFinalNextDate", "31/12/2030" }, { "btnSearch", "OK" } });
                Assert.Matches("<td>\\s*PN-1001 ", c.Html);
                Assert.DoesNotMatch("<td>\\s*PN-1002 ", c.Html);

                c.Post(new Dictionary<string, string> { { "txtInitialNextDate", "01/01/2020" }, { "txtFinalNextDate", "31/12/2020" }, { "btnSearch", "OK" } });
                Assert.DoesNotMatch("<td>\\s*PN-1001 ", c.Html);
                Assert.DoesNotMatch("<td>\\s*PN-1002 ", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM ST_MaxMinEvent WHERE IdMaxMinEvent = 9190");
            }
        }
    }
}
