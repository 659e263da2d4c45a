// Module 22 (documents, images and record keeping) through the running site: a transfer proof typed into
// Pag_TransferProof is stored and found by Pag_TransferProofSearch; an empty number gets the BLL's own message and a
// customer that issues no transfer proofs is refused; the document manager lists a purchase order's attached files and
// Pag_DownloadFile hands one back; the progress typed on an instruction of a letter of instructions (RegistrarAvancesCI)
// is stored and shown, a reference document that does not exist gets the page's own message; a letter typed into
// CartaInstrucciones is stored and found by ConsultarCI; the transfer proof report hands a proof's lines, what is pending
// and the invoice that took a line to the report stand-in; an image attached to a purchase order through Pag_AttachFile is
// stored zipped, its page opens and lists it, and it is downloaded; the images of a part are listed in Imagenes and shown
// by VisorImagenes; a purchase order and a transport document's shipping instructions print through ImpresionDocumentos,
// and a release with its ERP number, its order's incoterm and its supplier's RFC and zip code;
// choosing the purchase order type in the document manager, then OC-9002, lists the order without an error; a line
// typed on CTM-2403-001 and settled by Saldar takes its quantity from the customer's invoices and the page says so; a
// progress line that refers to a pedimento (REF-1310) or a certificate of origin (CO-54500) is stored with it.
// ConsultarCI's Cerrar closes the generated instruction of its row. Two PDFs of a purchase order digitalized one after
// another in the document manager each reach the VUCEM stand-in and get their eDocument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Tests of the "Site" collection run one after another on one shared SiteFixture.
    /// </summary>
    [Collection("Site")]
    public class Module22DocumentsTests
    {
        readonly SiteFixture site;

        public Module22DocumentsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when nothing is returned. Some
        /// callers pass several statements separated by semicolons.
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
        /// Returns the decoded text of the element whose id ends with the given id, up to its first
        /// tag. It is the empty string when the element is missing or empty.
        /// </summary>
        static string Label(SiteClient c, string id)
        {
            return System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(c.Html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        // a proof of March 2026 issued on 15/04/2026 to the customer typed (901 issues proofs, 902 does not)
        static SiteClient TypeProof(SiteFixture site, string number, string customer)
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TransferProof.aspx");
            // Month 3 and the year typed make the proof's period. The customer is taken from the
            // autocomplete's hidden id, and rblType O is posted with every proof.
            c.Post(new Dictionary<string, string> { { "txtFolio", number }, { "txtArace", "080" }, { "ddlMonth", "3" }, { "txtYear", "2026" },
                { "txtExpeditionDate", "15/04/2026" }, { "acCustomerReq$txtAutoCompleteAdd", "Cliente" }, { "acCustomerReq$hfdId", customer },
                { "rblType", "O" }, { "btnApply", "OK" } });
            return c;
        }

        [Fact]
        public void ATransferProofIsStoredAndFound()
        {
            // Removes a proof of this number from an earlier run.
            Scalar("DELETE FROM ST_TransferProof WHERE Number = 'CTM-T22-001'");
            var c = TypeProof(site, "CTM-T22-001", "901");
            // Month 3 of the year typed is stored as a period from its first to its last day, the
            // 31st for March.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof WHERE Number = 'CTM-T22-001' AND IdCustomer = 901 AND PeriodStartDate = '2026-03-01' AND PeriodEndDate = '2026-03-31'")));
            // After Apply the page redirects to the stored proof's own URL.
            Assert.Contains("IdTransferProof=", c.Url);
            Assert.Contains("value=\"CTM-T22-001\"", c.Html);

            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_TransferProofSearch.aspx");
            // The search matches on part of the number, so "CTM-T22" finds CTM-T22-001.
            s.Post(new Dictionary<string, string> { { "txtFolio", "CTM-T22" }, { "btnSearch", "OK" } });
            Assert.Contains(">CTM-T22-001</a>", s.Html);
            Assert.Contains("Cliente Norte", System.Net.WebUtility.HtmlDecode(s.Html));
        }

        [Fact]
        public void AnEmptyNumberGetsThePagesMessage()
        {
            // The total count is compared afterwards to show nothing was stored.
            long before = System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof"));
            var c = TypeProof(site, "", "901");
            Assert.Equal("El número es obligatorio.", Label(c, "lblMessageError"));
            Assert.Equal(before, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof")));
        }

        [Fact]
        public void ACustomerThatIssuesNoProofsIsRefused()
        {
            var c = TypeProof(site, "CTM-T22-902", "902");
            // Only the presence of a message is checked, not its text.
            Assert.NotEqual("", Label(c, "lblMessageError"));
            Assert.Equal(0L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_TransferProof WHERE Number = 'CTM-T22-902'")));
        }

        [Fact]
        public void TheDocumentManagerListsAnOrdersFilesAndOneIsDownloaded()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DocumentManager.aspx");
            // Posting the type as event target makes the page offer the purchase order
            // autocomplete.
            c.Post(new Dictionary<string, string> { { "ddlDocType", "POR" } }, "ddlDocType");
            // Choosing from the autocomplete is a postback to its UniqueID with __EVENTARGUMENT
            // "Select" and the hidden id and name filled in.
            c.Post(new Dictionary<string, string> { { "acPurchaseOrder$txtAutoCompleteAdd", "OC-9001" }, { "acPurchaseOrder$hfdId", "9001" },
                { "acPurchaseOrder$hfdName", "OC-9001" }, { "__EVENTARGUMENT", "Select" } }, "ctl00$ContentPlaceHolder1$acPurchaseOrder");
            Assert.Contains("OC-9001-firmada.txt", c.Html);
            // Each attached file is linked to Pag_DownloadFile by its GUID.
            Assert.Contains("Pag_DownloadFile.aspx?GUID=c2200000-0000-0000-0000-000000000002", c.Html);

            c.Get("/WEB/Forms/Pag_DownloadFile.aspx?GUID=c2200000-0000-0000-0000-000000000002");
            // The download returns the stored file's text as the response body.
            Assert.Equal("OC-9001 anexo", c.Html);

            c.Get("/WEB/Forms/Pop_DocumentReports.aspx?type=POR&id=9001");
            // The ampersand appears as &amp; because it sits inside an HTML attribute.
            Assert.Contains("/Formas/ImpresionDocumentos.aspx?Tipo=O&amp;Id=9001", c.Html);
        }
        [Fact]
        public void TheTransferProofReportHandsItsDataToTheReportStandIn()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Reports/TransferProofReport.aspx");
            // The date range must include the seeded proofs.
            c.Post(new Dictionary<string, string> { { "txtInitDate", "01/01/2026" }, { "txtEndDate", "02/12/2026" }, { "btnGenerate", "OK" } });
            Assert.Contains("TransferProofReport.rdlc", c.Html);
            // The response names the report definition and lists the data handed to it as field
            // elements, so single values can be matched. Quantities carry four decimals.
            Assert.Contains("<field name=\"Folio\">CTM-2026-001</field>", c.Html);
            Assert.Contains("<field name=\"CantidadPendiente\">35.0000</field>", c.Html);
            Assert.Contains("<field name=\"NumeroFactura\">EXP-901</field>", c.Html);
        }

        // the footer row's Agregar link of RegistrarAvancesCI (its name depends on the number of rows)
        static string FooterLink(SiteClient c, string id)
        {
            // One alternative matches the &#39;-encoded quote and the other the plain one. Skip(1)
            // passes over the whole-match group and First takes whichever group matched. First
            // throws when neither did.
            return System.Text.RegularExpressions.Regex.Match(c.Html, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;|__doPostBack\\('([^']*\\$" + id + ")'").Groups
                .Cast<System.Text.RegularExpressions.Group>().Skip(1).First(g => g.Success).Value;
        }

        [Fact]
        public void AnInstructionsProgressIsRecordedAndShown()
        {
            // Removes progress lines of an earlier run.
            Scalar("DELETE FROM GT_AvancesXInstruccion WHERE Nota LIKE 'Avance T22%'");
            var c = new SiteClient(site);
            c.Get("/Formas/RegistrarAvancesCI.aspx?IdInstruccion=12203");
            // The new progress line is typed into the grid's footer row and saved through its
            // Agregar link.
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "30" }, { "txtNotaNueva", "Avance T22 caja cargada" },
                { "cboTipoReferenciaNuevo", "O" }, { "txtReferenciaNuevo", "OC-9001" } }, FooterLink(c, "lnkAgregar"));
            // Reference OC-9001 is stored as order id 9001 with type O, under the signed-in login.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion WHERE IdInstruccion = 12203 AND Avance = 30 AND Nota = 'Avance T22 caja cargada' AND TipoReferencia = 'O' AND IdReferencia = 9001 AND Login = 'admin'")));
            // After a progress line is stored, the instruction's status is P.
            Assert.Equal("P", Scalar("SELECT Estatus FROM GT_Instrucciones WHERE IdInstruccion = 12203"));
            Assert.Contains("Avance T22 caja cargada", c.Html);
            Assert.Contains("OC-9001", c.Html);
        }

        [Fact]
        public void AReferenceThatDoesNotExistGetsThePagesMessage()
        {
            long before = System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion"));
            var c = new SiteClient(site);
            c.Get("/Formas/RegistrarAvancesCI.aspx?IdInstruccion=12202");
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "10" }, { "txtNotaNueva", "Avance T22 sin factura" },
                { "cboTipoReferenciaNuevo", "F" }, { "txtReferenciaNuevo", "NO-EXISTE-22" } }, FooterLink(c, "lnkAgregar"));
            // The message is accepted with either case of its first letter.
            Assert.Matches("[Dd]ocumento no existe", c.Html);
            // The total count shows no line was stored.
            Assert.Equal(before, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion")));
        }

        [Fact]
        public void ALetterOfInstructionsIsWrittenAndFound()
        {
            Scalar("DELETE FROM GT_Instrucciones WHERE Instruccion = 'Instrucción T22: descargar en el andén 3'");
            var c = new SiteClient(site);
            c.Get("/Formas/CartaInstrucciones.aspx");
            // Each dropdown is posted as its own event target so the next one is filled: entity
            // type, entity, then location.
            c.Post(new Dictionary<string, string> { { "cboTipoEntidad", "P" } }, "cboTipoEntidad");
            c.Post(new Dictionary<string, string> { { "cboEntidad", "9001" } }, "cboEntidad");
            c.Post(new Dictionary<string, string> { { "cboUbicacion", "9001" } }, "cboUbicacion");
            // chkEnviar is ticked by posting "on". The instruction is added through the footer's
            // Agregar link, which creates the letter.
            c.Post(new Dictionary<string, string> { { "cboTipo", "I" }, { "chkEnviar", "on" }, { "txtInstruccionNueva", "Instrucción T22: descargar en el andén 3" } },
                FooterLink(c, "lnkAgregar"));
            // The letter's id is reached through its new instruction.
            object letter = Scalar("SELECT i.IdCartaInstrucciones FROM GT_Instrucciones i WHERE i.Instruccion = 'Instrucción T22: descargar en el andén 3'");
            Assert.NotNull(letter);
            // The letter has to hold location 9001 and type I, and list the admin login among its
            // users.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_CartaInstrucciones c JOIN GT_UsuariosXCartaInstrucciones u ON u.IdCartaInstrucciones = c.IdCartaInstrucciones AND u.Login = 'admin' WHERE c.IdCartaInstrucciones = " + letter + " AND c.IdUbicacion = 9001 AND c.Tipo = 'I'")));
            // The letter's number is what ConsultarCI searches by.
            string number = Scalar("SELECT Numero FROM GT_CartaInstrucciones WHERE IdCartaInstrucciones = " + letter).ToString();

            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarCI.aspx");
            s.Post(new Dictionary<string, string> { { "txtNumero", number }, { "btnBuscar", "OK" } });
            Assert.Contains("Instrucción T22: descargar en el andén 3", System.Net.WebUtility.HtmlDecode(s.Html));
            // The result links back to the letter's edit page.
            Assert.Contains("CartaInstrucciones.aspx?IdCI=" + letter, s.Html);
        }

        // A browser of its own for the multipart post of a file (SiteClient posts forms url-encoded): raw bytes back.
        static byte[] Http(CookieContainer cookies, string url, byte[] body, string contentType)
        {
            // If the first answer is an error 500 page that contains one of
            // SiteClient.MonoAbortFailures, the request is sent once more with the same body. The
            // second answer is returned as it is.
            byte[] answer = HttpOnce(cookies, url, body, contentType);
            string text = Encoding.UTF8.GetString(answer);
            if (text.Contains("<title>Error 500</title>") && SiteClient.MonoAbortFailures.Any(text.Contains))
                answer = HttpOnce(cookies, url, body, contentType);
            return answer;
        }

        static byte[] HttpOnce(CookieContainer cookies, string url, byte[] body, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            // The shared container carries the session cookie from the sign-in request to later
            // requests.
            request.CookieContainer = cookies;
            // A null body makes a GET.
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse response; // an error page is read too: Http asks again when it is Mono's failure
            // GetResponse throws on error statuses. The filter takes the response carried by the
            // exception, so error pages come back as bytes too; failures with no response still
            // throw.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var memory = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(memory);
                return memory.ToArray();
            }
        }

        // the page's hidden fields and selected options, as a browser posts them
        static Dictionary<string, string> Form(string html)
        {
            var form = new Dictionary<string, string>();
            // Each hidden input's name and value are read by separate patterns. The value is
            // HTML-decoded because attribute values may contain entities. A later input with the
            // same name replaces an earlier one.
            foreach (Match m in Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>"))
                form[Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            return form;
        }

        /// <summary>
        /// Image bytes posted as the uploaded file; the test checks only what the site stores and
        /// returns for them.
        /// </summary>
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAADCAIAAAA7ljmRAAAAEElEQVR4nGM4IScHRww4OQD1xwwxB+utmQAAAABJRU5ErkJggg==");

        [Fact]
        public void AnImageAttachedToAnOrderIsKeptZippedAndItsPageOpens()
        {
            // Removes the file record and its stored binary from an earlier run, joined by GUID.
            Scalar("DELETE b, f FROM ST_AttachedFile f JOIN ST_BinaryFile b ON b.FileGUID = f.FileGUID WHERE f.FileName = 'sello-t22.png'");
            // Raw posts need the full unique names of the controls, which start with this prefix.
            const string P = "ctl00$ContentPlaceHolder1$";
            string page = site.BaseUrl + "/WEB/Forms/Pag_AttachFile.aspx?DocType=POR&Id=9001";
            var cookies = new CookieContainer();
            // Signs in through the automatic sign-in URL; the cookie container keeps the session
            // for every later request.
            Http(cookies, site.BaseUrl + "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            var form = Form(Encoding.UTF8.GetString(Http(cookies, page, null, null)));
            // Setting __EVENTTARGET to btnNew's unique name raises its postback, which shows the
            // new-file form.
            form["__EVENTTARGET"] = P + "btnNew";
            string html = Encoding.UTF8.GetString(Http(cookies, page, Encoding.UTF8.GetBytes(string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)))),
                "application/x-www-form-urlencoded"));
            // The form for a new file has to accept file uploads.
            Assert.Contains("multipart/form-data", html);

            form = Form(html);
            form[P + "ddlDocumentType"] = "12202";
            form[P + "txtDescription"] = "Sello T22";
            // Posting btnApply's name, even with an empty value, marks it as the button clicked.
            form[P + "btnApply"] = "";
            // Thirty-two hex digits make a boundary that does not appear in the posted data.
            string boundary = Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = t => { byte[] b = Encoding.UTF8.GetBytes(t); body.Write(b, 0, b.Length); };
            // Every form field becomes its own multipart section.
            foreach (var f in form)
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + P + "fuFile\"; filename=\"sello-t22.png\"\r\nContent-Type: image/png\r\n\r\n");
            body.Write(Png, 0, Png.Length);
            // The CRLF ends the file's bytes, and the trailing "--" closes the body.
            write("\r\n--" + boundary + "--\r\n");
            html = Encoding.UTF8.GetString(Http(cookies, page, body.ToArray(), "multipart/form-data; boundary=" + boundary));
            Assert.DoesNotContain("<title>Error 500</title>", html);

            // The GUID is found only if type, description, order and file name were all stored.
            // The cast gives null when no row is found.
            string guid = (string)Scalar("SELECT FileGUID FROM ST_AttachedFile WHERE FileName = 'sello-t22.png' AND DocumentType = 'POR' AND DocumentID = 9001 AND IdAttachmentType = 12202 AND Description = 'Sello T22'");
            Assert.NotNull(guid);
            // 504B0304 is the ZIP local file header signature, so the stored data is a zip
            // archive; the original content type is kept alongside it.
            Assert.Equal("504B0304", Scalar("SELECT HEX(LEFT(FileData, 4)) FROM ST_BinaryFile WHERE FileGUID = '" + guid + "' AND FileType = 'image/png'"));

            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_AttachFile.aspx?DocType=POR&Id=9001");
            Assert.Contains(">sello-t22.png</a>", c.Html);
            // The raw client is used because the download is binary.
            byte[] image = Http(cookies, site.BaseUrl + "/WEB/Forms/Pag_DownloadFile.aspx?GUID=" + guid, null, null);
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, image.Take(2).ToArray()); // the page keeps a PNG as its JPEG thumbnail
        }

        [Fact]
        public void APartsImagesAreListedAndShown()
        {
            var c = new SiteClient(site);
            // Tipo=3 with Id=901 lists the images of part 901.
            c.Get("/Forms/Imagenes.aspx?Tipo=3&Id=901");
            Assert.Contains("Vista frontal", c.Html);
            Assert.Contains("VisorImagenes.aspx?IdImagen=12201", c.Html);
            var cookies = new CookieContainer();
            // A separate signed-in raw client is used because SiteClient holds responses as text.
            Http(cookies, site.BaseUrl + "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            byte[] image = Http(cookies, site.BaseUrl + "/Forms/VisorImagenes.aspx?IdImagen=12201", null, null);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, image.Take(2).ToArray());
        }

        [Fact]
        public void AnOrderAndAShippingInstructionsLetterPrint()
        {
            // Printing an order adds one to its NumberOfPrints.
            long prints = Convert.ToInt64(Scalar("SELECT NumberOfPrints FROM ST_OrdenCompra WHERE IdOrden = 9001"));
            var c = new SiteClient(site);
            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=O&Id=9001");
            Assert.Equal(prints + 1, Convert.ToInt64(Scalar("SELECT NumberOfPrints FROM ST_OrdenCompra WHERE IdOrden = 9001")));
            // Both documents come back as PDFs, which start with %PDF.
            Assert.StartsWith("%PDF", c.Html);
            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=IE&Id=9001");
            Assert.StartsWith("%PDF", c.Html);
        }

        [Fact]
        public void AReleasePrintCarriesItsErpNumberTheOrdersIncotermAndTheSuppliersRfcAndZipCode()
        {
            // REL-10821 came with ERP transfer ERP-10821; its order OC-10821 is FCA, of PROV002 (PIN980202BB2, 25000)
            var c = new SiteClient(site);
            c.Get("/Formas/ImpresionDocumentos.aspx?Tipo=R&Id=10821");
            // The response starts with the PDF signature and also contains the report's fields as
            // name-tagged text, so each value can be matched.
            Assert.StartsWith("%PDF", c.Html);
            Assert.Contains("name=\"ERPTransferNumber\">ERP-10821<", c.Html);
            Assert.Contains("name=\"Incoterm\">FCA<", c.Html);
            Assert.Contains("name=\"SupplierTaxId\">PIN980202BB2<", c.Html);
            Assert.Contains("name=\"SupplierZipCode\">25000<", c.Html);
        }

        [Fact]
        public void TheDocumentManagerTakesATypeThenAnOrder()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_DocumentManager.aspx");
            c.Post(new Dictionary<string, string> { { "ddlDocType", "POR" } }, "ddlDocType");
            // Choosing the type alone must leave the message label empty.
            Assert.Equal("", Label(c, "lblMessage"));
            c.Post(new Dictionary<string, string> { { "acPurchaseOrder$txtAutoCompleteAdd", "OC-9002" }, { "acPurchaseOrder$hfdId", "9002" },
                { "acPurchaseOrder$hfdName", "OC-9002" }, { "__EVENTARGUMENT", "Select" } }, "ctl00$ContentPlaceHolder1$acPurchaseOrder");
            Assert.Equal("", Label(c, "lblMessage"));
            // The page keeps the chosen order's id in the hidden hdnIdDoc.
            Assert.Contains("hdnIdDoc\" value=\"9002\"", c.Html);
        }

        [Fact]
        public void TheProofSearchTakesEachFilter()
        {
            var s = new SiteClient(site);
            s.Get("/WEB/Forms/Pag_TransferProofSearch.aspx");
            // Each search starts from a fresh GET so earlier filters do not carry over. A quantity
            // range of 30 to 50 on part 902 keeps 35 and drops 20.
            s.Post(new Dictionary<string, string> { { "rblSearch", "D" }, { "txtQuantityInit", "30" }, { "txtQuantityEnd", "50" },
                { "acPart$txtAutoCompleteAdd", "MP-902" }, { "acPart$hfdId", "902" }, { "btnSearch", "OK" } });
            Assert.Contains(">35.0000<", s.Html);
            Assert.DoesNotContain(">20.0000<", s.Html);

            s.Get("/WEB/Forms/Pag_TransferProofSearch.aspx");
            // A folio prefix keeps only the proofs that start with it.
            s.Post(new Dictionary<string, string> { { "rblSearch", "D" }, { "txtFolio", "CTM-2403" }, { "btnSearch", "OK" } });
            Assert.Contains("CTM-2403-001", s.Html);
            Assert.DoesNotContain("CTM-2026-001", s.Html);

            s.Get("/WEB/Forms/Pag_TransferProofSearch.aspx");
            // With rblSearch C, the part filter keeps CTM-2026-001 and leaves out the other two
            // proofs.
            s.Post(new Dictionary<string, string> { { "rblSearch", "C" }, { "acPart$txtAutoCompleteAdd", "MP-901" }, { "acPart$hfdId", "901" }, { "btnSearch", "OK" } });
            Assert.Contains(">CTM-2026-001</a>", s.Html);
            Assert.DoesNotContain(">CTM-2026-002</a>", s.Html);
            Assert.DoesNotContain(">CTM-2403-001</a>", s.Html);
        }

        // A line of 3 of MP-902 typed on CTM-2403-001 (customer CL901, whose sales invoices carry part 902), ticked on
        // Pag_TransferProof and settled by Saldar: the 3 are taken from the invoices and the page gives its success message
        // (ST_SettleTransferProof returns TotalDetailTransfer, which TransferProofBLL.SettleDetails counts)
        [Fact]
        public void ALineSettledBySaldarTakesItsQuantityAndSaysSo()
        {
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pag_TransferProofDetail.aspx?IdTransferProof=2430");
            c.Post(new Dictionary<string, string> { { "ddlDestiny", "2" }, { "txtQuantity", "3" }, { "acPart$txtAutoCompleteAdd", "MP-902" },
                { "acPart$hfdId", "902" }, { "btnApply", "OK" } });
            // The new line's id is read from the redirect URL; it has to be present before
            // anything else.
            string line = Regex.Match(c.Url, "IdTransferProofDetail=(\\d+)").Groups[1].Value;
            Assert.NotEqual("", line);
            try
            {
                c.Get("/WEB/Forms/Pag_TransferProof.aspx?IdTransferProof=2430");
                // Finds the name of the settle checkbox in the row whose id label follows it with
                // this line's id, so only the line just added is ticked.
                string box = Regex.Match(c.Html, "name=\"([^\"]*\\$cbSettle)\"[^>]*>\\s*<span[^>]*>" + line + "<").Groups[1].Value;
                Assert.NotEqual("", box);
                c.Post(new Dictionary<string, string> { { box, "on" }, { "btnSaldar", "Saldar" } });
                // The settled rows of the line have to add up to the 3 typed. COALESCE gives 0
                // when no row was made.
                Assert.Equal(3m, Convert.ToDecimal(Scalar("SELECT COALESCE(SUM(SettledQuantity), 0) FROM ST_TransferProofSettling WHERE IdTransferProofDetail = " + line)));
                Assert.Equal("Se liquidaron los detalles seleccionados.", Label(c, "lblMessage"));
            }
            finally
            {
                // The settling rows are deleted before their line.
                Scalar("DELETE FROM ST_TransferProofSettling WHERE IdTransferProofDetail = " + line + "; DELETE FROM ST_TransferProofDetail WHERE IdTransferProofDetail = " + line);
            }
        }

        [Fact]
        public void AnInstructionEditedOnItsLetterIsStoredAndThePageAnswers()
        {
            Scalar("DELETE FROM GT_Instrucciones WHERE IdCartaInstrucciones = 12202 AND Instruccion LIKE 'Instruccion T22%'");
            // The letter's mails are counted before, so the add and the edit can be counted after.
            long mails = System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM MensajeCorreo WHERE Modulo = 'CI' AND IdDocumento = '12202'"));
            var c = new SiteClient(site);
            c.Get("/Formas/CartaInstrucciones.aspx?IdCI=12202");
            c.Post(new Dictionary<string, string> { { "txtInstruccionNueva", "Instruccion T22 por editar" } }, FooterLink(c, "lnkAgregar"));
            object id = Scalar("SELECT IdInstruccion FROM GT_Instrucciones WHERE IdCartaInstrucciones = 12202 AND Instruccion = 'Instruccion T22 por editar'");
            Assert.NotNull(id);
            // The tempered pattern matches a single table row that contains the new text;
            // Singleline lets it span line breaks.
            string row = Regex.Match(c.Html, "<tr>(?:(?!</tr>).)*Instruccion T22 por editar(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
            // The edit link is taken from that row only, in either quote form.
            string edit = Regex.Match(row, "__doPostBack\\((?:&#39;|')([^&']*\\$lnkEditar)").Groups[1].Value;
            c.Post(new Dictionary<string, string>(), edit);
            // In edit mode the row shows an update link, which posts the new text.
            string update = Regex.Match(c.Html, "__doPostBack\\((?:&#39;|')([^&']*\\$lnkActualizar)").Groups[1].Value;
            c.Post(new Dictionary<string, string> { { "txtInstruccion", "Instruccion T22 editada: revisar sellos" } }, update); // no 500 (SiteClient)
            Assert.Equal("Instruccion T22 editada: revisar sellos", Scalar("SELECT Instruccion FROM GT_Instrucciones WHERE IdInstruccion = " + id));
            Assert.Contains("Instruccion T22 editada: revisar sellos", c.Html);
            Assert.Contains("Aceros del Norte", System.Net.WebUtility.HtmlDecode(c.Html)); // the letter is still shown
            // the letter's notification was sent for the edit too (the add and the edit)
            Assert.Equal(mails + 2, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM MensajeCorreo WHERE Modulo = 'CI' AND IdDocumento = '12202'")));
            // Removes the edited instruction.
            Scalar("DELETE FROM GT_Instrucciones WHERE IdInstruccion = " + id);
        }

        [Fact]
        public void AMultiLineBoxHoldsNoIndentation()
        {
            var c = new SiteClient(site);
            c.Get("/Formas/CartaInstrucciones.aspx?IdCI=12202");
            // The textarea has to hold only the newline that follows its opening tag, which HTML
            // drops. A tab after it would become part of the box's content.
            Assert.Matches("<textarea[^>]*txtInstruccionNueva\"[^>]*>\r?\n</textarea>", c.Html);
            Assert.DoesNotMatch("<textarea[^>]*>\r?\n\t", c.Html);
            // The same check on a second page's remarks box.
            c.Get("/WEB/Forms/Pag_MaxMinConfirmation.aspx?Id=9101");
            Assert.Matches("<textarea[^>]*txtAuthorizeRejectRemarks\"[^>]*>\r?\n</textarea>", c.Html);
            Assert.DoesNotMatch("<textarea[^>]*>\r?\n\t", c.Html);
        }

        // A progress line that refers to a pedimento by its reference (REF-1310) or to a certificate of origin (CO-54500) is stored with that document and shown.
        [Fact]
        public void APedimentoOrACertificateOfOriginIsAProgressReference()
        {
            // Removes the progress lines of an earlier run.
            Scalar("DELETE FROM GT_AvancesXInstruccion WHERE Nota LIKE 'Avance T22 PP/CO%'");
            var c = new SiteClient(site);
            c.Get("/Formas/RegistrarAvancesCI.aspx?IdInstruccion=12202");
            // A PP reference is typed as the pedimento's reference and stored as id 1310.
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "20" }, { "txtNotaNueva", "Avance T22 PP/CO pedimento" },
                { "cboTipoReferenciaNuevo", "PP" }, { "txtReferenciaNuevo", "REF-1310" } }, FooterLink(c, "lnkAgregar"));
            // A CO reference is typed as the certificate's number and stored as id 54500.
            c.Post(new Dictionary<string, string> { { "txtAvanceNuevo", "30" }, { "txtNotaNueva", "Avance T22 PP/CO certificado" },
                { "cboTipoReferenciaNuevo", "CO" }, { "txtReferenciaNuevo", "CO-54500" } }, FooterLink(c, "lnkAgregar"));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion WHERE IdInstruccion = 12202 AND Nota = 'Avance T22 PP/CO pedimento' AND TipoReferencia = 'PP' AND IdReferencia = 1310")));
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM GT_AvancesXInstruccion WHERE IdInstruccion = 12202 AND Nota = 'Avance T22 PP/CO certificado' AND TipoReferencia = 'CO' AND IdReferencia = 54500")));
            Assert.DoesNotMatch("[Dd]ocumento no existe", c.Html);
            Assert.Contains("REF-1310", c.Html);
            Assert.Contains("CO-54500", c.Html);
        }

        [Fact]
        public void CerrarClosesAGeneratedInstruction()
        {
            // Sets instruction 12202 to status N so the close can be seen.
            Scalar("UPDATE GT_Instrucciones SET Estatus = 'N' WHERE IdInstruccion = 12202");
            var s = new SiteClient(site);
            s.Get("/Formas/ConsultarCI.aspx");
            // Searches by letter 12201's number.
            s.Post(new Dictionary<string, string> { { "txtNumero", Scalar("SELECT Numero FROM GT_CartaInstrucciones WHERE IdCartaInstrucciones = 12201").ToString() }, { "btnBuscar", "Buscar" } });
            // Decoding lets the accented text match and turns &#39; into a plain quote, which the
            // close link's pattern expects.
            string html = System.Net.WebUtility.HtmlDecode(s.Html);
            // Starts after the grid of generated instructions at the row's text, so the first
            // close link found is that row's. The row's comment names both of its lists.
            string row = html.Substring(html.IndexOf("Separar las tapas dañadas", html.IndexOf("grdInstruccionesGeneradas"))); // received and generated
            s.Post(new Dictionary<string, string>(), Regex.Match(row, "__doPostBack\\('([^']*lnkCerrar)'").Groups[1].Value);
            // Only 12202 is closed; 12201 keeps status P.
            Assert.Equal("C", Scalar("SELECT Estatus FROM GT_Instrucciones WHERE IdInstruccion = 12202"));
            Assert.Equal("P", Scalar("SELECT Estatus FROM GT_Instrucciones WHERE IdInstruccion = 12201"));
        }

        [Fact]
        public void TwoPdfsDigitalizedOneAfterAnotherEachGetTheirEDocument()
        {
            // In LIKE, the underscore matches one character, so both digital-t22-1.pdf and
            // digital-t22-2.pdf are counted.
            const string Where = "FileName LIKE 'digital-t22-_.pdf' AND DocumentType = 'POR' AND DocumentID = 9001";
            // the VUCEM stand-in (stubs/VucemServer, started here) at the rows scripts/start.sh loads from db/seed-external.sql
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The server runs on a background thread so it does not keep the test process alive.
            new System.Threading.Thread(() => Vucem.Server.Program.Main(new[] { "--port", port.ToString() })) { IsBackground = true }.Start();
            // Both service rows are pointed at the local server; ON DUPLICATE KEY UPDATE replaces
            // a URL that is already there.
            foreach (string name in new[] { "registroDigitalizarDocumento", "consultaDigitalizarDocumento" })
                Scalar("INSERT INTO WebServiceExternal (Name, URL) VALUES ('" + name + "', 'http://127.0.0.1:" + port
                    + "/VUCEM/DigitalizarDocumentoService') ON DUPLICATE KEY UPDATE URL = VALUES(URL)");
            const string P = "ctl00$ContentPlaceHolder1$";
            string page = site.BaseUrl + "/WEB/Forms/Pag_AttachFile.aspx?DocType=POR&Id=9001";
            var cookies = new CookieContainer();
            Http(cookies, site.BaseUrl + "/WEB/Public/SignIn.aspx?company=1&login=admin&hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9&auto=true", null, null);
            for (int n = 1; n <= 2; n++)
            {
                // attached through Pag_AttachFile: the first as "Orden de compra firmada" (12201), the second as "Imagen" (12202)
                var form = Form(Encoding.UTF8.GetString(Http(cookies, page, null, null)));
                form["__EVENTTARGET"] = P + "btnNew";
                // btnNew is posted to get the upload form, whose hidden fields are sent with the
                // file.
                form = Form(Encoding.UTF8.GetString(Http(cookies, page, Encoding.UTF8.GetBytes(string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)))),
                    "application/x-www-form-urlencoded")));
                form[P + "ddlDocumentType"] = n == 1 ? "12201" : "12202";
                form[P + "txtDescription"] = "Digital T22 " + n;
                form[P + "btnApply"] = "";
                string boundary = Guid.NewGuid().ToString("N");
                var body = new MemoryStream();
                Action<string> write = t => { byte[] b = Encoding.UTF8.GetBytes(t); body.Write(b, 0, b.Length); };
                foreach (var f in form)
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + P + "fuFile\"; filename=\"digital-t22-" + n + ".pdf\"\r\nContent-Type: application/pdf\r\n\r\n");
                // A small PDF whose text differs by n, so the two files differ.
                write("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n% T22 file " + n + "\ntrailer << /Root 1 0 R >>\n%%EOF\n");
                write("\r\n--" + boundary + "--\r\n");
                // The answer is not read; the stored row below shows whether the upload worked.
                Http(cookies, page, body.ToArray(), "multipart/form-data; boundary=" + boundary);
                string guid = (string)Scalar("SELECT FileGUID FROM ST_AttachedFile WHERE FileName = 'digital-t22-" + n + ".pdf' AND DocumentType = 'POR' AND DocumentID = 9001");
                Assert.NotNull(guid);

                // the document manager: OC-9001, the file ticked, Digitalizar
                var c = new SiteClient(site);
                c.Get("/WEB/Forms/Pag_DocumentManager.aspx?DocType=POR&Id=9001");
                c.Post(new Dictionary<string, string> { { "acPurchaseOrder$txtAutoCompleteAdd", "OC-9001" }, { "acPurchaseOrder$hfdId", "9001" },
                    { "acPurchaseOrder$hfdName", "OC-9001" }, { "__EVENTARGUMENT", "Select" } }, "ctl00$ContentPlaceHolder1$acPurchaseOrder");
                // The hidden field holding this file's GUID gives its row's name prefix; adding
                // $cbSelect gives the row's checkbox.
                Match hidden = Regex.Match(c.Html, "name=\"([^\"]*)\\$hdnGUID\" value=\"" + guid + "\"");
                Assert.True(hidden.Success, "the file " + n + " is not listed");
                var watch = System.Diagnostics.Stopwatch.StartNew();
                c.Post(new Dictionary<string, string> { { hidden.Groups[1].Value + "$cbSelect", "on" }, { "btnDigitalizar", "Digitalizar" } });
                // Digitalizar has to answer within 40 seconds.
                Assert.True(watch.Elapsed.TotalSeconds < 40, "Digitalizar of file " + n + " took " + (int)watch.Elapsed.TotalSeconds + " s");
                // The lazy match reads the message label's content, line breaks included.
                string said = Regex.Match(c.Html, "id=\"[^\"]*lblVUCEMMessages\"[^>]*>(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;
                Assert.DoesNotContain("timed out", said);
                // The eDocument is read only once the file is marked digitalized
                // (StatusDigitalization = 1) and has an operation number.
                string eDocument = (string)Scalar("SELECT eDocument FROM ST_AttachedFile WHERE FileGUID = '" + guid + "' AND StatusDigitalization = 1 AND NumeroOperacion IS NOT NULL");
                Assert.False(string.IsNullOrEmpty(eDocument), "file " + n + " got no eDocument: " + said);
                Assert.Contains(eDocument, said); // "Se obtuvo el documento electrónico: ..."
            }
            // The two files matched by Where have to hold two different eDocuments, one each.
            Assert.Equal(2L, System.Convert.ToInt64(Scalar("SELECT COUNT(DISTINCT eDocument) FROM ST_AttachedFile WHERE " + Where)));
        }
    }
}
