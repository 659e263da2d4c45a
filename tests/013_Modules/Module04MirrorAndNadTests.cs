// Module 04 through the running site: Pag_EspejoCASA's pedimento box offers the pedimentos of the number typed (its
// script asks Pedimento.asmx/GetPedimentoEspejoAutocomplete), two of them added and Generate give the CASA mirror file,
// checked against the CASA schemas, logged and downloaded (a zip of the CASA tables, a renglon a row); Pag_SendNADFileFTP
// sends pedimento 6054502 (its prevalidator code given in Pag_GenerateValidationFile) to the NAD Global integration service
// (stubs/NADGlobal, started here on a port of its own, its rows as scripts/start.sh loads them from db/seed-external.sql),
// which keeps the file under the transaction id it answers, and the send is recorded as sent.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Ionic.Zip;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module04MirrorAndNadTests
    {
        readonly SiteFixture site;

        public Module04MirrorAndNadTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                return new MySqlCommand(sql, db).ExecuteScalar();
            }
        }

        [Fact]
        public void TheCasaMirrorOfTwoPedimentosTypedIsGeneratedAndDownloaded()
        {
            var cookies = new CookieContainer();
            Send(cookies, "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            string html = Encoding.UTF8.GetString(Send(cookies, "/WEB/Pag_EspejoCASA.aspx", null, null));
            Assert.Contains("Pedimento.asmx/GetPedimentoEspejoAutocomplete", html); // the box's script asks the service
            string offered = Encoding.UTF8.GetString(Send(cookies, "/Reportes/Autocomplete/Pedimento.asmx/GetPedimentoEspejoAutocomplete",
                "{\"value\":\"605450\",\"idEntidadDespacho\":\"\"}", "application/json; charset=utf-8"));
            Assert.Matches("\"ID\":54500,\"Value\":\"6054500\"", offered);
            Assert.Matches("\"ID\":54501,\"Value\":\"6054501\"", offered);

            foreach (string id in new[] { "54500", "54501" })
                html = Post(cookies, "/WEB/Pag_EspejoCASA.aspx", html, new Dictionary<string, string> { { "hdfIdPedimentoAutoComplete", id }, { "btnAddPedimento", "Add pedimento" } });
            Assert.Contains("REF-54501", html);
            html = Post(cookies, "/WEB/Pag_EspejoCASA.aspx", html, new Dictionary<string, string> { { "btnGenerate", "Generate" } });
            string zipName = Regex.Match(html, "Descargar\\('(Esp\\d{4}\\.zip)'\\)").Groups[1].Value;
            Assert.True(zipName.Length > 0, Regex.Match(html, "lblErrorDowload\"[^>]*>([^<]*)<").Groups[1].Value);
            Assert.Equal("6054500,6054501,", Scalar("SELECT Pedimentos FROM ST_EspejoCASALog ORDER BY IdEspejoCASALog DESC LIMIT 1"));

            byte[] zip = PostBytes(cookies, "/WEB/Pag_EspejoCASA.aspx", html, new Dictionary<string, string> { { "hdfCorrectDownload", zipName }, { "btnDownload", "Download" } });
            using (var archive = ZipFile.Read(new MemoryStream(zip)))
            {
                var pedime = new MemoryStream();
                archive["SAAIO_PEDIME.xml"].Extract(pedime);
                string xml = Encoding.UTF8.GetString(pedime.ToArray());
                Assert.Equal(2, Regex.Matches(xml, "<renglon>").Count); // a row each pedimento
                Assert.Contains("<NUM_PEDI>6054501</NUM_PEDI>", xml);
                var nfo = new MemoryStream();
                archive["espejo.nfo"].Extract(nfo);
                Assert.Equal("espejo;1;3901/240\r\n", Encoding.UTF8.GetString(nfo.ToArray())); // the patent and the customs office
            }
        }

        [Fact]
        public void ANadFileSentReachesTheIntegrationServiceAndIsRecordedAsSent()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string store = Path.Combine(Path.GetTempPath(), "nad-" + port);
            var nad = Process.Start(new ProcessStartInfo("/usr/bin/python3", "stubs/NADGlobal/nad_global.py --port " + port + " --store " + store)
                { WorkingDirectory = SiteFixture.Root, UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    try { using (new TcpClient("127.0.0.1", port)) break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                // the rows scripts/start.sh loads from db/seed-external.sql, pointed at this stand-in
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('WSTransferGaldaRioFile', 'WSTransferGaldaRioFile',"
                    + " 'NAD Global', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1");
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('WSTransferGaldaRioFile', 'http://127.0.0.1:" + port
                    + "/NADGlobal/Service.asmx') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
                Scalar("DELETE FROM ST_TransferGaldaRioFile WHERE IdPrepedimento = 54502"); // not sent yet, as seeded

                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_GenerateValidationFile.aspx?ValidationType=1");
                c.Post(new Dictionary<string, string> { { "ddlBrokerNumber", "3901" } }, "ddlBrokerNumber");
                c.Post(new Dictionary<string, string> { { "txtGALDARIONumber", "6054502" }, { "btnSearch", "Search" } });
                c.Post(new Dictionary<string, string> { { "chkPedimento", "on" }, { "txtPrevalidatorCode", "010" }, { "btnGenerateValidationFile", "Generate" } });

                c.Get("/WEB/Forms/Pag_SendNADFileFTP.aspx");
                c.Post(new Dictionary<string, string> { { "txtPedimento", "6054502" }, { "txtPatenteN", "3901" }, { "txtAduanaN", "240" }, { "btnSend", "Send" } });
                string transaction = (string)Scalar("SELECT IDTransaccion FROM ST_TransferGaldaRioFile WHERE IdPrepedimento = 54502 AND Enviado = 1 AND Resultado = 'OK'");
                Assert.Matches("^[0-9a-f-]{36}$", transaction);
                Assert.Contains(transaction, c.Html);
                string[] kept = Directory.GetFiles(Path.Combine(store, transaction), "*6054502.txt");
                Assert.Single(kept);
                Assert.StartsWith("T501|3901|6054502|240|", File.ReadAllText(kept[0]));
                Assert.Contains("C002|3901|6054502|240|010|", File.ReadAllText(kept[0])); // the prevalidator code given
            }
            finally
            {
                nad.Kill();
            }
        }

        // A daily send scheduled on Pag_SendNADFileFTP (patent 3901, customs 240, paid 02/12/2026 to 04/12/2026) and run by the
        // task SendIEFScheduledFiles from Pag_TaskExecute sends the pedimentos paid within the range, not those paid before it
        [Fact]
        public void AScheduledSendSendsThePedimentosPaidWithinItsDates()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var nad = Process.Start(new ProcessStartInfo("/usr/bin/python3", "stubs/NADGlobal/nad_global.py --port " + port + " --store "
                + Path.Combine(Path.GetTempPath(), "nad-" + port)) { WorkingDirectory = SiteFixture.Root, UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    try { using (new TcpClient("127.0.0.1", port)) break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('WSTransferGaldaRioFile', 'WSTransferGaldaRioFile',"
                    + " 'NAD Global', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1");
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('WSTransferGaldaRioFile', 'http://127.0.0.1:" + port
                    + "/NADGlobal/Service.asmx') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
                Scalar("DELETE FROM ST_TransferGaldaRioFile WHERE IdPrepedimento IN (1310, 53201, 53210, 54500, 54501, 54502)");
                Scalar("DELETE FROM Tasks WHERE TaskData = 'module 04 ief'");

                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_SendNADFileFTP.aspx");
                c.Post(new Dictionary<string, string> { { "ddlTimeZone", "America/Monterrey" }, { "dtpStartDate$txtDate", DateTime.UtcNow.AddDays(-1).ToString("dd/MM/yyyy") },
                    { "txtEachDays", "1" }, { "chkActive", "on" }, { "txtPatent", "3901" }, { "txtCustoms", "240" },
                    { "dpPaymentDateI$txtDate", "02/12/2026" }, { "dpPaymentDateF$txtDate", "04/12/2026" }, { "btnSchedule", "" } });
                object schedule = Scalar("SELECT MAX(IdSchedule) FROM ST_ScheduleParameters WHERE ParameterName = 'PagoF' AND ParameterValue = '20261204'");
                c.Get("/WEB/Forms/Pag_TaskEdit.aspx");
                c.Post(new Dictionary<string, string> { { "valTaskCode", "SendIEFScheduledFiles" }, { "valTaskData", "module 04 ief" },
                    { "valAdditionAmount$textbox", "1" }, { "valAdditionUnit", "DAY" }, { "valNextExecutionDateUTC$txtDate", "31/12/2030 10:00" },
                    { "valRecoverySeconds$textbox", "30" }, { "btnApply", "Aplicar" } });
                c.Get("/WEB/Forms/Pag_TaskExecute.aspx?IdTask=" + Scalar("SELECT IdTask FROM Tasks WHERE TaskData = 'module 04 ief'"));

                Assert.Equal("54500,54501,54502", Scalar("SELECT GROUP_CONCAT(CAST(IdPrepedimento AS CHAR) ORDER BY IdPrepedimento) FROM ST_TransferGaldaRioFile"
                    + " WHERE IdPrepedimento IN (1310, 53201, 53210, 54500, 54501, 54502) AND Enviado = 1 AND IdSchedule = " + schedule));
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferGaldaRioFile WHERE IdPrepedimento IN (1310, 53201, 53210)")));
            }
            finally
            {
                nad.Kill();
            }
        }

        // Pag_SendNADFileFTP's status by transaction id: the service's answer is written onto the row of the id typed
        [Fact]
        public void TheStatusOfATransactionIdIsWrittenOntoItsRow()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var nad = Process.Start(new ProcessStartInfo("/usr/bin/python3", "stubs/NADGlobal/nad_global.py --port " + port + " --store "
                + Path.Combine(Path.GetTempPath(), "nad-" + port)) { WorkingDirectory = SiteFixture.Root, UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    try { using (new TcpClient("127.0.0.1", port)) break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                Scalar("INSERT INTO AppSettings (`Key`, Value, Description, Type, Category, Active) VALUES ('WSTransferGaldaRioFile', 'WSTransferGaldaRioFile',"
                    + " 'NAD Global', 'string', 'WebServiceExternal', 1) ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1");
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('WSTransferGaldaRioFile', 'http://127.0.0.1:" + port
                    + "/NADGlobal/Service.asmx') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
                string id = Guid.NewGuid().ToString();
                Scalar("INSERT INTO ST_TransferGaldaRioFile (IdPrepedimento, Fecha, Enviado, Intentos, Resultado, IDTransaccion) VALUES (902, NOW(), 0, 1, 'Pendiente', '" + id + "')");

                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_SendNADFileFTP.aspx");
                c.Post(new Dictionary<string, string> { { "txtIDTransaction", id }, { "btnIDTransaction", "" } });
                Assert.Equal("No existe la transacción " + id + ".", Scalar("SELECT Resultado FROM ST_TransferGaldaRioFile WHERE IDTransaccion = '" + id + "'"));
            }
            finally
            {
                nad.Kill();
            }
        }

        // the page's form as rendered (its inputs and the selected options) with the fields given (by the end of their names)
        byte[] PostBytes(CookieContainer cookies, string path, string html, IDictionary<string, string> typed)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input([^>]*)>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(m.Groups[1].Value, "name=\"([^\"]*)\""), type = Regex.Match(m.Groups[1].Value, "type=\"([^\"]*)\"");
                Match value = Regex.Match(m.Groups[1].Value, "value=\"([^\"]*)\"");
                if (name.Success && !Regex.IsMatch(type.Groups[1].Value, "submit|button|file|checkbox|radio"))
                    fields[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Groups[1].Value);
            }
            foreach (var t in typed)
            {
                Match full = Regex.Match(html, "name=\"([^\"]*\\$" + t.Key + ")\"");
                fields[full.Success ? full.Groups[1].Value : t.Key] = t.Value;
            }
            var body = new StringBuilder();
            foreach (var f in fields) body.Append(WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value) + "&");
            return Send(cookies, path, body.ToString(), "application/x-www-form-urlencoded");
        }

        string Post(CookieContainer cookies, string path, string html, IDictionary<string, string> typed)
        {
            return Encoding.UTF8.GetString(PostBytes(cookies, path, html, typed));
        }

        // a GET, or a POST of the body given; pressed again when Mono fails the page on its thread abort, as SiteClient does
        byte[] Send(CookieContainer cookies, string path, string body, string contentType)
        {
            for (int again = 0; ; again++)
            {
                var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
                request.CookieContainer = cookies;
                if (body != null)
                {
                    request.Method = "POST";
                    request.ContentType = contentType;
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
                }
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
                using (response)
                using (var read = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(read);
                    string text = Encoding.UTF8.GetString(read.ToArray());
                    if (again < 3 && text.Contains("<title>Error 500</title>") && Array.Exists(SiteClient.MonoAbortFailures, text.Contains))
                        continue;
                    Assert.True(response.StatusCode == HttpStatusCode.OK && !text.Contains("<title>Error 500</title>"), path + ": " + (int)response.StatusCode);
                    return read.ToArray();
                }
            }
        }
    }
}
