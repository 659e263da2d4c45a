/*
 * Starts one shared site host for the Site test collection and checks it end to end. SiteFixture
 * picks three free loopback ports, starts an in-process HTTP listener that answers each inbox call
 * with a fixed SOAP reply, and loads the database once per process. It then copies the site with
 * this build's binaries into a temp folder, writes start.config pointing the site at its own URL,
 * the inbox and the tariff port, and runs the host script. Dispose stops the host, closes the
 * listener and deletes both temp folders. StartTests signs in through plain HTTP with cookie
 * containers, drops the session cookie to provoke an expired session, and drives Tick.ashx while
 * reading the Tasks table directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;
using Xunit;

namespace SupplyTrack.Tests.Start
{
    /// <summary>
    /// The SupplyTrack web application (013) as scripts/start.sh serves it: a copy of 013_SupplyTrack/site with bin/ from
    /// this build, the database from 013_SupplyTrack/db loaded into the MariaDB of SUPPLYTRACK_DB, and the host of
    /// scripts/start-host.sh (nginx + fastcgi-mono-server4) on a free port.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// Three folders up from the test binaries' folder; every relative path here (the
        /// 013_SupplyTrack folders, the scripts) and every Run's working directory resolve against
        /// it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        /// <summary>
        /// The environment variable wins when set; the same string is handed to every child process
        /// by Run and used by the Tick test's own connection.
        /// </summary>
        public static readonly string Db = Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
            ?? "Server=127.0.0.1;Port=3307;Database=supplytrack;User Id=supplytrack;Password=supplytrack;";
        /// <summary>
        /// Built in the constructor from the host's free port and written into start.config as
        /// DirSitio.
        /// </summary>
        public readonly string BaseUrl;
        /// <summary>Where the site's Tarifa client (TarifaWebService) looks for the tariff stand-in a test starts.</summary>
        public readonly int TariffPort;
        /// <summary>Where the site looks for the portal (BRIMELORSite: the notification center's inbox), which listens for the
        /// whole run as start.sh's stand-in does: a call refused, or sent on a connection an earlier listener left, holds
        /// Mono's WCF client until its timeout (a minute) and the page with it.</summary>
        public readonly int InboxPort;
        /// <summary>The SOAP requests the inbox got, oldest first.</summary>
        public readonly ConcurrentQueue<string> InboxRequests = new ConcurrentQueue<string>();
        /// <summary>
        /// Named the same as the constructor's local TcpListener, which is why the constructor
        /// reaches this field through this.inbox.
        /// </summary>
        readonly HttpListener inbox = new HttpListener();
        /// <summary>
        /// Temp paths suffixed with the host port, so two fixtures on different ports get different
        /// folders; state is handed to both the start and stop scripts.
        /// </summary>
        readonly string state, site;

        public SiteFixture()
        {
            // Binding port 0 lets the OS pick a free port, which is read and released right away
            // so the host can bind it; the tariff and inbox ports are picked the same way.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var tariff = new TcpListener(IPAddress.Loopback, 0);
            tariff.Start();
            TariffPort = ((IPEndPoint)tariff.LocalEndpoint).Port;
            tariff.Stop();
            var inbox = new TcpListener(IPAddress.Loopback, 0);
            inbox.Start();
            InboxPort = ((IPEndPoint)inbox.LocalEndpoint).Port;
            inbox.Stop();
            // The inbox listener is started before the host script runs, so the site's first call
            // to the portal already finds it listening.
            this.inbox.Prefixes.Add("http://127.0.0.1:" + InboxPort + "/");
            this.inbox.Start();
            new Thread(() =>
            {
                // Runs on a background thread so it cannot keep the test process alive; once
                // Dispose closes the listener, GetContext throws one of the two caught exceptions
                // and the loop returns.
                while (true)
                {
                    HttpListenerContext call;
                    try { call = this.inbox.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    // Each call is answered on the thread pool, so a slow request body does not
                    // hold up the next accept.
                    ThreadPool.QueueUserWorkItem(_ => Answer(call));
                }
            }) { IsBackground = true }.Start();
            BaseUrl = "http://127.0.0.1:" + port;
            state = Path.Combine(Path.GetTempPath(), "supplytrack-013-host-" + port);
            site = Path.Combine(Path.GetTempPath(), "supplytrack-013-site-" + port);

            // The database is loaded before the host starts, so the site's first requests find the
            // schema and seed data.
            LoadDatabase();

            // The target folder does not exist yet, so cp -r creates it as a copy of the site
            // folder rather than nesting the site inside it.
            Run("cp", "-r " + Path.Combine(Root, "013_SupplyTrack/site") + " " + site, null);
            // The trailing "/." copies the contents of the test binaries' folder into site/bin,
            // with -f overwriting files the site copy already had; mkdir -p covers a site without
            // a bin folder.
            Run("bash", "-c \"mkdir -p '" + site + "/bin' && cp -rf '" + AppDomain.CurrentDomain.BaseDirectory + "'/. '" + site + "/bin/'\"", null);
            // Three appSettings: DirSitio is the site's own base URL, BRIMELORSite the inbox
            // listener, TarifaWebService the tariff service path on TariffPort.
            File.WriteAllText(Path.Combine(site, "start.config"), "<appSettings><add key=\"DirSitio\" value=\"" + BaseUrl
                + "\" /><add key=\"BRIMELORSite\" value=\"http://127.0.0.1:" + InboxPort + "\" /><add key=\"TarifaWebService\" value=\"http://127.0.0.1:" + TariffPort
                + "/TarifaObrilio/Tarifa.asmx\" /></appSettings>");
            // Run asserts a zero exit code, so a host that fails to start fails the fixture and
            // every test in the collection.
            Run("bash", "scripts/start-host.sh " + site + " " + port + " " + state, null);
        }

        void Answer(HttpListenerContext call)
        {
            // The whole body is read as UTF-8 and queued before replying, so by the time the page
            // that made the call returns, the request is already in InboxRequests.
            InboxRequests.Enqueue(new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd());
            // The same empty SendMessageResponse envelope is sent whatever the request contained.
            byte[] reply = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<SendMessageResponse xmlns=\"http://tempuri.org/\" /></s:Body></s:Envelope>");
            call.Response.ContentType = "text/xml; charset=utf-8";
            call.Response.OutputStream.Write(reply, 0, reply.Length);
            call.Response.Close();
        }

        /// <summary>
        /// Static, so the load happens once for every fixture and BLL test in the process; it is
        /// read and written only under the lock below.
        /// </summary>
        static bool loaded;

        /// <summary>Loads 013_SupplyTrack/db into SUPPLYTRACK_DB as scripts/start.sh does, once for the run: the
        /// fixtures and the BLL tests run side by side, and two loads at once deadlock.</summary>
        public static void LoadDatabase()
        {
            // Callers that arrive during a load wait here, then see loaded set and return without
            // loading again.
            lock (typeof(SiteFixture))
            {
                if (loaded) return;
                var cs = new MySqlConnectionStringBuilder(Db);
                var files = new List<string>();
                // Load order: schema, procedures, seed, then every module file sorted ordinally,
                // so "02_a.sql" runs before "10_b.sql" and "B.sql" before "a.sql"; each file's
                // text is piped to the mariadb client's standard input.
                foreach (string f in new[] { "schema", "procedures", "seed" })
                    files.Add(Path.Combine(Root, "013_SupplyTrack/db/" + f + ".sql"));
                string modules = Path.Combine(Root, "013_SupplyTrack/db/modules");
                if (Directory.Exists(modules))
                {
                    string[] names = Directory.GetFiles(modules, "*.sql");
                    Array.Sort(names, StringComparer.Ordinal);
                    files.AddRange(names);
                }
                foreach (string f in files)
                    Run("mariadb", "-h " + cs.Server + " -P " + cs.Port + " -u " + cs.UserID + " -p" + cs.Password + " " + cs.Database,
                        File.ReadAllText(f));
                // Set only after every file loaded; a failing file makes Run's assert throw first,
                // so loaded stays false and the next caller tries the whole load again.
                loaded = true;
            }
        }

        /// <summary>
        /// Runs a program in Root with SUPPLYTRACK_DB set, feeds input to its standard input when
        /// given, and returns its standard output; a nonzero exit code fails the calling test with
        /// the command, output and error text.
        /// </summary>
        public static string Run(string file, string args, string input)
        {
            var info = new ProcessStartInfo(file, args)
            {
                WorkingDirectory = Root, UseShellExecute = false, RedirectStandardInput = true,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["SUPPLYTRACK_DB"] = Db;
            using (var p = Process.Start(info))
            {
                if (input != null) p.StandardInput.Write(input);
                // Standard input is closed even with no input, so a program that reads it sees end
                // of input instead of waiting.
                p.StandardInput.Close();
                // Standard error is drained asynchronously while standard output is read, so a
                // child that fills the unread pipe's buffer cannot block both sides.
                var error = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + args + ": " + output + error.Result);
                return output;
            }
        }

        public void Dispose()
        {
            // The host is stopped first, so no request reaches the inbox after it closes; closing
            // the listener then ends the accept loop, and both temp folders are removed last.
            Run("bash", "scripts/stop-host.sh " + state, null);
            inbox.Close();
            Run("rm", "-rf " + state + " " + site, null);
        }
    }

    [Collection("Site")] // the run's one host, shared with the module tests
    public class StartTests
    {
        /// <summary>
        /// Posted as is in the txtHash field; the test does no hashing of its own.
        /// </summary>
        const string Hash = "C0E5E3321B1E3E94CF7032628AF10C829EAF7F64"; // the seeded user's password hash (seed.sql)
        readonly SiteFixture site;
        public StartTests(SiteFixture site) { this.site = site; }

        // GETs the sign-in page, posts its form for company 1 and the login, follows the redirects: final URL and page
        string SignIn(string login, string hash, out string finalUrl)
        {
            return SignIn(login, hash, new CookieContainer(), out finalUrl);
        }

        /// <summary>
        /// The same cookie container carries the session cookie from the GET to the POST, and the
        /// hidden "__" fields copied from the GET page go back with the form.
        /// </summary>
        string SignIn(string login, string hash, CookieContainer cookies, out string finalUrl)
        {
            string page = Http(site.BaseUrl + "/WEB/Public/SignIn.aspx", null, cookies, out finalUrl);
            var form = new StringBuilder();
            // Matches only hidden inputs written with their attributes in the order type, name,
            // id, value; each value is HTML-decoded and then URL-escaped for the form body.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"__\\w+\" value=\"([^\"]*)\""))
                form.Append(m.Groups[1].Value + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(m.Groups[2].Value)) + "&");
            form.Append("ddlCompany=1&ddlCulture=es-MX&btnEnter=Entrar&txtLogin=" + login + "&txtHash=" + hash);
            return Http(site.BaseUrl + "/WEB/Public/SignIn.aspx", form.ToString(), cookies, out finalUrl);
        }

        /// <summary>
        /// Sends a POST when post is given, otherwise a GET; HttpWebRequest follows redirects by
        /// default, so finalUrl is the path of the last page reached.
        /// </summary>
        static string Http(string url, string post, CookieContainer cookies, out string finalUrl)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            if (post != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(post);
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // AbsolutePath drops the host and the query string, so the tests compare paths
                // only.
                finalUrl = response.ResponseUri.AbsolutePath;
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void SignIn_WithTheSeededUser_LandsOnTheWelcomePage_WithTheMenuAndTheCompanysContent()
        {
            string finalUrl;
            string html = SignIn("admin", Hash, out finalUrl);

            Assert.Equal("/Formas/Bienvenida.aspx", finalUrl);
            Assert.Contains("new ob_EasyMenu('menuPrincipal'", html);        // the menu of MainMenuEs.xml
            Assert.Contains("Bienvenido a SupplyTrack", html);               // GeneralContent 1 (es)
            Assert.Contains("SupplyTrack Demo, S.A. de C.V.", html);         // the company's data (ST_ObtenerDatosUsuario)
            Assert.Contains("Razón social", html);                          // the pages' strings (SupplyTrack.AppStrings)
        }

        [Fact]
        public void SignIn_WithAWrongPassword_StaysOnTheSignInPage_WithItsMessage()
        {
            string finalUrl;
            string html = SignIn("admin", "0000000000000000000000000000000000000000", out finalUrl);

            // Still being on the sign-in page means the failed post did not redirect.
            Assert.Equal("/WEB/Public/SignIn.aspx", finalUrl);
            Assert.Contains("Invalid Credentials", html);
        }

        [Fact]
        public void APage_WhoseSessionExpired_SendsToLoginWithSesionExpirada()
        {
            var cookies = new CookieContainer();
            string finalUrl;
            SignIn("admin", Hash, cookies, out finalUrl);
            Assert.Equal("/Formas/Bienvenida.aspx", finalUrl);

            // the forms ticket stays, the session goes: as when the session times out before the ticket
            var withoutSession = new CookieContainer();
            // Copies every cookie but the session one, keeping the forms ticket the site still
            // accepts.
            foreach (Cookie c in cookies.GetCookies(new Uri(site.BaseUrl)))
                if (c.Name != "ASP.NET_SessionId") withoutSession.Add(c);
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "/Formas/Bienvenida.aspx");
            request.CookieContainer = withoutSession;
            // Redirects are not followed, so the response is the redirect itself and its Location
            // header can be checked.
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
                Assert.EndsWith("/Login.aspx?Evento=SesionExpirada", response.Headers["Location"]);
        }

        [Fact]
        public void Tick_RunsTheDueTask_AndSchedulesItsNextRun()
        {
            using (var db = new MySqlConnection(SiteFixture.Db))
            {
                db.Open();
                // Makes Heartbeat due a minute ago and clears its busy start and error count, so
                // the tick picks it up whatever earlier runs left behind.
                new MySqlCommand("UPDATE Tasks SET NextExecutionDateUTC = UTC_TIMESTAMP() - INTERVAL 1 MINUTE, BusyStartDateUTC = NULL, "
                    + "CountErrors = 0 WHERE TaskCode = 'Heartbeat'", db).ExecuteNonQuery();

                string url;
                // The tick's response is ignored; its effect is checked in the Tasks row.
                Http(site.BaseUrl + "/Servicios/Tick.ashx", null, new CookieContainer(), out url);

                using (var r = new MySqlCommand("SELECT LastExecutionDateUTC, NextExecutionDateUTC, StatusText, LastExecutionMessage, "
                    + "TIMESTAMPDIFF(SECOND, LastExecutionDateUTC, UTC_TIMESTAMP()) FROM Tasks WHERE TaskCode = 'Heartbeat'", db).ExecuteReader())
                {
                    Assert.True(r.Read());
                    // Column 4 is the seconds from LastExecutionDateUTC to now; 0 to 60 means the
                    // run happened during this test.
                    Assert.InRange(r.GetInt64(4), 0, 60);                                 // ran now
                    // Exactly five minutes after the last run, e.g. a last run at 10:00:00 gives a
                    // next run at 10:05:00.
                    Assert.Equal(r.GetDateTime(0).AddMinutes(5), r.GetDateTime(1));       // next: every 5 MIN
                    Assert.Equal("Done", r.GetString(2));
                    Assert.Contains("Heartbeat", r.GetString(3));
                }
            }
        }
    }
}
