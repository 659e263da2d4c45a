// Written for the build: the VUCEM pedimentos client VucemBLL calls (ListarPedimentos, PedimentoCompletoPeticion,
// ConsultarPartida) and no file holds. It works as its sibling SATDocumentoVUCEM (src/Classes/HelperClasses): the request
// object is serialized into a SOAP envelope whose WS-Security UsernameToken carries the company's VUCEM web service
// user/password, posted to the service, and the body of the answer is read back (namespaces removed) into the response
// class. The URLs come from the web-reference settings (Properties.Settings, appSettings overridable, default 127.0.0.1).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using SupplyTrack.Objects;
using SupplyTrack.Objects.VUCEM;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every member is static and the class keeps no state of its own. Each public call builds one
    /// envelope, posts it and reads the answer. MakePOST also changes ServicePointManager settings,
    /// which apply to the whole process.
    /// </summary>
    public static class SATPedimentoVUCEM
    {
        /// <summary>
        /// GenerateXML binds this namespace to the com prefix. The request classes repeat this
        /// exact string in their XmlElement attributes, so both must match character for character
        /// for those elements to use that declaration.
        /// </summary>
        private const string NsComunes = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes";
        private const string NsListar = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos";
        private const string NsPedimentoCompleto = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto";
        private const string NsPartida = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida";

        /// <summary>
        /// Sent as the SOAPACTION HTTP header. Each action pairs with one URL and one namespace in
        /// the public method that uses it.
        /// </summary>
        private const string SoapActionListar = "http://www.ventanillaunica.gob.mx/ventanilla/ListarPedimentosService/consultarPedimentos";
        private const string SoapActionPedimentoCompleto = "http://www.ventanillaunica.gob.mx/ventanilla/ConsultarPedimentoCompletoService/consultarPedimentoCompleto";
        private const string SoapActionPartida = "http://www.ventanillaunica.gob.mx/ventanilla/ConsultarPartidaService/consultarPartida";

        private static string URLListarPedimentos
        {
            get { return global::SupplyTrack.Properties.Settings.Default.SupplyTrack_VU_ListarPedimentos_ListarPedimentosService; }
        }

        private static string URLPedimentoCompleto
        {
            get { return global::SupplyTrack.Properties.Settings.Default.SupplyTrack_VU_ConsultarPedimentoCompleto_ConsultarPedimentoCompletoService; }
        }

        private static string URLPartida
        {
            get
            {
                // A missing or empty appSettings key sends the call to the local address instead.
                string value = System.Configuration.ConfigurationManager.AppSettings["SupplyTrack_VU_ConsultarPartida_ConsultarPartidaService"];
                return string.IsNullOrEmpty(value) ? "http://127.0.0.1/VUCEM/ConsultarPartidaService" : value;
            }
        }

        /// <summary>Lists the pedimentos of an aduana/patente/RFC paid between two dates.</summary>
        public static consultarPedimentosRespuesta ListarPedimentos(consultarPedimentosPeticion request, CompanyKey company)
        {
            // GenerateXML, MakePOST and GenerateResponse run in this order. A transport failure
            // without an answer, or a SOAP fault, ends the call with an exception before any
            // response object is built.
            XmlDocument xmlRequest = GenerateXML(request, company, "lis", NsListar);
            XmlDocument xmlResponse = MakePOST(URLListarPedimentos, SoapActionListar, xmlRequest);
            return GenerateResponse<consultarPedimentosRespuesta>(xmlResponse);
        }

        /// <summary>Reads a whole pedimento (encabezado, importador, tasas, ... and the numbers of its partidas).</summary>
        public static consultarPedimentoCompletoRespuesta PedimentoCompletoPeticion(consultarPedimentoCompletoPeticion request, CompanyKey company)
        {
            XmlDocument xmlRequest = GenerateXML(request, company, "con", NsPedimentoCompleto);
            XmlDocument xmlResponse = MakePOST(URLPedimentoCompleto, SoapActionPedimentoCompleto, xmlRequest);
            return GenerateResponse<consultarPedimentoCompletoRespuesta>(xmlResponse);
        }

        /// <summary>Reads one partida of a pedimento, by the numeroOperacion of its consultarPedimentoCompleto.</summary>
        public static consultarPartidaRespuesta ConsultarPartida(consultarPartidaPeticion request, CompanyKey company)
        {
            XmlDocument xmlRequest = GenerateXML(request, company, "par", NsPartida);
            XmlDocument xmlResponse = MakePOST(URLPartida, SoapActionPartida, xmlRequest);
            return GenerateResponse<consultarPartidaRespuesta>(xmlResponse);
        }

        /// <summary>
        /// MakePOST sets this as the certificate callback. It accepts a server certificate only
        /// when no SSL policy error was reported, so a name mismatch or an untrusted chain makes
        /// the request fail.
        /// </summary>
        public static bool AcceptAllCertifications(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        static XmlDocument GenerateXML(object request, CompanyKey company, string prefix, string serviceNamespace)
        {
            // The serializer is built for the runtime type of the request, and a null request
            // throws here.
            XmlSerializer serializer = new XmlSerializer(request.GetType());
            StringWriter writer = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(writer);

            // The envelope is written by hand so the WS-Security header can come before the body.
            // Later calls pass a null namespace and reuse the soapenv and wsse prefixes already in
            // scope.
            xmlWriter.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");

            xmlWriter.WriteStartElement("soapenv", "Header", null);
            xmlWriter.WriteStartElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            xmlWriter.WriteStartElement("wsse", "UsernameToken", null);
            xmlWriter.WriteStartElement("wsse", "Username", null);
            // XmlTextWriter escapes characters such as & and < in the user and password. A null
            // company throws here.
            xmlWriter.WriteString(company.UserWebServices);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("wsse", "Password", null);
            xmlWriter.WriteString(company.PasswordWebServices);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Supplying these prefixes stops the serializer from choosing its own and from adding
            // its default xsi and xsd declarations.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(prefix, serviceNamespace);
            ns.Add("com", NsComunes);

            xmlWriter.WriteStartElement("soapenv", "Body", null);
            serializer.Serialize(xmlWriter, request, ns);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Closing flushes everything buffered. StringWriter still returns its text after
            // Close.
            xmlWriter.Close();
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(writer.ToString());
            return doc;
        }

        static XmlDocument MakePOST(string url, string soapAction, XmlDocument xmlRequest)
        {
            HttpWebRequest objReq = (HttpWebRequest)WebRequest.Create(url);
            objReq.Method = "POST";

            // These ServicePointManager settings are process-wide, so every later HTTPS request in
            // the process also uses this callback and only TLS 1.2.
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(AcceptAllCertifications);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            if (!string.IsNullOrEmpty(soapAction))
            {
                objReq.Headers.Add("SOAPACTION", soapAction);
            }

            objReq.ContentType = "text/xml";
            // With KeepAlive off, each call opens its own connection. 50000 ms is a 50 second
            // timeout.
            objReq.KeepAlive = false;
            objReq.Timeout = 50000;

            // ContentLength counts UTF-8 bytes, not characters: "año" is 4 bytes for 3 characters.
            byte[] bv = Encoding.UTF8.GetBytes(xmlRequest.OuterXml);
            objReq.ContentLength = bv.Length;
            using (Stream os = objReq.GetRequestStream())
            {
                os.Write(bv, 0, bv.Length);
            }

            string strResp;
            try
            {
                using (HttpWebResponse objResp = (HttpWebResponse)objReq.GetResponse())
                using (StreamReader sr = new StreamReader(objResp.GetResponseStream(), Encoding.UTF8))
                {
                    strResp = sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // A SOAP fault comes back with HTTP 500: read its faultstring.
                if (ex.Response == null)
                    throw;
                // An HTTP error that carries a body, such as a 500, is read like a success and
                // then checked for a fault. Errors with no response, such as a timeout, leave
                // through the rethrow.
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    strResp = sr.ReadToEnd();
                }
            }

            strResp = RemoveHeaders(strResp);

            // Any answer containing the word faultstring anywhere is treated as a fault. The
            // pattern is greedy and spans lines, so it captures from the first <faultstring> to
            // the last </faultstring>. A prefixed or attributed element does not match, and then
            // the whole answer becomes the message.
            if (strResp.Contains("faultstring"))
            {
                Match matchMessage = new Regex(@"<faultstring>(.*)</faultstring>", RegexOptions.Singleline).Match(strResp);
                throw new ApplicationException("VUCEM: " + (matchMessage.Success ? matchMessage.Groups[1].ToString() : strResp));
            }

            XmlDocument objXmlDocument = new XmlDocument();
            // With no resolver, LoadXml fetches no external DTD or entity. A body that is not XML,
            // such as an HTML error page, throws XmlException here.
            objXmlDocument.XmlResolver = null;
            objXmlDocument.LoadXml(strResp);
            return objXmlDocument;
        }

        /// <summary>The xml of a MTOM (multipart) answer lies between the "&lt;?xml" declaration and the closing "--uuid" boundary.</summary>
        static string RemoveHeaders(string xmlStr)
        {
            // Example: for "ab<?xml?><x/>--uuid", start is 2 and end is 13, so the result is the
            // 11 characters "<?xml?><x/>".
            int start = xmlStr.IndexOf("<?xml", StringComparison.Ordinal);
            int end = xmlStr.LastIndexOf("--uuid", StringComparison.Ordinal);

            if (start < 0)
            {
                // Without a declaration the XML is taken to start at the first '<'. Text with no
                // '<' at all is returned unchanged.
                start = xmlStr.IndexOf('<');
                if (start < 0)
                    return xmlStr;
            }

            // When no boundary follows start (end is -1 or earlier), everything from start to the
            // end of the text is kept.
            if (end > start)
                return xmlStr.Substring(start, end - start).Trim();

            return xmlStr.Substring(start).Trim();
        }

        static T GenerateResponse<T>(XmlDocument responseDoc) where T : class
        {
            // The lookup tries the SOAP 1.1 Body by namespace first. The fallback matches the
            // qualified name S:Body. When neither exists, the whole document element is
            // deserialized.
            XmlNode body = responseDoc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/").Cast<XmlNode>().FirstOrDefault();
            if (body == null)
                body = responseDoc.GetElementsByTagName("S:Body").Cast<XmlNode>().FirstOrDefault();

            // Only the first element child is used, so whitespace and comments are skipped, and
            // any further elements are ignored.
            XmlNode content = body != null ? body.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.NodeType == XmlNodeType.Element) : responseDoc.DocumentElement;
            if (content == null)
                return null;

            string xmlStr = RemoveAllNamespaces(XElement.Parse(content.OuterXml)).ToString();

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            using (XmlReader xReader = new XmlTextReader(new StringReader(xmlStr)))
            {
                // The stripped root name must equal the XmlRoot name of T, or Deserialize throws
                // InvalidOperationException.
                return (T)xmlSerializer.Deserialize(xReader);
            }
        }

        static XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            // A leaf keeps its text and only its attributes that have no namespace, so prefixed
            // ones such as xsi:nil are dropped.
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;

                foreach (XAttribute xAttr in xmlDocument.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None))
                    xElement.Add(xAttr);

                return xElement;
            }

            // An element with children keeps only its local name and its child elements; its
            // attributes and any mixed text are lost. Example:
            // <ns2:partida><ns2:numeroPartida>1</ns2:numeroPartida></ns2:partida> becomes
            // <partida><numeroPartida>1</numeroPartida></partida>.
            return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
        }
    }
}
