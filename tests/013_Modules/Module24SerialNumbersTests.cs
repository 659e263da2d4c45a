// Module 24 (data mass loading) through the running site: an InvoiceDetail file (process 14) uploaded through
// Pag_DataMassLoading and started stores its line on the invoice and the line's serial numbers, one a row, in
// FacturaDetalleNumerosSerie.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Each test here drives the site over HTTP and then checks the outcome directly in MySQL
    /// through Scalar. The xUnit "Site" collection attribute keeps these tests from running in
    /// parallel with other tests in that collection.
    /// </summary>
    [Collection("Site")]
    public class Module24SerialNumbersTests
    {
        /// <summary>
        /// The upload page is requested three times through Send: the first load, the process-type
        /// postback and the multipart upload. The later start request reaches it through SiteClient
        /// instead.
        /// </summary>
        const string Page = "/WEB/Forms/Pag_DataMassLoading.aspx";
        /// <summary>
        /// Only site.BaseUrl is read from the injected fixture; the connection string comes from
        /// the static SiteFixture.Db.
        /// </summary>
        readonly SiteFixture site;

        public Module24SerialNumbersTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Scalar opens a new connection for every call and returns the first column of the first
        /// row. The DELETE statements also go through it, and their result is ignored.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Send is a raw HttpWebRequest client, used where a multipart upload has to be built by
        /// hand. Its CookieContainer carries the sign-in session from one call to the next. A null
        /// data value makes the request a GET. The response body is returned whatever the HTTP
        /// status.
        /// </summary>
        string Send(CookieContainer cookies, string path, string data, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
            request.CookieContainer = cookies;
            if (data != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                // The body is written as UTF-8 bytes. The multipart text here is plain ASCII, so
                // its length in bytes equals its length in characters.
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            // A WebException that carries a response, such as an error status, still has its body
            // read. One without a response, such as a failed connection, propagates and fails the
            // test.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; } // Mono's abort at the redirect
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void AnInvoiceDetailFileStoresItsLinesSerialNumbers()
        {
            // Leftovers from an earlier run are cleared: the serial rows first, because they are
            // found only through the join to their FacturaDetalle row, and then the detail line
            // itself. Without this, a rerun would find serials from several runs.
            Scalar("DELETE s FROM FacturaDetalleNumerosSerie s JOIN FacturaDetalle d ON d.IdDetalleFactura = s.IdDetalleFactura WHERE d.IdFactura = 2490 AND d.Item = 2");
            Scalar("DELETE FROM FacturaDetalle WHERE IdFactura = 2490 AND Item = 2");
            // The highest existing file id is noted so that the file added by this upload can
            // later be found as the maximum above it. COALESCE turns an empty table into 0.
            long before = Convert.ToInt64(Scalar("SELECT COALESCE(MAX(IdProcessingFile), 0) FROM ProcessingFiles"));

            // signed in, process 14 picked (a postback), then the InvoiceDetail row's ("Invoices: items") upload box and button posted as multipart
            var cookies = new CookieContainer();
            // The sign-in response sets the session cookie in the container, and every later Send
            // reuses that cookie.
            Send(cookies, "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            string html = Send(cookies, Page, null, null);
            // The drop-down's full name carries a prefix generated by the page, so it is read from
            // the markup by its ending, $ddlProcessType.
            string ddl = Regex.Match(html, "name=\"([^\"]*\\$ddlProcessType)\"").Groups[1].Value;
            // This pattern captures the name and the value of each hidden __V… field (such as
            // __VIEWSTATE) and of __EVENTVALIDATION. It matches only when the attributes appear in
            // the order type, name, id, value.
            const string hidden = "<input type=\"hidden\" name=\"(__V[^\"]+|__EVENTVALIDATION)\" id=\"[^\"]*\" value=\"([^\"]*)\"";
            // This emulates an auto-postback: the drop-down is set to 14 and is also named in
            // __EVENTTARGET. Each hidden value is HTML-decoded from the markup before being
            // URL-encoded. The trailing & is left in place.
            var form = new StringBuilder(WebUtility.UrlEncode(ddl) + "=14&__EVENTTARGET=" + WebUtility.UrlEncode(ddl) + "&");
            foreach (Match m in Regex.Matches(html, hidden))
                form.Append(WebUtility.UrlEncode(m.Groups[1].Value) + "=" + WebUtility.UrlEncode(WebUtility.HtmlDecode(m.Groups[2].Value)) + "&");
            html = Send(cookies, Page, form.ToString(), "application/x-www-form-urlencoded");
            // The upload row is picked out by its first cell. Singleline lets .*? cross line
            // breaks, and the lazy match stops at that row's own </tr>.
            string row = Regex.Match(html, "<tr>\\s*<td>Invoices: items</td>.*?</tr>", RegexOptions.Singleline).Value;
            // The "N" format gives 32 hex digits with no dashes, a string that will not appear
            // inside the CSV content.
            string boundary = Guid.NewGuid().ToString("N");
            var body = new StringBuilder();
            // field appends one text part: the boundary line, the Content-Disposition header, a
            // blank line, then the value followed by CRLF.
            Action<string, string> field = (name, value) => body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n");
            // The hidden fields are taken from the postback's response, not from the first load,
            // so they carry the page state with process 14 selected.
            foreach (Match m in Regex.Matches(html, hidden))
                field(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value));
            field(ddl, "14");
            // Posting the button's name with an empty value tells ASP.NET which click to raise.
            // The button and the upload box are both taken from the same row, so no other row's
            // controls are triggered.
            field(Regex.Match(row, "name=\"([^\"]*\\$btnSaveFile)\"").Groups[1].Value, "");
            // The file part holds a header line and one CSV line. The serial list is quoted so its
            // commas stay within one field. The CSV lines end in LF, while CRLF precedes the
            // closing boundary as multipart requires.
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Regex.Match(row, "name=\"([^\"]*\\$fUpload)\"").Groups[1].Value
                + "\"; filename=\"invoice-detail.csv\"\r\nContent-Type: text/csv\r\n\r\n"
                + "Invoice,PartNumber,MaterialNumber,CustomerLine,Cantidad,Price,Unidad,NumerosSerie\n"
                + "REL-2490,P07-TORNILLO,,2,3,10.5,PZA,\"SN-69-1,SN-69-2,SN-69-3\"\n\r\n--" + boundary + "--\r\n");
            Send(cookies, Page, body.ToString(), "multipart/form-data; boundary=" + boundary);
            // The new file is the largest id above the one noted before the upload.
            int idFile = Convert.ToInt32(Scalar("SELECT MAX(IdProcessingFile) FROM ProcessingFiles WHERE IdProcessingFile > " + before));

            // The file is started through SiteClient: the page is opened for the new file id with
            // IdTableXProcessType 15, and then btnSart is posted.
            var c = new SiteClient(site);
            c.Get("/WEB/forms/Pag_DataMassLoading.aspx?IdProcessingFile=" + idFile + "&IdTableXProcessType=15");
            c.Post(new Dictionary<string, string> { { "btnSart", "" } });
            // the InvoiceDetail process leaves its file at DataMassLoading once every line is done
            string status = null;
            // The status is polled up to 100 times. Because Thread.Sleep sits in the loop's
            // iterator, a 200 ms pause follows every read, giving about 20 seconds in all.
            for (int i = 0; i < 100 && status != "DataMassLoading"; i++, Thread.Sleep(200))
                status = (string)Scalar("SELECT ProcessStatusType FROM ProcessingFiles WHERE IdProcessingFile = " + idFile);
            Assert.Equal("DataMassLoading", status);
            // A single string checks the part, the quantity and the serials together. CantidadUMC
            // prints with four decimals, so the CSV's 3 reads back as 3.0000. The serials are
            // listed in IdSerialNumber order, and the join counts only serial rows stored under
            // the line's own IdParte.
            Assert.Equal("70701/3.0000|SN-69-1,SN-69-2,SN-69-3", Scalar("SELECT CONCAT(d.IdParte, '/', d.CantidadUMC, '|', GROUP_CONCAT(s.SerialNumber ORDER BY s.IdSerialNumber)) "
                + "FROM FacturaDetalle d JOIN FacturaDetalleNumerosSerie s ON s.IdDetalleFactura = d.IdDetalleFactura AND s.IdParte = d.IdParte WHERE d.IdFactura = 2490 AND d.Item = 2 GROUP BY d.IdDetalleFactura"));
        }
    }
}
