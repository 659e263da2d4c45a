/*
 * Checks that a Splitter with RememberScrollPosition renders back the scroll offsets posted for
 * it. PostedPage returns a fixed collection from DeterminePostBackMode, so ProcessRequest treats
 * the request as a postback carrying those values.
 */
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.UI;
using DrameTec.Splitter2;
using Xunit;

namespace SupplyTrack.Tests.Controls
{
    public class SplitterTests
    {
        class PostedPage : Page
        {
            public NameValueCollection Posted;
            protected override NameValueCollection DeterminePostBackMode() => Posted;
            protected override void OnInit(System.EventArgs e)
            {
                Controls.Add(new Splitter { ID = "spl", RememberScrollPosition = true });
                base.OnInit(e);
            }
        }

        [Fact]
        public void ScrollPositionsPostedBack_AreRenderedAgain()
        {
            var html = new StringWriter();
            var page = new PostedPage { Posted = new NameValueCollection {
                { "spl", "" }, { "h_spl_1HeaderX", "5" }, { "h_spl_1ContentY", "120" }, { "h_spl_2FooterX", "7" } } };

            page.ProcessRequest(new HttpContext(new HttpRequest("page.aspx", "http://localhost/page.aspx", ""), new HttpResponse(html)));

            // Each field lands by its pane, section and axis. 1HeaderX 5 goes to pane 1, first
            // pair, X. 1ContentY 120 goes to pane 1, second pair, Y. 2FooterX 7 goes to pane 2,
            // third pair, X. Every position that was not posted renders 0.
            Assert.Contains("[ [ [5, 0],[0, 120],[0, 0]],[[0, 0],[0, 0],[7, 0]] ] ,", html.ToString());
        }
    }
}
