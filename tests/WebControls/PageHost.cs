using System;
using System.Collections;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.Tests.WebControls
{
    /// <summary>Runs a page holding the given controls in a form through one GET request and returns its markup.</summary>
    static class PageHost
    {
        static PageHost()
        {
            // the application root the host would give: "~/" urls resolve against it
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        class HostPage : Page
        {
            public Action<Page, HtmlForm> Build;
            protected override void OnInit(EventArgs e)
            {
                HttpContext.Current = Context; // as the host does; cleared before the page saves its state (Mono would look for a Web.config there)
                var form = new HtmlForm { ID = "form1" };
                Controls.Add(form);
                Build(this, form);
                base.OnInit(e);
            }

            protected override void OnPreRenderComplete(EventArgs e)
            {
                base.OnPreRenderComplete(e);
                HttpContext.Current = null;
            }
        }

        public static HttpContext NewContext(TextWriter output, params string[] roles)
        {
            var request = new HttpRequest("page.aspx", "http://localhost/page.aspx", "");
            request.Browser = new HttpBrowserCapabilities { Capabilities = new Hashtable { { "ecmascriptversion", "3.0" }, { "w3cdomversion", "1.0" } } };
            var context = new HttpContext(request, new HttpResponse(output));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            context.User = new GenericPrincipal(new GenericIdentity("user"), roles);
            return context;
        }

        public static string Render(Action<Page, HtmlForm> build)
        {
            var html = new StringWriter();
            var page = new HostPage { Build = build, AppRelativeVirtualPath = "~/page.aspx" };
            try { page.ProcessRequest(NewContext(html)); }
            finally { HttpContext.Current = null; }
            return html.ToString();
        }
    }
}
