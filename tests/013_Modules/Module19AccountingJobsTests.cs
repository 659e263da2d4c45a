// Module 19's jobs through the running site, beyond Module19AccountingTests: a currency picked in Monedas is changed and
// given a country; a cost concept typed into ConceptosCostos is listed and picked; a standard cost picked in
// CostoEstandar is changed; an account picked in CuentasBancarias fills its fields; a consumer price index is added,
// picked, changed and deleted in Pag_ConsumerPriceIndex; the cost structure of a historic cost (EstructuraCostos) offers
// the cost concepts of the type picked and keeps one added; the fixed assets report lists the asset of the TAG typed; a
// bank typed in Pop_AddBanks' edit row, opened by its grid's Add New link, is stored and listed.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Tests in the "Site" collection share one SiteFixture, and xUnit runs the tests of a
    /// collection one at a time rather than in parallel.
    /// </summary>
    [Collection("Site")]
    public class Module19AccountingJobsTests
    {
        /// <summary>
        /// The fixture that every test builds its SiteClient from; the class never reassigns it.
        /// </summary>
        readonly SiteFixture site;

        public Module19AccountingJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a fresh connection for each call and returns the first column of the first row, or
        /// null when the statement yields no row. The cleanups also send DELETE and UPDATE text
        /// here and ignore the result, and one cleanup sends two statements separated by a
        /// semicolon in a single call.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>The event target of the first postback link in the grid (its rows' pick links).</summary>
        static string Link(string html, string grid)
        {
            // The quote around the event target may be the HTML-encoded &#39; or a plain
            // apostrophe. The capture stops at the first & or apostrophe and must contain the
            // grid's name, which is spliced in as regex text. With no match, an empty string comes
            // back instead of an exception.
            return Regex.Match(html, "__doPostBack\\((?:&#39;|')([^&']*" + grid + "[^&']*)(?:&#39;|')").Groups[1].Value;
        }

        [Fact]
        public void ACurrencyPickedInMonedasIsChangedAndGivenACountry()
        {
            // The last six digits of the tick count, 0 to 999999, give each run its own name, so
            // the name lookup and the cleanup reach only this run's row.
            string name = "Moneda " + DateTime.Now.Ticks % 1000000;
            var c = new SiteClient(site);
            c.Get("/Formas/Monedas.aspx");
            c.Post(new Dictionary<string, string> { { "txtNombre", name }, { "txtDescripcion", "Moneda de prueba" }, { "txtName", name },
                { "txtDescription", "Test currency" }, { "txtISO3", "XTQ" }, { "chkActivo", "on" }, { "btnAplicar", "x" } });
            // Finding the row by its name proves the first Aplicar stored it. The assertion sits
            // before the try, so the cleanup only ever runs with a real id.
            object id = Scalar("SELECT IdCatalogo FROM GT_Catalogos WHERE IdDominio = 2 AND Nombre = '" + name + "'");
            Assert.NotNull(id);
            try
            {
                c.Get("/Formas/Monedas.aspx");
                c.Post(new Dictionary<string, string> { { "txtNombre", name }, { "btnBuscar", "x" } });
                // Posting the grid's first pick link with no fields selects that row. The XTQ code
                // in the form afterwards shows that the picked row is the one searched for by
                // name.
                c.Post(new Dictionary<string, string>(), Link(c.Html, "grdMonedas"));
                Assert.Contains("value=\"XTQ\"", c.Html);
                // Country 193 is added before the change is applied, and the count below expects
                // exactly one relation row for it.
                c.Post(new Dictionary<string, string> { { "lstPaises", "193" }, { "btnAgregarPais", "x" } });
                c.Post(new Dictionary<string, string> { { "txtDescripcion", "Moneda cambiada" }, { "btnAplicar", "x" } });
                Assert.Equal("Moneda cambiada", Scalar("SELECT Descripcion FROM GT_Catalogos WHERE IdCatalogo = " + id));
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_RelacionCatalogos WHERE IdCatalogoP = " + id + " AND IdCatalogoH = 193")));
            }
            finally
            {
                // The currency's country relations are removed together with the currency, so a
                // rerun starts with neither.
                Scalar("DELETE FROM GT_RelacionCatalogos WHERE IdCatalogoP = " + id + "; DELETE FROM GT_Catalogos WHERE IdCatalogo = " + id);
            }
        }

        [Fact]
        public void ACostConceptTypedIsListedAndPicked()
        {
            string name = "Concepto " + DateTime.Now.Ticks % 1000000;
            var c = new SiteClient(site);
            c.Get("/Formas/ConceptosCostos.aspx");
            c.Post(new Dictionary<string, string> { { "cboTipo", "VA" }, { "txtNombre", name }, { "txtName", name }, { "txtDescripcion", "Flete de prueba" },
                { "txtDescription", "Test freight" }, { "btnAplicar", "x" } });
            try
            {
                // The type picked in cboTipo is kept in StringVar1 of the new catalog row, which
                // is found by its name within domain 62.
                Assert.Equal("VA", Scalar("SELECT StringVar1 FROM GT_Catalogos WHERE IdDominio = 62 AND Nombre = '" + name + "'"));
                Assert.Contains("Test freight", c.Html);
                // The pick link is posted with the text boxes empty. The Spanish description seen
                // afterwards was therefore filled from the picked row, not carried over from the
                // form.
                c.Post(new Dictionary<string, string> { { "txtName", "" }, { "txtDescripcion", "" }, { "txtDescription", "" } }, Link(c.Html, "grdConceptos"));
                Assert.Contains("value=\"Flete de prueba\"", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM GT_Catalogos WHERE IdDominio = 62 AND Nombre = '" + name + "'");
            }
        }

        [Fact]
        public void AStandardCostPickedIsChanged()
        {
            var c = new SiteClient(site);
            c.Get("/Forms/CostoEstandar.aspx?IdParte=901");
            // Uses the same pattern as Link, narrowed to the grdCostosEstandar$ctl02 row and
            // without the closing quote. The value 1902 that then appears in the form identifies
            // the picked standard cost.
            c.Post(new Dictionary<string, string>(), Regex.Match(c.Html, "__doPostBack\\((?:&#39;|')([^&']*grdCostosEstandar\\$ctl02[^&']*)").Groups[1].Value);
            Assert.Contains("value=\"1902\"", c.Html);
            try
            {
                c.Post(new Dictionary<string, string> { { "txtCostoEstandar", "12.80" }, { "btnAplicar", "x" } });
                Assert.Equal(12.8m, Convert.ToDecimal(Scalar("SELECT Costo FROM GT_CostoEstandar WHERE IdCostoEstandar = 1902")));
            }
            finally
            {
                // Puts the seeded cost back to 12.75 whether or not the change succeeded, because
                // every run picks and edits this same seeded row.
                Scalar("UPDATE GT_CostoEstandar SET Costo = 12.75 WHERE IdCostoEstandar = 1902");
            }
        }

        [Fact]
        public void ABankAccountPickedFillsItsFields()
        {
            var c = new SiteClient(site);
            c.Get("/Forms/CuentasBancarias.aspx?IdEntidad=1&Master=normal");
            // With Singleline, the tempered part (?:(?!</tr>).)* lets the match run from a pick
            // link to 9876543210 only within one table row. The link taken is therefore that
            // account's, not simply the grid's first.
            c.Post(new Dictionary<string, string>(), Regex.Match(c.Html, "__doPostBack\\((?:&#39;|')([^&']*grdCuentas[^&']*)(?:&#39;|')(?:(?!</tr>).)*9876543210",
                RegexOptions.Singleline).Groups[1].Value);
            Assert.Contains("value=\"9876543210\"", c.Html);
            // The Autorizaciones link for IdCuenta 1902 shows that the picked account's id reached
            // the page.
            Assert.Contains("Autorizaciones.aspx?IdCuenta=1902", c.Html);
        }

        [Fact]
        public void AConsumerPriceIndexIsAddedPickedChangedAndDeleted()
        {
            // Years 2100 to 2899 keep the index away from real data and differ between most runs,
            // so the month-3 row for country 193 belongs to this test.
            int year = 2100 + (int)(DateTime.Now.Ticks % 800);
            // A query prefix; the year is appended at each use, and the lookup yields null once
            // the row is gone.
            const string kept = "SELECT IdConsumerPriceIndex FROM ST_ConsumerPriceIndex WHERE IdCountry = 193 AND Month = 3 AND Year = ";
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ConsumerPriceIndex.aspx");
            // btnNew is posted first, and the entry itself follows in a second post with
            // btnApply2.
            c.Post(new Dictionary<string, string> { { "btnNew", "x" } });
            c.Post(new Dictionary<string, string> { { "cmbCountry", "193" }, { "ctlMonthYear$ddlMonth", "3" }, { "ctlMonthYear$txtYear", year.ToString() },
                { "ctlValue$textbox", "141.25" }, { "ctlSurcharge$textbox", "0.55" }, { "btnApply2", "x" } });
            object id = Scalar(kept + year);
            Assert.NotNull(id);
            try
            {
                c.Post(new Dictionary<string, string>(), Link(c.Html, "grdResults"));
                c.Post(new Dictionary<string, string> { { "ctlValue$textbox", "141.75" }, { "btnApply", "x" } });
                Assert.Equal(141.75m, Convert.ToDecimal(Scalar("SELECT Value FROM ST_ConsumerPriceIndex WHERE IdConsumerPriceIndex = " + id)));
                // Only the event argument action_delete is posted, which deletes the index picked
                // earlier. The lookup then finds no row, and Scalar returns null.
                c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "action_delete" } });
                Assert.Null(Scalar(kept + year));
            }
            finally
            {
                // Deletes every index of the test's year, whichever step failed.
                Scalar("DELETE FROM ST_ConsumerPriceIndex WHERE Year = " + year);
            }
        }

        [Fact]
        public void TheCostStructureOffersTheConceptsOfTheTypePickedAndKeepsOne()
        {
            var c = new SiteClient(site);
            c.Get("/Forms/EstructuraCostos.aspx?IdCostoHistorico=1901&Parte=MP-901&Vigencia=01/01/2026-03/31/2026&ValorModelo=12.5");
            // cboTipo is posted as its own event target, so the concept list is rebuilt for type
            // VA before it is read.
            c.Post(new Dictionary<string, string> { { "cboTipo", "VA" } }, "cboTipo");
            // The match is non-greedy up to the first </select>, so it keeps just cboConcepto's
            // options and values elsewhere on the page can't satisfy the checks.
            string offered = Regex.Match(c.Html, "name=\"cboConcepto\".*?</select>", RegexOptions.Singleline).Value;
            Assert.Contains("value=\"1953\"", offered);
            Assert.DoesNotContain("value=\"1951\"", offered);   // a material value concept
            Assert.DoesNotContain("value=\"102\"", offered);    // a unit of measure
            try
            {
                // Concept 1954 is added with an amount of 1.25, and its database row is then
                // checked by historic cost and concept.
                c.Post(new Dictionary<string, string> { { "cboConcepto", "1954" }, { "txtImporte", "1.25" }, { "btnAplicar", "x" } });
                Assert.Equal(1.25m, Convert.ToDecimal(Scalar("SELECT Importe FROM GT_EstructuraCostos WHERE IdCostoHistorico = 1901 AND IdConcepto = 1954")));
            }
            finally
            {
                Scalar("DELETE FROM GT_EstructuraCostos WHERE IdCostoHistorico = 1901 AND IdConcepto = 1954");
            }
        }

        [Fact]
        public void TheFixedAssetsReportListsTheAssetOfTheTagTyped()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/Pag_ReporteActivosFijos.aspx");
            c.Post(new Dictionary<string, string> { { "hdnBusquedaAvanzada", "1" }, { "txtFacturaInicial", "25/02/2026" }, { "txtFacturaFinal", "05/03/2026" },
                { "txtTag", "AF-0001" }, { "rblFormats", "Screen" }, { "btnGenerate", "Generar" } });
            // The asset's line and its TAG must sit in adjacent cells of one row.
            Assert.Contains("<td>HP50-0001</td><td>AF-0001</td>", c.Html);
            Assert.DoesNotContain("<td>AF-0002</td>", c.Html);   // the line's other asset
        }

        [Fact]
        public void ABankTypedAfterTheAddNewLinkOfPopAddBanksIsStoredAndListed()
        {
            string name = "Banco " + DateTime.Now.Ticks % 1000000;
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_AddBanks.aspx?controlClientId=cmbBank");
            // the grid's Add New link opens its edit row, a box for each column, whose Save posts "insert|" and the fields typed
            Assert.Matches("onclick=\"return obGridEdit\\('[^']*grdBanks','insert',null\\);\">Agregar nuevo</a>", c.Html);
            // The match is non-greedy to the first </div>, so the edit row's field boxes must
            // appear before any inner div closes.
            string edit = Regex.Match(c.Html, "<div id=\"[^\"]*grdBanks_edit\".*?</div>", RegexOptions.Singleline).Value;
            Assert.Contains("data-field=\"Name\"", edit);
            Assert.Contains("data-field=\"Description\"", edit);
            // The second argument of obGridSave is the form field the Save posts to, and the test
            // posts to that field directly.
            string field = Regex.Match(edit, "obGridSave\\('[^']*','([^']*)'\\)").Groups[1].Value;
            // The value follows the Save's format: the action, a bar, then the fields as a query
            // string, with IdCatalog empty for a new row. The name is escaped with
            // Uri.EscapeDataString, which turns its space into %20, while the fixed description
            // uses + for its spaces.
            c.Post(new Dictionary<string, string> { { field, "insert|IdCatalog=&Name=" + Uri.EscapeDataString(name) + "&Description=Banco+de+prueba" } });
            try
            {
                // The stored Spanish row is found by the run's name.
                Assert.Equal("Banco de prueba", Scalar("SELECT Description FROM CatBank WHERE Culture = 'es' AND Name = '" + name + "'"));
                Assert.Contains("<td>" + name + "</td>", c.Html);
            }
            finally
            {
                Scalar("DELETE FROM CatBank WHERE Name = '" + name + "'");
            }
        }

        [Fact]
        public void TheCorporateTaxReportGathersAPeriodsPedimentosAndPrintsThem()
        {
            // Under en-US the dates are typed month first, and the grid shows amounts with comma
            // grouping, as the checks below expect.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Forms/Pag_ImpuestoCorporativo.aspx");
            c.Post(new Dictionary<string, string> { { "txtDateFrom", "05/01/2026" }, { "txtDateTo", "05/31/2026" }, { "btnSearch", "x" } });
            Assert.Contains("6001901", c.Html);
            Assert.Contains("6001902", c.Html);
            Assert.Contains("4,120.00", c.Html);
            Assert.Contains("2,560.00", c.Html);
            c.Post(new Dictionary<string, string> { { "btnPrint", "x" } });
            Assert.Contains("ImpresionDocumentos.aspx?Tipo=IC", c.Html);
            // The print page is fetched directly with the May period, 05/01/2026 URL-encoded. The
            // body must begin with the %PDF header and contain both pedimentos and both amounts,
            // with the amounts written without grouping.
            string pdf = c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=IC&Format=1&Period=05%2F01%2F2026");
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("6001901", pdf);
            Assert.Contains("6001902", pdf);
            Assert.Contains("4120", pdf);
            Assert.Contains("2560", pdf);

            c.Get("/WEB/Forms/Pag_ImpuestoCorporativo.aspx");
            // The same search for May 2031 must come back empty with the page's message and none
            // of May 2026's pedimentos.
            c.Post(new Dictionary<string, string> { { "txtDateFrom", "05/01/2031" }, { "txtDateTo", "05/31/2031" }, { "btnSearch", "x" } });
            Assert.Contains("There are no results.", c.Html);
            Assert.DoesNotContain("6001901", c.Html);
        }
    }
}
