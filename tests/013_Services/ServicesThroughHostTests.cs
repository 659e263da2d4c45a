// The web services and handlers through the running site, called as their callers call them: a partner posts its
// document by SOAP without a sign-in (ExchangeRate), the pages' browser calls the lookups and autocompletes by JSON
// (Catalogos, Supplier) and opens the handlers' images (BarCode, HandlerImage).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Brimelor.Shared.Tools;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Services
{
    /// <summary>
    /// The collection shares one SiteFixture, which supplies the running site's base address and
    /// the database connection string. xUnit runs the tests of one collection one after another, so
    /// the rows the tests change are not touched by another test of the collection at the same
    /// time.
    /// </summary>
    [Collection("Site")]
    public class ServicesThroughHostTests
    {
        const string Hash = "C0E5E3321B1E3E94CF7032628AF10C829EAF7F64"; // the seeded user's password hash (seed.sql)
        readonly SiteFixture site;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty cookie jar.
        /// A test that calls SignIn keeps that session cookie for all its later requests.
        /// </summary>
        readonly CookieContainer cookies = new CookieContainer();

        public ServicesThroughHostTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection for each statement and returns the first column of the first row,
        /// or null when no row comes back. The tests also send their INSERT and DELETE statements
        /// through it and ignore the result.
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
        /// Sends a GET when body is null and a UTF-8 POST otherwise, so contentType and soapAction
        /// only matter for a POST. The raw bytes and the content type come back as out values so
        /// that image handlers can be checked. The returned text is the same bytes decoded as
        /// UTF-8.
        /// </summary>
        string Send(string path, string contentType, string body, out string type, out byte[] bytes, string soapAction = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + path);
            request.CookieContainer = cookies;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                // Callers pass the SOAPAction value already wrapped in quotes.
                if (soapAction != null) request.Headers.Add("SOAPAction", soapAction);
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                bytes = ms.ToArray();
                type = response.ContentType;
                // The body is read before this check so that a failing status reports its error
                // page text in the message.
                Assert.True(response.StatusCode == HttpStatusCode.OK, path + ": " + (int)response.StatusCode + " " + Encoding.UTF8.GetString(bytes));
                return Encoding.UTF8.GetString(bytes);
            }
        }

        /// <summary>
        /// Signs in by a GET on the sign-in page with the company, login, hash and auto flag in the
        /// query string. The returned text is not used; what matters is the session cookie left in
        /// cookies for the JSON and handler calls that follow.
        /// </summary>
        string SignIn()
        {
            string type; byte[] bytes;
            return Send("/WEB/Public/SignIn.aspx?company=1&login=admin&hash=" + Hash + "&auto=true", null, null, out type, out bytes);
        }

        string Json(string path, string body)
        {
            string type; byte[] bytes;
            return Send(path, "application/json; charset=utf-8", body, out type, out bytes);
        }

        /// <summary>
        /// Builds one SOAP 1.1 call that carries two rates: USD to MXN at the given rate, and QQQ
        /// to MXN at 1. Only the password varies between calls. The SOAPAction is the service
        /// namespace followed by "/UpdateExchangeRate".
        /// </summary>
        string UpdateExchangeRate(string rate, string password)
        {
            const string ns = "urn:brimelor:BELVIREL.WS.ExchangeRate";
            string type; byte[] bytes;
            return Send("/Servicios/ExchangeRate.asmx", "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<UpdateExchangeRate xmlns=\"" + ns + "\"><XmlERDocument><root xmlns=\"\"><ExchangeRates>"
                + "<ExchangeRate><TipoCambioOrigen>USD</TipoCambioOrigen><TipoCambioDestino>MXN</TipoCambioDestino><TipoCambio>" + rate + "</TipoCambio></ExchangeRate>"
                + "<ExchangeRate><TipoCambioOrigen>QQQ</TipoCambioOrigen><TipoCambioDestino>MXN</TipoCambioDestino><TipoCambio>1</TipoCambio></ExchangeRate>"
                + "</ExchangeRates></root></XmlERDocument><Login>admin</Login><Password>" + password + "</Password><mails></mails></UpdateExchangeRate>"
                + "</soap:Body></soap:Envelope>", out type, out bytes, "\"" + ns + "/UpdateExchangeRate\"");
        }

        [Fact]
        public void APartnersExchangeRatesAreStoredWithoutASignIn()
        {
            // Reads the newest USD-to-MXN rate whose start date is the database's current date,
            // taking the highest IdTipoCambio when there are several. Both currencies are found in
            // catalogue domain 2 by StringVar2. The value is null when no rate of the day exists
            // yet.
            const string today = "SELECT TipoDeCambio FROM TipoCambio WHERE IdMonedaOrigen = (SELECT IdCatalogo FROM GT_CATALOGOS WHERE IdDominio = 2 AND StringVar2 = 'USD' LIMIT 1)"
                + " AND IdMonedaDestino = (SELECT IdCatalogo FROM GT_CATALOGOS WHERE IdDominio = 2 AND StringVar2 = 'MXN' LIMIT 1) AND DATE(FechaInicial) = CURDATE() ORDER BY IdTipoCambio DESC LIMIT 1";
            object before = Scalar(today);
            Assert.Contains("<Result>No autorizado</Result>", UpdateExchangeRate("19.5", "wrong")); // the service's own refusal
            // The refused call must leave the rate of the day as it was; this holds even when that
            // value is null.
            Assert.Equal(before, Scalar(today));

            string answer = UpdateExchangeRate("18.25", Hash); // a new rate of the day, and a currency the catalogue lacks
            // The stored value is converted to decimal so that 18.25 compares exactly, whatever
            // numeric type the column returns.
            Assert.Equal(18.25m, Convert.ToDecimal(Scalar(today)));
            // The unknown currency is echoed back in the answer rather than stored.
            Assert.Contains("<TipoCambioOrigen>QQQ</TipoCambioOrigen>", answer);
            Assert.Contains("<LogText>", answer);

            Assert.Contains("<LogText>Updated</LogText>", UpdateExchangeRate("18.75", Hash)); // sent again the same day: updated
            Assert.Equal(18.75m, Convert.ToDecimal(Scalar(today)));
        }

        /// <summary>
        /// Posts a parameterless lookup carrying only lowercase login, password and mails elements.
        /// The method name is used both as the body element and as the SOAPAction suffix.
        /// </summary>
        string Lookup(string method, string password)
        {
            const string ns = "urn:brimelor:BELVIREL.WS.Suppliers_ActiveCompanies";
            string type; byte[] bytes;
            return Send("/Servicios/Suppliers_ActiveCompanies.asmx", "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + " xmlns=\"" + ns + "\"><login>admin</login><password>" + password + "</password><mails></mails></" + method + ">"
                + "</soap:Body></soap:Envelope>", out type, out bytes, "\"" + ns + "/" + method + "\"");
        }

        [Fact]
        public void APartnerListsTheActiveCompaniesAndSuppliersWithoutASignIn()
        {
            // a wrong password gets the service's own refusal (asked first: a session that passed keeps its sign-in)
            Assert.Contains("<Result>No autorizado</Result>", Lookup("GetActiveSuppliers", "wrong"));
            // The company list must hold ST001 with its exact name and RFC in one ActiveCompany
            // element.
            string companies = Lookup("GetActiveCompanies", Hash);
            Assert.Contains("<ActiveCompany><NumeroCorporativo>ST001</NumeroCorporativo><RazonSocial>SupplyTrack Demo, S.A. de C.V.</RazonSocial><RFC>SDE010101AB1</RFC></ActiveCompany>", companies);
            string suppliers = Lookup("GetActiveSuppliers", Hash);
            Assert.Contains("<NumeroCorporativo>PROV001</NumeroCorporativo><RazonSocial>Aceros del Norte, S.A. de C.V.</RazonSocial><NombreCorto>Aceros Norte</NombreCorto><RFC>ANO990101AA1</RFC>", suppliers);
            // The supplier list must not include the company's own number.
            Assert.DoesNotContain("ST001", suppliers);
        }

        /// <summary>
        /// Wraps any body in a SOAP envelope. Unlike the helpers above, the caller supplies the
        /// complete SOAPAction (without quotes) and the namespaced body.
        /// </summary>
        string Soap(string path, string soapAction, string body)
        {
            string type; byte[] bytes;
            return Send(path, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>", out type, out bytes, "\"" + soapAction + "\"");
        }

        /// <summary>
        /// Builds one location of company MTY01 for the given supplier number. The description is
        /// "Patio" plus that number, and type is sent as the Tipo value.
        /// </summary>
        static string SupplierLocation(string supplier, string type) =>
            "<Ubicacion><Compania>MTY01</Compania><Numero>" + supplier + "</Numero><TipoProveedor>P</TipoProveedor><Descripcion>Patio " + supplier
            + "</Descripcion><Direccion>Av. Norte 10</Direccion><Isopais>MEX</Isopais><Isoestado>Nuevo León</Isoestado><Isociudad>Monterrey</Isociudad>"
            + "<Codigopostal>64000</Codigopostal><Activo>1</Activo><Tipo>" + type + "</Tipo></Ubicacion>";

        [Fact]
        public void APartnersSupplierLocationsKeepTheLocationTypesSent()
        {
            const string ns = "urn:brimelor:BELVIREL.WS.DataTransfer";
            // Here the SOAPAction is the bare namespace, while each parameter element names the
            // DataTransfer namespace itself. The locations are sent with Tipo 9 for PROV001 and
            // Tipo 6 for PROV002.
            string answer = Soap("/Servicios/SupplierLocation.asmx", "urn:brimelor:BELVIREL.WS",
                "<xmlDoc xmlns=\"" + ns + "\"><Root xmlns=\"\"><Details>" + SupplierLocation("PROV001", "9") + SupplierLocation("PROV002", "6") + "</Details></Root></xmlDoc>"
                + "<login xmlns=\"" + ns + "\">admin</login><password xmlns=\"" + ns + "\">" + Hash + "</password><mails xmlns=\"" + ns + "\"></mails>");
            Assert.Contains("<Result>OK</Result>", answer);
            // Gives the catalogue name of a stored location's type; each caller appends the
            // location number and the owning entity.
            const string type = "SELECT c.Name FROM GT_UBICACIONES u JOIN GT_CATALOGOS c ON c.IdCatalogo = u.IdTipoUbicacion WHERE u.NumeroUbicacion = ";
            // The location sent with Tipo 9 for PROV001 (entity 9001) must read back as "SUPPLIER
            // LOCATION", and the one sent with Tipo 6 for PROV002 (entity 9002) as "CLIENT
            // LOCATION".
            Assert.Equal("SUPPLIER LOCATION", Scalar(type + "'PROV001' AND u.IdEntidad = 9001"));
            Assert.Equal("CLIENT LOCATION", Scalar(type + "'PROV002' AND u.IdEntidad = 9002"));
        }

        [Fact]
        public void TheTransactionStatusServiceLinksReleasesAndInvoicesAndAnswersTransactionsAndDocuments()
        {
            const string ns = "urn:brimelor:MLD.WS.TransactionStatus";
            // The authcode is a query string of credentials, entity and company site, encrypted by
            // SharedCryptography with the key "StPublic".
            string auth = SharedCryptography.EncryptString("Login=admin&Password=supplytrack&IdEntityLogin=1&IdCompanySite=1", "StPublic");
            string releases = Soap("/Servicios/TransactionStatus2.asmx", ns + "/ReleaseLevelDetails", "<ReleaseLevelDetails xmlns=\"" + ns + "\"><authcode>" + auth
                + "</authcode><idOrderDetail>53400</idOrderDetail><Culture>es-MX</Culture></ReleaseLevelDetails>");
            // Order detail 53400 must come back as release 53400 linked to invoice 53403. The
            // "%3d" check is the URL-encoded "=", so the answer holds a link whose query carries
            // IdFactura=53403.
            Assert.Contains("<IdRelease>53400</IdRelease>", releases);
            Assert.Contains("<IdInvoice>53403</IdInvoice>", releases);
            Assert.Contains("IdFactura%3d53403", releases);

            // Filters transactions by company ST001 with its tax id, supplier PROV002 and purchase
            // order OC-9002. The credentials travel in the body, not as an authcode.
            string transactions = Soap("/Servicios/TransactionStatus2.asmx", ns + "/getTransactions", "<getTransactions xmlns=\"" + ns + "\"><XMLFilters><Transactions xmlns=\"\">"
                + "<Companies><Company><CompanyNumber>ST001</CompanyNumber><TAXID>SDE010101AB1</TAXID><SupplierNumber>PROV002</SupplierNumber></Company></Companies>"
                + "<Transaction><PurchaseOrder><PurchaseOrderNumber>OC-9002</PurchaseOrderNumber></PurchaseOrder></Transaction></Transactions></XMLFilters>"
                + "<idCompanySite>1</idCompanySite><idCompany>1</idCompany><Login>admin</Login><password>" + Hash + "</password></getTransactions>");
            Assert.Contains("<TypeOfTransport>TRUCK</TypeOfTransport><BLMaster>BL-9002</BLMaster>", transactions);

            string document = Soap("/Servicios/TransactionStatus2.asmx", ns + "/getTransactionStatusDocument", "<getTransactionStatusDocument xmlns=\"" + ns
                + "\"><idDocument>10821</idDocument><TypeDocument>PurchaseOrder</TypeDocument><culture>es-MX</culture></getTransactionStatusDocument>");
            // In es-MX the document type attribute reads as the Spanish "Orden de compra"; the
            // order's number and its release REL-10821 must both appear.
            Assert.Contains("TypeDocument=\"Orden de compra\" Type=\"\" Number=\"OC-10821\"", document);
            Assert.Contains("Number=\"REL-10821\"", document);
            Assert.DoesNotContain("<Message>Error", document);
            // The same call in en-US for order 1911. The expected node is an invoice, so the
            // document tree must reach beyond the order itself.
            string order1911 = Soap("/Servicios/TransactionStatus2.asmx", ns + "/getTransactionStatusDocument", "<getTransactionStatusDocument xmlns=\"" + ns
                + "\"><idDocument>1911</idDocument><TypeDocument>PurchaseOrder</TypeDocument><culture>en-US</culture></getTransactionStatusDocument>");
            Assert.Contains("TypeDocument=\"Invoice\" Type=\"\" Number=\"AN-1911\"", order1911); // its supplier's location UBPROV001 (#218 item 5)
            Assert.DoesNotContain("<Message>Error", order1911);
        }

        [Fact]
        public void TheCountryAndStateLookupsAnswerTheirJsonCalls()
        {
            SignIn();
            // The "value" string is itself JSON ({"Value":"Méx"}), so it is escaped twice. The
            // answer must pair country ID 193 with "México".
            string countries = Json("/Reportes/Autocomplete/Catalogos.asmx/GetListCountry", "{\"value\":\"{\\\"Value\\\":\\\"Méx\\\"}\"}");
            Assert.Contains("\"ID\":193,\"Value\":\"México\"", countries);
            // States are searched by the prefix "Nuevo".
            string states = Json("/Reportes/Autocomplete/Catalogos.asmx/GetListState", "{\"value\":\"{\\\"Value\\\":\\\"Nuevo\\\"}\"}");
            Assert.Contains("\"Value\":\"Nuevo León\"", states);
        }

        [Fact]
        public void TheSupplierAutocompleteFindsBySupplierNameAndRfc()
        {
            SignIn();
            // Unlike the catalogue lookups, the supplier search takes a plain string. A partial
            // RFC must find the supplier, listed as number, name and full RFC joined by " - ".
            string found = Json("/Reportes/Autocomplete/Supplier.asmx/GetListSupplierWithRFC", "{\"value\":\"ANO990101\"}");
            Assert.Contains("\"Value\":\"PROV001 - Aceros del Norte, S.A. de C.V. - ANO990101AA1\"", found);
            // A search with no match must answer an empty list inside the "d" wrapper that JSON
            // ASMX calls return.
            Assert.Equal("{\"d\":[]}", Json("/Reportes/Autocomplete/Supplier.asmx/GetListSupplierWithRFC", "{\"value\":\"no such supplier\"}"));
        }

        [Fact]
        public void TheMilestoneServiceAnswersFromTheDocumentsOwnEvent()
        {
            SignIn(); // import pedimento 603 raises MEXIMEXFD; linked to milestone config 1 it answers "Exist", an unrelated event linked does not
            const string call = "{\"DocType\":\"ImportDossier\",\"idDocument\":603}";
            // The event with the lowest EventCode is linked to milestone config 1 in the second
            // half of the test as the unrelated event.
            int first = Convert.ToInt32(Scalar("SELECT IdBusinessEvent FROM ST_BusinessEvent ORDER BY EventCode LIMIT 1"));
            // The test event is inserted before the try, and the finally block removes it.
            Scalar("INSERT INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode) VALUES (99601, 'TestEvent', 'Pedimento de importación', 1, 'MEXIMEXFD')");
            try
            {
                Scalar("INSERT INTO ST_BusinessEventXMilestoneConfig (IdBusinessEvent, IdMilestoneConfig, Active) VALUES (99601, 1, 1)");
                // With the event of code MEXIMEXFD linked to config 1, the service answers
                // "Exist".
                Assert.Equal("{\"d\":\"Exist\"}", Json("/Servicios/WSEvents.asmx/SelectMilestoneConfigByBusinessEvent", call));
                Scalar("DELETE FROM ST_BusinessEventXMilestoneConfig WHERE IdBusinessEvent = 99601");
                // The test event's link is removed first, so only the unrelated event is linked to
                // config 1 when the empty answer is checked.
                Scalar("INSERT INTO ST_BusinessEventXMilestoneConfig (IdBusinessEvent, IdMilestoneConfig, Active) VALUES (" + first + ", 1, 1)");
                Assert.Equal("{\"d\":\"\"}", Json("/Servicios/WSEvents.asmx/SelectMilestoneConfigByBusinessEvent", call));
            }
            finally
            {
                // The link rows go before the event row they refer to. Only the two links to
                // config 1 made here are removed.
                Scalar("DELETE FROM ST_BusinessEventXMilestoneConfig WHERE IdMilestoneConfig = 1 AND IdBusinessEvent IN (99601, " + first + ")");
                Scalar("DELETE FROM ST_BusinessEvent WHERE IdBusinessEvent = 99601");
            }
        }

        /// <summary>
        /// Builds one package of PROV001 for company 1 with fixed sizes and weights. The setting
        /// number is also sent as the capacity, so 9771 has capacity 9771.
        /// </summary>
        static string Package(string part, int setting) =>
            "<package><Company>1</Company><PartModel>" + part + "</PartModel><Type>1</Type><SupplierCustomer>PROV001</SupplierCustomer><packageType>CJ</packageType>"
            + "<useType>R</useType><Length>40</Length><width>30</width><height>20</height><unitWeight>0.5</unitWeight><packageWeight>1.2</packageWeight>"
            + "<Capacity>" + setting + "</Capacity><active>true</active><Level>1</Level><SettingNumber>" + setting + "</SettingNumber><Log/></package>";

        [Fact]
        public void APartnersTwoPackagesOfASupplierAreBothStored()
        {
            const string ns = "urn:brimelor:BELVIREL.WS.Empaque";
            Scalar("DELETE FROM ST_PackageSettings WHERE SettingNumber IN (9771, 9772)"); // new packages, not the update of a run before;
            // parts of PROV001 whose packages no other test packs by
            string answer = Soap("/Servicios/Empaque.asmx", ns + "/Package", "<Package xmlns=\"" + ns + "\"><XMLdoc><Root xmlns=\"\"><elemento>"
                + Package("P54700-BUJE", 9771) + Package("P55200-BRIDA", 9772) + "</elemento></Root></XMLdoc><login>admin</login><password>" + Hash + "</password><mails></mails></Package>");
            Assert.Contains("<Message>OK</Message>", answer);
            // Each package is stored against supplier entity 9001. The IdPart values (54700,
            // 55200) are the numbers in the part names sent.
            Assert.Equal(54700, Convert.ToInt32(Scalar("SELECT IdPart FROM ST_PackageSettings WHERE SettingNumber = 9771 AND IdSupplier = 9001")));
            Assert.Equal(55200, Convert.ToInt32(Scalar("SELECT IdPart FROM ST_PackageSettings WHERE SettingNumber = 9772 AND IdSupplier = 9001")));
        }

        [Fact]
        public void APartnersPackageIsStoredForTheCompanyThatHasASecondCompanyEntityUnderIt()
        {
            const string ns = "urn:brimelor:BELVIREL.WS.Empaque";
            // Removes leftovers of an earlier run, so the package is inserted and the extra entity
            // can be inserted again.
            Scalar("DELETE FROM ST_PackageSettings WHERE SettingNumber = 9773");
            // a second company-type entity under the company (1), numbered before its ST001
            Scalar("DELETE FROM GT_ENTIDADES WHERE IdEntidad = 99404");
            // Entity 99404 has type C and parent 1. Its number H4ENT01 sorts before ST001.
            Scalar("INSERT INTO GT_ENTIDADES (IdEntidad, NumeroEntidad, Tipo, RazonSocial, NombreCorto, IdEntidadP, Activo) VALUES (99404, 'H4ENT01', 'C', 'Planta H4, S.A. de C.V.', 'Planta H4', 1, 1)");
            try
            {
                string answer = Soap("/Servicios/Empaque.asmx", ns + "/Package", "<Package xmlns=\"" + ns + "\"><XMLdoc><Root xmlns=\"\"><elemento>"
                    + Package("P54700-BUJE", 9773) + "</elemento></Root></XMLdoc><login>admin</login><password>" + Hash + "</password><mails></mails></Package>");
                Assert.Contains("<Message>OK</Message>", answer);
                // The package must still be stored for supplier entity 9001 while the second
                // company-type entity exists.
                Assert.Equal(54700, Convert.ToInt32(Scalar("SELECT IdPart FROM ST_PackageSettings WHERE SettingNumber = 9773 AND IdSupplier = 9001")));
            }
            finally
            {
                // Both the extra entity and the stored package are removed even when an assertion
                // fails.
                Scalar("DELETE FROM GT_ENTIDADES WHERE IdEntidad = 99404");
                Scalar("DELETE FROM ST_PackageSettings WHERE SettingNumber = 9773");
            }
        }

        /// <summary>
        /// Posts one sales invoice with the given folio and issuing location. It has a single
        /// concept of 2 pieces at 50.00, so the amount is 100.00, and a 0.16 tax gives a total of
        /// 116.00. It returns the text of TransferSellInvoiceResult, or an empty string when the
        /// answer has no such element.
        /// </summary>
        string SellInvoice(string folio, string location)
        {
            const string ns = "urn:brimelor:MLD.WS.InvoiceFromKentico";
            var des = new SupplyTrack.Objects.Encryption64(); // the portal's login, password and company number, encrypted with the site's public key
            string answer = Soap("/Servicios/InvoiceFromKentico.asmx", ns + "/TransferSellInvoice", "<TransferSellInvoice xmlns=\"" + ns + "\"><XmlSellInvoice>"
                + "<Comprobante xmlns=\"\" folio=\"" + folio + "\" fecha=\"2026-12-18T10:00:00\" subTotal=\"100.00\" total=\"116.00\"><Emisor LocationNumber=\"" + location + "\"/>"
                + "<Receptor rfc=\"CNO010101AB1\" Nombre=\"Cliente Norte, S.A. de C.V.\"><DomicilioFiscal calle=\"Av. Norte 1\" codigoPostal=\"64000\" estado=\"NLE\" municipio=\"Monterrey\" pais=\"MEX\"/></Receptor>"
                + "<Conceptos><Concepto ServiceNumber=\"PT-903\" cantidad=\"2\" unidad=\"Piece\" valorUnitario=\"50.00\" impuesto=\"0.16\" importe=\"100.00\"/></Conceptos>"
                + "<Addenda ClientEntityNumber=\"CL901\" email=\"cliente@example.com\"/></Comprobante></XmlSellInvoice>"
                + "<Login>" + des.Encrypt("admin", "StPublic") + "</Login><Password>" + des.Encrypt(Hash, "StPublic") + "</Password>"
                + "<NumeroCompania>" + des.Encrypt("ST001", "StPublic") + "</NumeroCompania></TransferSellInvoice>");
            return System.Text.RegularExpressions.Regex.Match(answer, "<TransferSellInvoiceResult>([^<]*)<").Groups[1].Value;
        }

        [Fact]
        public void ThePortalsSalesInvoicesInARowEachGetTheirOwnNumber()
        {
            // Numbers are collected as they arrive so the finally block can delete whatever was
            // stored, even when a later call or assertion fails.
            var numbers = new System.Collections.Generic.List<string>();
            try
            {
                // The first two invoices share location MTY01 and the third uses PLANTA01.
                numbers.Add(SellInvoice("KH4-31", "MTY01"));
                numbers.Add(SellInvoice("KH4-32", "MTY01"));
                numbers.Add(SellInvoice("KH4-33", "PLANTA01"));
                // An empty string would mean a call answered without a result number.
                Assert.DoesNotContain("", numbers);
                // Three distinct values mean no two invoices in a row got the same number.
                Assert.Equal(3, numbers.Distinct().Count());
                foreach (string number in numbers)
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Factura WHERE Compra = 0 AND IdCliente = 901 AND NumeroFactura = '" + number + "'")));
            }
            finally
            {
                // Empty results are skipped, and Distinct keeps a shared number from being deleted
                // twice. Detail rows go before the invoice row they join to.
                foreach (string number in numbers.Where(n => n != "").Distinct())
                {
                    Scalar("DELETE d FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE f.Compra = 0 AND f.IdCliente = 901 AND f.NumeroFactura = '" + number + "'");
                    Scalar("DELETE FROM Factura WHERE Compra = 0 AND IdCliente = 901 AND NumeroFactura = '" + number + "'");
                }
            }
        }

        // a part (not a model) sent as a bill of materials' component is found and its element stored under the model
        [Fact]
        public void ABillOfMaterialsComponentThatIsAPartIsStored()
        {
            // Removes the structure rows under the model, then both parts. It runs before the test
            // so that a leftover run cannot change the result, and again in finally.
            const string clean = "DELETE m FROM MaterialStructure m JOIN Parte p ON p.IdParte = m.IdPartModelParent WHERE p.NumeroParteCompania = 'H6T-MOD-24';"
                + " DELETE FROM Parte WHERE NumeroParteCompania IN ('H6T-MOD-24', 'H6T-RES-24')";
            Scalar(clean);
            try
            {
                // Creates model H6T-MOD-24 (type M) and its component H6T-RES-24 (type P) for
                // company 1.
                Scalar("INSERT INTO Parte (IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES (1, 'H6T-MOD-24', 'M', 'Modelo H6', 1), (1, 'H6T-RES-24', 'P', 'Resorte H6', 1)");
                const string ns = "urn:brimelor:MLD.WS.DataTransfer";
                // Sends one structure row: model H6T-MOD-24 needs 4 of part H6T-RES-24 as item 10.
                string answer = Soap("/Servicios/BillOfMaterials.asmx", "urn:brimelor:MLD.WS",
                    "<xmlDoc xmlns=\"" + ns + "\"><Root xmlns=\"\"><BomProcess><MaterialStructure IdCompany=\"MTY01\" IdProduct=\"H6T-MOD-24\" IdPart=\"H6T-RES-24\""
                    + " MaterialType=\"P\" BaseQty=\"1\" RequiredQty=\"4\" ScrapQty=\"0\" Item=\"10\" InheritedItem=\"10\" Start_Date=\"2026-12-01\" End_Date=\"0000-00-00\" DeleteIndicator=\"\"/>"
                    + "</BomProcess></Root></xmlDoc><login xmlns=\"" + ns + "\">admin</login><password xmlns=\"" + ns + "\">" + Hash + "</password><mails xmlns=\"" + ns + "\"></mails>");
                // The answer must hold no log entry for the row.
                Assert.DoesNotContain("<LogText>", answer);
                // The stored row is found by joining the parent to the model and the component to
                // the part, and must keep the required quantity of 4.
                Assert.Equal(4m, Convert.ToDecimal(Scalar("SELECT m.RequiredQty FROM MaterialStructure m JOIN Parte pp ON pp.IdParte = m.IdPartModelParent"
                    + " JOIN Parte p ON p.IdParte = m.IdPartModel WHERE pp.NumeroParteCompania = 'H6T-MOD-24' AND p.NumeroParteCompania = 'H6T-RES-24' AND m.Item = 10")));
            }
            finally
            {
                Scalar(clean);
            }
        }

        [Fact]
        public void TheBarcodeHandlerDrawsTheCodeAndTheImageHandlerGivesItBack()
        {
            SignIn();
            string type; byte[] png;
            // Asks the barcode handler to draw ST-0001 as CODE_128 at 240 by 60.
            Send("/Servicios/BarCode.ashx?c=ST-0001&f=CODE_128&iw=240&ih=60", null, null, out type, out png);
            Assert.Equal("image/png", type);
            // These are the first four bytes of the PNG file signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4).ToArray());

            // the image as the pages hand it to HandlerImage: its bytes written "b-b-b", gzipped after their length, in base64
            byte[] text = Encoding.UTF8.GetBytes(string.Join("-", png.Select(b => b.ToString())));
            byte[] packed;
            using (var ms = new MemoryStream())
            {
                // A four-byte length from BitConverter comes first, counting the uncompressed
                // text. For example, bytes 137, 80, 78 and 71 become "137-80-78-71", which is 12
                // bytes.
                ms.Write(BitConverter.GetBytes(text.Length), 0, 4);
                // leaveOpen is true so the MemoryStream outlives the GZipStream. Disposing the
                // GZipStream flushes the compressed data before ToArray reads it.
                using (var zip = new GZipStream(ms, CompressionMode.Compress, true)) zip.Write(text, 0, text.Length);
                packed = ms.ToArray();
            }
            // The characters "/", "+" and "=" are replaced with "-", "_" and "*" so that the
            // base64 text can travel in the query string.
            string image = Convert.ToBase64String(packed).Replace("/", "-").Replace("+", "_").Replace("=", "*");
            byte[] back;
            Send("/WEB/UserControls/HandlerImage.ashx?Image=" + image, null, null, out type, out back);
            // Only an image content type is required here, but the bytes must still begin with the
            // PNG signature.
            Assert.StartsWith("image/", type);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, back.Take(4).ToArray());
        }
    }
}
