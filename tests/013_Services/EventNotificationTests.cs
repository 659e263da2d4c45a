using System;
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
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>
    /// A business event raised as FacturaVentaBLL raises it (using (new SalesInvoicesNotDischarge {...}) { }): on Dispose
    /// the runtime finds its active event, and NotificationTemplateBLL composes the notification of each recipient from
    /// the template's content with the event's #Replacements# filled and sends it to the inbox service of BRIMELORSite
    /// (clsNotificaciones.SendInboxCN: WebService/CN_SendNotificationInbox.asmx), which this test stands in for on 127.0.0.1.
    /// Tables: Maps/BusinessEvent.xml (ST_*), User.xml, Entidad.xml, Logs.xml; the settings through the mapper's SelectAppSettingsByKey.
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
    }
}
