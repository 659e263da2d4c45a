// VucemServer: plain stand-in for the VUCEM web services (not SAT's code), written from the project's clients.
// Listens with HttpListener on 127.0.0.1 only and routes each POST by its path to one service; every call must carry a
// WS-Security UsernameToken (wsse:Security/wsse:UsernameToken/wsse:Username and wsse:Password in the SOAP header), as
// the clients send it, else it gets a SOAP fault. Paths (the defaults of the project's settings are under /VUCEM/):
//   /VUCEM/ListarPedimentosService, /VUCEM/ConsultarPedimentoCompletoService, /VUCEM/ConsultarPartidaService,
//   /VUCEM/ConsultarEstadoPedimentosService, /VUCEM/RecibirCoveService, /VUCEM/ConsultarRespuestaCoveService,
//   /VUCEM/DigitalizarDocumentoService, /VUCEM/IngresoManifestacionService, /VUCEM/ConsultaManifestacionService,
//   and /VUCEM/RegistroPedimentos (the stand-in's own: where a test registers the
//   pedimentos that the pedimento services then answer with, since VUCEM receives them from the customs system).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Vucem.Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0, parent = 0;
            var users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--parent-pid": parent = int.Parse(args[i + 1]); break;
                    case "--user":
                        var pair = args[i + 1].Split(new[] { '=' }, 2);
                        users[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
                        break;
                }
            }
            if (port == 0)
            {
                Console.Error.WriteLine("usage: VucemServer --port PORT [--user NAME=PASSWORD]... [--parent-pid PID]");
                return 2;
            }

            var services = new Services(users);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("VucemServer listening on http://127.0.0.1:" + port + "/VUCEM/");

            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(services, context));
                }
            }) { IsBackground = true }.Start();

            while (parent == 0 || IsRunning(parent))
                Thread.Sleep(1000);
            listener.Stop();
            return 0;
        }

        private static void Serve(Services services, HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                if (context.Request.HttpMethod != "POST")
                    reply = Reply.Fault("Client", "Only POST of a SOAP envelope is served.");
                else
                    reply = services.Handle(context.Request.Url.AbsolutePath.TrimEnd('/'), context.Request.Headers["SOAPAction"], body);
            }
            catch (Exception ex)
            {
                reply = Reply.Fault("Server", ex.Message);
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Body);
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("VucemServer: could not answer: " + ex.Message);
            }
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }
    }

    /// <summary>An HTTP answer: a SOAP envelope (plain, or MTOM multipart as the digitalization service sends it).</summary>
    internal class Reply
    {
        public const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public int Status = 200;
        public string ContentType = "text/xml; charset=utf-8";
        public string Body;

        /// <summary>An envelope "S:Envelope/S:Body/content" (JAX-WS style, with the prefix S the clients look for).</summary>
        public static Reply Envelope(XElement content, bool mtom = false)
        {
            var envelope = new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "S", Soap),
                new XElement(XName.Get("Body", Soap), content));
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
            if (!mtom)
                return new Reply { Body = xml };
            // VUCEM's digitalization service answers MTOM: its client takes the xml between "<?xml" and the last "--uuid".
            string boundary = "uuid:" + Guid.NewGuid();
            return new Reply
            {
                ContentType = "multipart/related; type=\"application/xop+xml\"; boundary=\"" + boundary +
                              "\"; start=\"<root.message@cxf.apache.org>\"; start-info=\"text/xml\"",
                Body = "--" + boundary + "\r\nContent-Type: application/xop+xml; charset=UTF-8; type=\"text/xml\"\r\n" +
                       "Content-Transfer-Encoding: binary\r\nContent-ID: <root.message@cxf.apache.org>\r\n\r\n" +
                       xml + "\r\n--" + boundary + "--\r\n"
            };
        }

        /// <summary>A SOAP 1.1 fault, sent with HTTP 500.</summary>
        public static Reply Fault(string code, string message)
        {
            var fault = new XElement(XName.Get("Fault", Soap),
                new XElement("faultcode", "S:" + code),
                new XElement("faultstring", message));
            var reply = Envelope(fault);
            reply.Status = 500;
            return reply;
        }
    }
}
