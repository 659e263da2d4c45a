// Module 02 (home, dashboards, content and help) through the running site: a content typed into Pag_EditContent's
// editor is stored and shows on the welcome page; searching a content that does not exist gives the page's own
// message; the transport location dashboard adds up the seeded operations of the current month; in the global
// transportation dashboard, a type of load's slice pressed lists that type's locations; the stock a partner loads by
// InventoryLevel shows on the inventory dashboard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Shares the Site collection's SiteFixture, so these tests run one after another against one
    /// site and database.
    /// </summary>
    [Collection("Site")]
    public class Module02HomeTests
    {
        readonly SiteFixture site;

        public Module02HomeTests(SiteFixture site)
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

        [Fact]
        public void ContentTypedInTheEditorShowsOnTheWelcomePage()
        {
            // Keeps the stored content so the finally block writes it back whether or not the
            // assertions pass.
            object before = Scalar("SELECT Content FROM GeneralContent WHERE IdContent = 1 AND Culture = 'en-US'");
            try
            {
                // The en-US client asks for the en-US content, the culture the row is read and
                // restored under.
                var c = new SiteClient(site, culture: "en-US");
                c.Get("/WEB/Forms/Pag_EditContent.aspx");
                // Searching content 1 in en-US loads it into the editor; the next post saves to
                // that content.
                c.Post(new Dictionary<string, string> { { "txtContentId", "1" }, { "ddlCulture", "en-US" }, { "btnSearchContent", "?" } });
                Assert.Contains("Welcome to SupplyTrack", c.Html);

                const string typed = "<h2>Welcome to SupplyTrack</h2><p>Notice: the inventory closes on Friday.</p>";
                // FullName gives the editor's posted name with its containers' prefixes. The HTML
                // goes through Uri.EscapeDataString and is posted with the editor's own submit
                // field, and the stored value must equal the text typed, unescaped.
                string editor = c.FullName("editor");
                c.Post(new Dictionary<string, string> { { "ddlCulture", "en-US" }, { editor, Uri.EscapeDataString(typed) }, { editor + "$submit", "Submit" } });
                Assert.Equal(typed, Scalar("SELECT Content FROM GeneralContent WHERE IdContent = 1 AND Culture = 'en-US'"));

                c.Get("/Formas/Bienvenida.aspx");
                Assert.Contains("Notice: the inventory closes on Friday.", c.Html);
            }
            finally
            {
                // The old content is passed as a parameter, so its HTML is not spliced into the
                // SQL text.
                using (var cn = new MySqlConnection(SiteFixture.Db))
                {
                    cn.Open();
                    using (var cmd = new MySqlCommand("UPDATE GeneralContent SET Content = @c WHERE IdContent = 1 AND Culture = 'en-US'", cn))
                    {
                        cmd.Parameters.AddWithValue("@c", before);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        [Fact]
        public void AContentThatDoesNotExistGivesThePageMessage()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_EditContent.aspx");
            // Content 77 has no row, so the search shows the page's no-data message instead of
            // filling the editor.
            c.Post(new Dictionary<string, string> { { "txtContentId", "77" }, { "ddlCulture", "en-US" }, { "btnSearchContent", "?" } });
            Assert.Contains("There is no data", c.Html);
        }

        [Fact]
        public void TheLocationDashboardAddsUpTheMonthsOperations()
        {
            // location 1's operations of the current month (02-home.sql): 18,500 + 9,000 + 24,500 billed on 18,000 +
            // 9,000 + 25,000 quoted
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TransportLocationAnalysisDashboard.aspx");
            // Both totals come to 52,000: 18,500 + 9,000 + 24,500 billed and 18,000 + 9,000 +
            // 25,000 quoted, shown with a thousands comma and three decimals.
            Assert.Matches("lblTotal\"[^>]*>52,000.000<", c.Html);
            Assert.Matches("lblEstimatedTotal\"[^>]*>52,000.000<", c.Html);
            Assert.Contains("Transportes R", c.Html);
        }

        [Fact]
        public void ATypeOfLoadPressedInTheGlobalTransportationDashboardListsItsLocations()
        {
            // the consolidated loads (type 2) of the current month (02-home.sql): 9,000 at MTY01 and 5,200 at location 2
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_GlobalTransportationDashboard.aspx");
            // The month is posted by its es-MX name and the year as digits, matching the seed's
            // current-month loads; rbTotal picks the totals view.
            c.Post(new Dictionary<string, string> { { "DropDownListMonth", new CultureInfo("es-MX").DateTimeFormat.GetMonthName(DateTime.Now.Month) },
                { "DropDownListYear", DateTime.Now.Year.ToString() }, { "Type", "rbTotal" }, { "btnUpdate", "OK" } });
            // The slice's link is found by the type's stored Spanish name, so the test follows
            // whatever name the catalogue holds.
            string type = (string)Scalar("SELECT Name FROM CatTypeOfLoad WHERE IdCatalog = 2 AND Culture = 'es-MX'");
            // Quotes may render as &#39; or plain. Group 1 is the button's posted name and group 2
            // the argument, the type's name, a comma and a number.
            Match slice = Regex.Match(c.Html, "<a href=\"javascript:__doPostBack\\((?:&#39;|')([^&']*btnShowDashboardType)(?:&#39;|'), (?:&#39;|')(" + type + ",\\d+)(?:&#39;|')");
            Assert.True(slice.Success, "no link of the slice " + type);
            // The argument was read from markup, so it is HTML-decoded before posting.
            c.Post(new Dictionary<string, string> { { "__EVENTARGUMENT", WebUtility.HtmlDecode(slice.Groups[2].Value) } }, slice.Groups[1].Value);
            // Only the SerieLocation list is searched, so both amounts must be among the
            // locations; the second location is matched by its amount alone.
            string locations = Regex.Match(c.Html, "<ul title=\"SerieLocation\">.*?</ul>", RegexOptions.Singleline).Value;
            Assert.Contains("MTY01: 9000<", locations);
            Assert.Contains(": 5200<", locations);
        }

        [Fact]
        public void TheInventoryDashboardShowsTheStockAPartnerLoaded()
        {
            // InventoryLevel keeps the stock of P55200-BRIDA (55200) of PROV001 (9001) at MTY01 in ST_Inventory, which the dashboard shows
            const string row = "FROM ST_Inventory WHERE IdLocation = 1 AND IdPart = 55200 AND IdSupplier = 9001";
            // Deletes the history movements joined to the inventory row, then the row itself, so
            // the load starts from no stock; the finally block repeats this.
            Scalar("DELETE h FROM ST_InventoryHistoricalMovement h JOIN ST_Inventory i ON i.IdInventory = h.IdInventory WHERE i.IdLocation = 1 AND i.IdPart = 55200 AND i.IdSupplier = 9001; DELETE " + row);
            try
            {
                // A hand-built SOAP 1.1 call. SOAPAction is the namespace plus the method name in
                // quotes, and the inventory document sits inline in xmlDoc under an empty default
                // namespace.
                const string ns = "urn:brimelor:MLD.WS.InventoryLevel";
                var client = new WebClient();
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"" + ns + "/UpdateInventoryLevel\"";
                // Part, supplier, location and warehouse go by their numbers and names, and the
                // stock is 345.75 KG; the password element is passed as the service's stored
                // value.
                string answer = client.UploadString(site.BaseUrl + "/Servicios/InventoryLevel.asmx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope "
                    + "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><UpdateInventoryLevel xmlns=\"" + ns + "\"><xmlDoc><Root xmlns=\"\"><Inventories><Inventory>"
                    + "<Type>PART</Type><CompanyNumber>ST001</CompanyNumber><LocationNumber>MTY01</LocationNumber><WarehouseNumber>Almacen general</WarehouseNumber>"
                    + "<PartModelNumber>P55200-BRIDA</PartModelNumber><SupplierCustomerNumber>PROV001</SupplierCustomerNumber><CUM>KG</CUM><Stock>345.75</Stock><Log/>"
                    + "</Inventory></Inventories></Root></xmlDoc><login>admin</login><password>C063C70BEB61708E9C54129EC4ED0762BDCA34B9</password><mails></mails>"
                    + "</UpdateInventoryLevel></soap:Body></soap:Envelope>");
                // The service must answer OK in its Result element before the dashboard is
                // checked.
                Assert.Contains("<Result>OK</Result>", answer);

                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_InventoryDashboard.aspx?fullscreen=1&IsPart=True&IdSupplierCustomer=9001&IdPartModel=55200&IdEntity=1");
                // The query string fixes part, supplier and entity to the loaded ones; MTY01's row
                // must show 345.750, the stock with three decimals, then KG.
                Assert.Matches(">MTY01</a>\\s*</td><td>[^<]*</td><td>345.750</td><td>KG</td>", c.Html);
            }
            finally
            {
                Scalar("DELETE h FROM ST_InventoryHistoricalMovement h JOIN ST_Inventory i ON i.IdInventory = h.IdInventory WHERE i.IdLocation = 1 AND i.IdPart = 55200 AND i.IdSupplier = 9001; DELETE " + row);
            }
        }
    }
}
