// NotificationCenter: plain stand-in for the BRIMELOR portal pieces that SupplyTrack calls at BRIMELORSite (not the
// portal's code; written from the project's callers). An HttpListener on 127.0.0.1 that serves:
//   POST /WebService/CN_SendNotificationInbox.asmx  SendMessage (SOAP 1.1, http://tempuri.org/): the message is kept as
//        one XML file in the store folder (its fields as the client sends them) and answered with SendMessageResponse;
//   GET  /AppsAccess.aspx                            the portal's sign-in: sends the visitor to the site's SignIn page;
//   GET  *.css                                       the portal's style sheet (BRIMELORSTYLE): a plain empty one;
//   GET  /CMSModules/Avatars/CMSPages/GetAvatar.aspx  a company avatar: a plain blank PNG of the width and height asked.
// and, answering from the messages it keeps (by recipient's email, by shipment), the SOAP 1.1 operations the site calls
// (http://tempuri.org/, in the shapes of 007_Logic's proxies; a message's id is its number in the store):
//   POST /WebService/WSNotificationBell.asmx  GetNotificationsByUser: the user's messages, newest first, up to the quantity
//        asked, as bell notifications (sender and subject, date, read, new, link, avatar);
//   POST /WebService/WSNotificationBell.asmx  CountNewNotifications: how many of the user's messages are new (not checked);
//   POST /WebService/WSNotificationBell.asmx  CheckNotifications: the user's messages checked (no longer new);
//   POST /WebService/WSNotificationBell.asmx  ReadNotification: the message read;
//   POST /WebService/WSShipmentMessagesNotifications.asmx  CanGetNotificationsByShipments: the user sent or got a message of the shipment;
//   POST /WebService/WSShipmentMessagesNotifications.asmx  GetNewNotificationsByShipment: the user has an unchecked message of the shipment;
//   POST /WebService/WSShipmentMessagesNotifications.asmx  CheckNotificationsByShipment: the user's messages of the shipment checked;
//   POST /WebService/WSShipmentMessagesNotifications.asmx  GetNotificationShipments: the user's shipments with their unchecked messages;
//   POST /WebService/ConsultMessagesForMLD.asmx  MarkAsUrgent: a message of the shipment (the comment, to its recipients when the
//        notification is sent) kept with its fields as sent;
//   POST /WebService/ConsultMessagesForMLD.asmx  ConsultMessages: the shipment's messages, newest first, up to the limit, with their
//        answers (the last three unless all are asked);
//   POST /WebService/ConsultMessagesForMLD.asmx  UpdateMessagesFromMLD: an answer to a message kept (to the message's sender and
//        recipients, with its shipment, subject and portal), true when the message is kept;
//   POST /WebService/ConsultMessagesForMLD.asmx  SendNotification: a message of the post kept for the user named;
//   POST /WebService/ConsultMessagesForMLD.asmx  ToggleLike, ToggleImportant: the user put in or taken out of the message's likes or marks;
//   POST /WebService/ConsultMessagesForMLD.asmx  LikesPeople: who likes the message;
//   POST /WebService/ConsultMessagesForMLD.asmx  GetRecipients: the message's recipients;
//   POST /WebService/ConsultMessagesForMLD.asmx  GetDirectoryFilter, ShowDirectoryEmail: the message's people but the user;
//   POST /WebService/ConsultMessagesForMLD.asmx  DeleteChild: the answer of the message taken out;
//   POST /WebService/ConsultMessagesForMLD.asmx  GetEmail: the message's sender and text;
//   POST /WebService/ConsultMessagesForMLD.asmx  EmailToMLD: the message kept again for the address it is sent to;
//   POST /WebService/ConsultMessagesForMLD.asmx  GetAbuseReport: the portal's path of the abuse report of the user.
// and the notifications engine the site sends its mails through (WSNotificationsEngineURL; 007's NotificationsSoapClient):
//   POST /NotificationsEngine/Notifications.asmx  SendEmail (SOAP 1.1, http://www.brimelor.com/NotificationsEngine/Services/
//        Notifications.asmx): the mail (its email template's fields, the address lists joined by ';', the attachments'
//        names) kept as one XML file in the store like the inbox's messages, and answered with SendEmailResponse.
using System;
using System.Collections.Generic;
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
        static readonly XNamespace T = Tempuri;
        static string site, store, self;
        static int count;
        static readonly object gate = new object();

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
            self = "http://127.0.0.1:" + port;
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
                else if (context.Request.HttpMethod == "POST" && (path.Equals("/WebService/WSNotificationBell.asmx", StringComparison.OrdinalIgnoreCase)
                    || path.Equals("/WebService/WSShipmentMessagesNotifications.asmx", StringComparison.OrdinalIgnoreCase)
                    || path.Equals("/WebService/ConsultMessagesForMLD.asmx", StringComparison.OrdinalIgnoreCase)))
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Write(response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Operation(path.Substring(path.LastIndexOf('/') + 1), body)));
                }
                else if (path.Equals("/NotificationsEngine/Notifications.asmx", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Write(response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Email(body)));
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
            Keep(message.Elements().Select(e => new XElement(e.Name.LocalName, e.Value)));
            return Envelope(new XElement(XName.Get("SendMessageResponse", Tempuri)));
        }

        // SendEmail: publicKey, email (Config, ApplicationIdentifier, NotificationType, Subject, Body, IsHtml, Sender, ReplyTo,
        // To, Cc, Bcc, Headers, Attachments, Priority, Importance); the mail's fields are kept, not the key
        static string Email(string body)
        {
            const string Engine = "http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx";
            XElement send = XDocument.Parse(body).Descendants(XName.Get("SendEmail", Engine)).FirstOrDefault();
            if (send == null)
                throw new InvalidOperationException("Only SendEmail is served by the notifications engine stand-in.");
            XElement email = send.Elements().FirstOrDefault(e => e.Name.LocalName == "email");
            var fields = new List<XElement> { new XElement("Operation", "SendEmail") };
            if (email != null)
                foreach (XElement field in email.Elements())
                {
                    string name = field.Name.LocalName;
                    if (name == "Attachments")
                        fields.Add(new XElement(name, string.Join(";", field.Elements().Select(a => a.Elements().Where(e => e.Name.LocalName == "FileName").Select(e => e.Value).FirstOrDefault()))));
                    else if (name == "Headers")
                        fields.Add(new XElement(name, string.Join(";", field.Elements().Select(h => string.Join("=", h.Elements().Select(e => e.Value))))));
                    else if (field.HasElements)
                        fields.Add(new XElement(name, string.Join(";", field.Elements().Select(e => e.Value))));
                    else
                        fields.Add(new XElement(name, field.Value));
                }
            Keep(fields);
            return Envelope(new XElement(XName.Get("SendEmailResponse", Engine)));
        }

        // A message kept as one file, numbered in the order received: its fields, and the users' marks added later.
        static int Keep(IEnumerable<XElement> fields)
        {
            lock (gate)
            {
                int n = Interlocked.Increment(ref count);
                var kept = new XElement("Message", new XAttribute("Received", DateTime.Now.ToString("s")), fields);
                kept.Save(Path.Combine(store, n.ToString("000000") + ".xml"));
                return n;
            }
        }

        class Kept
        {
            public int Id;
            public XElement Message;
            public string this[string field] { get { var e = Message.Element(field); return e == null ? "" : e.Value; } }
            public DateTime Received { get { return DateTime.Parse(Message.Attribute("Received").Value); } }
            // the sender's email (the conversation's messages) or login (the inbox's)
            public string Sender { get { return First("sender", "email", "senderEmail", "login"); } }
            // the recipients, by email; a shipment's message not to be notified has none
            public IEnumerable<string> Recipients
            {
                get
                {
                    if (this["sendNotification"] == "false") return new string[0];
                    return List(this["recipients"]);
                }
            }
            public int Shipment { get { int i; return int.TryParse(First("idShipment"), out i) ? i : 0; } }
            public int Parent { get { int i; return int.TryParse(First("parentID"), out i) ? i : 0; } }
            public string Text { get { return First("comment", "text", "post", "body", "subject"); } }
            public bool Deleted { get { return this["Deleted"] == "true"; } }
            public bool For(string email) { return Recipients.Contains(email ?? "", StringComparer.OrdinalIgnoreCase); }
            public bool Of(string email) { return For(email) || string.Equals(Sender, email, StringComparison.OrdinalIgnoreCase); }
            public IEnumerable<string> Marks(string name) { return List(this[name]); }
            public bool Marked(string name, string user) { return Marks(name).Contains(user ?? "", StringComparer.OrdinalIgnoreCase); }
            // puts the user in (or takes him out of) one of the message's lists of users, and keeps the message
            public void Mark(string name, string user, bool on)
            {
                var users = Marks(name).Where(u => !string.Equals(u, user, StringComparison.OrdinalIgnoreCase)).ToList();
                if (on) users.Add(user);
                Message.SetElementValue(name, string.Join(",", users));
                Save();
            }
            public void Save() { Message.Save(Path.Combine(store, Id.ToString("000000") + ".xml")); }
            string First(params string[] fields)
            {
                foreach (string f in fields)
                    if (!string.IsNullOrEmpty(this[f])) return this[f];
                return "";
            }
        }

        static IEnumerable<string> List(string text)
        {
            return (text ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0);
        }

        // the messages kept, oldest first
        static List<Kept> Messages()
        {
            return Directory.GetFiles(store, "*.xml").OrderBy(f => f).Select(f => new Kept
            { Id = int.Parse(Path.GetFileNameWithoutExtension(f)), Message = XElement.Load(f) }).Where(m => !m.Deleted).ToList();
        }

        // The operations of WSNotificationBell, WSShipmentMessagesNotifications and ConsultMessagesForMLD: the request's
        // fields by name, the answer as <OperationResponse><OperationResult> in the proxies' (DataContract) shapes.
        static string Operation(string service, string body)
        {
            XElement request = XDocument.Parse(body).Descendants(XName.Get("Body", Soap)).Elements().FirstOrDefault();
            if (request == null)
                throw new InvalidOperationException("No operation in the request to " + service + ".");
            string op = request.Name.LocalName;
            Func<string, string> arg = name => { var e = request.Elements().FirstOrDefault(x => x.Name.LocalName == name); return e == null ? null : e.Value; };
            Func<string, int> number = name => { int i; return int.TryParse(arg(name), out i) ? i : 0; };
            object result = null;
            lock (gate)
            {
                List<Kept> all = Messages();
                Func<string, Kept> message = name => all.FirstOrDefault(m => m.Id == number(name));
                string user = arg("UserEmail") ?? arg("SenderEmail") ?? arg("email") ?? arg("userID");
                switch (service.ToLowerInvariant() + "/" + op)
                {
                    case "wsnotificationbell.asmx/GetNotificationsByUser":
                        {
                            int quantity = number("quantity");
                            var mine = all.Where(m => m.For(user)).OrderByDescending(m => m.Id);
                            result = (quantity > 0 ? mine.Take(quantity) : mine).Select(m => new XElement(T + "NotificationItemBell",
                                new XElement(T + "IdNotification", m.Id),
                                new XElement(T + "NewNotification", !m.Marked("Checked", user)),
                                new XElement(T + "NotificationBodyEN", "<b>" + m.Sender + "</b> " + (m["subject"].Length > 0 ? m["subject"] : m.Text)),
                                new XElement(T + "NotificationBodyES", "<b>" + m.Sender + "</b> " + (m["subject"].Length > 0 ? m["subject"] : m.Text)),
                                new XElement(T + "NotificationDate", m.Received.ToString("s")),
                                new XElement(T + "ReadNotification", m["Read"] == "true"),
                                new XElement(T + "SenderAvatarClass", "avatar"),
                                new XElement(T + "SenderAvatarHeight", 32),
                                new XElement(T + "SenderAvatarURL", self + "/CMSModules/Avatars/CMSPages/GetAvatar.aspx?width=32&height=32"),
                                new XElement(T + "SenderAvatarWidth", 32),
                                new XElement(T + "Url", m["link"].Length > 0 ? m["link"] : m["site"].Length > 0 ? m["site"] : m["portal"]))).ToList();
                            break;
                        }
                    case "wsnotificationbell.asmx/CountNewNotifications":
                        result = all.Count(m => m.For(user) && !m.Marked("Checked", user));
                        break;
                    case "wsnotificationbell.asmx/CheckNotifications":
                        foreach (Kept m in all.Where(m => m.For(user) && !m.Marked("Checked", user))) m.Mark("Checked", user, true);
                        break;
                    case "wsnotificationbell.asmx/ReadNotification":
                        {
                            Kept m = message("IdNotification");
                            if (m != null) { m.Message.SetElementValue("Read", "true"); m.Save(); }
                            break;
                        }
                    case "wsshipmentmessagesnotifications.asmx/CanGetNotificationsByShipments":
                        result = all.Any(m => m.Shipment == number("idShipment") && m.Of(user));
                        break;
                    case "wsshipmentmessagesnotifications.asmx/GetNewNotificationsByShipment":
                        result = all.Any(m => m.Shipment == number("idShipment") && m.For(user) && !m.Marked("ShipmentChecked", user));
                        break;
                    case "wsshipmentmessagesnotifications.asmx/CheckNotificationsByShipment":
                        foreach (Kept m in all.Where(m => m.Shipment == number("idShipment") && m.For(user) && !m.Marked("ShipmentChecked", user)))
                            m.Mark("ShipmentChecked", user, true);
                        break;
                    case "wsshipmentmessagesnotifications.asmx/GetNotificationShipments":
                        result = all.Where(m => m.Shipment > 0 && m.For(user) && !m.Marked("ShipmentChecked", user)).GroupBy(m => m.Shipment)
                            .Select(g => new XElement(T + "ShipmentNotificationXUser", new XElement(T + "IdShipment", g.Key), new XElement(T + "NewMessages", g.Count()))).ToList();
                        break;
                    case "consultmessagesformld.asmx/MarkAsUrgent":
                        Keep(request.Elements().Select(e => new XElement(e.Name.LocalName, e.Value)));
                        break;
                    case "consultmessagesformld.asmx/ConsultMessages":
                        {
                            int limit = number("limit");
                            bool showAll = arg("showAll") == "true";
                            var parents = all.Where(m => m.Shipment == number("idShipment") && m.Parent == 0).OrderByDescending(m => m.Id);
                            result = (limit > 0 ? parents.Take(limit) : parents).Select(m =>
                            {
                                var answers = all.Where(c => c.Parent == m.Id).ToList();
                                return MessageMLD(m, (showAll ? answers : answers.Skip(Math.Max(0, answers.Count - 3))).Select(c => MessageMLD(c, null)));
                            }).ToList();
                            break;
                        }
                    case "consultmessagesformld.asmx/UpdateMessagesFromMLD":
                        {
                            Kept parent = message("parentID");
                            if (parent != null)
                            {
                                string sender = arg("senderEmail");
                                var people = new[] { parent.Sender }.Concat(parent.Recipients)
                                    .Where(p => p.Contains("@") && !string.Equals(p, sender, StringComparison.OrdinalIgnoreCase)).Distinct(StringComparer.OrdinalIgnoreCase);
                                Keep(request.Elements().Select(e => new XElement(e.Name.LocalName, e.Value)).Concat(new[] {
                                    new XElement("idShipment", parent.Shipment), new XElement("recipients", string.Join(",", people)),
                                    new XElement("subject", parent["subject"]), new XElement("portal", parent["portal"].Length > 0 ? parent["portal"] : parent["site"]) }));
                            }
                            result = parent != null;
                            break;
                        }
                    case "consultmessagesformld.asmx/SendNotification":
                        Keep(new[] { new XElement("sender", arg("email")), new XElement("recipients", arg("user")), new XElement("post", arg("post")) });
                        break;
                    case "consultmessagesformld.asmx/ToggleLike":
                    case "consultmessagesformld.asmx/ToggleImportant":
                        {
                            string list = op == "ToggleLike" ? "Likes" : "Important";
                            Kept m = message("messageID");
                            if (m != null) m.Mark(list, user, !m.Marked(list, user));
                            break;
                        }
                    case "consultmessagesformld.asmx/LikesPeople":
                        {
                            Kept m = message("messageID");
                            result = m == null ? "" : string.Join(", ", m.Marks("Likes"));
                            break;
                        }
                    case "consultmessagesformld.asmx/GetRecipients":
                        {
                            Kept m = message("messageID");
                            result = m == null ? "" : string.Join(", ", m.Recipients);
                            break;
                        }
                    case "consultmessagesformld.asmx/GetDirectoryFilter":
                    case "consultmessagesformld.asmx/ShowDirectoryEmail":
                        {
                            Kept m = message("messageID");
                            result = m == null ? "" : string.Join(", ", new[] { m.Sender }.Concat(m.Recipients)
                                .Where(p => !string.Equals(p, user, StringComparison.OrdinalIgnoreCase)).Distinct(StringComparer.OrdinalIgnoreCase));
                            break;
                        }
                    case "consultmessagesformld.asmx/DeleteChild":
                        {
                            Kept m = message("childID");
                            if (m != null && m.Parent == number("parentID")) { m.Message.SetElementValue("Deleted", "true"); m.Save(); }
                            break;
                        }
                    case "consultmessagesformld.asmx/GetEmail":
                        {
                            Kept m = message("messageID");
                            result = m == null ? "" : m.Sender + ": " + m.Text;
                            break;
                        }
                    case "consultmessagesformld.asmx/EmailToMLD":
                        {
                            Kept m = message("messageID");
                            if (m != null)
                                Keep(new[] { new XElement("sender", arg("emailFrom")), new XElement("recipients", arg("emailTo")),
                                    new XElement("subject", m["subject"]), new XElement("body", m.Text), new XElement("forwarded", m.Id) });
                            break;
                        }
                    case "consultmessagesformld.asmx/GetAbuseReport":
                        result = "/AbuseReport.aspx?user=" + Uri.EscapeDataString(user ?? "");
                        break;
                    default:
                        throw new InvalidOperationException(op + " is not served by the portal stand-in at " + service + ".");
                }
            }
            var answer = new XElement(T + (op + "Response"));
            if (result != null)
                answer.Add(new XElement(T + (op + "Result"), result is bool ? ((bool)result ? "true" : "false") : result));
            return Envelope(answer);
        }

        // a message of a shipment's conversation as the proxy reads it (its members in DataContract order)
        static XElement MessageMLD(Kept m, IEnumerable<XElement> answers)
        {
            return new XElement(T + "MessageMLD",
                new XElement(T + "ChildsMLD", answers),
                new XElement(T + "MenuMLD"),
                new XElement(T + "MessageID", m.Id),
                new XElement(T + "OptionsMLD"),
                new XElement(T + "SenderEmail", m.Sender),
                new XElement(T + "Text", m.Text));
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
