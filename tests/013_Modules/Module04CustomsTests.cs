// Module 04 (customs transmission: SAAI M3, DODA, AVC, ANAM, COVE and value manifests) through the running site: a
// customs broker's SAAI M3 FTP folder typed into Pag_ConfigFTPSAAIM3 is stored and listed, the crossing notices are
// found by pedimento in Pag_SearchAVC, Pag_SearchAVC refuses a validity date before the emission date, and
// Pag_GenerateValidationFile writes the SAAI M3 file of pedimento 6000901 (named after its patent, register 800 signed
// with the broker's e.firma, register 501 with the dollar's rate of its payment date; its search keeps to the regime and
// leaves out deleted pedimentos); a value manifest of pedimento 6000901 with a typed price paid goes to the VUCEM stand-in
// (stubs/VucemServer, started here) and keeps its eDocument and acuse; value manifests by period are found by their
// dates, and a new one of January to March for supplier 9001 and patent 3901 is saved with pedimento 6000901; a SAAI M3
// file of a new pedimento 6000921, uploaded in TransferenciaSAAIM3 for the customs broker AA3420, is imported (its partidas,
// identifiers, contributions and invoice stored) and the pedimento opens in Prepedimento; DODA 401 is found in
// Pag_SearchDODA and prints with its QR and its e.firma's certificate number; DODA 402 sent gets the SAT's ticket; an ERR
// file's desist of a consolidated pedimento is stored as its concentrate's acknowledgement.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module04CustomsTests
    {
        /// <summary>
        /// The one fixture the "Site" collection shares. xUnit runs the tests of a collection one
        /// at a time, so the tests below that pick MAX ids or upsert settings rows do not run at
        /// the same time.
        /// </summary>
        readonly SiteFixture site;

        /// <summary>
        /// xUnit passes in the collection's single fixture instance, so every test here uses the
        /// same running site and database.
        /// </summary>
        public Module04CustomsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void FtpSettingsTypedAreStoredAndListed()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ConfigFTPSAAIM3.aspx");
            // hfdId carries the customs entity's id, 902, which the query below uses to find the
            // saved row; ddlProtocolo "1" should come back as Protocolo 1.
            c.Post(new Dictionary<string, string>
            {
                { "txtAutoCompleteAdd", "Transportes del Bajío, S.A. de C.V." },
                { "hfdId", "902" }, // the autocomplete's text and the id it picked
                { "txtUserFTP", "m3test" }, { "txtPasswordFTP", "m3secret" }, { "ddlProtocolo", "1" },
                { "txtURLFTP", "127.0.0.1:2121/m3test" }, { "txtRecipients", "admin@127.0.0.1" }, { "txtFileName", "m3test.txt" },
                { "btnApply", "Apply" }
            });
            // The typed FTP address must show on the returned page, which shows the setting is
            // listed as well as stored.
            Assert.Contains("127.0.0.1:2121/m3test", c.Html);

            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                // The row is read back by IdEntidadDespacho 902, and it must sit under company 1.
                var cmd = new MySqlCommand("SELECT UserFTP, Protocolo, IdCompany FROM ST_SAAIM3ConfigFTP WHERE IdEntidadDespacho = 902", db);
                using (var r = cmd.ExecuteReader())
                {
                    // Read() is false when no row was saved for entity 902, so the test fails here
                    // and not at a column read.
                    Assert.True(r.Read());
                    Assert.Equal("m3test", r.GetString(0));
                    Assert.Equal(1, r.GetInt32(1));
                    Assert.Equal(1, r.GetInt32(2));
                }
            }
        }

        [Fact]
        public void CrossingNoticesAreFoundByPedimento()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchAVC.aspx");
            // Only the operation type and a pedimento number are posted, so the result can be
            // narrowed by the pedimento alone.
            c.Post(new Dictionary<string, string> { { "rdbOperationType", "1" }, { "txtNumeroPedimento", "6000902" }, { "btnSearchAVC", "Search" } });
            Assert.Contains("AVC26000902", c.Html);
            // Both notices are seeded, so finding 6000902's notice and not 6000901's shows that
            // the pedimento filter is applied.
            Assert.DoesNotContain("AVC26000901", c.Html);
        }

        [Fact]
        public void ValidityBeforeEmissionIsRefused()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchAVC.aspx");
            // The validity day is earlier than the emission day in the same month, the case the
            // page must refuse.
            c.Post(new Dictionary<string, string>
            {
                { "rdbOperationType", "1" }, { "txtFechaEmision", "10/03/2026" }, { "txtFechaVigencia", "01/03/2026" }, { "btnSearchAVC", "Search" }
            });
            // Resources.Errors.ValidateDateAVC, in the user's culture
            Assert.True(c.Html.Contains("The expiration date cannot be earlier than the issue date.") || c.Html.Contains("La fecha de vigencia no puede ser anterior a la fecha de emisi"));
            // A refused search must list no results, so a notice that the search would otherwise
            // find stays absent.
            Assert.DoesNotContain("AVC26000901", c.Html);
        }

        [Fact]
        public void ValidationFileOfPedimentoIsWritten()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateValidationFile.aspx?ValidationType=1");
            // The patent is chosen in a post of its own before the search, so the search below
            // runs with patent 3901 selected.
            c.Post(new Dictionary<string, string> { { "ddlBrokerNumber", "3901" } }, "ddlBrokerNumber");
            c.Post(new Dictionary<string, string> { { "txtGALDARIONumber", "6000901" }, { "btnSearch", "Search" } });
            Assert.Contains("6000901", c.Html);
            // chkPedimento ticks the row found, and the prevalidator code 010 typed here is read
            // back from GT_Prepedimento below.
            c.Post(new Dictionary<string, string>
            {
                { "chkPedimento", "on" }, { "txtPrevalidatorCode", "010" }, { "btnGenerateValidationFile", "Generate" }
            });
            // The page answers with a script call DownLoadFile('<guid>'), and the regex takes the
            // 36-character GUID of hex digits and dashes. If the call is missing, the GUID is
            // empty and the file checks that follow fail.
            string guid = Regex.Match(c.Html, "DownLoadFile\\('([0-9a-fA-F-]{36})'\\)").Groups[1].Value;
            // The generated file comes back as text in c.Html. In the checks that follow,
            // RegexOptions.Multiline makes ^ match at every line start, so only lines that begin
            // with 551|6000901| are counted.
            c.Get("/WEB/Forms/Pag_DownloadFile.aspx?GUID=" + guid);
            // register 501: the rate of the payment date (12/01/2026: 17.15), not the lines' value ratio (19)
            Assert.Contains("501|3901|6000901|240|1|IN|240||SDE010101AB1||17.150000|", c.Html);
            // register 551: one a partida of the pedimento (two), not one a pedimento line
            Assert.Equal(2, Regex.Matches(c.Html, "^551\\|6000901\\|", RegexOptions.Multiline).Count);

            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                // One query reads the prevalidator code, the certificate serial and a count of
                // file records whose generated name starts with m3901. The count is checked with
                // >= 1 because each run of this test adds another record.
                var cmd = new MySqlCommand("SELECT p.PrevalidatorCode, p.NoCertificado, (SELECT COUNT(*) FROM GT_RelatedFilesSAAIM3ToPedimento f" +
                    " WHERE f.IdPrepedimento = 901 AND f.FileNameGenerated LIKE 'm3901%') FROM GT_Prepedimento p WHERE p.IdPrepedimento = 901", db);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("010", r.GetString(0));
                    Assert.Equal("30001000000500003415", r.GetString(1)); // the seeded certificate's serial
                    Assert.True(r.GetInt64(2) >= 1);
                }
            }
        }
        [Fact]
        public void ValidationFileSearchKeepsToTheRegimeAndLeavesOutDeletedPedimentos()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GenerateValidationFile.aspx?ValidationType=1");
            // The patent is chosen in its own post first, and the two searches below reuse that
            // page state and change only the regime.
            c.Post(new Dictionary<string, string> { { "ddlBrokerNumber", "3901" } }, "ddlBrokerNumber");
            c.Post(new Dictionary<string, string> { { "ddlRegime", "8" }, { "btnSearch", "Search" } }); // ITE: none of patent 3901's
            Assert.DoesNotContain("6000901", c.Html);

            // On the same page, a search with regime 7 must find 6000901, so its absence under
            // regime 8 came from the regime filter.
            c.Post(new Dictionary<string, string> { { "ddlRegime", "7" }, { "btnSearch", "Search" } }); // IMD
            Assert.Contains("6000901", c.Html);
            Assert.DoesNotContain("6000131", c.Html); // deleted (Activo = 0)
        }

        [Fact]
        public void ValueManifestsByPeriodAreFoundAndANewOneIsSaved()
        {
            // With the en-US culture the site reads typed dates month first, which the end date of
            // the period needs.
            var c = new SiteClient(site, culture: "en-US");
            c.Get("/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx");
            c.Post(new Dictionary<string, string> { { "txtFechaInicial", "01/01/2026" }, { "txtFechaFinal", "03/31/2026" }, { "btnBuscar", "" } });
            Assert.Contains("Aceros del Norte", c.Html); // the two seeded manifests of January and February

            // nuevaMV puts the page in the mode for making a new manifest by period.
            c.Get("/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=nuevaMV");
            // The regime is posted with the period as a change of ddlRegimen, ahead of the
            // supplier and the patent chosen in the next post.
            c.Post(new Dictionary<string, string> { { "txtFechaInicial", "01/01/2026" }, { "txtFechaFinal", "03/31/2026" }, { "ddlRegimen", "7" } }, "ddlRegimen");
            c.Post(new Dictionary<string, string> { { "ddlProveedor", "9001" }, { "ddlPatente", "3901" }, { "btnBuscarInformacion", "" } });
            // The search result holds the link to the invoice popup, built with the period's start
            // date; the ampersand appears HTML-encoded as &amp;.
            Assert.Contains("Pop_FacturasManifestacionValor.aspx?&amp;fI=01/01/2026", c.Html);
            c.Post(new Dictionary<string, string> { { "btnAceptar", "" } });
            // After saving, the page moves to consult mode. The new manifest's id is the text
            // after the last '=' of the URL, which the count below uses.
            Assert.Contains("Modo=consultarMV", c.Url);
            // Exactly one row must link that manifest to prepedimento 901.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ManifestacionValorPeriodo v JOIN ST_ManifestacionValorXPeriodo p"
                + " ON p.IdManifestacionValorXPeriodo = v.IdManifestacionValorXPeriodo WHERE v.IdPrepedimento = 901 AND p.IdManifestacionValorXPeriodo = "
                + c.Url.Substring(c.Url.LastIndexOf('=') + 1))));
        }

        [Fact]
        public void TheValueManifestAnnexOfASupplierIsProducedInExcel()
        {
            var c = new SiteClient(site, culture: "en-US");
            // generarAnexo puts the page in the mode for the annex report, with its own date,
            // regime, supplier and patent controls.
            c.Get("/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx?Modo=generarAnexo");
            c.Post(new Dictionary<string, string> { { "txtFechaInicialAnexo", "01/01/2026" }, { "txtFechaFinalAnexo", "03/31/2026" }, { "ddlRegimenAnexo", "7" } }, "ddlRegimenAnexo");
            Assert.Contains("Aceros del Norte", c.Html); // the suppliers of the period's pedimentos
            c.Post(new Dictionary<string, string> { { "ddlProveedorAnexo", "9001" }, { "ddlPatenteAnexo", "3901" }, { "btnGenerate", "Generate report" } });
            Assert.Contains("format=Excel", c.Url); // the page's only format, its list hidden
            // An .xlsx workbook is a zip archive, and its bytes start with the letters PK, so this
            // checks that an Excel file came back and not an HTML page.
            Assert.StartsWith("PK", c.Html);
        }

        /// <summary>
        /// Opens a new connection for each call and returns ExecuteScalar's result. That is the
        /// first column of the first row, null when the statement returns no rows (as INSERT,
        /// UPDATE and DELETE do), and DBNull.Value for a NULL column. The tests use it for writes
        /// as well as reads.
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
        public void ValueManifestWithPricePaidGoesToVucem()
        {
            // Binding port 0 makes the OS choose a free loopback port. Stopping the listener frees
            // it, so the server started next can bind to that number.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // IsBackground means the server thread does not keep the test process running once the
            // tests end.
            new Thread(() => Vucem.Server.Program.Main(new[] { "--port", port.ToString() })) { IsBackground = true }.Start();
            foreach (var ws in new[] { "WSSENTMV/IngresoManifestacionService", "WSSTATUSMV/ConsultaManifestacionService" })
            {
                // Each entry splits into a settings key (the part before '/') and a service path
                // (the part after it).
                string name = ws.Split('/')[0]; // the rows scripts/start.sh loads from db/seed-external.sql
                // ON DUPLICATE KEY UPDATE turns both inserts into upserts, so a seeded row or a
                // row from an earlier run is pointed at this run's port and does not fail on its
                // key.
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('" + name + "', '" + name
                    + "', 'VUCEM', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1");
                // The URL joins the loopback host, the chosen port, /VUCEM/ and the path part. For
                // example, the key WSSENTMV gets the path /VUCEM/IngresoManifestacionService.
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('" + name + "', 'http://127.0.0.1:" + port + "/VUCEM/" + ws.Split('/')[1]
                    + "') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
            }

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx");
            // Creates a new manifest of pedimento 901 with the typed rate 17.25, signed under the
            // entry 10401 of ddlRFCFirmar.
            c.Post(new Dictionary<string, string>
            {
                { "txtPedimento", "6000901" }, { "hdnIdPedimento", "901" }, { "txtTCP", "17.25" }, { "txtFPP", "01/12/2026" },
                { "ddlRFCFirmar", "10401" }, { "btnApply", "" }
            });
            // MAX takes the highest id, the manifest just created, because other tests in this
            // class also add manifests of pedimento 901.
            int id = System.Convert.ToInt32(Scalar("SELECT MAX(IdNManifestacionValor) FROM ST_NManifestacionValor WHERE IdPedimento = 901"));
            int line = System.Convert.ToInt32(Scalar("SELECT IdMVInformacionCove FROM ST_MVInformacionCove WHERE IdNManifestacionValor = " + id + " AND Cove = 'COVE260001911'"));
            Scalar("UPDATE ST_MVInformacionCove SET IdMVINCOTERM = 2 WHERE IdMVInformacionCove = " + line); // picked in the COVE table (a page method)

            // The manifest is reopened by its id, so the dialog posts below act on the stored
            // manifest and its COVE lines.
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx?Id=" + id);
            // The hidden field names the COVE line that the price dialog is opened for.
            c.Post(new Dictionary<string, string> { { "hdnIdMVInformacionCove", line.ToString() }, { "btnOpenPrecioPagado", "" } });
            c.Post(new Dictionary<string, string>
            {
                { "txtdlgPrecioPagadoFechaPago", "01/10/2026" }, { "txtdlgPrecioPagadoTotal", "1500.50" }, { "ddldlgPrecioPagadoTipoPago", "1" },
                { "txtdlgPrecioPagadoEspecifique", "SPEI" }, { "ddldlgPrecioPagadoTipoMoneda", "1902" }, { "btnAddPrecioPagado", "" }
            });
            Assert.Contains("25,883.625", c.Html); // 1500.50 USD at 17.25, cut to 3 decimals
            // Sends the manifest for confirmation. The acceptance and the acuse are then checked
            // in the database.
            c.Post(new Dictionary<string, string> { { "btnSendConfirmation", "" } });

            // The Estatus = 'Aceptado' filter makes the query return null unless the send marked
            // the manifest accepted, and StartsWith then fails on null.
            string eDocument = (string)Scalar("SELECT eDocument FROM ST_NManifestacionValor WHERE IdNManifestacionValor = " + id + " AND Estatus = 'Aceptado'");
            Assert.StartsWith("MNVA", eDocument);
            Assert.Contains(eDocument, c.Html);
            // The acuse's original string is read for the signer's RFC.
            string cadena = (string)Scalar("SELECT cadenaOriginal FROM ST_MVDatosAcuse WHERE IdNManifestacionValor = " + id + " AND rfcSolicitante = 'AAF970303CC3'");
            // The INCOTERM id 2, written straight into the table above, is expected to show as FCA
            // in the original string.
            Assert.Contains("|COVE260001911|FCA|0|6000901|3901|240|", cadena);
            // The price paid appears with three decimals and as USD for currency 1902.
            Assert.Contains("|1500.500|FORPAG.TE|SPEI|USD|", cadena);
        }

        [Fact]
        public void SaaiM3FileIsImported()
        {
            // The SAAI M3 text has one pipe-separated register per line, lines joined with CRLF
            // and a CRLF after the last. The asserts below depend on its 505, 507, 510, 551, 554
            // and 558 registers.
            string file = string.Join("\r\n", new[]
            {
                "500|1|3901|6000921|240||",
                "501|3901|6000921|240|1|IN|240||SDE010101AB1||19.000000|0|0|0|0||850.5|7|7|7||SupplyTrack Demo, S.A. de C.V.|||||||MEX|SDE010101AB1|",
                "503|6000921|GUIA6000921|M|",
                "505|6000921|05012026|AN-1912||USD|1200.00|1200.00|||ANO990101AA1|Aceros del Norte, S.A. de C.V.|",
                "506|6000921|1|13012026|",
                "506|6000921|2|12012026|",
                "507|6000921|IM|2024-1234|||",
                "509|6000921|10301|0.0080|4|",
                "510|6000921|10301|0|180|",
                "551|6000921|72091601|1||Lamina de acero rolada en frio|2.500000|22800.00|22500.00|1200.00|480.0000|6|480.0000|6||1|1||||USA|USA|",
                "554|6000921|72091601|1|TL|USA|||",
                "558|6000921|72091601|1|1|Lamina segun factura AN-1912|",
                "551|6000921|73181501|2||Tornillo hexagonal 1/4|0.100000|1900.00|1880.00|100.00|1000.0000|6|2.5000|6||1|1||||USA|USA|",
                "801|m3901021.345|1|20|010|"
            }) + "\r\n";
            // One cookie container carries the signed-in session through every later request in
            // this test, because Send sets it on each request it makes.
            var cookies = new CookieContainer();
            string html = Send(cookies, "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            // The GET fetches the page so that Form can copy its hidden state fields into the next
            // post.
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", null, null);
            // The broker has to be validated first; the page returned by that post is the one
            // whose file field name is read for the upload.
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "txtNumEntidadDespacho", "AA3420" }, { "btnValEntidadDespacho", "Validate" } }), null);
            Assert.Contains("AAF970303CC3", html); // the broker's data shown
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "ddlAttachmentType", "72" }, { "btnSubirArchivo", "Transfer" } }),
                Tuple.Create(Regex.Match(html, "name=\"([^\"]*\\$txtUploadFile)\"").Groups[1].Value, "m3901021.345", file));
            Assert.Matches("lblMensajes\"[^>]*>[^<]*6000921", html); // "Pedimento 6000921 transferido"

            // The pedimento is looked up by number, patent and customs office, the values carried
            // by the file's 500 and 501 registers.
            long id = Convert.ToInt64(Scalar("SELECT IdPrepedimento FROM GT_Prepedimento WHERE NumeroPedimento = '6000921' AND Patente = '3901' AND ClaveAduana = '240'"));
            // The file holds two 551 registers, so two partidas must be stored.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_PartidasXPedimentoSAAIM3 WHERE IdPrepedimento = " + id)));
            // The 558 register comes after partida 1's 551 and 554 lines, so its text must be
            // stored as partida 1's observation.
            Assert.Equal("Lamina segun factura AN-1912", Scalar("SELECT Observaciones FROM GT_PartidasXPedimentoSAAIM3 WHERE IdPrepedimento = " + id + " AND NumeroPartida = 1"));
            // 24700 is the sum of the first amount of each 551 register: 22800.00 + 1900.00.
            Assert.Equal(24700m, Convert.ToDecimal(Scalar("SELECT ValorAduana FROM GT_Prepedimento WHERE IdPrepedimento = " + id)));
            // The file carries one 507 and one 554 identifier register, which gives the two rows
            // expected.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_IdentificadoresXPedimento WHERE IdPrepedimento = " + id + " AND Origen = 'S'")));
            // The only contribution register, the 510 line, carries the amount 180.
            Assert.Equal(180m, Convert.ToDecimal(Scalar("SELECT SUM(Importe) FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdPrepedimento = " + id)));
            // The 505 register carries the invoice AN-1912, which must be tied to invoice id 1912.
            Assert.Equal(1912L, Convert.ToInt64(Scalar("SELECT IdFactura FROM FacturaXPedimento WHERE IdPrepedimento = " + id)));

            var c = new SiteClient(site);
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=" + id + "&IdTipoOperacion=1");
            Assert.Contains("6000921", c.Html);
            // Prepedimento must show the second partida's fraction, 73181501, as well as the
            // pedimento number.
            Assert.Contains("73181501", c.Html);
        }

        [Fact]
        public void DodaIsFoundAndPrintsWithItsQr()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchDODA.aspx");
            // The DODA is searched by its FAST id.
            c.Post(new Dictionary<string, string> { { "txtFastId", "FAST401" }, { "btnSearch", "Search" } });
            Assert.Contains("TX-DODA-401", c.Html);
            c.Get("/WEB/Forms/Pag_DODA.aspx?IdDODA=401");
            // The print link sits in the DODA page, and the next request opens the same address.
            Assert.Contains("Impresiondocumentos.aspx?Tipo=RD&Id=401", c.Html); // what its print button opens
            c.Get("/formas/Impresiondocumentos.aspx?Tipo=RD&Id=401");
            // The QR image request carries the integration number between URL-encoded pipes (%7C).
            Assert.Contains("M%7CIN2600000401%7C", c.Html); // the QR of its integration number
            Assert.Contains("f=QR_CODE", c.Html);
            Assert.Contains("30001000000500003401", c.Html); // its e.firma's certificate number
        }

        [Fact]
        public void ADodaSentToTheSatGetsItsTicketAndKeepsItsRequest()
        {
            foreach (string name in new[] { "WSSENTDODA", "WSUPDATEDODA", "WSSTATUSDODA" }) // the rows scripts/start.sh loads from db/seed-external.sql
            {
                // For AppSettings a duplicate key only sets Active back to 1 and keeps the stored
                // Value.
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('" + name + "', '" + name
                    + "', 'SAT DODA', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Active = 1");
                // All three services point at the same test web service on the running site, with
                // its XSD and XSLT paths. Only WSSENTDODA gets a SOAP action name different from
                // its key, WSSENDDODA.
                Scalar("INSERT INTO WebServiceExternal (Name, URL, SoapAction, XsdPath, XsltPath) VALUES ('" + name + "', '" + site.BaseUrl
                    + "/Test/DODAQRWS/DODAQR.asmx', 'urn:brimelor:MLD.WS.DODAQR/" + (name == "WSSENTDODA" ? "WSSENDDODA" : name)
                    + "', '~/Test/DODAQRWS/DODAQR.xsd', '~/Test/DODAQRWS/DODAQR.xslt') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
            }
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DODA.aspx?IdDODA=402");
            // Sending takes two posts, btnSend and then btnConfirmSentDoda. The ticket is checked
            // only after both.
            c.Post(new Dictionary<string, string> { { "btnSend", "" } });
            c.Post(new Dictionary<string, string> { { "btnConfirmSentDoda", "" } });
            // The ticket must be exactly nine digits, and the row must be marked Sent = 1.
            Assert.Matches("^[0-9]{9}$", Scalar("SELECT TransactionNumber FROM ST_DODA WHERE IdDoda = 402 AND Sent = 1").ToString()); // the SAT's ticket
            // The newest DODAFiles row for this DODA must hold the request XML that names
            // pedimento 6000902.
            Assert.Contains("<documento>6000902<", (string)Scalar("SELECT XMLRequest FROM DODAFiles WHERE IdDODA = 402 ORDER BY IdDODAFile DESC LIMIT 1"));
        }

        // the page's form as rendered (its inputs and the selected options), with the fields typed (by the end of their names)
        static string Form(string html, IDictionary<string, string> typed)
        {
            // Keyed by full control name. Later writes replace earlier ones, so the typed values
            // written last override what the page rendered.
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input([^>]*)>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(m.Groups[1].Value, "name=\"([^\"]*)\""), type = Regex.Match(m.Groups[1].Value, "type=\"([^\"]*)\"");
                Match value = Regex.Match(m.Groups[1].Value, "value=\"([^\"]*)\"");
                // Submit, button, file, checkbox and radio inputs are left out: a button is sent
                // only when typed (the one clicked) and an unticked box must not be sent. An input
                // with no type attribute gives an empty type and is kept, and one with no value is
                // sent empty.
                if (name.Success && !Regex.IsMatch(type.Groups[1].Value, "submit|button|file|checkbox|radio"))
                    fields[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Groups[1].Value);
            }
            // Singleline lets .*? run across the option lines of each select.
            foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // The option marked selected wins, and otherwise the first option is used. The
                // pattern matches only when selected comes before value in the tag.
                Match option = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
                if (option.Success) fields[m.Groups[1].Value] = option.Groups[1].Value;
            }
            foreach (var t in typed)
            {
                // A typed key is matched to a rendered name that ends in $ plus the key, so
                // ddlPatente becomes the full name ending in $ddlPatente. When several names
                // match, the first one wins.
                Match full = Regex.Match(html, "name=\"([^\"]*\\$" + t.Key + ")\"");
                // Keys with no such name, such as __EVENTTARGET, are sent just as typed.
                fields[full.Success ? full.Groups[1].Value : t.Key] = t.Value;
            }
            var body = new StringBuilder();
            // Keys and values are URL-encoded. The body keeps a trailing '&', which the multipart
            // branch of Send drops.
            foreach (var f in fields) body.Append(WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value) + "&");
            return body.ToString();
        }

        // a GET, a form post, or the form posted as multipart/form-data with a file (field name, file name, content)
        string Send(CookieContainer cookies, string path, string form, Tuple<string, string, string> file)
        {
            // The path is added to the site's base URL. The shared cookie container gives the
            // request the session cookies and keeps any new ones.
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
            request.CookieContainer = cookies;
            // A null form makes the request a GET; the file is used only together with a form.
            if (form != null)
            {
                request.Method = "POST";
                byte[] data;
                if (file == null)
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                    data = Encoding.UTF8.GetBytes(form);
                }
                else
                {
                    // The "N" format gives 32 hex digits with no dashes, a boundary string not
                    // expected to appear in the form values or file text.
                    string boundary = Guid.NewGuid().ToString("N");
                    var body = new StringBuilder();
                    // Each URL-encoded pair becomes its own part. RemoveEmptyEntries drops the
                    // empty piece after the trailing '&', and since UrlEncode turns '=' into %3D,
                    // each pair splits into exactly a key and a value.
                    foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] kv = pair.Split('=');
                        body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + WebUtility.UrlDecode(kv[0]) + "\"\r\n\r\n" + WebUtility.UrlDecode(kv[1]) + "\r\n");
                    }
                    // The file part comes last, followed by the closing boundary with its trailing
                    // "--".
                    body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Item1 + "\"; filename=\"" + file.Item2
                        + "\"\r\nContent-Type: application/octet-stream\r\n\r\n" + file.Item3 + "\r\n--" + boundary + "--\r\n");
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    // The whole body, file content included, is encoded as UTF-8 text.
                    data = Encoding.UTF8.GetBytes(body.ToString());
                }
                using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException for an error status, so a failing page fails the
            // test here. Otherwise the body is read as UTF-8.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void AnErrFileDesistingAConsolidatedPedimentoStoresItsConcentratesAcknowledgement()
        {
            // Both acknowledgements are cleared first, so the checks reflect this upload and not
            // an earlier run.
            Scalar("UPDATE GT_Prepedimento SET ElectronicAcknowledge = NULL, ElectronicAcknowledgePedComplete = NULL WHERE IdPrepedimento = 1310");
            var cookies = new CookieContainer();
            string html = Send(cookies, "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", null, null);
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "txtNumEntidadDespacho", "AA3420" }, { "btnValEntidadDespacho", "Validate" } }), null);
            // The attachment type is posted as a change of its dropdown: __EVENTTARGET gets the
            // list's full name, so the page handles the post as that list's postback.
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "ddlAttachmentType", "75" }, { "__EVENTTARGET", Regex.Match(html, "name=\"([^\"]*\\$ddlAttachmentType)\"").Groups[1].Value } }), null);
            // The patent change is posted the same way, and the attachment type is sent again so
            // it stays 75 whatever option the page rendered as selected.
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "ddlAttachmentType", "75" }, { "ddlPatente", "3901" }, { "__EVENTTARGET", Regex.Match(html, "name=\"([^\"]*\\$ddlPatente)\"").Groups[1].Value } }), null);
            // The upload sends the type, patent and customs office together with the .err file,
            // whose single line holds the pedimento number checked below.
            html = Send(cookies, "/Formas/TransferenciaSAAIM3.aspx", Form(html, new Dictionary<string, string>
                { { "ddlAttachmentType", "75" }, { "ddlPatente", "3901" }, { "ddlAduana", "240" }, { "btnSubirArchivo", "Transfer" } }),
                Tuple.Create(Regex.Match(html, "name=\"([^\"]*\\$txtUploadFile)\"").Groups[1].Value, "m3901310.err", "F6001310DESISTIO\r\n"));
            // The response page must name pedimento 6001310 after the .err file is transferred.
            Assert.Contains("6001310", html);
            // consolidated (Consolidated = 1): the signature is the concentrate's, the simple pedimento's stays empty
            Assert.Equal("DESISTIO", Scalar("SELECT ElectronicAcknowledge FROM GT_Prepedimento WHERE IdPrepedimento = 1310"));
            Assert.Equal(DBNull.Value, Scalar("SELECT ElectronicAcknowledgePedComplete FROM GT_Prepedimento WHERE IdPrepedimento = 1310"));
        }

        // a stored value manifest edited and saved (Aplicar) stores the typed rate and sets its consulting RFCs again from its signer's
        [Fact]
        public void AStoredValueManifestIsEditedAndSaved()
        {
            // A consulting person is added beforehand, so the test can show that saving replaces
            // the list.
            Scalar("INSERT INTO ST_MVPersonaConsulta (IdNManifestacionValor, RFC, Nombre, IdMVTipoFigura) VALUES (402, 'OLD010101AA1', 'Consulta anterior', 1)");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx?Id=402");
            // Only the rate is typed, and Aplicar saves the stored manifest 402.
            c.Post(new Dictionary<string, string> { { "txtTCP", "17.3125" }, { "btnApply", "" } });
            Assert.Contains("value=\"17.3125\"", c.Html);
            // The rate is stored with all four of its decimals.
            Assert.Equal(17.3125m, Convert.ToDecimal(Scalar("SELECT TipoCambioP FROM ST_NManifestacionValor WHERE IdNManifestacionValor = 402")));
            // The earlier consulting RFC must be removed by the save.
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MVPersonaConsulta WHERE IdNManifestacionValor = 402 AND RFC = 'OLD010101AA1'")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MVPersonaConsulta WHERE IdNManifestacionValor = 402 AND RFC = 'SDE010101AB1'"))); // the signer's (ST_FIELXUser 10401)
        }

        // Pag_ValueManifestByPed's increments of a COVE line are listed by their type's name and their currency's code, and
        // the dialog's boxes are captioned (Incrementable, Fecha de pago, Importe, Tipo de moneda...), not by their control ids
        [Fact]
        public void AValueManifestsIncrementablesAreListedByTheirTypeAndCurrency()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx");
            c.Post(new Dictionary<string, string>
            {
                { "txtPedimento", "6000901" }, { "hdnIdPedimento", "901" }, { "txtTCP", "17.25" }, { "txtFPP", "01/12/2026" },
                { "ddlRFCFirmar", "10401" }, { "btnApply", "" }
            });
            int id = System.Convert.ToInt32(Scalar("SELECT MAX(IdNManifestacionValor) FROM ST_NManifestacionValor WHERE IdPedimento = 901"));
            int line = System.Convert.ToInt32(Scalar("SELECT IdMVInformacionCove FROM ST_MVInformacionCove WHERE IdNManifestacionValor = " + id + " AND Cove = 'COVE260001911'"));
            // The currency is set to -1 directly in the database, so the line has the (---) choice
            // before the dialog opens.
            Scalar("UPDATE ST_MVInformacionCove SET IdMoneda = -1 WHERE IdMVInformacionCove = " + line); // (---) picked in the COVE table (a page method)

            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx?Id=" + id);
            // Opens the increments dialog for that COVE line.
            c.Post(new Dictionary<string, string> { { "hdnIdMVInformacionCove", line.ToString() }, { "btnOpenIncrementables", "" } });
            // The dialog must caption its boxes with labels, not with text built from control ids.
            Assert.DoesNotContain("Ddldlg incrementables", c.Html);
            Assert.DoesNotContain("Txtdlg incrementables", c.Html);
            Assert.Contains("Tipo de moneda", c.Html);
            // Two increments are added, the first in currency 1902 and the second in 1901, and
            // both are expected in the table.
            c.Post(new Dictionary<string, string>
            {
                { "ddldlgIncrementablesTipoInc", "1" }, { "txtdlgIncrementablesFechaPago", "01/10/2026" }, { "txtdlgIncrementablesTotal", "245.50" },
                { "ddldlgIncrementablesTipoMoneda", "1902" }, { "ddldlgIncrementablesaCargoImp", "true" }, { "btnAddIncrementables", "" }
            });
            c.Post(new Dictionary<string, string>
            {
                { "ddldlgIncrementablesTipoInc", "2" }, { "txtdlgIncrementablesFechaPago", "01/11/2026" }, { "txtdlgIncrementablesTotal", "88.25" },
                { "ddldlgIncrementablesTipoMoneda", "1901" }, { "ddldlgIncrementablesaCargoImp", "true" }, { "btnAddIncrementables", "" }
            });
            // Both increments must be stored with their type, amount and currency.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MVIncrementables WHERE IdMVInformacionCove = " + line
                + " AND ((IdTipoIncrementable = 1 AND Importe = 245.50 AND IdTipoMoneda = 1902) OR (IdTipoIncrementable = 2 AND Importe = 88.25 AND IdTipoMoneda = 1901))")));
            // The list shows the type's name, the amount with three decimals and the currency
            // code: 1902 as USD, and 1901 as MXN on the next check.
            Assert.Matches("<td>Comisiones y gastos de corretaje</td><td>[^<]*</td><td>245.500</td><td>USD</td>", c.Html);
            Assert.Matches("<td>Gastos de envases y embalajes</td><td>[^<]*</td><td>88.250</td><td>MXN</td>", c.Html);
        }

        // the print of a value manifest made on Pag_ValueManifestByPed (ImpresionDocumentos Tipo MVD) carries its COVE line, its
        // pedimento, the prices paid typed in its dialog and their total in pesos (#182 item 4, #192 item 2)
        [Fact]
        public void AValueManifestsPrintCarriesItsCoveAndPrices()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx");
            c.Post(new Dictionary<string, string>
            {
                { "txtPedimento", "6000901" }, { "hdnIdPedimento", "901" }, { "txtTCP", "17.25" }, { "txtFPP", "01/12/2026" },
                { "ddlRFCFirmar", "10401" }, { "btnApply", "" }
            });
            int id = System.Convert.ToInt32(Scalar("SELECT MAX(IdNManifestacionValor) FROM ST_NManifestacionValor WHERE IdPedimento = 901"));
            int line = System.Convert.ToInt32(Scalar("SELECT IdMVInformacionCove FROM ST_MVInformacionCove WHERE IdNManifestacionValor = " + id + " AND Cove = 'COVE260001911'"));
            c.Get("/WEB/Forms/Pag_ValueManifestByPed.aspx?Id=" + id);
            c.Post(new Dictionary<string, string> { { "hdnIdMVInformacionCove", line.ToString() }, { "btnOpenPrecioPagado", "" } });
            // Two prices of currency 1902 are added, with payment types 1 and 2.
            foreach (var price in new[] { new[] { "01/10/2026", "1200.25", "1" }, new[] { "01/11/2026", "300.50", "2" } })
                c.Post(new Dictionary<string, string>
                {
                    { "txtdlgPrecioPagadoFechaPago", price[0] }, { "txtdlgPrecioPagadoTotal", price[1] }, { "ddldlgPrecioPagadoTipoPago", price[2] },
                    { "txtdlgPrecioPagadoEspecifique", "SPEI" }, { "ddldlgPrecioPagadoTipoMoneda", "1902" }, { "btnAddPrecioPagado", "" }
                });
            // Both prices must be stored against the COVE line before the print is asked for.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_MVPrecioPagado WHERE IdMVInformacionCove = " + line)));
            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=MVD&Id=" + id);
            string pdf = c.Html;
            // A PDF file starts with %PDF, so this checks that a document came back and not an
            // error page.
            Assert.StartsWith("%PDF", pdf);
            // the stand-in renderer carries the report's data sources line by line
            Assert.Matches("name=\"pCOVE\">COVE260001911<", pdf);
            Assert.Matches("name=\"NumeroPedimento\">6000901<", pdf);
            Assert.Matches("name=\"Total\">1200.250<", pdf);
            Assert.Matches("name=\"Total\">300.500<", pdf);
            // The two alternatives also match when the accented character does not come through
            // byte for byte.
            Assert.Matches("name=\"FormaPago\">Carta de crédito<|name=\"FormaPago\">Carta de cr", pdf);
            // (1200.25 + 300.50) × 17.25 = 1500.75 × 17.25 = 25887.9375, shown as 25887.937, so
            // the total is cut to three decimals and not rounded.
            Assert.Matches("name=\"TotalPrecioPagado\">25887.937<", pdf); // each price at its exchange rate, as the page totals them (#192 item 2)
        }

        // #220 item 1: the tasks TaskVucemListarPedimentos and TaskVucemPedimentoCompleto, added on Pag_TaskEdit and run by
        // Pag_TaskExecute, list a pedimento paid two days ago under the company's VUCEM settings and store it complete (the VUCEM
        // stand-in at Web.config's SupplyTrack_VU_* addresses, the pedimento registered with it)
        [Fact]
        public void TheVucemTasksListAPaidPedimentoAndStoreItComplete()
        {
            new Thread(() => { try { Vucem.Server.Program.Main(new[] { "--port", "8081" }); } catch (Exception) { } }) { IsBackground = true }.Start(); // one already listening there answers as well
            // The registration sets fechaPago two days before the current UTC day, the same day
            // the settings row below gets from UTC_DATE() - INTERVAL 2 DAY.
            string register = "<registrarPedimento aduana=\"240\" patente=\"3977\" pedimento=\"6000977\" fechaPago=\"" + DateTime.UtcNow.Date.AddDays(-2).ToString("yyyy-MM-dd")
                + "\"><pedimento><encabezado><aduanaEntradaSalida><clave>240</clave></aduanaEntradaSalida></encabezado></pedimento>"
                + "<partida><numeroPartida>1</numeroPartida><fraccionArancelaria>73181599</fraccionArancelaria></partida></registrarPedimento>";
            // Retries while the server thread may still be starting: failures with i from 0 to 19
            // wait 500 ms each, and the 21st failure is not caught, so it fails the test after
            // about ten seconds.
            for (int i = 0; ; i++)
                try { new WebClient().UploadString("http://127.0.0.1:8081/VUCEM/RegistroPedimentos", register); break; }
                catch (WebException) when (i < 20) { Thread.Sleep(500); }
            // The status row, the settings row and the tasks from earlier runs are deleted, so
            // that each lookup below finds only this run's rows.
            Scalar("DELETE FROM SAT_StatusPedimento WHERE Pedimento = '6000977'");
            Scalar("DELETE FROM ST_VucemSettings WHERE Name = 'module 04 test'");
            // The settings name is the same text the tasks below get as their TaskData.
            Scalar("INSERT INTO ST_VucemSettings (IdCompany, Name, Aduana, Patente, MinimumDate) VALUES (1, 'module 04 test', '240', '3977', UTC_DATE() - INTERVAL 2 DAY)");
            Scalar("DELETE FROM Tasks WHERE TaskData = 'module 04 test'");

            var c = new SiteClient(site);
            // The listing task is created and run first. c.Html therefore ends as the page of the
            // complete task's run, which is checked after the loop.
            foreach (string code in new[] { "TaskVucemListarPedimentos", "TaskVucemPedimentoCompleto" })
            {
                c.Get("/WEB/Forms/Pag_TaskEdit.aspx");
                // The task is set to repeat after one day, with zero recovery seconds.
                c.Post(new Dictionary<string, string> { { "valTaskCode", code }, { "valTaskData", "module 04 test" }, { "valAdditionAmount$textbox", "1" },
                    { "valAdditionUnit", "DAY" }, { "valRecoverySeconds$textbox", "0" }, { "btnApply", "Apply" } });
                // The task is run by the id of the row just created with this code and TaskData.
                c.Get("/WEB/Forms/Pag_TaskExecute.aspx?IdTask=" + Scalar("SELECT IdTask FROM Tasks WHERE TaskData = 'module 04 test' AND TaskCode = '" + code + "'"));
                Assert.Contains("Task code: " + code, c.Html);
            }
            // The complete task's run must report the pedimento as transferred.
            Assert.Contains("Pedimento: 6000977 Aduana: 240 Patente: 3977 transferido correctamente.", c.Html);
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM SAT_StatusPedimento WHERE Pedimento = '6000977' AND Transferred = 1"));
            // The newest stored copy of the pedimento must have DataSource "V".
            Assert.Equal("V", Scalar("SELECT DataSource FROM SAT_Pedimento WHERE NumeroPedimento = '6000977' AND PatenteAduanal = '3977' ORDER BY IdSATPedimento DESC LIMIT 1"));
        }
    }
}
