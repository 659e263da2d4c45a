using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Web;
using System.Web.SessionState;
using System.Xml.Linq;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using SupplyTrack.Tests.BLL;
using SupplyTrack.Tests.Logic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>
    /// A business event raised as FacturaVentaBLL raises it (using (new SalesInvoicesNotDischarge {...}) { }): on Dispose
    /// the runtime finds its active event, and NotificationTemplateBLL composes the notification of each recipient from
    /// the template's content with the event's #Replacements# filled and sends it to the inbox service of BRIMELORSite
    /// (clsNotificaciones.SendInboxCN: WebService/CN_SendNotificationInbox.asmx), which this test stands in for on 127.0.0.1.
    /// Tables: Maps/BusinessEvent.xml (ST_*), User.xml, Entidad.xml, Logs.xml; the settings through the mapper's SelectAppSettingsByKey.
    /// A sale invoice's notice as Pag_AddSaleInvoice's "Close send notification" sends it (FacturaVentaBLL.SendNotification with
    /// the site's NotificacionFacturaVenta.xslt) to the notifications engine's SendEmail, which a test stands in for: its body
    /// is the template's text with the invoice number, not the data set's XML (Factura.xml, DistributionList.xml, Notifications.xml).
    /// </summary>
    [Collection("Logic007 appSettings")] // sets process-wide appSettings that other tests of the collection set too
    public class EventNotificationTests
    {
        [Fact]
        public void SalesInvoicesNotDischarge_OnDispose_SendsTheTemplateWithItsReplacementsFilledToTheInbox()
        {
            BllData.EnsureMaps("BusinessEvent", "User", "Entidad", "Logs");
            int n = BllData.UniqueNumber();
            string login = "event" + n;
            int company = n; // an id of its own: the seeded company keeps its id 1
            BllData.Execute("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial) VALUES (" + n + ", 'EV" + n + "', 'C', 'Eventos " + n + "')");
            BllData.Execute("INSERT INTO GT_USERS (Login, UserName, Email) VALUES ('" + login + "', 'Usuario " + n + "', '" + login + "@example.com')");
            BllData.Execute("INSERT INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('" + login + "', " + company + ")");

            // the active event of the runtime's class, its placeholders, one recipient (a distribution list of the company
            // with one address) and the template's content in the culture the addresses get (LoginInfo.DefaultCulture)
            int idEvent = BllData.Insert("INSERT INTO ST_BusinessEvent (ClassName, Active) VALUES ('" + typeof(SalesInvoicesNotDischarge).FullName + "', 1)");
            BllData.Execute("INSERT INTO ST_BusinessEventReplacement (IdBusinessEvent, Placeholder) VALUES (" + idEvent + ", '#ModelNumber#'), (" + idEvent + ", '#ReasonNotdischarge#')");
            int list = BllData.Insert("INSERT INTO ST_DistributionList (IdCompany, Name) VALUES (" + company + ", 'Ventas " + n + "')");
            BllData.Execute("INSERT INTO ST_DistributionItem (IdDistributionList, RecipientMail) VALUES (" + list + ", 'ventas" + n + "@example.com')");
            int template = n;
            BllData.Execute("INSERT INTO ST_NotificationRecipient (IdNotificationTemplate, IdDistributionList, IdBusinessEvent) VALUES (" + template + ", " + list + ", " + idEvent + ")");
            BllData.Execute("INSERT INTO ST_NotificationContent (IdNotificationTemplate, Culture, Subject, Body, IsDefault) VALUES (" + template + ", '"
                + LoginInfo.DefaultCulture + "', 'Sin descargo: #ModelNumber#', '<p>#ReasonNotdischarge#</p>', 1)");
            // SendNotification reads the document reference 0 when the event brings neither a milestone nor an exception
            BllData.Execute("DELETE FROM ST_DocumentReference WHERE IdDocumentReference = 0");
            int reference = BllData.Insert("INSERT INTO ST_DocumentReference (IdSalesInvoice) VALUES (" + n + ")");
            BllData.Execute("UPDATE ST_DocumentReference SET IdDocumentReference = 0 WHERE IdDocumentReference = " + reference);

            // the inbox service of BRIMELORSite: keeps the SOAP request it gets
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var service = new HttpListener();
            service.Prefixes.Add("http://127.0.0.1:" + port + "/");
            service.Start();
            Task<string> request = Task.Run(() =>
            {
                HttpListenerContext call = service.GetContext();
                string text = new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                    + "<SendMessageResponse xmlns=\"http://tempuri.org/\" /></s:Body></s:Envelope>");
                call.Response.ContentType = "text/xml; charset=utf-8";
                call.Response.OutputStream.Write(reply, 0, reply.Length);
                call.Response.Close();
                return call.Request.Url.AbsolutePath + "\n" + text;
            });

            // the signed-in user's session, as SignIn leaves it
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Formas/Bienvenida.aspx", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("event" + n, new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            LoginInfo li = BllData.Login(company);
            li.Login = login;
            context.Session[LoginInfo.SessionKey] = li;
            context.Session["culture"] = li.Culture;
            context.Session["SessionInfo"] = new SessionInfo { IdEntityUser = company };

            AppDomain.CurrentDomain.SetData(".appVPath", "/"); // the application root the host gives (as PageHost)
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = context;
            string site = ConfigurationManager.AppSettings["BRIMELORSite"];
            try
            {
                Logic007Data.SetAppSetting("BRIMELORSite", "http://127.0.0.1:" + port);
                using (new SalesInvoicesNotDischarge { Reason = "Sin saldo " + n, Models = "M-" + n + ", " })
                {
                }
                Assert.True(request.Wait(TimeSpan.FromSeconds(30)), "no notification sent; last ErrorLog: "
                    + BllData.Scalar("SELECT Message FROM ErrorLog ORDER BY IdErrorLog DESC LIMIT 1"));
            }
            finally
            {
                HttpContext.Current = null;
                Logic007Data.SetAppSetting("BRIMELORSite", site);
                service.Close();
            }

            string[] sent = request.Result.Split(new[] { '\n' }, 2);
            Assert.Equal("/WebService/CN_SendNotificationInbox.asmx", sent[0]);
            XElement message = XDocument.Parse(sent[1]).Descendants().First(e => e.Name.LocalName == "SendMessage");
            Func<string, string> field = name => message.Descendants().First(e => e.Name.LocalName == name).Value;
            Assert.Equal("Sin descargo: M-" + n + ", ", field("subject"));
            Assert.Contains("<p>Sin saldo " + n + "</p>", field("body"));
            Assert.Equal("ventas" + n + "@example.com", field("recipients"));
            Assert.Equal(login, field("login"));
        }

        [Fact]
        public void ASaleInvoicesNoticeCarriesItsInvoiceNumberAsText()
        {
            BllData.EnsureMaps("Settings", "User", "Entidad", "Logs", "Factura", "DistributionList", "Notifications");
            int n = BllData.UniqueNumber();
            int company = n; // a company of its own, with its FV notification (a personalized address, in Spanish)
            string number = "FV-N" + n;
            BllData.Execute("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial) VALUES (" + n + ", 'NV" + n + "', 'C', 'Ventas " + n + "')");
            BllData.Execute("INSERT INTO GT_ConfiguracionNotificaciones (Modulo, Accion, IdCompany, Actor, Personalizada, IdiomaNotificacion) VALUES ('FV', 'Generar', "
                + company + ", 'ventas" + n + "@example.com', 1, 'es')");
            int idInvoice = BllData.Insert("INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Activo, Compra, "
                + "IdProveedor, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, FactorMoneda, TipoCambio, IndicadorEstado, ModoCreacion, Login, Subtotal, Impuestos, Total, ValorDolar) "
                + "VALUES ('" + number + "', " + company + ", 1902, 0, 901, '2026-12-14', 'V', 1, 0, 901, 1201, 1201, 901, 1, 17.5, 'O', 'F', 'admin', 100, 0, 100, 100)");

            // the notifications engine (WSNotificationsEngineURL): keeps the SOAP request it gets
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var service = new HttpListener();
            service.Prefixes.Add("http://127.0.0.1:" + port + "/");
            service.Start();
            Task<string> request = Task.Run(() =>
            {
                HttpListenerContext call = service.GetContext();
                string text = new StreamReader(call.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                    + "<SendEmailResponse xmlns=\"http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx\" /></s:Body></s:Envelope>");
                call.Response.ContentType = "text/xml; charset=utf-8";
                call.Response.OutputStream.Write(reply, 0, reply.Length);
                call.Response.Close();
                return text;
            });

            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/WEB/Forms/Pag_AddSaleInvoice.aspx", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("notice" + n, new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            LoginInfo li = BllData.Login(company);
            li.Login = "admin";
            context.Session[LoginInfo.SessionKey] = li;
            context.Session["culture"] = li.Culture;
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = context;
            string[] keys = { "WSNotificationsEngineURL", "AppStrings", "PublicKeyEncrypt", "NotificationsEngineConfigCode", "DirSitio" };
            string[] kept = keys.Select(k => ConfigurationManager.AppSettings[k]).ToArray();
            string site = Path.Combine(BllData.Root, "013_SupplyTrack/site");
            string attachment = Path.Combine(Path.GetTempPath(), "FV" + number + ".pdf");
            try
            {
                Logic007Data.SetAppSetting("WSNotificationsEngineURL", "http://127.0.0.1:" + port + "/NotificationsEngine/Notifications.asmx");
                Logic007Data.SetAppSetting("AppStrings", "SupplyTrack.AppStrings");
                Logic007Data.SetAppSetting("PublicKeyEncrypt", "StPublic");
                Logic007Data.SetAppSetting("NotificationsEngineConfigCode", "SupplyTrack");
                Logic007Data.SetAppSetting("DirSitio", "http://127.0.0.1:8080");
                // as Pag_AddSaleInvoice's SendNotification hands them over (Server.MapPath of the template and the reports)
                Assert.True(new SupplyTrack.BLL.FacturaVentaBLL(li).SendNotification(idInvoice,
                    Path.Combine(site, "Recursos/Plantillas/NotificacionFacturaVenta.xslt"), new[] { attachment },
                    new[] { Path.Combine(site, "Reportes/Facturas/FacturaDefault_es.rpt"), Path.Combine(site, "Reportes/Facturas/FacturaDefault_en.rpt") }, "Generar"));
                Assert.True(request.Wait(TimeSpan.FromSeconds(30)), "no notice sent");
            }
            finally
            {
                HttpContext.Current = null;
                for (int i = 0; i < keys.Length; i++)
                    Logic007Data.SetAppSetting(keys[i], kept[i]);
                service.Close();
            }

            XElement email = XDocument.Parse(request.Result).Descendants().First(e => e.Name.LocalName == "email");
            string body = email.Descendants().First(e => e.Name.LocalName == "Body").Value;
            Assert.Contains("Factura de venta " + number, body);
            Assert.DoesNotContain("NewDataSet", body);
            Assert.Equal("ventas" + n + "@example.com", email.Descendants().First(e => e.Name.LocalName == "To").Value.Trim());
        }
    }

    /// <summary>
    /// Business events as the running site raises them, their notifications sent to the inbox of BRIMELORSite (the
    /// notification center's CN_SendNotificationInbox.asmx), which these tests stand in for on the test host's portal port:
    /// a scheduled milestone made by the site's tick (/Servicios/Tick.ashx every 30 s: the task MilestoneProgrammed of
    /// seed.sql, MilestoneConfigProgramBLL.TickMilestoneProgrammed), and the event an action raises (a partner's purchase
    /// invoice delivered through InvoiceDelivery.asmx: PurchaseInvoiceFromDelivery, configured in 28-events.sql); then the
    /// rules that actions run before they notify: a cross-dock close making its invoice and transport document, the close of
    /// a transport document and of a pedimento, an order line blocked and released by a partner's order response, a part's
    /// new tariff item, a warehouse reception's close scoring its supplier.
    /// </summary>
    [Collection("Site")]
    public class EventsThroughHostTests
    {
        readonly SiteFixture site;

        public EventsThroughHostTests(SiteFixture site)
        {
            this.site = site;
        }

        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs the action and waits until done (given the requests the site's portal inbox got since; or a minute
        /// and a half), and returns the SendMessage elements got since the action began.</summary>
        internal static IList<XElement> Inbox(SiteFixture site, Action action, Func<IEnumerable<string>, bool> done)
        {
            string earlier;
            while (site.InboxRequests.TryDequeue(out earlier)) { }
            action();
            for (int i = 0; i < 180 && !done(site.InboxRequests); i++)
                System.Threading.Thread.Sleep(500);
            return site.InboxRequests.Select(text => XDocument.Parse(text).Descendants().First(e => e.Name.LocalName == "SendMessage")).ToList();
        }

        internal static string Field(XElement message, string name)
        {
            return message.Descendants().First(e => e.Name.LocalName == name).Value;
        }

        [Fact]
        public void TheTick_MakesADueProgrammedMilestone_AndSendsItsNotification()
        {
            int n = BllData.UniqueNumber();
            // a purchase order of the demo company with program 1 (final delivery, configuration 3) started 49 hours ago
            Scalar("INSERT INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, FechaOrden) VALUES (" + n + ", 1, 'OC-T" + n + "', 'P', 9001, NOW())");
            Scalar("INSERT INTO ST_DocumentReference (IdDocumentReference, IdPurchaseOrder) VALUES (" + n + ", " + n + ")");
            Func<bool> made = () => !(Scalar("SELECT IdGeneratedMilestone FROM ST_MilestoneProgrammed WHERE IdMilestoneProgrammed = " + n) is DBNull);

            // programmed once the inbox listens: the site's own tick may run the task at any time
            IList<XElement> sent = Inbox(site, () =>
            {
                Scalar("INSERT INTO ST_MilestoneProgrammed (IdMilestoneProgrammed, IdMilestoneConfigProgram, IdDocumentReference, StartDate, Active) VALUES ("
                    + n + ", 1, " + n + ", NOW() - INTERVAL 49 HOUR, 1)");
                Scalar("UPDATE Tasks SET NextExecutionDateUTC = UTC_TIMESTAMP() - INTERVAL 1 MINUTE, BusyStartDateUTC = NULL, CountErrors = 0 WHERE TaskCode = 'MilestoneProgrammed'");
            }, texts => made());

            Assert.True(made(), "the programmed milestone was not made; task: " + Scalar("SELECT LastExecutionMessage FROM Tasks WHERE TaskCode = 'MilestoneProgrammed'"));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT Active FROM ST_MilestoneProgrammed WHERE IdMilestoneProgrammed = " + n)));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_Milestone WHERE IdMilestoneConfig = 3 AND IdDocumentReference = " + n)));
            Assert.NotEmpty(sent);
            Assert.All(sent, m => Assert.Equal("Entrega final programada", Field(m, "subject")));
            Assert.All(sent, m => Assert.Contains("avisos.trafico@127.0.0.1", Field(m, "recipients")));
        }

        [Fact]
        public void APartnersDeliveredPurchaseInvoice_RaisesPurchaseInvoiceFromDelivery_WithItsControlNumber()
        {
            int n = BllData.UniqueNumber();
            string invoice = "<Invoice xmlns=\"\"><Header OperationType=\"1\" InvoiceNumber=\"DLV-" + n + "\" InvoiceDate=\"2026-12-08\" ControlNumber=\"CTL-" + n
                + "\" InvoiceToCancel=\"\" TypeOfInvoice=\"C\" Currency=\"US DOLLAR\" ExchangeRate=\"1\" PaymentType=\"30 days\" Incoterm=\"FCA\" Subtotal=\"80\" Total=\"80\" MUWeight=\"KG\">"
                + "<BuyerSeller Email=\"admin@127.0.0.1\"/><Emisor Number=\"PROV001\"/><Receptor Number=\"MTY01\"/><DeliverTo/><CompanyShipper/><Carrier/></Header>"
                + "<Items><Item ItemNumber=\"10\" MaterialNumber=\"AN-LAM-52\" Description=\"Lamina rolada\" UnitOfMeasurement=\"PZ\" Quantity=\"2\" UnitPrice=\"40\" Amount=\"80\">"
                + "<Orders><OrderItem OrderNumber=\"OC-52772\" Item=\"10\"/></Orders></Item></Items></Invoice>";
            const string ns = "urn:brimelor:MLD.WS.DataTransfer";
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<xmlDoc xmlns=\"" + ns + "\">" + invoice + "</xmlDoc><login xmlns=\"" + ns + "\">wscn</login>"
                + "<password xmlns=\"" + ns + "\">D96291C86E65E2DFBC1468D7668D33BD479E2274</password><mails xmlns=\"" + ns + "\"></mails></soap:Body></soap:Envelope>";
            string answer = null;
            IList<XElement> sent = Inbox(site, () =>
            {
                var client = new WebClient();
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"urn:brimelor:MLD.WS\"";
                answer = client.UploadString(site.BaseUrl + "/Servicios/InvoiceDelivery.asmx", body);
            }, texts => texts.Any(text => text.Contains("CTL-" + n)));

            Assert.Contains("<Result>OK</Result>", answer);
            XElement message = Assert.Single(sent, m => Field(m, "subject").EndsWith("CTL-" + n)); // the tick's may come too
            Assert.Equal("Factura de compra recibida: control CTL-" + n, Field(message, "subject"));
            Assert.Equal("avisos.trafico@127.0.0.1;jperez@127.0.0.1", Field(message, "recipients"));
        }
        /// <summary>For a failure's message: the messages the page shows and the site's last three errors.</summary>
        static string Said(Modules.SiteClient c)
        {
            var shown = System.Text.RegularExpressions.Regex.Matches(c.Html, "(?:ShowMessage|alert)\\('([^']*)'|id=\"[^\"]*lbl(?:Message|Mensaje|Exception|Error)\\w*\"[^>]*>([^<]+)<")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value + m.Groups[2].Value);
            return c.Url + " shows: " + string.Join(" | ", shown) + "; last errors: " + Scalar("SELECT GROUP_CONCAT(CONCAT(URL, ': ', LEFT(Message, 300)) "
                + "ORDER BY IdErrorLog DESC SEPARATOR ' | ') FROM (SELECT * FROM ErrorLog ORDER BY IdErrorLog DESC LIMIT 3) e");
        }

        /// <summary>The subjects of the messages the site sent while the action ran (until the one wanted came).</summary>
        IList<string> Subjects(Action action, string wanted)
        {
            return Inbox(site, action, texts => texts.Any(text => text.Contains(wanted))).Select(m => Field(m, "subject")).ToList();
        }

        [Fact]
        public void ACargoReleaseClosedOnACrossDock_MakesItsInvoiceAndItsTransportDocument()
        {
            // the company makes both on a cross dock (Pag_CompanySettings), then CR-54900 (supplier 9001 to plant 9003) is closed
            object before = Scalar("SELECT CONCAT(CreateInvoiceInCrossDock, CreateTransportDocumentOnCrossDock, '|', COALESCE(TransportType, ''), '|', COALESCE(DefaultEquipment, '')) FROM Settings WHERE IdCompany = 1");
            Scalar("UPDATE Settings SET CreateInvoiceInCrossDock = 1, CreateTransportDocumentOnCrossDock = 1, TransportType = 'Terrestre', DefaultEquipment = '53TR' WHERE IdCompany = 1");
            try
            {
                var c = new Modules.SiteClient(site, culture: "en-US");
                c.Get("/WEB/Forms/Pag_AddCargoRelease.aspx?IdCargoRelease=54900");
                IList<string> subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnCloseCargoRelease", "x" } }), "BL-54900");

                Assert.True(c.Html.Contains("The cross dock was closed successfully."), Said(c));
                string invoice = (string)Scalar("SELECT f.NumeroFactura FROM Factura f JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura JOIN CargoReleaseDetail r ON r.IdInvoiceDetail = d.IdDetalleFactura WHERE r.IdCargoRelease = 54900 AND f.NumeroFactura LIKE 'FCR-%' LIMIT 1");
                Assert.NotNull(invoice); // numbered by the company's pattern for the material
                Assert.Equal(6m, Convert.ToDecimal(Scalar("SELECT SUM(l.Quantity) FROM ST_DocumentoTransporte t JOIN ST_PackingList p ON p.IdTransportDocument = t.IdDocumentoTransporte JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList WHERE t.Guia1 = 'BL-54900'")));
                Assert.Contains("Documento de transporte BL-54900 creado", subjects);
                Assert.Contains("Liberación de carga CR-54900: factura " + invoice, subjects);
            }
            finally
            {
                string[] was = ((string)before).Split('|');
                Scalar("UPDATE Settings SET CreateInvoiceInCrossDock = " + was[0][0] + ", CreateTransportDocumentOnCrossDock = " + was[0][1]
                    + ", TransportType = NULLIF('" + was[1] + "', ''), DefaultEquipment = NULLIF('" + was[2] + "', '') WHERE IdCompany = 1");
            }
        }

        [Fact]
        public void ClosingTransportDocumentsAndPedimentos_SendsTheirRules()
        {
            var c = new Modules.SiteClient(site);
            // BL-54302 left on 12-10, before the pickup confirmed for its release line (12-15), and no service quote
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=54302&IdTipoTransporte=3");
            IList<string> subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnCloseSend", "" } }), "embarcado antes");
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Closed FROM ST_DocumentoTransporte WHERE IdDocumentoTransporte = 54302")));
            Assert.Contains("Documento de transporte BL-54302 cerrado", subjects);
            Assert.Contains("Documento de transporte BL-54302 embarcado antes", subjects);
            // BL-55000's handling charge billed at 1200 on a quote line of 1000
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=55000&IdTipoTransporte=3");
            subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnCloseSend", "" } }), "costos distintos");
            Assert.Contains("Documento de transporte BL-55000: costos distintos a la cotizacion", subjects);
            // BL-55200 travels with TRANS001 by road in a 53 ft van; its part's supplier defaults are TR902, sea, a 40 ft container
            c.Get("/Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=55200&IdTipoTransporte=3");
            subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnCloseSend", "" } }), "Equipo distinto");
            Assert.Contains("Transportista TRANS001 distinto al de la parte (TR902)", subjects);
            Assert.Contains("Tipo de transporte distinto al de la parte (SEA)", subjects);
            Assert.Contains("Equipo distinto al de la parte: 40 ft high cube container", subjects);

            // pedimento 6054500 (key AF): a part of annex I, an importer certified AAA paying IVA in cash, its M3 file missing
            c.Get("/Formas/Prepedimento.aspx?IdPrepedimento=54500&IdTipoOperacion=1");
            subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnClosePedimento", "" } }), "documentacion incompleta");
            Assert.Contains("Pedimento 6054500: clave incorrecta para la parte MP-54500 (anexo I)", subjects);
            Assert.Contains("Pedimento 6054500: empresa certificada (AAA/) con forma de pago IVA", subjects);
            Assert.Contains(subjects, m => m.StartsWith("Pedimento 6054500: documentacion incompleta"));
        }

        [Fact]
        public void AnOrderResponse_BlocksAnOrderLineByExportLicenses_AndAnotherReleasesIt()
        {
            Func<string, string, string> send = (status, blocked) =>
            {
                string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<DataTransfer xmlns=\"http://localhost/\"><xmlDoc><orderResponse xmlns=\"\"><PurchaseOrderHeader><OrderNumber>OC-9001</OrderNumber>"
                    + "<Company CompanyNumber=\"ST001\"><Name>SupplyTrack</Name></Company>" + status + "<MaterialItems><MaterialItem><OrderNumber>OC-9001</OrderNumber>"
                    + "<CompanyPartNumber>PN-1001</CompanyPartNumber><Comments>licencia</Comments><Blocked>" + blocked + "</Blocked></MaterialItem></MaterialItems>"
                    + "</PurchaseOrderHeader></orderResponse></xmlDoc><login>admin</login><password>C063C70BEB61708E9C54129EC4ED0762BDCA34B9</password><mails></mails>"
                    + "</DataTransfer></soap:Body></soap:Envelope>";
                var client = new WebClient();
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"http://localhost/DataTransfer\"";
                return client.UploadString(site.BaseUrl + "/Servicios/V2/WSTransfer.asmx", body);
            };
            const string locked = "SELECT Blocked FROM ST_OperationData WHERE DocumentType = 'POR' AND DocumentNumber = 'OC-9001' AND IdDetail = 9001";

            Subjects(() => send("<expHeaderStatus>H</expHeaderStatus>", "1"), "bloqueada");
            Assert.Equal(1L, Convert.ToInt64(Scalar(locked)));
            IList<string> subjects = Subjects(() => send("", "0"), "desbloqueada");
            Assert.Equal(0L, Convert.ToInt64(Scalar(locked)));
            Assert.Contains("Partida de orden de compra desbloqueada", subjects);
        }

        [Fact]
        public void APartsNewTariffItem_IsNotifiedWithThePedimentosItWasDeclaredOn()
        {
            var c = new Modules.SiteClient(site);
            c.Get("/Formas/Partes.aspx?IdParte=70701&Tipo=P");
            IList<string> subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "txtFraccion", "73181699" }, { "cmbPaises", "193" }, { "btnAplicar", "" } }), "cambio a 73181699");
            Assert.True(subjects.Contains("La fraccion de la parte P07-TORNILLO cambio a 73181699 (pedimentos 6053201)"), string.Join(" | ", subjects) + "; " + Said(c));
        }

        [Fact]
        public void ClosingAWarehouseReception_ScoresItsSupplier_AndTheReceptionStaysClosed()
        {
            var c = new Modules.SiteClient(site);
            c.Get("/WEB/Forms/Pag_WMSReception.aspx?idReception=53701&idLocation=9003");
            IList<string> subjects = Subjects(() => c.Post(new Dictionary<string, string> { { "btnCloseReception", "x" } }), "se recibio de menos");
            Assert.True(subjects.Any(m => m.StartsWith("Recepcion REC-53701 cerrada")), string.Join(" | ", subjects) + "; " + Said(c));
            Assert.Equal("F", Scalar("SELECT Status FROM Reception WHERE IdReception = 53701"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_ExceptionTrack WHERE DocumentType = 'WMSReception' AND IdDocument = 53701")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PunctuationEntidad WHERE IdEntidad = 9001 AND Evento = 'Reception Automatic'")));
        }
    }
}
