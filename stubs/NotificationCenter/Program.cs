// NotificationCenter: plain stand-in for the BRIMELOR portal pieces that SupplyTrack calls at BRIMELORSite (not the
// portal's code; written from the project's callers). An HttpListener on 127.0.0.1 that serves:
//   POST /WebService/CN_SendNotificationInbox.asmx  SendMessage (SOAP 1.1, http://tempuri.org/): the message is kept as
//        one XML file in the store folder (its fields as the client sends them) and answered with SendMessageResponse;
//   GET  /AppsAccess.aspx                            the portal's sign-in: sends the visitor to the site's SignIn page;
//   GET  *.css                                       the portal's style sheet (BRIMELORSTYLE): a plain empty one;
//   GET  /CMSModules/Avatars/CMSPages/GetAvatar.aspx  a company avatar: a plain blank PNG of the width and height asked.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace NotificationCenter
{
    public static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";
        static string site, store;
        static int count;

        public static int Main(string[] args)
        {
            int port = 0, parent = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--site": site = args[i + 1].TrimEnd('/'); break;
                    case "--store": store = args[i + 1]; break;
                    case "--parent-pid": parent = int.Parse(args[i + 1]); break;
                }
            }
            if (port == 0 || site == null || store == null)
            {
                Console.Error.WriteLine("usage: NotificationCenter --port PORT --site URL --store DIR [--parent-pid PID]");
                return 2;
            }
            Directory.CreateDirectory(store);
            count = Directory.GetFiles(store, "*.xml").Length;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("NotificationCenter listening on http://127.0.0.1:" + port + "/, messages kept in " + store);
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }) { IsBackground = true }.Start();
            while (parent == 0 || IsRunning(parent))
                Thread.Sleep(1000);
            listener.Stop();
            return 0;
        }

        static void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (path.Equals("/WebService/CN_SendNotificationInbox.asmx", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Write(response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Inbox(body)));
                }
                else if (path.Equals("/AppsAccess.aspx", StringComparison.OrdinalIgnoreCase))
                    response.Redirect(site + "/WEB/Public/SignIn.aspx");
                else if (path.EndsWith(".css", StringComparison.OrdinalIgnoreCase))
                    Write(response, 200, "text/css", new byte[0]);
                else if (path.Equals("/CMSModules/Avatars/CMSPages/GetAvatar.aspx", StringComparison.OrdinalIgnoreCase))
                    Write(response, 200, "image/png", Avatar(context.Request.QueryString["width"], context.Request.QueryString["height"]));
                else
                    Write(response, 404, "text/plain", Encoding.UTF8.GetBytes("not served by the portal stand-in: " + path));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("NotificationCenter: " + ex.Message);
                try { Write(response, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Envelope(new XElement(XName.Get("Fault", Soap),
                    new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message))))); }
                catch (Exception) { }
            }
            finally { response.Close(); }
        }

        // SendMessage: login, idCompany, site, subject, body, recipients, type, important, link
        static string Inbox(string body)
        {
            XElement message = XDocument.Parse(body).Descendants(XName.Get("SendMessage", Tempuri)).FirstOrDefault();
            if (message == null)
                throw new InvalidOperationException("Only SendMessage is served by the inbox stand-in.");
            int n = Interlocked.Increment(ref count);
            var kept = new XElement("Message", new XAttribute("Received", DateTime.Now.ToString("s")),
                message.Elements().Select(e => new XElement(e.Name.LocalName, e.Value)));
            kept.Save(Path.Combine(store, n.ToString("000000") + ".xml"));
            return Envelope(new XElement(XName.Get("SendMessageResponse", Tempuri)));
        }

        static string Envelope(XElement content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(XName.Get("Body", Soap), content)).ToString(SaveOptions.DisableFormatting);
        }

        static byte[] Avatar(string width, string height)
        {
            int w, h;
            using (var image = new Bitmap(int.TryParse(width, out w) && w > 0 ? w : 180, int.TryParse(height, out h) && h > 0 ? h : 60))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        static void Write(HttpListenerResponse response, int status, string type, byte[] bytes)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }
    }
}
