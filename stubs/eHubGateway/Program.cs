// eHubGateway: plain stand-in for the eHub gateway server (not the vendor's code).
// Hosts the streamed and registration services on 127.0.0.1: HTTPS on --port (the adapter's addresses are https),
// plain HTTP on --http-port if given. Under Mono the HTTPS certificate of a port is read from
// ~/.config/.mono/httplistener/<port>.cer/.pvk (ApplicationData); a self-signed one for 127.0.0.1 is made with openssl
// when missing, and its PEM (<port>.pem) is what a client must trust.
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Service.Reference;

namespace TalmeRo.eHub.Gateway
{
    public static class Program
    {
        private const string StreamedPath = "/eHubGateway/eHubStreamedService.svc";
        private const string RegistrationPath = "/eHubGateway/ClientRegistrationService/ClientRegistrationService.svc";

        private class StreamedEndpoint : TalmeRo.eHub.Common.ServiceConfiguration
        {
            public override EndpointAddress EndpointAddress { get { return null; } }
        }

        public static int Main(string[] args)
        {
            int port = 0, httpPort = 0, parent = 0;
            var store = new GatewayStore();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--http-port": httpPort = int.Parse(args[i + 1]); break;
                    case "--parent-pid": parent = int.Parse(args[i + 1]); break;
                    case "--client":
                        var pair = args[i + 1].Split(new[] { '=' }, 2);
                        store.Clients[pair[0]] = pair[1];
                        break;
                }
            }
            if (port == 0)
            {
                Console.Error.WriteLine("usage: eHubGateway --port HTTPS_PORT [--http-port HTTP_PORT] [--client ID=PASSWORD]... [--parent-pid PID]");
                return 2;
            }

            Console.WriteLine("Certificate: " + EnsureCertificate(port));
            var streamed = new StreamedService(store);
            var registration = new RegistrationService(store);
            var https = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = 100 * 1024 * 1024 };
            Open(streamed, typeof(eHubStreamedService), new StreamedEndpoint().Binding, "https://127.0.0.1:" + port + StreamedPath);
            Open(registration, typeof(eHubClientRegistrationService), https, "https://127.0.0.1:" + port + RegistrationPath);
            if (httpPort != 0)
            {
                // One host per address: Mono's HTTP listener serves only the first of two ports a host shares a path on.
                var http = new BasicHttpBinding { MaxReceivedMessageSize = 100 * 1024 * 1024 };
                http.ReaderQuotas.MaxStringContentLength = 100 * 1024 * 1024;
                Open(streamed, typeof(eHubStreamedService), http, "http://127.0.0.1:" + httpPort + StreamedPath);
                Open(registration, typeof(eHubClientRegistrationService), http, "http://127.0.0.1:" + httpPort + RegistrationPath);
            }
            Console.WriteLine("eHubGateway listening on 127.0.0.1, https port " + port + (httpPort != 0 ? ", http port " + httpPort : ""));

            while (parent == 0 || IsRunning(parent))
                Thread.Sleep(1000);
            return 0;
        }

        private static void Open(object service, Type contract, Binding binding, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, address);
            host.Description.Behaviors.Add(new FaultReply());
            host.Open();
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }

        private static string EnsureCertificate(int port)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener");
            var name = Path.Combine(folder, port.ToString());
            if (!File.Exists(name + ".cer") || !File.Exists(name + ".pvk"))
            {
                Directory.CreateDirectory(folder);
                do
                {
                    OpenSsl("req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 -keyout \"{0}.key\" -out \"{0}.pem\"", name);
                    OpenSsl("x509 -in \"{0}.pem\" -outform DER -out \"{0}.cer\"", name);
                    OpenSsl("rsa -in \"{0}.key\" -outform PVK -pvk-none -out \"{0}.pvk\"", name);
                } while (!TlsTakesKey(name + ".pvk"));
                File.Delete(name + ".key");
            }
            return name + ".pem";
        }

        // Mono hands the .pvk's key on to its TLS with each number at the width the file gives it; a number whose first
        // byte is zero and second under 0x80 is refused there, and every handshake on the port is closed (about one key
        // in fifty). Such a key is made again.
        private static bool TlsTakesKey(string pvk)
        {
            var blob = File.ReadAllBytes(pvk);
            int bytes = BitConverter.ToInt32(blob, 36) / 8, at = 44 + bytes; // PVK header, BLOBHEADER, RSAPUBKEY, modulus
            foreach (var width in new[] { bytes / 2, bytes / 2, bytes / 2, bytes / 2, bytes / 2, bytes }) // P, Q, DP, DQ, IQ, D
            {
                at += width;
                if (blob[at - 1] == 0 && blob[at - 2] < 0x80) return false; // little-endian: the last byte is the first
            }
            return true;
        }

        private static void OpenSsl(string arguments, string name)
        {
            var info = new ProcessStartInfo("openssl", string.Format(arguments, name))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (var process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("openssl " + info.Arguments + " failed: " + error);
            }
        }
    }
}
