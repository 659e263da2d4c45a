// Module 08 (purchase orders and releases) through the running site: a purchase order is found by its typed number
// and shown with its lines; a release configuration typed into its page (locations, part, start, events, quantity) is
// stored and shown again, then changed; an order number that no order has gets the search page's own message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    [Collection("Site")]
    public class Module08OrdersTests
    {
        const string OrderSearch = "/Formas/ConsultaOrdenesCompra.aspx?TipoOrden=C&TypeMenu=774";
        readonly SiteFixture site;

        public Module08OrdersTests(SiteFixture site)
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
        public void APurchaseOrderIsFoundWithItsLines()
        {
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "txtOrdenCompra", "OC-10801" }, { "btnBusqueda", "x" } });
            Assert.Contains("DetalleOrdenCompra.aspx?IdOrden=10801", c.Html);

            c.Get("/Formas/DetalleOrdenCompra.aspx?IdOrden=10801");
            Assert.Contains("OC-10801", c.Html);
            Assert.Contains("PN-1001", c.Html);
            Assert.Contains("PN-1002", c.Html);
        }

        // The WEB/Forms pages carry a view state longer than Uri.EscapeDataString takes on Mono (SiteClient.Post): their
        // form is posted here with WebUtility.UrlEncode, on the signed-in client's cookies.
        static void PostLong(SiteClient c, IDictionary<string, string> typed)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(c.Html, "<input([^>]*)>"))
            {
                string tag = m.Groups[1].Value, name = Regex.Match(tag, "\\bname=\"([^\"]*)\"").Groups[1].Value;
                string type = Regex.Match(tag, "\\btype=\"([^\"]*)\"").Groups[1].Value;
                if (name == "" || type == "submit" || type == "button" || ((type == "checkbox" || type == "radio") && !tag.Contains("checked"))) continue;
                fields[name] = WebUtility.HtmlDecode(Regex.Match(tag, "\\bvalue=\"([^\"]*)\"").Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(c.Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match o = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"");
                if (!o.Success) o = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
                if (o.Success) fields[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value);
            }
            foreach (var t in typed) fields[c.FullName(t.Key)] = t.Value;
            var body = new StringBuilder();
            foreach (var f in fields) body.Append(WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value) + "&");
            var request = (HttpWebRequest)WebRequest.Create(c.Url);
            request.CookieContainer = (CookieContainer)typeof(SiteClient).GetField("cookies", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            using (Stream st = request.GetRequestStream()) st.Write(data, 0, data.Length);
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                c.Html = reader.ReadToEnd();
            Assert.True(!c.Html.Contains("<title>Error 500</title>"), Regex.Match(c.Html, "<h2[^>]*>(.*?)</h2>", RegexOptions.Singleline).Groups[1].Value);
        }

        [Fact]
        public void AReleaseConfigurationIsStoredAndChanged()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_ReleaseConfiguration.aspx?Type=P&Create=true");
            foreach (var pair in new[] { new[] { "slSupplierLocation", "UBPROV002" }, new[] { "slCustomerLocation", "PLANTA01" },
                                         new[] { "slOriginLocation", "UBPROV002" }, new[] { "slDestinationLocation", "PLANTA01" },
                                         new[] { "spmPartModel", "PN-1002" } })
                PostLong(c, new Dictionary<string, string> { { pair[0] + "$txtReferenceNumber", pair[1] }, { pair[0] + "$ValidateButton", "Ok" } });
            PostLong(c, new Dictionary<string, string> { { "txtInitialDate", "01/12/2026" }, { "txtFirmEvents", "4" }, { "txtForecastEvents", "2" },
                                                         { "txtEventQuantity", "250" }, { "txtMaxTime", "2" }, { "ddlTimeUnit", "D" }, { "btnApply", "x" } });
            int id = Convert.ToInt32(Scalar("SELECT MAX(IdReleaseConfiguration) FROM EC_CONFIGURACION_ENTREGA WHERE IdSupplierLocation = 9002 AND IdPartModel = 9002 AND QuantityPerEvent = 250"));
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT NumberFirmEvents FROM EC_CONFIGURACION_ENTREGA WHERE IdReleaseConfiguration = " + id)));

            c.Get("/WEB/Forms/Pop_ReleaseConfiguration.aspx?Id=" + id + "&Type=P");
            Assert.Contains("value=\"4\"", c.Html);
            PostLong(c, new Dictionary<string, string> { { "txtInitialDate", "01/12/2026" }, { "txtFirmEvents", "5" }, { "btnApply", "x" } });
            Assert.Equal(5, Convert.ToInt32(Scalar("SELECT NumberFirmEvents FROM EC_CONFIGURACION_ENTREGA WHERE IdReleaseConfiguration = " + id)));
        }

        [Fact]
        public void AnOrderNumberNoOrderHasGetsThePagesMessage()
        {
            var c = new SiteClient(site);
            c.Get(OrderSearch);
            c.Post(new Dictionary<string, string> { { "txtOrdenCompra", "OC-NONE-" + DateTime.Now.Ticks }, { "btnBusqueda", "x" } });
            Assert.DoesNotContain("DetalleOrdenCompra.aspx?IdOrden=", c.Html);
            Assert.Matches("lblMensajes\">[^<]+<", c.Html);
        }
    }
}
