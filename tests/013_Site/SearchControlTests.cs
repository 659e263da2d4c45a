using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace SupplyTrack.Tests.Site
{
    /// <summary>
    /// The shared search boxes (SupplyTrackSearchControl) through the running site: on the release search page
    /// (Pag_SearchRelease, module 08) the signed-in user types a location number into the origin location's box and
    /// presses its button, as the browser posts it; a seeded location is found and shown, an unknown number gives the
    /// page's "location not found".
    /// </summary>
    public class SearchControlTests : IClassFixture<SupplyTrack.Tests.Start.SiteFixture>
    {
        const string SignInUrl = "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true";
        const string PageUrl = "/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P";
        readonly SupplyTrack.Tests.Start.SiteFixture site;
        public SearchControlTests(SupplyTrack.Tests.Start.SiteFixture site) { this.site = site; }

        // Signs in, opens the page and posts its form with the text typed in the origin location's box and its button
        string TypeOriginLocation(string text)
        {
            var cookies = new CookieContainer();
            Http(site.BaseUrl + SignInUrl, null, cookies);
            string page = Http(site.BaseUrl + PageUrl, null, cookies);
            Assert.Contains("searchOriginLocation", page);

            var form = new StringBuilder();
            string box = null, button = null;
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
                if (name == null) continue;
                if (name.EndsWith("searchOriginLocation$txtReferenceNumber")) { box = name; continue; }
                if (name.EndsWith("searchOriginLocation$ValidateButton")) { button = name; continue; }
                if (type == "hidden" || type == "text")
                    form.Append(name + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "")) + "&");
            }
            Assert.NotNull(box);
            Assert.NotNull(button);
            form.Append(box + "=" + Uri.EscapeDataString(text) + "&" + button + "=Ok");
            return Http(site.BaseUrl + PageUrl, form.ToString(), cookies);
        }

        static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        static string Http(string url, string post, CookieContainer cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            if (post != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(post);
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return WebUtility.HtmlDecode(reader.ReadToEnd());
        }

        [Fact]
        public void TypingASeededLocationsNumber_FindsTheLocation_AndShowsItsEntityAndAddress()
        {
            string html = TypeOriginLocation("UBPROV001");

            Assert.Contains("Planta Aceros del Norte", html);                      // its description (seed.sql)
            Assert.Contains("PROV001 - Aceros del Norte, S.A. de C.V.", html);     // its entity
            Assert.Contains("Av. Acero 10, Monterrey, Nuevo León", html);          // its address
            Assert.Matches("name=\"[^\"]*searchOriginLocation\\$hdnObjectId\"[^>]*value=\"9001\"|value=\"9001\"[^>]*name=\"[^\"]*searchOriginLocation\\$hdnObjectId\"", html);
            Assert.DoesNotContain("Location not found", html);
            Assert.DoesNotContain("Ubicación no encontrado", html);
        }

        [Fact]
        public void TypingAnUnknownNumber_FindsNothing_AndShowsThePagesMessage()
        {
            string html = TypeOriginLocation("NOEXISTE-999");

            // Resources.Errors.LocationNotFound, in the session's culture
            Assert.True(html.Contains("Location not found") || html.Contains("Ubicación no encontrado"), "no LocationNotFound message");
            Assert.DoesNotContain("Planta Aceros del Norte", html);
            Assert.DoesNotContain("Bodega Plásticos Industriales", html);
        }
    }
}
