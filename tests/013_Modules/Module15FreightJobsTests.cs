// Module 15 (freight quotes, routes and rates) jobs through the running site: a service rate typed into
// Pag_AddServiceRate is stored, found in its history and changed; Pag_QuoteMenu's search filters the quotes; a quote's
// validity and line price are changed in Pag_QuoteLogisticRoute and the quote is copied there, and so in
// Pag_QuoteLogisticRouteOld; a rate table is copied with a new cost in Pag_CopyFreightQuotation; a new quote with a
// number already stored (COT-9102) gets Pag_Quote's own message and is not stored; a closed quote's checked lines go on
// the purchase order Pag_PurchaseOrderByQuote makes for it.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another and hands each of them the
    /// same SiteFixture. These tests change and then restore shared seeded rows, so they must not
    /// overlap.
    /// </summary>
    [Collection("Site")]
    public class Module15FreightJobsTests
    {
        /// <summary>
        /// The shared fixture. Every SiteClient is built from it, and its Db connection string is
        /// what Scalar uses.
        /// </summary>
        readonly SiteFixture site;

        public Module15FreightJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection for each call, runs one statement and returns the first column of
        /// the first row. The same helper serves both the checks and the DELETE and UPDATE
        /// clean-ups, whose result is ignored.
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
        public void AServiceRateIsStoredFoundAndChanged()
        {
            // The shared FROM and WHERE tail makes the first delete, the checks and the last
            // delete all aim at the same rows. Deleting first means the test starts with no such
            // rate.
            const string rate = "FROM ST_ServiceRate WHERE IdService = 1102 AND IdEquipment = 1 AND IdCountry = 193";
            Scalar("DELETE " + rate);
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddServiceRate.aspx");
            // The typed initial date is read day first, as the SQL check below shows by comparing
            // against the ISO form of the same day.
            c.Post(new Dictionary<string, string> {
                { "ddlServices", "1102" }, { "txtCost", "12.5" }, { "ddlType", "T" }, { "ddlCountries", "193" },
                { "ddlEquipmentType", "1" }, { "txtInitialDate", "01/02/2026" }, { "btnApply", "OK" } });
            Assert.Equal(12.5m, System.Convert.ToDecimal(Scalar("SELECT Cost " + rate + " AND InitialDate = '2026-02-01'")));

            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            // The history grid shows the stored cost with five decimals, so 12.5 is listed as
            // 12.50000.
            Assert.Contains(">12.50000<", c.Html);
            // Select$0 is the ASP.NET GridView select command for row index 0. It loads that
            // history row back into the form, which the next check sees as the cost box's value.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "Select$0" } }, "ctl00$ContentPlaceHolder1$grdHistoricServiceRates");
            Assert.Contains("value=\"12.50000\"", c.Html);
            // This changes only the cost and keeps the same initial date. The check below reads
            // Cost without the date filter, and ExecuteScalar returns only the first row's value.
            c.Post(new Dictionary<string, string> { { "txtCost", "13.75" }, { "txtInitialDate", "01/02/2026" }, { "btnApply", "OK" } });
            Assert.Equal(13.75m, System.Convert.ToDecimal(Scalar("SELECT Cost " + rate)));
            // Removes the row so later runs start again from an empty rate.
            Scalar("DELETE " + rate);
        }

        /// <summary>
        /// Runs once per culture. Each run types the same end day in that culture's order: month
        /// first for en-US and day first for es-MX.
        /// </summary>
        [Theory]
        [InlineData("en-US", "11/30/2026")]
        [InlineData("es-MX", "30/11/2026")]
        public void AServiceRatesEndDateIsTypedInTheLanguageSignedIn(string culture, string typed)
        {
            const string rate = "FROM ST_ServiceRate WHERE IdServiceRate = 1502";
            var c = new SiteClient(site, culture: culture);
            c.Get("/WEB/Forms/Pag_AddServiceRate.aspx");
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            // Select$1 picks the second history row. The check reads row 1502, so that row has to
            // be listed second.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "Select$1" } }, "ctl00$ContentPlaceHolder1$grdHistoricServiceRates");
            c.Post(new Dictionary<string, string> { { "txtEndDate", typed }, { "btnApply", "OK" } });
            Assert.Equal(new System.DateTime(2026, 11, 30), System.Convert.ToDateTime(Scalar("SELECT EndDate " + rate)));
            // Puts the seeded end date back, so the other culture's run finds the same starting
            // row.
            Scalar("UPDATE ST_ServiceRate SET EndDate = '2026-12-31' WHERE IdServiceRate = 1502");
        }

        [Fact]
        public void AQuoteNumberAlreadyStoredGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_Quote.aspx");
            // The supplier is posted on its own before the full form is sent.
            c.Post(new Dictionary<string, string> { { "ddlSupplier", "9001" } }, "ddlSupplier");
            c.Post(new Dictionary<string, string> {
                { "txtNumber", "COT-9102" }, { "txtSupplierNumberQuote", "AN-Q-T15" }, { "txtOrderDate", "05/03/2026" },
                { "txtOrderDateV", "05/03/2026" }, { "txtOrderDateTo", "31/12/2026" }, { "ddlQuoteCurrency", "1902" },
                { "cmbUbicacionesProveedor", "9001" }, { "cmbUbicacionesCompania", "9003" }, { "BtnApply", "OK" } });
            // The duplicate-number message is checked in the page's own Spanish wording.
            Assert.Contains("Ya existe una cotización con ese número.", c.Html);
            // The count stays at one, the seeded quote, so the second quote with the same number
            // was not stored.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-9102'")));
        }

        [Fact]
        public void AClosedQuotesCheckedLinesGoOnItsNewPurchaseOrder()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_Quote.aspx?IdQuote=9102");
            c.Post(new Dictionary<string, string> { { "btnCloseQuote", "OK" } });
            // The close is taken as done when the page answers with a script call that carries the
            // quote's id.
            Assert.Contains("OpenPop('9102')", c.Html);
            c.Get("/WEB/Forms/Pag_PurchaseOrderByQuote.aspx?idQuote=9102");
            var typed = new Dictionary<string, string> { { "btnAdd", "Add" } };
            // Grid rows give their checkbox names container prefixes, so every name ending in
            // chkSelect is collected. Each is set to "on", the value a browser posts for a checked
            // box that has no value attribute.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(c.Html, "name=\"([^\"]*chkSelect)\""))
                typed[m.Groups[1].Value] = "on";
            c.Post(typed);
            Assert.Contains("closeReload()", c.Html);
            // The quote now holds the id of the order that was made, and the queries below build
            // on that id.
            object order = Scalar("SELECT IdOrder FROM ST_ServiceQuote WHERE IdQuote = 9102");
            Assert.Equal("COT-9102", Scalar("SELECT NumeroOrden FROM ST_OrdenCompra WHERE IdOrden = " + order));
            // This counts the quote's lines whose IdOrderDetail points to no part row of this
            // order. For example, with two lines and one left off, the count would be 1, so 0
            // means every line went onto the order.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuoteDetail d LEFT JOIN ST_PartesXOrdenCompra x " +
                "ON x.IdPartesXOrdenCompra = d.IdOrderDetail AND x.IdOrden = " + order + " WHERE d.IdQuote = 9102 AND x.IdOrden IS NULL")));
            // Clears the links from the lines before deleting the rows they point to. It then
            // reopens the quote and clears its order, so the close step at the start can run
            // again.
            Scalar("UPDATE ST_ServiceQuoteDetail SET IdOrderDetail = NULL WHERE IdQuote = 9102");
            Scalar("DELETE FROM ST_PartesXOrdenCompra WHERE IdOrden = " + order);
            Scalar("DELETE FROM ST_OrdenCompra WHERE IdOrden = " + order);
            Scalar("UPDATE ST_ServiceQuote SET DateClose = NULL, IdOrder = NULL WHERE IdQuote = 9102");
        }

        [Fact]
        public void TheQuoteSearchFiltersByPremium()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_QuoteMenu.aspx");
            // The menu's consult button is posted before the premium filter and search are sent.
            c.Post(new Dictionary<string, string> { { "ButtonConsultar", "OK" } });
            c.Post(new Dictionary<string, string> { { "rblPremium", "Y" }, { "btnSearch", "OK" } });
            Assert.Contains(">COT-54200<", c.Html); // its maneuvers line is premium freight
            Assert.DoesNotContain(">COT-9101<", c.Html);
        }

        [Fact]
        public void AQuoteByLogisticRouteIsChangedAndCopied()
        {
            ChangeAndCopy("/WEB/Forms/Pag_QuoteLogisticRoute.aspx");
        }

        [Fact]
        public void AQuoteByLogisticRouteIsChangedAndCopiedInTheOldPage()
        {
            ChangeAndCopy("/WEB/Forms/Pag_QuoteLogisticRouteOld.aspx");
        }

        /// <summary>
        /// Both route pages share this flow. It ends by putting quote 9101's end date and line
        /// costs back, so the two tests can run in either order.
        /// </summary>
        void ChangeAndCopy(string page)
        {
            var c = new SiteClient(site);
            c.Get(page);
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains("RL-1502", c.Html); // the seeded lines of COT-9101
            c.Post(new Dictionary<string, string> { { "btnEdit", "Edit" } });
            c.Post(new Dictionary<string, string> { { "txtQuoteEndDate", "30/11/2026" }, { "txtUnitPrice", "1250" }, { "btnUpdate", "Update" } });
            // Exactly one line of quote 9101 carries the new unit price, so the edit reached a
            // single line.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuoteDetail WHERE IdQuote = 9101 AND Cost = 1250")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuote WHERE IdQuote = 9101 AND DateEnd = '2026-11-30'")));

            c.Post(new Dictionary<string, string> { { "btnCopy", "Copy" } });
            // A copy keeps the quote number but gets a new id. MAX picks the newest copy, leaving
            // out the seeded quote itself.
            object copy = Scalar("SELECT MAX(IdQuote) FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-9101' AND IdQuote <> 9101");
            // Both seeded lines are expected on the copy.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuoteDetail WHERE IdQuote = " + copy)));
            Scalar("DELETE FROM ST_ServiceQuoteDetail WHERE IdQuote = " + copy);
            Scalar("DELETE FROM ST_ServiceQuote WHERE IdQuote = " + copy);
            Scalar("UPDATE ST_ServiceQuote SET DateEnd = '2026-12-31' WHERE IdQuote = 9101");
            // The CASE gives each seeded line back its own original cost in one statement.
            Scalar("UPDATE ST_ServiceQuoteDetail SET Cost = CASE IdQuoteDetail WHEN 1501 THEN 1200 ELSE 1450 END WHERE IdQuoteDetail IN (1501, 1502)");
        }

        [Fact]
        public void ARateTableIsCopiedWithANewCost()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_CopyFreightQuotation.aspx");
            c.Post(new Dictionary<string, string> { { "btnSearch", "OK" } });
            Assert.Contains("TAB-1501", c.Html);
            c.Post(new Dictionary<string, string> { { "chkSelect", "on" }, { "txtCost", "1300" }, { "btnCreateQuotations", "OK" } }); // TAB-1501's first cost
            // The copy keeps the rate table's reference but has a new id and is active.
            object copy = Scalar("SELECT MAX(IdTabulador) FROM GT_Tabulador WHERE NumReferencia = 'TAB-1501' AND IdTabulador <> 1501 AND Activo = 1");
            Assert.Equal(1300m, System.Convert.ToDecimal(Scalar("SELECT Costo FROM ST_CostoTabulador WHERE IdTabulador = " + copy)));
            // Copying deactivates the source table, so it is switched back on below.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT Activo FROM GT_Tabulador WHERE IdTabulador = 1501")));
            Scalar("DELETE FROM ST_CostoTabulador WHERE IdTabulador = " + copy);
            Scalar("DELETE FROM GT_Tabulador WHERE IdTabulador = " + copy);
            Scalar("UPDATE GT_Tabulador SET Activo = 1 WHERE IdTabulador = 1501");
        }

        // Pag_QuoteLogisticRoute's route box asks its page's getRoutes for what is typed (any part of the route's number);
        // Search lists the quotes of the route picked
        [Fact]
        public void TheQuotesByRouteRouteBoxOffersTheRoutesTypedAndSearchesThePickedOne()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_QuoteLogisticRoute.aspx");
            Assert.Contains("Pag_QuoteLogisticRoute.aspx/getRoutes", c.Html);
            // Calls the page method directly with the typed text as JSON. The answer is a list of
            // ID and Value pairs.
            string offered = Module18MilestonesTests.PageMethod(site, "/WEB/Forms/Pag_QuoteLogisticRoute.aspx", "getRoutes", "{\"value\":\"1502\"}");
            Assert.Contains("\"ID\":1502,\"Value\":\"RL-1502 [Manzanillo (MX) - Monterrey (MX)]\"", offered);
            // Only routes whose number contains the typed text are offered, so route 1501 is left
            // out.
            Assert.DoesNotContain("RL-1501", offered);
            // Both the shown text and the hidden id of the route box are posted, the two values
            // that a pick from the offered list fills.
            c.Post(new Dictionary<string, string> {
                { "ctrlRoute$txtAutoCompleteAdd", "RL-1502 [Manzanillo (MX) - Monterrey (MX)]" }, { "ctrlRoute$hfdId", "1502" }, { "btnSearch", "Search" } });
            Assert.Contains("RL-1502", c.Html);
            Assert.DoesNotContain("RL-1501", c.Html);
        }

        [Fact]
        public void TheLogisticRouteFormsCaptionsReadInEnglish()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/RutasLogisticas.aspx?IdRuta=1502");
            // Each English caption has to sit directly before its control. The Spanish caption
            // must not appear at all.
            Assert.Contains("Distance <input", c.Html);
            Assert.Contains("Distance unit <select", c.Html);
            Assert.DoesNotContain("Distancia <", c.Html);
        }
    }
}
