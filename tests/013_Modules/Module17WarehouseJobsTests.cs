// Module 17 (warehouse and yard) jobs through the running site, beside Module17WarehouseTests: a warehouse withdrawal opened
// at PLANTA01 (9003) in Pag_AddWWithdrawal takes placed merchandise (Pop_SearchMerchandiseWWithdrawal) from the location's
// stock and is closed; the
// withdrawal search finds the withdrawals holding a line of the part typed; a guard house typed in the yard location's
// popup is stored in both languages and changed; a storehouse typed in the location's popup (web/forms, where Ubicaciones
// opens it) is stored, changed in its row and deleted; a yard place typed under PATIO01 in its popup is stored with its full
// code, and a warehouse place picked in ALM01's tree is shown; the reception search popup (Pag_WMSRelocation's) lists
// PLANTA01's receptions with their location and who received them, to pick one; the cost center popup answers where
// Pag_AddWWithdrawal opens it and a cost center picked there is the withdrawal's; a withdrawal's line and then the
// withdrawal are deleted, giving the merchandise back to its storage.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Putting the class in the xUnit collection "Site" gives its tests the shared SiteFixture and
    /// keeps them from running in parallel with the other tests of that collection, since they all
    /// change the same database.
    /// </summary>
    [Collection("Site")]
    public class Module17WarehouseJobsTests
    {
        /// <summary>
        /// The fixture xUnit hands to the constructor; each test builds its SiteClient instances
        /// from it.
        /// </summary>
        readonly SiteFixture site;

        public Module17WarehouseJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each call opens its own connection to SiteFixture.Db, runs the SQL and returns the first
        /// column of the first row, or null when there is no row, so no connection or transaction
        /// is shared between calls.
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
        public void AWithdrawalTakesPlacedMerchandiseAndIsClosed()
        {
            // Removing a withdrawal left by an earlier run keeps the lookup by number below down
            // to the row this run makes.
            Scalar("DELETE FROM ST_WWithdrawal WHERE Number = 'SAL-T17J'");
            // Reading the stock first lets the check below compare against it, whatever earlier
            // tests left there; the unboxing cast needs storage 2701 to exist and hold a decimal,
            // or it throws.
            decimal before = (decimal)Scalar("SELECT InStock FROM ST_StorageWMS WHERE IdStorageWMS = 2701");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx");
            // The location is looked up in its own postback before the number is applied; the
            // button's key in the post is the click, and its value is left empty.
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "" } });
            c.Post(new Dictionary<string, string> { { "txtWWithdrawalNumber", "SAL-T17J" }, { "btnApply", "Apply" } });
            // Filtering also by IdLocation = 9003 checks that the withdrawal was stored under the
            // location looked up above.
            object id = Scalar("SELECT IdWWithdrawal FROM ST_WWithdrawal WHERE Number = 'SAL-T17J' AND IdLocation = 9003");
            Assert.NotNull(id);

            // The merchandise popup is driven by a second client, with the location and the new
            // withdrawal's id in its query string.
            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_SearchMerchandiseWWithdrawal.aspx?IdLocation=9003&IdWWithdrawal=" + id);
            p.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            // The regex finds the grid row whose IdStorageWMS label reads 2701 and takes its ctlNN
            // part, building a row prefix such as
            // ctl00$ContentPlaceHolder1$grdWithoutMerchandise$ctl02$ so the check box and quantity
            // post into that row; with no match the prefix ends in "$$" and the add picks nothing.
            string row = "ctl00$ContentPlaceHolder1$grdWithoutMerchandise$" + Regex.Match(p.Html, "grdWithoutMerchandise_(ctl\\d+)_lblIdStorageWMS[^\"]*\">2701<").Groups[1].Value + "$";
            p.Post(new Dictionary<string, string> { { row + "ckbAdd", "on" }, { row + "txtQuantity", "1" }, { "btnAdd", "Add" } });
            // One unit taken gives a line of part 901 with ShippedQuantity 1 and storage 2701
            // lowered by exactly 1, e.g. 10 becomes 9.
            Assert.Equal(1m, System.Convert.ToDecimal(Scalar("SELECT ShippedQuantity FROM ST_WWithdrawalDetails WHERE IdPart = 901 AND IdWWithdrawal = " + id)));
            Assert.Equal(before - 1, (decimal)Scalar("SELECT InStock FROM ST_StorageWMS WHERE IdStorageWMS = 2701"));
            // taken from the location's stock of the part (ST_Inventory, which the line's apply window shows as available): no negative row beside it
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Inventory WHERE IdLocation = 9003 AND IdPart = 901 AND Stock < 0")));

            // Reopening the withdrawal by its id shows the line just added, by its part number.
            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx?idWWithdrawal=" + id);
            Assert.Contains("MP-901", c.Html);
            // Closing sets the withdrawal's status to F.
            c.Post(new Dictionary<string, string> { { "btnCloseWWithdrawal", "Close" } });
            Assert.Equal("F", Scalar("SELECT Status FROM ST_WWithdrawal WHERE IdWWithdrawal = " + id));
        }

        [Fact]
        public void TheWithdrawalSearchFindsThoseHoldingThePartTyped()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
            // The part is validated by its own button postback before the search runs, as the page
            // needs it picked first.
            c.Post(new Dictionary<string, string> { { "txtPart", "MP-901" }, { "btnPartNumber", "" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            // The seeded SAL-9101 must be listed and SAL-9102 left out, so the test data must keep
            // a line of MP-901 only on the first.
            Assert.Contains("SAL-9101", c.Html);
            Assert.DoesNotContain("SAL-9102", c.Html);
        }

        [Fact]
        public void AGuardHouseIsStoredInBothLanguagesAndChanged()
        {
            // LIKE removes both the first text and the renamed "Caseta T17 B" of earlier runs.
            Scalar("DELETE FROM ST_CatGuardHouse WHERE Descripcion LIKE 'Caseta T17%'");
            // An en-US client makes the list show the English description, which is what the
            // checks and the row regex below match on.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pop_AddGuardHouse.aspx?idLocation=11701");
            c.Post(new Dictionary<string, string> { { "txtDescriptionEspanish", "Caseta T17" }, { "txtDescriptionEnglish", "Gate T17" }, { "btnApply", "Apply" } });
            // Both texts are checked: Descripcion holds the Spanish one and Description the
            // English one, and the row must be active.
            object id = Scalar("SELECT IdCatalog FROM ST_CatGuardHouse WHERE IdLocation = 11701 AND Descripcion = 'Caseta T17' AND Description = 'Gate T17' AND Active = 1");
            Assert.NotNull(id);
            Assert.Contains("Gate T17", c.Html);

            // The regex takes the Select$N postback argument of the link in the row whose next
            // cell reads Gate T17; it is posted as the grid's event argument, with the grid's
            // UniqueID as the second argument.
            string row = Regex.Match(c.Html, "(Select\\$\\d+)[^)]*\\)\">[^<]*</a></td><td>Gate T17</td>").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", row } }, "ctl00$ContentPlaceHolder1$grdGuardHouse");
            // The Spanish text loaded into its box shows the row was selected for editing.
            Assert.Contains("value=\"Caseta T17\"", c.Html);
            c.Post(new Dictionary<string, string> { { "txtDescriptionEspanish", "Caseta T17 B" }, { "txtDescriptionEnglish", "Gate T17 B" }, { "btnApply", "Apply" } });
            // Counting by the same IdCatalog proves the apply changed the row in place rather than
            // adding one.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_CatGuardHouse WHERE IdCatalog = " + id + " AND Descripcion = 'Caseta T17 B' AND Description = 'Gate T17 B'")));
        }

        [Fact]
        public void AStorehouseIsStoredChangedAndDeleted()
        {
            // LIKE covers the renamed "Almacen T17 B" too.
            Scalar("DELETE FROM ST_Storehouse WHERE StorehouseName LIKE 'Almacen T17%'");
            var c = new SiteClient(site);
            c.Get("/web/forms/Pop_AddStorehouse.aspx?IdLocation=11702");
            // Status 2 picked in the list is stored as IdStatusWMS 2.
            c.Post(new Dictionary<string, string> { { "txbName", "Almacen T17" }, { "ddlStatus", "2" }, { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdStorehouse FROM ST_Storehouse WHERE IdLocation = 11702 AND StorehouseName = 'Almacen T17' AND IdStatusWMS = 2");
            Assert.NotNull(id);

            // The regex skips the name cell and one more cell, then takes the Edit$N argument from
            // that row's link.
            string edit = Regex.Match(c.Html, "<td>Almacen T17</td><td>[^<]*</td><td><a href=\"[^\"]*(Edit\\$\\d+)").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", edit } }, "ctl00$ContentPlaceHolder1$grdStorehouses");
            // The name of the row's edit box gives its row prefix, which the update post below
            // reuses for its fields and its second argument.
            string line = Regex.Match(c.Html, "name=\"([^\"]*\\$)txbStoreHouseNameEdit\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { line + "txbStoreHouseNameEdit", "Almacen T17 B" }, { line + "ddlStatusEdit", "3" } }, line + "ctl00");
            // The same IdStorehouse with the new name and status 3 proves an update in place.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Storehouse WHERE IdStorehouse = " + id + " AND StorehouseName = 'Almacen T17 B' AND IdStatusWMS = 3")));

            // The lazy .*? takes the first Delete$N after the renamed row's cells, that row's own
            // delete link.
            string delete = Regex.Match(c.Html, "<td>Almacen T17 B</td><td>[^<]*</td><td>.*?(Delete\\$\\d+)").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", delete } }, "ctl00$ContentPlaceHolder1$grdStorehouses");
            // Zero rows for the id means the row is removed outright, not marked inactive.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Storehouse WHERE IdStorehouse = " + id)));
        }

        [Fact]
        public void AYardPlaceTypedUnderTheLocationIsStored()
        {
            // Removing the code left by an earlier run keeps the count below at one.
            Scalar("DELETE FROM ST_YMSLocation WHERE Code = 'T17-Y'");
            var c = new SiteClient(site);
            c.Get("/web/forms/Pop_AddYMSLocation.aspx?IdLocation=11701");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "11701" } }, "btnPostBack");   // the location's node of the tree
            // New is pressed after the location's node is picked, so the place is made under that
            // node.
            c.Post(new Dictionary<string, string> { { "btnNew", "New" } });
            c.Post(new Dictionary<string, string> { { "chkCanReceive", "on" }, { "txtCode", "T17-Y" }, { "txtERPCode", "ERP-T17Y" }, { "txtDescription", "Cajon T17" }, { "btnApply", "Apply" } });
            // IdYMSLocationP IS NULL shows the place hangs directly under the location, and STCode
            // equal to Code shows its stored code is just T17-Y there; CanRecive is the column's
            // name as the schema has it.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_YMSLocation WHERE IdLocation = 11701 AND IdYMSLocationP IS NULL AND Code = 'T17-Y' AND STCode = 'T17-Y' AND ERPCode = 'ERP-T17Y' AND CanRecive = 1")));
            Assert.Contains("T17-Y", c.Html);
        }

        [Fact]
        public void AWarehousePlacePickedInTheTreeIsShown()
        {
            var c = new SiteClient(site);
            c.Get("/web/forms/Pop_AddWMSLocation.aspx?IdLocation=11702");
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "11701" } }, "btnPostBack");   // R01-N1's node
            // The picked node's code is loaded into the form's text box.
            Assert.Contains("value=\"R01-N1\"", c.Html);
        }

        [Fact]
        public void TheReceptionSearchPopupListsTheLocationsReceptions()
        {
            var c = new SiteClient(site);
            // controlClientId names the opener's button the pick will press, and idLocation limits
            // the list to that location.
            c.Get("/WEB/Forms/Pop_SearchReception.aspx?controlClientId=ctl00_ContentPlaceHolder1_btnValidateReception&idLocation=9003");
            // Without Singleline the dots don't cross line breaks, so the number, the location and
            // the login must sit on one line of the HTML, in that order.
            Assert.Matches("REC-2701.*PLANTA01.*admin", c.Html);
            // The pick script's name in the page shows the rows are selectable.
            Assert.Contains("onSelectRecordGridObout", c.Html);
        }

        [Fact]
        public void ACostCenterPickedInItsPopupIsTheWithdrawals()
        {
            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_SearchCostCenter.aspx?controlClientId=ctl00_ContentPlaceHolder1_btnValidateCostCenter");
            Assert.Contains("CC-PROD", p.Html);
            Assert.Contains("onSelectRecordGridObout", p.Html);

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx");
            // Posting 11701 as the event argument of btnValidateCostCenter does what the popup's
            // pick does, and the page then shows that cost center selected in its list.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "11701" } }, "btnValidateCostCenter");
            Assert.Contains("selected=\"selected\" value=\"11701\"", c.Html);
        }

        [Fact]
        public void AWithdrawalsLineAndTheWithdrawalAreDeleted()
        {
            Scalar("DELETE FROM ST_WWithdrawal WHERE Number = 'SAL-T17D'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx");
            c.Post(new Dictionary<string, string> { { "txtLocationNumber", "PLANTA01" }, { "btnLocationNumber", "" } });
            c.Post(new Dictionary<string, string> { { "txtWWithdrawalNumber", "SAL-T17D" }, { "btnApply", "Apply" } });
            object id = Scalar("SELECT IdWWithdrawal FROM ST_WWithdrawal WHERE Number = 'SAL-T17D'");
            // The stock is read after the withdrawal is made and before the merchandise is added,
            // so the checks below measure only this test's two units.
            decimal before = (decimal)Scalar("SELECT InStock FROM ST_StorageWMS WHERE IdStorageWMS = 2701");
            var p = new SiteClient(site);
            p.Get("/WEB/Forms/Pop_SearchMerchandiseWWithdrawal.aspx?IdLocation=9003&IdWWithdrawal=" + id);
            p.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            string row = "ctl00$ContentPlaceHolder1$grdWithoutMerchandise$" + Regex.Match(p.Html, "grdWithoutMerchandise_(ctl\\d+)_lblIdStorageWMS[^\"]*\">2701<").Groups[1].Value + "$";
            // Two units taken lower storage 2701 by 2, e.g. 10 to 8.
            p.Post(new Dictionary<string, string> { { row + "ckbAdd", "on" }, { row + "txtQuantity", "2" }, { "btnAdd", "Add" } });
            Assert.Equal(before - 2, (decimal)Scalar("SELECT InStock FROM ST_StorageWMS WHERE IdStorageWMS = 2701"));

            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx?idWWithdrawal=" + id);
            // Only the first delete check box is taken, which is enough because the withdrawal
            // holds just the one line added above.
            string check = Regex.Match(c.Html, "name=\"([^\"]*grdDelete[^\"]*chkDelete)\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { check, "on" }, { "btnDeleteDetail", "Delete" } });
            // Deleting the line removes its detail row and gives its two units back, so the stock
            // returns to the value read before.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_WWithdrawalDetails WHERE IdWWithdrawal = " + id)));
            Assert.Equal(before, (decimal)Scalar("SELECT InStock FROM ST_StorageWMS WHERE IdStorageWMS = 2701"));

            // The withdrawal is reloaded before its own delete so the post goes to the page in its
            // current state.
            c.Get("/WEB/Forms/Pag_AddWWithdrawal.aspx?idWWithdrawal=" + id);
            c.Post(new Dictionary<string, string> { { "btnDeleteWWithdrawal", "Delete" } });
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_WWithdrawal WHERE IdWWithdrawal = " + id)));
        }

        // the withdrawal search by order lists only its withdrawals; an order, release, equipment or invoice no withdrawal took lists none
        [Fact]
        public void TheWithdrawalSearchByOrderListsOnlyItsWithdrawals()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
            // The seeded order OC-1911 must list SAL-9101 and not SAL-9102.
            c.Post(new Dictionary<string, string> { { "txtOrder", "OC-1911" }, { "btnSearch", "Search" } });
            Assert.Contains("SAL-9101", c.Html);
            Assert.DoesNotContain("SAL-9102", c.Html);
            foreach (var box in new[] { "txtOrder", "txtRelease", "txtEquipment", "txtInvoice" })
            {
                // Reloading the page for each box leaves only one search field filled per search;
                // the prefix "SAL-910" covers both seeded withdrawals.
                c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
                c.Post(new Dictionary<string, string> { { box, "NOPE-T17" }, { "btnSearch", "Search" } });
                Assert.DoesNotContain("SAL-910", c.Html);
            }
        }

        // the withdrawal search's results show each withdrawal's equipment, supplier, order, invoice and status, and its number opens it
        [Fact]
        public void TheWithdrawalSearchShowsEachWithdrawalsDocumentsAndStatus()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
            // Searching by number gives one row whose link opens withdrawal 9101 and whose cells
            // show its equipment, supplier, order and invoice.
            c.Post(new Dictionary<string, string> { { "txtWWithdrawalNumber", "SAL-9101" }, { "btnSearch", "Search" } });
            Assert.Contains("Pag_AddWWithdrawal.aspx?idWWithdrawal=9101", c.Html);
            Assert.Contains("CAJA-53-001", c.Html);
            Assert.Contains("Aceros del Norte", c.Html);
            Assert.Contains(">OC-1911<", c.Html);
            Assert.Contains(">AN-1911<", c.Html);
            // The status label must read Terminado for the seeded withdrawal.
            Assert.Matches("lblStatus[^>]*>Terminado<", c.Html);
        }

        // the withdrawal search by supplier lists only the withdrawals holding a line of that supplier
        [Fact]
        public void TheWithdrawalSearchBySupplierListsOnlyItsWithdrawals()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
            // The supplier is validated by its own button postback before the search, as with the
            // part.
            c.Post(new Dictionary<string, string> { { "txtSupplier", "PROV001" }, { "btnSupplier", "Supplier" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            Assert.Contains("SAL-9101", c.Html);
            Assert.DoesNotContain("SAL-9102", c.Html);
            // a supplier with no withdrawal line lists none
            c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
            c.Post(new Dictionary<string, string> { { "txtSupplier", "PROV102" }, { "btnSupplier", "Supplier" } });
            c.Post(new Dictionary<string, string> { { "btnSearch", "Search" } });
            Assert.DoesNotContain("SAL-910", c.Html);
        }

        // a withdrawal whose only line is short shows "Con faltante" (not "with pending shortage"), one also pending shows it
        [Fact]
        public void TheWithdrawalSearchShowsAShortWithdrawalsStatus()
        {
            // Details go before their withdrawals, and the same two deletes run again in finally
            // so no other test finds these rows.
            Scalar("DELETE FROM ST_WWithdrawalDetails WHERE IdWWithdrawalDetail IN (9171, 9172)");
            Scalar("DELETE FROM ST_WWithdrawal WHERE IdWWithdrawal IN (9171, 9172)");
            // Fixed ids 9171 and 9172 make the cleanup exact, and no Status is given so the page
            // works the state out from the lines.
            Scalar("INSERT INTO ST_WWithdrawal (IdWWithdrawal, IdCompany, Number, Date, IdLocation, Login) VALUES "
                + "(9171, 1, 'SAL-T17F', '2026-02-01', 9003, 'admin'), (9172, 1, 'SAL-T17FP', '2026-02-01', 9003, 'admin')");
            // The first line is required 10, shipped 8, pending 0, missing 2, which gives "Con
            // faltante"; the second is shipped 6 with 2 pending and 2 missing, which gives "Con
            // faltante pendiente".
            Scalar("INSERT INTO ST_WWithdrawalDetails (IdWWithdrawalDetail, IdWWithdrawal, Item, IdPart, IdSupplier, RequiredQuantity, "
                + "ShippedQuantity, PendingQuantity, MissingQuantity) VALUES (9171, 9171, 1, 901, 9001, 10, 8, 0, 2), (9172, 9172, 1, 901, 9001, 10, 6, 2, 2)");
            try
            {
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
                c.Post(new Dictionary<string, string> { { "txtWWithdrawalNumber", "SAL-T17F" }, { "btnSearch", "Search" } });
                // The "<" right after the text keeps this pattern from matching "Con faltante
                // pendiente".
                Assert.Matches("lblStatus[^>]*>Con faltante<", c.Html);
                c.Get("/WEB/Forms/Pag_SearchWWithdrawal.aspx");
                c.Post(new Dictionary<string, string> { { "txtWWithdrawalNumber", "SAL-T17FP" }, { "btnSearch", "Search" } });
                Assert.Matches("lblStatus[^>]*>Con faltante pendiente<", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM ST_WWithdrawalDetails WHERE IdWWithdrawalDetail IN (9171, 9172)");
                Scalar("DELETE FROM ST_WWithdrawal WHERE IdWWithdrawal IN (9171, 9172)");
            }
        }
    }
}
