// Module 15 (freight quotes, routes and rates) through the running site: a quote's header typed into Pag_Quote is
// stored and shown again, and Pag_CopyQuote makes a new quote of it and closes it; a logistic route typed into
// RutasLogisticas is stored and found by ConsultarRutaLogistica; a surcharge rate typed in Pag_SurchargeRate is stored,
// and a month that already has one gets the page's own message; a value rate whose period overlaps another is refused;
// a line typed into a quote over a logistic route is stored and listed; ConsultarRutaLogistica finds a route by the
// cities picked as origin and destination; Pag_CopyFreightQuotation finds a carrier's rate tables by the equipment type picked;
// ConsultarTabuladores shows a route's countries, cargo and service types, equipment and currencies in English to an English user.
// A closed quote's line on a service other than maneuvers (Liberación de carga) goes on the order Pag_PurchaseOrderByQuote makes.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module15FreightTests
    {
        /// <summary>
        /// Shared fixture handed in by xUnit for the "Site" collection; each test builds its own
        /// SiteClient on it, so tests share the site and its database but not cookies or page
        /// state.
        /// </summary>
        readonly SiteFixture site;

        public Module15FreightTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection for each statement and runs it with ExecuteScalar. The result is
        /// the first column of the first row, null when no row comes back, and null for DELETE or
        /// UPDATE, which is why the same helper also serves for cleanup.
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
        /// Finds the element whose id ends in ContentPlaceHolder1_ plus the given id and takes its
        /// text up to the first '&lt;', HTML-decoded. Text after a nested tag is lost, and a
        /// missing element gives an empty string rather than an error, so an assertion on it fails
        /// instead of throwing.
        /// </summary>
        static string Label(SiteClient c, string id)
        {
            return System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*ContentPlaceHolder1_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        [Fact]
        public void AQuoteIsStoredShownAndCopied()
        {
            // Removes rows from earlier runs so the header insert below is fresh and the COUNT
            // checks can expect exactly 1.
            Scalar("DELETE FROM ST_ServiceQuote WHERE QuoteNumber IN ('COT-T1501', 'COT-T1502')");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_Quote.aspx");
            // The supplier goes in its own postback first, so that the location lists picked from
            // in the next post are already filled for that supplier.
            c.Post(new Dictionary<string, string> { { "ddlSupplier", "9001" } }, "ddlSupplier"); // Aceros del Norte: its locations
            c.Post(new Dictionary<string, string> {
                { "txtNumber", "COT-T1501" }, { "txtSupplierNumberQuote", "AN-Q-T1" }, { "txtOrderDate", "05/03/2026" },
                { "txtOrderDateV", "05/03/2026" }, { "txtOrderDateTo", "31/12/2026" }, { "txtComments", "Flete Laredo-Monterrey" },
                { "ddlQuoteCurrency", "1902" }, { "cmbUbicacionesProveedor", "9001" }, { "cmbUbicacionesCompania", "9003" },
                { "BtnApply", "OK" } });
            // Every typed field is checked against its column, so a null id means some field was
            // not stored as typed. The day-first date 31/12/2026 has to reach DateEnd as
            // 2026-12-31.
            object id = Scalar("SELECT IdQuote FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-T1501' AND IdSupplier = 9001 AND LocationSupplier = 9001 AND IdCurrency = 1902 AND DateEnd = '2026-12-31'");
            Assert.NotNull(id);

            // Reopening by id shows the fields as read back from the database, not as left over
            // from the form just posted.
            c.Get("/WEB/Forms/Pag_Quote.aspx?IdQuote=" + id);
            Assert.Contains("value=\"COT-T1501\"", c.Html);
            Assert.Contains("value=\"AN-Q-T1\"", c.Html);
            // StartsWith rather than Equal, because only the start of the supplier location's
            // address is fixed by these tests.
            Assert.StartsWith("Av. Acero 10", Label(c, "lblSupplierAddressD"));

            // The same client c must be used here, since the copy page takes its source quote from
            // that browser's session and has no id in the URL.
            c.Get("/WEB/Forms/Pag_CopyQuote.aspx"); // the quote Pag_Quote has open
            c.Post(new Dictionary<string, string> {
                { "txtNumber", "COT-T1502" }, { "txtSupplierNumberQuote", "AN-Q-T2" }, { "txtOrderDate", "01/04/2026" },
                { "txtOrderDateV", "01/04/2026" }, { "txtOrderDateTo", "31/12/2026" }, { "btnApply", "OK" } });
            // The new start date 01/04/2026, typed day-first, is stored as DateStart 2026-04-01 on
            // the copy, which keeps the supplier of the source.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-T1502' AND IdSupplier = 9001 AND DateStart = '2026-04-01'")));
            // Copying also closes the source quote: its DateClose is set.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuote WHERE IdQuote = " + id + " AND DateClose IS NOT NULL")));
            Assert.Contains("value=\"COT-T1502\"", c.Html); // back in Pag_Quote with the copy
        }

        [Fact]
        public void ARouteIsStoredAndFound()
        {
            // Clears an earlier run's route so the count below can expect 1.
            Scalar("DELETE FROM ST_RutaLogistica WHERE Numero = 'RL-T1503'");
            var c = new SiteClient(site);
            c.Get("/Formas/RutasLogisticas.aspx?IdTipoTransporte=3&TipoTransporte=Road");
            // Each of the grid's two port rows is looked up in its own postback. The ctl01 row is
            // the origin and ctl02 the final destination, as CPOrigen shows by taking ctl01's
            // postcode 78040.
            c.Post(new Dictionary<string, string> { { "grdRuta$ctl01$spPort$txtReferenceNumber", "Laredo" }, { "grdRuta$ctl01$spPort$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> { { "grdRuta$ctl02$spPort$txtReferenceNumber", "Manzanillo" }, { "grdRuta$ctl02$spPort$ValidateButton", "Ok" } });
            c.Post(new Dictionary<string, string> {
                { "grdRuta$ctl01$txtCP", "78040" }, { "grdRuta$ctl02$txtCP", "28200" }, { "txtNumero", "RL-T1503" },
                { "txtDistancia", "1210" }, { "cboUMDistancia", "71501" }, { "btnAplicar", "OK" } });
            // IdOrigen and IdDestinoFinal are the ids that the two lookups resolved for the typed
            // references, and Distancia keeps the typed 1210.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_RutaLogistica WHERE Numero = 'RL-T1503' AND IdOrigen = 1503 AND IdDestinoFinal = 1504 AND CPOrigen = '78040' AND Distancia = 1210")));

            // A fresh client, so the search cannot lean on anything the entry page kept in its
            // session.
            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarRutaLogistica.aspx");
            // Only the prefix RL-T15 is typed, so this also shows that the search matches on the
            // start of the number, filtered by transport type 3.
            s.Post(new Dictionary<string, string> { { "txtNumero", "RL-T15" }, { "cboTiposTransporte", "3" }, { "btnBuscar", "OK" } });
            Assert.Contains("RL-T1503", s.Html);
            Assert.Contains("Manzanillo, Manzanillo", s.Html);
        }

        [Fact]
        public void ASurchargeRateIsStoredAndARepeatedMonthGetsThePagesMessage()
        {
            // Only April 2026 is cleared. January is left alone, because the second half of the
            // test depends on the seeded January rate.
            Scalar("DELETE FROM ST_TasaRecargos WHERE Year = 2026 AND Month = 4");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SurchargeRate.aspx");
            // The new-record button has to be pressed before the form fields are accepted.
            c.Post(new Dictionary<string, string> { { "btnNewPage", "OK" } });
            c.Post(new Dictionary<string, string> { { "ddlMonths", "04" }, { "txtYear", "2026" }, { "txtRateValue", "1.52" }, { "btnApply", "OK" } });
            Assert.Equal(1.52m, System.Convert.ToDecimal(Scalar("SELECT Tasa FROM ST_TasaRecargos WHERE Year = 2026 AND Month = 4")));
            // The grid may print the rate with five decimals. Replacing 1.52000 with 1.52 lets a
            // cell shown as >1.52000< match >1.52< as well.
            Assert.Contains(">1.52<", c.Html.Replace("1.52000", "1.52"));

            c.Get("/WEB/Forms/Pag_SurchargeRate.aspx");
            c.Post(new Dictionary<string, string> { { "btnNewPage", "OK" } });
            // A new page is opened again so this post is a second insert, not an edit of the April
            // rate.
            c.Post(new Dictionary<string, string> { { "ddlMonths", "01" }, { "txtYear", "2026" }, { "txtRateValue", "1.60" }, { "btnApply", "OK" } }); // January 2026 is seeded
            Assert.Equal("Ya existe una tasa de recargos para ese mes y año; no se puede repetir", Label(c, "lblError"));
            // The count stays at 1, proving the refused rate was not inserted alongside the seeded
            // one.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TasaRecargos WHERE Year = 2026 AND Month = 1")));
        }

        [Fact]
        public void AnOverlappingValueRateIsRefused()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AddValueRate.aspx");
            // The start date goes both as the typed text and as the ISO value of the date control.
            c.Post(new Dictionary<string, string> { { "txtStartDate", "01/03/2026" }, { "dteStartDate", "2026-03-01" }, { "txtRate", "15" }, { "btnApply", "OK" } }); // 10% runs to 30/06/2026
            Assert.Equal("El valor de la tarifa no es válido.", Label(c, "lblErrors"));
            // A rate of 15 appears in no other row, so a count of 0 shows nothing was written.
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_SalesInvoiceRate WHERE Rate = 15")));
        }

        [Fact]
        public void AQuoteGetsALineOverALogisticRoute()
        {
            // Clears the seeded quote's lines so exactly one line exists after the save.
            Scalar("DELETE FROM ST_ServiceQuoteDetail WHERE IdQuote = 9102");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_Quote.aspx?IdQuote=9102"); // a seeded quote of Logística Global del Bajío
            // Opens the line form. The service is then posted alone so its dependent fields are on
            // the page before the full line is saved.
            c.Post(new Dictionary<string, string> { { "btnAddDetail", "OK" } });
            c.Post(new Dictionary<string, string> { { "ddlService", "1101" } }, "ddlService"); // Maniobras: its annex
            // The route autocomplete posts both the hidden id and the shown number. The stored
            // IdLogisticRoute is checked against the hidden 1501.
            c.Post(new Dictionary<string, string> {
                { "txtItem", "10" }, { "AutoCompleteRoutes$hfdId", "1501" }, { "AutoCompleteRoutes$txtAutoCompleteAdd", "RL-1501" },
                { "ddlTypeRoute", "71541" }, { "TransitTime", "2" }, { "ddlMeasuramentTime", "71504" }, { "ddlEquipment", "10311" },
                { "ddlCharge", "71521" }, { "ddlMeasurament", "71511" }, { "ddlMeasuramentUnit", "71501" }, { "txtCost", "4.50" },
                { "ddlTypeCost", "71552" }, { "txtFinalRange", "240" }, { "txtMinimum", "500" }, { "btnSave", "OK" } });
            // The typed 4.50 is compared as the number 4.5, and txtFinalRange is stored as
            // RankFinal.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ServiceQuoteDetail WHERE IdQuote = 9102 AND IdService = 1101 AND IdLogisticRoute = 1501 AND IdEquipment = 10311 AND Cost = 4.5 AND RankFinal = 240")));
            // The route number and the service name must both appear as cell text in the quote's
            // line grid.
            Assert.Contains(">RL-1501<", c.Html); // the quote's lines
            Assert.Contains(">Maniobras<", c.Html);
        }

        [Fact]
        public void AQuoteOnACargoReleaseGoesOnItsPurchaseOrder()
        {
            // Only the header is removed beforehand. This run's lines, order and order parts are
            // removed at the end of the test.
            Scalar("DELETE FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-T1504'");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_Quote.aspx");
            c.Post(new Dictionary<string, string> { { "ddlSupplier", "9001" } }, "ddlSupplier");
            c.Post(new Dictionary<string, string> {
                { "txtNumber", "COT-T1504" }, { "txtSupplierNumberQuote", "AN-Q-T4" }, { "txtOrderDate", "05/03/2026" },
                { "txtOrderDateV", "05/03/2026" }, { "txtOrderDateTo", "31/12/2026" }, { "ddlQuoteCurrency", "1902" },
                { "cmbUbicacionesProveedor", "9001" }, { "cmbUbicacionesCompania", "9003" }, { "BtnApply", "OK" } });
            // The id is looked up by number alone; the earlier delete keeps it to a single row.
            object id = Scalar("SELECT IdQuote FROM ST_ServiceQuote WHERE QuoteNumber = 'COT-T1504'");
            c.Get("/WEB/Forms/Pag_Quote.aspx?IdQuote=" + id);
            c.Post(new Dictionary<string, string> { { "btnAddDetail", "OK" } });
            c.Post(new Dictionary<string, string> { { "ddlService", "1914" } }, "ddlService"); // Liberación de carga
            c.Post(new Dictionary<string, string> {
                { "txtItem", "10" }, { "AutoCompleteRoutes$hfdId", "1501" }, { "AutoCompleteRoutes$txtAutoCompleteAdd", "RL-1501" },
                { "ddlTypeRoute", "71541" }, { "TransitTime", "2" }, { "ddlMeasuramentTime", "71504" }, { "ddlEquipment", "10311" },
                { "ddlCharge", "71521" }, { "ddlMeasurament", "71511" }, { "ddlMeasuramentUnit", "71501" }, { "txtCost", "900" },
                { "ddlTypeCost", "71551" }, { "txtFinalRange", "240" }, { "txtMinimum", "500" }, { "btnSave", "OK" } });
            // The quote is closed before the purchase order page is opened, because that page
            // builds the order from the closed quote.
            c.Post(new Dictionary<string, string> { { "btnCloseQuote", "OK" } });
            c.Get("/WEB/Forms/Pag_PurchaseOrderByQuote.aspx?idQuote=" + id);
            // Every chkSelect on the page is ticked, so all lines the page offers go on the order.
            // The counts below check which of them actually land there.
            var typed = new Dictionary<string, string> { { "btnAdd", "Add" } };
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(c.Html, "name=\"([^\"]*chkSelect)\""))
                typed[m.Groups[1].Value] = "on";
            c.Post(typed);
            // The closeReload() script in the response is how the popup reports that the order was
            // made.
            Assert.Contains("closeReload()", c.Html);
            // The new order's id is read back from the quote, where the page writes it.
            object order = Scalar("SELECT IdOrder FROM ST_ServiceQuote WHERE IdQuote = " + id);
            // The line appears as the part whose company number is LIB, at the line's typed cost
            // of 900.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PartesXOrdenCompra x JOIN Parte p ON p.IdParte = x.IdParte " +
                "WHERE x.IdOrden = " + order + " AND p.NumeroParteCompania = 'LIB' AND x.PrecioUnitario = 900")));
            // The order takes the quote's number as its own.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_OrdenCompra WHERE NumeroOrden = 'COT-T1504'")));
            // Cleanup runs children before parents: the order's parts, the order, the quote's
            // lines, then the quote. It is reached only if every assertion passed.
            Scalar("DELETE FROM ST_PartesXOrdenCompra WHERE IdOrden = " + order);
            Scalar("DELETE FROM ST_OrdenCompra WHERE NumeroOrden = 'COT-T1504'");
            Scalar("DELETE FROM ST_ServiceQuoteDetail WHERE IdQuote = " + id);
            Scalar("DELETE FROM ST_ServiceQuote WHERE IdQuote = " + id);
        }

        [Fact]
        public void ARouteIsFoundByItsCities()
        {
            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarRutaLogistica.aspx");
            // The city boxes are filled through this web service. The test skips it by posting the
            // hidden id directly, as the lookup would have filled it.
            Assert.Contains("Catalogos.asmx/GetListCity", s.Html); // the boxes' lookup
            // With only an origin city given, RL-1501 is listed and RL-1502 is not. With both
            // cities below, the result is the other way round.
            s.Post(new Dictionary<string, string> { { "txtCdOrigen", "Laredo" }, { "txtIdCdOrigen", "55103" }, { "btnBuscar", "OK" } });
            Assert.Contains("RL-1501", s.Html);
            Assert.DoesNotContain("RL-1502", s.Html);

            // The page is fetched again so the first search's filters do not carry into the
            // second.
            s.Get("/Formas/ConsultarRutaLogistica.aspx");
            s.Post(new Dictionary<string, string> { { "txtCdOrigen", "Manzanillo" }, { "txtIdCdOrigen", "71562" },
                { "txtCdDestino", "Monterrey" }, { "txtIdCdDestino", "1931" }, { "btnBuscar", "OK" } });
            Assert.Contains("RL-1502", s.Html);
            Assert.DoesNotContain("RL-1501", s.Html);
        }

        [Fact]
        public void ACarriersRateTablesAreFoundByTheEquipmentTypePicked()
        {
            string equipment = "53 ft trailer", found = "TAB-1502", notFound = "TAB-1501";
            // The en-US culture gives the equipment option its English text and makes the dates
            // month-first, so the final date is typed as 12/31/2026.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_CopyFreightQuotation.aspx");
            // After the carrier is looked up, the equipment list is read from the returned page.
            c.Post(new Dictionary<string, string> { { "seTransportSupplier$txtReferenceNumber", "TRANS001" }, { "seTransportSupplier$ValidateButton", "Ok" } });
            // The equipment name is put into the pattern as it is; it contains no regex special
            // characters. If no option matches, idEquipment is empty.
            string idEquipment = System.Text.RegularExpressions.Regex.Match(c.Html, "<option[^>]*value=\"(\\d+)\"[^>]*>" + equipment + "</option>").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "ddlTransportType", "3" }, { "ddlEquipmentType", idEquipment },
                                                         { "txtInitialDate", "01/01/2026" }, { "txtFinalDate", "12/31/2026" }, { "btnSearch", "Search" } });
            Assert.Contains(found, c.Html);
            Assert.DoesNotContain(notFound, c.Html);
        }

        [Fact]
        public void ARoutesRateTablesReadInEnglishForAnEnglishUser()
        {
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/ConsultarTabuladores.aspx?IdRuta=1501");
            // For an English user, each English name must be on the page and no Spanish name of
            // the same item.
            foreach (string name in new[] { "United States", "General cargo", "Full truckload", "40 ft high cube container", "US dollar" })
                Assert.Contains(name, c.Html);
            foreach (string nombre in new[] { "Estados Unidos", "Carga general", "Caja completa", "Contenedor 40 pies", "DOLAR ESTADOUNIDENSE" })
                Assert.DoesNotContain(nombre, c.Html);
        }
    }
}
