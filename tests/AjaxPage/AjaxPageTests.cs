/*
 * Runs an AJAX page inside the test process and checks what it serves. PaginaAjax builds a form
 * that holds a CallbackPanel and exposes two [JSVisible] methods. AjaxHost runs one request of it
 * on its own thread through a custom SimpleWorkerRequest and returns the raw response text. A GET
 * gets the page HTML or, with the getScript query, the proxy script. A callback is a POST whose
 * XML body names a method and its parameters and carries the OBPostReq header. Callback parses
 * that answer into its pbext elements for the tests to inspect.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using DrameTec;
using Xunit;

namespace SupplyTrack.Tests.AjaxPage
{
    /// <summary>An AJAX page (alriLia) with two [JSVisible] methods and a CallbackPanel.</summary>
    public class PaginaAjax : alriLia
    {
        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so that code reached during the page's own initialisation
            // finds this request through HttpContext.Current.
            HttpContext.Current = Context; // as the host does
            // Page.Header is only non-null when an HtmlHead is in the control tree.
            Controls.Add(new HtmlHead());
            var form = new HtmlForm { ID = "form1" };
            Controls.Add(form);
            // The GET test expects this ID to be registered with ob_post, and the UpdatePanel
            // callback names it as panelId.
            var panel = new CallbackPanel { ID = "cpHora" };
            panel.Content.Controls.Add(new Label { ID = "lblHora", Text = "Hora del servidor" });
            form.Controls.Add(panel);
            base.OnInit(e);
        }

        [JSVisible]
        public string Saludar(string nombre, int veces)
        {
            // Example: nombre "X" and veces 2 give "Hola X Hola X". A veces of 0 gives an empty
            // string, and a negative veces makes Enumerable.Repeat throw.
            return string.Join(" ", Enumerable.Repeat("Hola " + nombre, veces));
        }

        [JSVisible]
        public Hashtable Totales(string[] importes)
        {
            // For ["1","2","3"] this gives cuenta 3 and total 6. A non-numeric entry makes
            // int.Parse throw a FormatException, and a null array throws on Length.
            return new Hashtable { { "cuenta", importes.Length }, { "total", importes.Sum(i => int.Parse(i)) } };
        }

        /// <summary>
        /// It has no [JSVisible], so the proxy script must not mention it.
        /// </summary>
        public string NoVisible() { return ""; }
    }

    /// <summary>Runs one request of PaginaAjax in-process: a GET, or a callback posted as DrameTec.Script.js posts it.</summary>
    static class AjaxHost
    {
        static AjaxHost()
        {
            // the application root the host would give (as WebControls/PageHost does)
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        class Request : SimpleWorkerRequest
        {
            /// <summary>
            /// A null body marks a GET. Otherwise the request is a POST whose whole entity is this
            /// array.
            /// </summary>
            readonly byte[] body;
            readonly string[][] headers;

            public Request(string query, byte[] body, TextWriter output, string[][] headers)
                : base("Pagina.aspx", query, output)
            {
                this.body = body;
                this.headers = headers;
            }

            public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                // The content type and length are only reported for a POST. The length is the byte
                // count of the UTF-8 body.
                if (body != null && index == HeaderContentType) return "text/xml; charset=utf-8";
                if (body != null && index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            /// <summary>
            /// For callbacks this holds the single OBPostReq pair; for a GET it is an empty array.
            /// </summary>
            public override string[][] GetUnknownRequestHeaders() { return headers; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override int GetPreloadedEntityBodyLength() { return body == null ? 0 : body.Length; }
            public override int GetTotalEntityBodyLength() { return GetPreloadedEntityBodyLength(); }
            /// <summary>
            /// The body is reported as fully preloaded, so the runtime takes it from
            /// GetPreloadedEntityBody and does not read it in pieces.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }

        public static string Run(string query, string callbackXml)
        {
            var output = new StringWriter();
            // The bytes are UTF-8, so Content-Length matches even when the XML holds non-ASCII
            // text.
            byte[] body = callbackXml == null ? null : Encoding.UTF8.GetBytes(callbackXml);
            var headers = callbackXml == null ? new string[0][] : new[] { new[] { "OBPostReq", "true" } };
            var context = new HttpContext(new Request(query, body, output, headers));
            // Each Run gets a fresh in-process session with a 20-minute timeout, so no session
            // state carries over between tests.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // as Mono's host does around a page: Response.End ends the request by aborting its thread (the page catches it)
            context.ApplicationInstance = new HttpApplication();
            // The null-conditional call skips this step on a runtime whose HttpContext lacks that
            // non-public method.
            typeof(HttpContext).GetMethod("BeginTimeoutPossible", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(context, null);
            Exception error = null;
            // The page runs on a separate thread so a thread abort from Response.End ends only
            // that thread. ResetAbort lets the thread finish normally, any other exception is kept
            // for the caller, and HttpContext.Current is cleared on the thread that set it.
            var thread = new Thread(() =>
            {
                try { new PaginaAjax().ProcessRequest(context); context.Response.Flush(); }
                catch (ThreadAbortException) { Thread.ResetAbort(); }
                catch (Exception e) { error = e; }
                finally { HttpContext.Current = null; }
            });
            thread.Start();
            thread.Join();
            // Only after Join is it known whether the page failed; its exception is rethrown here
            // on the test thread.
            if (error != null) throw error;
            return output.ToString();
        }

        /// <summary>The callback's answer: its pbext elements, the one with the method's value first.</summary>
        public static XmlNodeList Callback(string xml)
        {
            var doc = new XmlDocument();
            // The response must be well-formed XML, or LoadXml throws an XmlException and the test
            // fails.
            doc.LoadXml(Run("", xml));
            return doc.GetElementsByTagName("pbext");
        }
    }

    public class AjaxPageTests
    {
        [Fact]
        public void Page_NamesTheEmbeddedScriptAndTheProxiesOfItsJSVisibleMethods()
        {
            string html = AjaxHost.Run("", null);
            // The page HTML must reference the embedded script through WebResource.axd, load the
            // proxy script from the page itself and create the ob_post client object.
            Assert.Contains("WebResource.axd?d=", html);
            Assert.Contains("src='Pagina.aspx?getScript=1.8.5.0'", html);
            Assert.Contains("var ob_post=new ob_post_Constructor(\"Pagina.aspx\",true,false,120000,false);", html);
            Assert.Contains("ob_post.RegisterPanel(\"cpHora\")", html);

            // The calls the page and the proxies emit must exist in the embedded script, and the
            // script must be marked for WebResource.axd.
            Assembly drameTec = typeof(alriLia).Assembly;
            Assert.Contains("DrameTec.Script.js", drameTec.GetCustomAttributes<WebResourceAttribute>().Select(a => a.WebResource));
            string script = new StreamReader(drameTec.GetManifestResourceStream("DrameTec.Script.js")).ReadToEnd();
            foreach (string called in new[] { "function ob_post_Constructor(", "function ob_post_sp(", "function ob_post_updatePanel(",
                "prototype.RegisterPanel =", "function ob_post_ThrowException(" })
                Assert.Contains(called, script);

            // Each proxy forwards its method name, its parameter names in declaration order and
            // its call arguments to ob_post_sp.
            string proxies = AjaxHost.Run("getScript=1.8.5.0", null);
            Assert.Contains("function Saludar(){return ob_post_sp(\"Saludar\",[\"nombre\",\"veces\"],arguments);}", proxies);
            Assert.Contains("function Totales(){return ob_post_sp(\"Totales\",[\"importes\"],arguments);}", proxies);
            Assert.DoesNotContain("NoVisible", proxies);
        }

        [Fact]
        public void Callback_ToAJSVisibleMethod_AnswersItsReturnValue()
        {
            XmlNodeList answer = AjaxHost.Callback("<ob_post eventname=\"Saludar\"><param name=\"nombre\"><![CDATA[Ana]]></param>" +
                "<param name=\"veces\"><![CDATA[2]]></param></ob_post>");

            // The "2" posted for veces is read into the int parameter, so the answer is the
            // greeting twice, typed "s".
            Assert.Equal("<data type=\"s\"><![CDATA[Hola Ana Hola Ana]]></data>", answer[0].SelectSingleNode("data").OuterXml);
        }

        [Fact]
        public void Callback_WithACollection_ReadsItIntoTheParameterAndAnswersACollection()
        {
            // A <c> element of <i> items becomes the string[] parameter. The Hashtable comes back
            // typed "c", with one n element for each key.
            XmlNodeList answer = AjaxHost.Callback("<ob_post eventname=\"Totales\"><param name=\"importes\"><c>" +
                "<i><![CDATA[1]]></i><i><![CDATA[2]]></i><i><![CDATA[3]]></i></c></param></ob_post>");

            XmlNode data = answer[0].SelectSingleNode("data");
            Assert.Equal("c", data.Attributes["type"].Value);
            Assert.Equal("3", data.SelectSingleNode("c/n[@name='cuenta']").InnerText);
            Assert.Equal("6", data.SelectSingleNode("c/n[@name='total']").InnerText);
        }

        [Fact]
        public void Callback_UpdatePanel_AnswersThePanelContentForOb_post_updatePanel()
        {
            XmlNodeList answer = AjaxHost.Callback("<ob_post eventname=\"UpdatePanel\"><param name=\"panelId\"><![CDATA[cpHora]]></param></ob_post>");

            // Single requires exactly one pbext whose script calls ob_post_updatePanel; none or
            // more than one fails the test.
            XmlNode update = answer.Cast<XmlNode>().Single(p => p.SelectSingleNode("script").InnerText.Contains("ob_post_updatePanel("));
            Assert.Equal("ob_post_updatePanel(response.content,\"cpHora\",true,true,req_id);", update.SelectSingleNode("script").InnerText);
            Assert.Equal("<span id=\"lblHora\">Hora del servidor</span>", update.SelectSingleNode("data/c/s").InnerText);
        }

        [Fact]
        public void Callback_ToAMethodThePageLacks_AnswersOb_post_ThrowException()
        {
            // The page has no Borrar method, so the first pbext carries the error script and its
            // message.
            XmlNodeList answer = AjaxHost.Callback("<ob_post eventname=\"Borrar\"></ob_post>");

            Assert.Equal("ob_post_ThrowException(response.content[0], response.content[1]);", answer[0].SelectSingleNode("script").InnerText);
            Assert.Equal("ServerMethodNotImplemented", answer[0].SelectSingleNode("data/c/s").InnerText);
        }
    }
}
