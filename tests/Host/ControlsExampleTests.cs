/*
 * Builds the controls example, starts it under the FastCGI host behind nginx on a free loopback
 * port, and checks both the served page and a postback through that stack. The Script helper runs
 * the repository's bash scripts from the repository root and fails the test on a non-zero exit,
 * with the script's output as the message. The host is stopped and its state directory removed
 * even when an assertion fails.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace SupplyTrack.Tests.Host
{
    /// <summary>The controls example (examples/controls) served by scripts/start-host.sh: fastcgi-mono-server4 behind nginx.</summary>
    public class ControlsExampleTests
    {
        /// <summary>
        /// Three levels up from the test output directory is taken as the repository root, where
        /// scripts/ and examples/ are resolved.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));

        static string Script(string name, params string[] args)
        {
            var info = new ProcessStartInfo("bash", "scripts/" + name + " " + string.Join(" ", args))
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                // Standard output and standard error are joined so that a failing script's
                // messages appear in the assertion text.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, name + ": " + output);
                return output;
            }
        }

        [Fact]
        public void ExamplePage_ServedByTheHost_RendersTheControls_AndReadsBackAPostback()
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so the host
            // can bind that port, which also names the state directory.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string state = Path.Combine(Path.GetTempPath(), "supplytrack-host-test-" + port);

            try
            {
                Script("build-examples.sh", AppDomain.CurrentDomain.BaseDirectory); // the example's bin/ from this build's output
                Script("start-host.sh", "examples/controls", port.ToString(), state);
                var web = new WebClient { Encoding = Encoding.UTF8 };
                string url = "http://127.0.0.1:" + port + "/Default.aspx";
                string html = web.DownloadString(url);

                Assert.Contains("Tráfico", html);                          // menu items
                Assert.Contains("id=\"mPedimentos\"", html);
                Assert.Contains("new ob_EasyMenu('mnuPrincipal'", html);
                Assert.Contains("new obout_Splitter2(\"spl\"", html);     // splitter
                Assert.Contains("<option value=\"800\">Nuevo Laredo</option>", html); // 003's and 014's drop-downs
                Assert.Contains("<option value=\"-1\">Todas</option>", html);
                Assert.Contains("<li><b>Terrestre</b><i>T</i></li>", html); // Interface drop-down
                Assert.Contains("<iframe id='sch'", html);                  // scheduler

                // a postback through nginx and the fastcgi server: the posted values come back
                var form = new NameValueCollection();
                // Only hidden fields whose names start with "__" are copied, HTML-decoded back to
                // their raw values so the postback validates as the page sent it.
                foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"__\\w+\" value=\"([^\"]*)\""))
                    form.Add(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value));
                // The field names follow the naming-container path of the controls inside the
                // splitter spl.
                form.Add("spl$ctl00$ctl01$ddlAduana", "800");
                form.Add("spl$ctl00$ctl01$ddlAduanaEx", "160");
                form.Add("spl$ctl00$ctl01$ddlTransporte", "M");
                form.Add("spl$ctl00$ctl01$btnEnviar", "Enviar");
                string posted = Encoding.UTF8.GetString(web.UploadValues(url, form));
                // The page echoes the values posted for the two lists and the transport drop-down.
                Assert.Contains("003: 800 | 014: 160 | Interface: M", posted);
            }
            finally
            {
                Script("stop-host.sh", state);
                if (Directory.Exists(state)) Directory.Delete(state, true);
            }
        }
    }
}
