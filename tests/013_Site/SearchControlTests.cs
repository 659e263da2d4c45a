using System.Collections.Generic;
using System.Net;
using SupplyTrack.Tests.Modules;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Site
{
    /// <summary>
    /// The shared search boxes (SupplyTrackSearchControl) through the running site: on the release search page
    /// (Pag_SearchRelease, module 08) the signed-in user types a location number into the origin location's box and
    /// presses its button; a seeded location is found and shown, an unknown number gives the page's "location not found".
    /// </summary>
    [Collection("Site")]
    public class SearchControlTests
    {
        readonly SiteFixture site;
        public SearchControlTests(SiteFixture site) { this.site = site; }

        string TypeOriginLocation(string text)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_SearchRelease.aspx?Tipo=P");
            c.Post(new Dictionary<string, string>
            {
                { "searchOriginLocation$txtReferenceNumber", text }, { "searchOriginLocation$ValidateButton", "Ok" }
            });
            return WebUtility.HtmlDecode(c.Html);
        }

        [Fact]
        public void TypingASeededLocationsNumber_FindsTheLocation_AndShowsItsEntityAndAddress()
        {
            string html = TypeOriginLocation("UBPROV001");

            Assert.Contains("Planta Aceros del Norte", html);                      // its description (seed.sql)
            Assert.Contains("PROV001 - Aceros del Norte, S.A. de C.V.", html);     // its entity
            Assert.Contains("Av. Acero 10, Monterrey, Nuevo León", html);          // its address
            Assert.Matches("searchOriginLocation\\$hdnObjectId\"[^>]*value=\"9001\"|value=\"9001\"[^>]*searchOriginLocation_hdnObjectId", html);
        }

        [Fact]
        public void TypingAnUnknownNumber_FindsNothing_AndShowsThePagesMessage()
        {
            string html = TypeOriginLocation("NOEXISTE-999");

            // Resources.Errors.LocationNotFound, in the session's culture
            Assert.True(html.Contains("The location was not found.") || html.Contains("No se encontró la ubicación."), "no LocationNotFound message");
            Assert.DoesNotContain("Planta Aceros del Norte", html);
        }
    }
}
