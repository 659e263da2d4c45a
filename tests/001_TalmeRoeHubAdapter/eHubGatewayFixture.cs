/*
 * The constructor reserves a port, starts the gateway and reads its standard output up to the
 * listening line, taking the certificate path printed before that line. Only then does it trust
 * that certificate, in Mono's trust folder and in the current user's Root store. Dispose undoes
 * each step: it removes both trust entries, stops the gateway and deletes the gateway's
 * configuration folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace SupplyTrack.Tests.TalmeRoeHubAdapter
{
    /// <summary>
    /// Starts the eHub gateway stand-in (stubs/eHubGateway) under Mono on a free loopback port, with its own
    /// configuration folder, and trusts its self-signed certificate for the tests' lifetime: the adapter only
    /// accepts certificates without errors.
    /// </summary>
    public sealed class eHubGatewayFixture : IDisposable
    {
        private readonly Process gateway;
        private readonly string configHome = Path.Combine(Path.GetTempPath(), "ehubgateway-" + Guid.NewGuid().ToString("N"));
        private readonly X509Certificate2 certificate;
        private readonly string trustedFile;

        public string ServerAddress { get; private set; }

        public eHubGatewayFixture()
        {
            // Binding port 0 lets the system pick a free loopback port; the listener is stopped at
            // once so the gateway can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ServerAddress = "127.0.0.1:" + port;

            // The gateway is given this process's ID and keeps running only while this process
            // lives. The assembly's CodeBase URI is turned into a local file path for mono.
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --parent-pid {2}",
                new Uri(typeof(TalmeRo.eHub.Gateway.Program).Assembly.CodeBase).LocalPath, port, Process.GetCurrentProcess().Id))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Mono derives ApplicationData from XDG_CONFIG_HOME, so the gateway keeps its
            // certificate files in this new temporary folder and, finding none there, makes a new
            // certificate on each run.
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
            gateway = Process.Start(info);
            string line, pem = null;
            while ((line = gateway.StandardOutput.ReadLine()) != null && !line.StartsWith("eHubGateway listening"))
            {
                if (line.StartsWith("Certificate: ")) pem = line.Substring(13);
            }
            // A null line means the output ended before the listening line, that is, the gateway
            // exited early.
            if (line == null || pem == null)
                throw new InvalidOperationException("eHubGateway did not start.");

            // Mono's TLS (btls) reads trusted roots from <ApplicationData>/.mono/new-certs/Trust/<subject hash>.N
            certificate = new X509Certificate2(pem);
            // This is the test process's own ApplicationData, not the gateway's redirected one,
            // because the adapter's TLS runs in this process.
            var trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(trust);
            var hash = Run("openssl", "x509 -noout -hash -in \"" + pem + "\"").Trim();
            int n = 0;
            while (File.Exists(Path.Combine(trust, hash + "." + n))) n++;
            trustedFile = Path.Combine(trust, hash + "." + n);
            File.Copy(pem, trustedFile);
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(certificate);
            }
        }

        private static string Run(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // process.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(certificate);
            }
            File.Delete(trustedFile);
            // Waiting after Kill lets the process end before its configuration folder is deleted.
            if (!gateway.HasExited) gateway.Kill();
            gateway.WaitForExit();
            gateway.Dispose();
            Directory.Delete(configHome, true);
        }
    }
}
