// Module 20 (customs catalogues) through the running site: an aduana typed into the customs offices page is kept with
// its country (GT_RelacionCatalogos) and found by its key, then changed through the list's "Select"; a search with no
// criteria gives the page's own message. A pedimento key typed into the pedimento keys page is kept with its country,
// term, regime and annex, found by its code and changed through the list's "Select". An invoice's COVE is requested from Pag_AsignarAgenteAduanal through the VUCEM
// stand-in (stubs/VucemServer, started here) and its number stored and shown. The tariff updates page stores the treaties
// the tariff service (stubs/TariffServer, started here at the site's TarifaWebService) gives for the company's fracciones.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Each test drives the running site with a SiteClient, which posts the page's form fields and
    /// keeps the last response in Html, and then checks the stored rows through Scalar against the
    /// database named by SiteFixture.Db. Most tests first delete the rows their own keys would
    /// leave from an earlier run, so a rerun starts from the same state. The COVE and tariff tests
    /// start their servers on background threads inside the test process. The COVE test points the
    /// site's web service settings at its server before any page is opened, and the tariff test
    /// loads the server's data before the page asks for it.
    /// </summary>
    [Collection("Site")]
    public class Module20CustomsCataloguesTests
    {
        readonly SiteFixture site;

        public Module20CustomsCataloguesTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection for each statement and returns the first column of the first row.
        /// Statements that return no rows give null. A NULL column gives DBNull.Value, not null.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        [Fact]
        public void AduanaIsKeptFoundAndChanged()
        {
            // The relation rows go first because they are found by joining on the catalogue row
            // that the next statement deletes.
            Scalar("DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS a ON a.IdCatalogo = r.IdCatalogoH WHERE a.IdDominio = 44 AND a.StringVar1 = '920'");
            Scalar("DELETE FROM GT_CATALOGOS WHERE IdDominio = 44 AND StringVar1 = '920'");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "cboPais", "193" }, { "txtClave", "920" }, { "txtNombre", "Aduana de prueba 20" },
                { "txtName", "Test customs 20" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            // The join only counts the aduana if its relation row has parent 193, the country
            // picked in cboPais, so a count of 1 proves that the name and the country link were
            // both stored.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM GT_CATALOGOS a JOIN GT_RelacionCatalogos r ON r.IdCatalogoH = a.IdCatalogo AND r.IdCatalogoP = 193 " +
                "WHERE a.IdDominio = 44 AND a.StringVar1 = '920' AND a.Name = 'Test customs 20'")));

            // The page is fetched again, so the search posts a fresh form rather than the one that
            // still holds the edit fields.
            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "txtClave", "920" }, { "chkActivo", "on" }, { "btnBuscar", "x" } });
            Assert.Contains("Test customs 20", c.Html);

            // The grid's first data row comes after its header, so ctl02 names the row found by
            // the search. Posting that control as the event target with an empty argument works
            // like clicking its link.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, "grdAduanas$ctl02$ctl00"); // the row's "Select"
            // Only the changed fields are posted. The key comes from the row loaded by the Select,
            // so the same catalogue row is updated instead of a new one being added.
            c.Post(new Dictionary<string, string> { { "txtName", "Test customs 20 changed" }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("Test customs 20 changed", Scalar("SELECT Name FROM GT_CATALOGOS WHERE IdDominio = 44 AND StringVar1 = '920'"));
            Assert.Contains("Test customs 20 changed", c.Html);
        }

        [Fact]
        public void PedimentoKeyIsKeptFoundAndChanged()
        {
            Scalar("DELETE x FROM GT_CatalogosXClavePedimento x JOIN GT_ClavesPedimento k ON k.IdClave = x.IdClave WHERE k.Clave = 'K21'");
            Scalar("DELETE FROM GT_ClavesPedimento WHERE Clave = 'K21'");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/ClavesPedimento.aspx");
            // The first regime and annex checkbox values are read from the page, so the test does
            // not depend on seeded ids. They are posted back under the same names, as if ticked.
            string regime = Regex.Match(c.Html, "chklRegimenes\\$0\" value=\"(\\d+)\"").Groups[1].Value;
            string annex = Regex.Match(c.Html, "chklAnexos\\$0\" value=\"(\\d+)\"").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "cboPais", "193" }, { "txtClave", "K21" }, { "cboTipoOperacion", "1" },
                { "txtDescripcion", "Clave de prueba 21" }, { "txtDescription", "Test key 21" }, { "txtCantidadTemporalidad", "18" },
                { "cboPeriodoTemporalidad", "M" }, { "txtFechaInicial", "01/01/2026" }, { "chklRegimenes$0", regime }, { "chklAnexos$0", annex },
                { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
            // The join gives one row for each catalogue linked to the key. The count is 2 because
            // one regime and one annex were ticked.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM GT_ClavesPedimento k JOIN GT_CatalogosXClavePedimento x ON x.IdClave = k.IdClave " +
                "WHERE k.Clave = 'K21' AND k.IdPais = 193 AND k.Description = 'Test key 21' AND k.CantidadTemporalidad = 18 AND k.PeriodoTemporalidad = 'M'")));

            c.Get("/Formas/ClavesPedimento.aspx");
            c.Post(new Dictionary<string, string> { { "txtClave", "K21" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("Test key 21", c.Html);

            // The Select target is taken from the rendered postback call. The pattern accepts a
            // plain or HTML-encoded apostrophe and any naming container in front of grdClaves.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, Regex.Match(c.Html, "__doPostBack\\((?:'|&#39;)([\\w$]*grdClaves\\$ctl\\d+\\$ctl00)").Groups[1].Value); // the row's "Select"
            c.Post(new Dictionary<string, string> { { "txtDescription", "Test key 21 changed" }, { "btnAplicar", "Aplicar" } });
            Assert.Equal("Test key 21 changed", Scalar("SELECT Description FROM GT_ClavesPedimento WHERE Clave = 'K21'"));
            Assert.Contains("Test key 21 changed", c.Html);
        }

        [Fact]
        public void CoveOfInvoiceIsRequestedThroughVucemAndDeleted()
        {
            // Binding to port 0 makes the system pick an unused port. The listener is then stopped
            // so the server thread can bind that same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // As a background thread, the server does not keep the test process alive after the
            // tests end.
            new Thread(() => Vucem.Server.Program.Main(new[] { "--port", port.ToString() })) { IsBackground = true }.Start();
            // Each service name is both the settings key and the last part of the URL path. ON
            // DUPLICATE KEY UPDATE lets reruns overwrite the port of an earlier run instead of
            // failing on the existing key.
            foreach (string ws in new[] { "RecibirCoveService", "ConsultarRespuestaCoveService" })
            {
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('" + ws + "', '" + ws
                    + "', 'VUCEM', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1");
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('" + ws + "', 'http://127.0.0.1:" + port + "/VUCEM/" + ws
                    + "') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
            }
            // Clearing both columns means that the StatusCOVE = 2 row found later can only come
            // from this run's request.
            Scalar("UPDATE Factura SET StatusCOVE = NULL, EDocument = NULL WHERE IdFactura = 10912");

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AsignarAgenteAduanal.aspx");
            c.Post(new Dictionary<string, string> { { "TxtInvoiceNumber", "PRO-10912" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("PRO-10912", c.Html);
            // The checkbox is in the grid's first data row, ctl02, which is the invoice found by
            // the search.
            c.Post(new Dictionary<string, string>
            {
                { "grdAsignarAgenteAduanal$ctl02$chkRequestCOVE", "on" }, { "ddlAgenteAduanal", "3901" }, { "ddlFiel", "403" }, { "btnRequestCOVE", "COVE" }
            });
            // The query gives null unless the request set StatusCOVE to 2. The cast then yields
            // null, and StartsWith fails.
            string cove = (string)Scalar("SELECT EDocument FROM Factura WHERE IdFactura = 10912 AND StatusCOVE = 2");
            Assert.StartsWith("COVE", cove);
            Assert.Contains(cove, c.Html);
            // The newest acknowledgment must carry the same number that was stored on the invoice.
            Assert.Equal(cove, Scalar("SELECT NumeroCOVE FROM ST_AcuseCOVE WHERE IdFactura = 10912 ORDER BY IdAcuseCOVE DESC LIMIT 1"));

            // "Delete COVE" on its row clears the invoice's COVE and takes its acknowledgment off
            c.Post(new Dictionary<string, string>
            {
                { "grdAsignarAgenteAduanal$ctl02$chkDeleteCOVE", "on" }, { "ddlAgenteAduanal", "3901" }, { "ddlFiel", "403" }, { "btnDeleteCOVE", "Delete" }
            });
            Assert.DoesNotContain(cove, c.Html);
            // The as cast turns DBNull.Value, the cleared column, into null. A missing row also
            // gives null.
            Assert.Null(Scalar("SELECT EDocument FROM Factura WHERE IdFactura = 10912") as string);
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM ST_AcuseCOVE WHERE IdFactura = 10912"));
        }

        [Fact]
        public void TariffUpdateStoresTheTreatiesOfTheTariffService()
        {
            // This server uses the site's fixed TariffPort rather than a free one, because the
            // site already calls the tariff service there.
            new Thread(() => Tariff.Server.Program.Main(new[] { "--port", site.TariffPort.ToString() })) { IsBackground = true }.Start();
            string data = "{\"fracciones\":[{\"Fraccion\":\"73181599\",\"Tratados\":[{\"ClaveISOPais\":\"USA\",\"Tratado\":\"TLCAN\","
                + "\"ClaveTratado\":\"TL\",\"Tasa\":0,\"VigenciaIni\":\"2020-01-01\",\"Activo\":\"1\"}]}]}";
            // A WebException while the server is still starting is retried every 500 ms. When i
            // reaches 20, the filter is false, so the 21st failure, after about 10 seconds, fails
            // the test.
            for (int i = 0; ; i++)
                try { new WebClient().UploadString("http://127.0.0.1:" + site.TariffPort + "/TariffServer/Load", data); break; }
                catch (WebException) when (i < 20) { Thread.Sleep(500); }
            var c = new SiteClient(site);
            c.Get("/Forms/ActualizacionesTarifa.aspx");
            // No fields are posted. The button is given only as the event target.
            c.Post(new Dictionary<string, string>(), "btnActualizarTratados");
            // The loaded data has one fraccion, so the page reports one record updated.
            Assert.Contains("Registros actualizados: 1", c.Html);
            Assert.Equal("TLCAN", Scalar("SELECT Tratado FROM GT_FraccionesTratados WHERE Fraccion = '73181599' AND ClaveTratado = 'TL' AND Activo = 1"));
        }

        [Fact]
        public void SearchWithNoCriteriaGivesThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Aduanas.aspx");
            c.Post(new Dictionary<string, string> { { "cboPais", "-1" }, { "btnBuscar", "x" } });
            // Country -1 leaves no criterion. The element with id cust must then have non-empty
            // text, the page's message.
            Assert.Matches("id=\"cust\"[^>]*>[^<]+<", c.Html);
        }

        [Fact]
        public void RuleEightFractionReturnedFromTheTariffIsAdded()
        {
            // Only the authorization number written by this test is removed, so rerunning the
            // Apply does not add a second row.
            Scalar("DELETE FROM ST_FraccionAutorizada WHERE NumeroAutorizacion = 'R8-TEST-20'");
            var c = new SiteClient(site);
            string state = "";
            // Each character becomes two uppercase hex digits of its code, so "R8" gives "5238".
            // The second field, 75, is the quantity checked below.
            foreach (char ch in "R8-TEST-20|75|01/01/2026|01/12/2026|3000") state += ((int)ch).ToString("X2");
            c.Get("/WEB/Forms/Pag_CatalogoRegla8va.aspx?Fraccion=98020019&Descripcion=Automotriz&EstadoPagina=" + state + "&ClaveUnidadMedida=");
            c.Post(new Dictionary<string, string> { { "TxtDescripcion", "arneses de prueba" }, { "ddlCUM", "70703" }, { "btnApply", "x" } });
            // The description was typed in lowercase, but the row must hold it in uppercase.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar(
                "SELECT COUNT(*) FROM ST_FraccionAutorizada WHERE NumeroAutorizacion = 'R8-TEST-20' AND HTSCode = '98020019' AND IdFraccion = 20082 " +
                "AND IdCountry = 193 AND Cantidad = 75 AND Descripcion = 'ARNESES DE PRUEBA'")));
            Assert.Contains("R8-TEST-20", c.Html);
        }


        // Issue #131 items 2-3: the search, select, lookup, new and clear buttons of the catalogue pages post without the
        // edit form's validators (CausesValidation="false"): no client validation call is rendered on them, and a grid's
        // "Select" is a plain postback (Mono's DataGrid ButtonColumn ignores CausesValidation, so the markup uses a
        // template column's LinkButton).
        [Fact]
        public void SearchAndSelectButtonsDoNotRunTheEditFormsValidators()
        {
            var c = new SiteClient(site);
            foreach (var page in new[] { "/Formas/CatServicios.aspx|btnBuscar", "/Forms/Carriers.aspx|btnBuscar",
                "/Formas/Patentes1.aspx|btnBuscar", "/Formas/Entidades.aspx?Tipo=P|btnConsultar", "/Formas/ClavesPedimento.aspx|btnBuscar" })
            {
                string[] p = page.Split('|');
                c.Get(p[0]);
                // The name may carry a naming-container prefix ending in $. The pattern is
                // anchored on the button's own id after it, so btnBuscar does not match a longer
                // name.
                Match button = Regex.Match(c.Html, "<input[^>]*name=\"([^\"]*\\$)?" + p[1] + "\"[^>]*>");
                Assert.True(button.Success, p[0]);
                Assert.DoesNotContain("WebForm_DoPostback", button.Value);
            }

            c.Get("/Formas/CatServicios.aspx");
            c.Post(new Dictionary<string, string> { { "txtName", "Almacenaje" }, { "chkActivo", "on" }, { "btnBuscar", "Buscar" } });
            Assert.Contains("SRV-ALM", c.Html);

            c.Get("/Formas/ClavesPedimento.aspx");
            c.Post(new Dictionary<string, string> { { "cboPais", "193" }, { "txtClave", "BO" }, { "btnBuscar", "Buscar" } });
            // The Select target is found from a search on key BO of country 193, so a seeded key
            // must be listed.
            Match select = Regex.Match(c.Html, "__doPostBack\\((?:'|&#39;)([\\w$]*grdClaves\\$ctl\\d+\\$ctl00)"); // a plain postback
            Assert.True(select.Success);
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, select.Groups[1].Value); // the row's "Seleccionar"
            Assert.Matches("id=\"[\\w]*btnIdentificadores\"", c.Html); // shown once a key is loaded
        }

        // Issue #131 item 4: AgregarPatentes keeps the type picked for each patent (GT_EntidadesXPatente.Tipo) and the
        // entity's patents list shows it, not the patent's own type.
        [Fact]
        public void PatentAddedToAnEntityKeepsTheTypePicked()
        {
            // Patent number 3420 is stored as IdPatente 9101, as the checks below show. Both links
            // are removed so that the add inserts them fresh.
            Scalar("DELETE FROM GT_EntidadesXPatente WHERE IdEntidad = 1 AND IdPatente IN (9101, 3901)");
            var c = new SiteClient(site);
            c.Get("/Formas/AgregarPatentes.aspx?IdEntidad=1");
            var typed = new Dictionary<string, string> { { "btnAgregar", "Agregar" } };
            foreach (var pick in new[] { "3420|2", "3901|1" }) // 2 Apoderado aduanal, 1 Agente aduanal (GT_TiposPatente)
            {
                string[] p = pick.Split('|');
                // The tempered pattern stays inside one tr and needs a cell whose text is exactly
                // the patent number, so other numbers that contain it do not match.
                Match row = Regex.Match(c.Html, "<tr[^>]*>(?:(?!</tr>).)*>" + p[0] + "<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
                Assert.True(row.Success, p[0]);
                // The grid's generated control names are read from the row itself and used as keys
                // for the type and the tick of that row.
                typed[Regex.Match(row.Value, "<select[^>]*name=\"([^\"]*cboTipo)\"").Groups[1].Value] = p[1];
                typed[Regex.Match(row.Value, "name=\"([^\"]*chkAgregar)\"").Groups[1].Value] = "on";
            }
            // Both rows are ticked in one post, each with its own type, so the types cannot be
            // swapped between patents.
            c.Post(typed);
            Assert.Equal("2", Scalar("SELECT Tipo FROM GT_EntidadesXPatente WHERE IdEntidad = 1 AND IdPatente = 9101"));
            Assert.Equal("1", Scalar("SELECT Tipo FROM GT_EntidadesXPatente WHERE IdEntidad = 1 AND IdPatente = 3901"));

            c.Get("/Formas/Patentes.aspx?IdEntidad=1");
            Assert.Matches(new Regex("<tr[^>]*>(?:(?!</tr>).)*>3420<(?:(?!</tr>).)*Apoderado aduanal(?:(?!</tr>).)*</tr>", RegexOptions.Singleline), c.Html);
            Assert.Matches(new Regex("<tr[^>]*>(?:(?!</tr>).)*>3901<(?:(?!</tr>).)*Agente aduanal(?:(?!</tr>).)*</tr>", RegexOptions.Singleline), c.Html);
        }

        [Fact]
        public void SaaiM3ConsecutiveNumbersAreKeptAndShownAgain()
        {
            // The unlinked form, with no IdPatente but the patent number, is also removed, so only
            // rows from this run remain.
            Scalar("DELETE FROM GT_ConsecutiveNumberXPatentSAAIm3 WHERE IdPatente = 9101 OR (IdPatente IS NULL AND PatentNumber = 3420)");
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/Formas/Patentes1.aspx?Numero=3420"); // patent 3420 of the company (IdPatente 9101) selected
            // The first button opens the consecutive number fields, and the second post accepts
            // them.
            c.Post(new Dictionary<string, string> { { "btnConsecutiveNumbersSAAIM3", "x" } });
            c.Post(new Dictionary<string, string> { { "txtConsecutivoInicialSAAIM3", "120" }, { "txtConsecutivoFinalSAAIM3", "480" },
                { "btnAcceptConsecutiveNumbersSAAIM3", "x" } });
            Assert.Equal("120-480", Scalar("SELECT CONCAT(ConsecutiveNumberStarting, '-', ConsecutiveNumberEnding) FROM GT_ConsecutiveNumberXPatentSAAIm3 " +
                "WHERE IdPatente = 9101 AND PatentNumber = 3420"));

            c.Get("/Formas/Patentes1.aspx?Numero=3420");
            // The lookaheads let id and value appear in either order within the same input tag.
            Assert.Matches("<input(?=[^>]*id=\"[^\"]*txtConsecutivoInicialSAAIM3\")(?=[^>]*value=\"120\")", c.Html);
            Assert.Matches("<input(?=[^>]*id=\"[^\"]*txtConsecutivoFinalSAAIM3\")(?=[^>]*value=\"480\")", c.Html);

            c.Post(new Dictionary<string, string> { { "btnConsecutiveNumbersSAAIM3", "x" } });
            c.Post(new Dictionary<string, string> { { "txtConsecutivoInicialSAAIM3", "130" }, { "txtConsecutivoFinalSAAIM3", "490" },
                { "btnAcceptConsecutiveNumbersSAAIM3", "x" } });
            // A single row after the second accept shows that the numbers of the patent were
            // replaced, not added again.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_ConsecutiveNumberXPatentSAAIm3 WHERE IdPatente = 9101")));
            Assert.Equal("130-490", Scalar("SELECT CONCAT(ConsecutiveNumberStarting, '-', ConsecutiveNumberEnding) FROM GT_ConsecutiveNumberXPatentSAAIm3 WHERE IdPatente = 9101"));
        }

        // a seeded rule 8 authorization (of a 9802 fraction) selected takes the quantity typed on Apply
        [Fact]
        public void SeededRuleEightAuthorizationSelectedIsChangedByApply()
        {
            // The quantity in place before the test is read first, so the finally block can put it
            // back whether or not the asserts pass.
            string before = System.Convert.ToString(Scalar("SELECT Cantidad FROM ST_FraccionAutorizada WHERE IdFraccionAutorizada = 53202"));
            var c = new SiteClient(site);
            try
            {
                c.Get("/WEB/Forms/Pag_CatalogoRegla8va.aspx");
                c.Post(new Dictionary<string, string> { { "btnSearch", "x" } });
                // The lnkSelect target is taken from the link whose text is the authorization
                // number R8-2026-5322.
                Match select = Regex.Match(c.Html, "__doPostBack\\((?:'|&#39;)([\\w$]*lnkSelect)(?:'|&#39;)[^>]*>R8-2026-5322<");
                Assert.True(select.Success);
                c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", "" } }, select.Groups[1].Value);
                c.Post(new Dictionary<string, string> { { "txtQuantity", "1500" }, { "btnApply", "x" } });
                Assert.DoesNotContain("No pertenece a la 9802", c.Html);
                Assert.Equal(1500m, System.Convert.ToDecimal(Scalar("SELECT Cantidad FROM ST_FraccionAutorizada WHERE IdFraccionAutorizada = 53202")));
            }
            finally
            {
                Scalar("UPDATE ST_FraccionAutorizada SET Cantidad = " + before + " WHERE IdFraccionAutorizada = 53202");
            }
        }

        [Fact]
        public void IdentifierSearchByKindListsOnlyThatKind()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/Identificadores.aspx");
            // Kind T is the one whose results must hold the treaty entry but not the entries
            // checked next.
            c.Post(new Dictionary<string, string> { { "cboPais", "193" }, { "cboTipo", "T" }, { "chkActivo", "on" }, { "btnBuscar", "x" } });
            Assert.Contains("Tratado de libre comercio", c.Html);
            Assert.DoesNotContain("Activo fijo", c.Html);
            Assert.DoesNotContain("Programa IMMEX", c.Html);
        }

        // Issue #196 item 8: a second identifier with the same key and country valid in the same period is refused with the
        // page's "validity overlaps another" message and not stored; one valid after the first's end is stored
        [Fact]
        public void IdentifierWhoseValidityOverlapsAnotherIsRefused()
        {
            // The three applies then start without any ZV identifier.
            Scalar("DELETE FROM GT_Identificadores WHERE Clave = 'ZV'");
            var c = new SiteClient(site);
            // The periods are dd/MM/yyyy. The first runs from February to June. The second starts
            // in March with no end, so it lies inside the first. The third starts in July, after
            // the first has ended.
            foreach (var period in new[] { "01/02/2026|30/06/2026", "01/03/2026|", "01/07/2026|" })
            {
                string[] d = period.Split('|');
                c.Get("/Formas/Identificadores.aspx");
                c.Post(new Dictionary<string, string> { { "cboPais", "193" }, { "txtClave", "ZV" }, { "cboTipo", "I" },
                    { "txtDescripcion", "Prueba ZV" }, { "txtDescription", "Test ZV" }, { "chklNiveles$0", "1" },
                    { "txtFechaInicial", d[0] }, { "txtFechaFinal", d[1] }, { "chkActivo", "on" }, { "btnAplicar", "Aplicar" } });
                if (d[0] == "01/03/2026")
                    Assert.Contains("La vigencia de la clave se cruza con otra.", c.Html);
            }
            // Only the first and the third start dates are stored, in date order. The refused
            // March identifier is absent.
            Assert.Equal("2026-02-01,2026-07-01", Scalar("SELECT GROUP_CONCAT(DATE_FORMAT(FechaInicial, '%Y-%m-%d') ORDER BY FechaInicial) " +
                "FROM GT_Identificadores WHERE Clave = 'ZV' AND IdPais = 193"));
        }
    }
}
