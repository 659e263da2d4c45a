/*
 * Registers a document with the VUCEM digitization web service and later queries its result,
 * signing each request with the company's certificate and key. Both public calls follow one path:
 * build a request object with a signed cadena original, wrap it in a SOAP envelope carrying
 * WS-Security credentials, log the masked envelope, POST it, log the reply, strip the MIME framing
 * and namespaces, and deserialize the body. Endpoint URL, SOAP action and log id are looked up by
 * service name on every property read. ConsultaDigitalizarDocumento only updates an acuse that
 * already exists for the attached file, such as the one DigitalizarDocumento saves on a successful
 * registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using SupplyTrack.Objects.VUCEM;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
public static class SATDocumentoVUCEM
{
    /// <summary>
    /// The static initializer reads this once, so later calls keep using the same object even if
    /// LoginInfo.CurrentLoginInfo returns another one afterwards.
    /// </summary>
    static LoginInfo li = LoginInfo.CurrentLoginInfo;
    /// <summary>
    /// Each read queries the registroDigitalizarDocumento row by name and takes the first result.
    /// Nothing is cached, and an empty result makes the [0] index throw.
    /// </summary>
    private static string p_URL
    {
        get
        {
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "registroDigitalizarDocumento" })[0].URL;
        }
    }
    private static int IdRegistroWS
    {
        get
        {
            // IdWebServiceExternal of the same row; it is stored on each log entry so the entry
            // points at the service that was called.
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "registroDigitalizarDocumento" })[0].IdWebServiceExternal;
        }
    }
    private static string p_SOAPAction
    {
        get
        {
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "registroDigitalizarDocumento" })[0].SoapAction;
        }
    }

    /// <summary>
    /// Same lookup pattern as the registro properties, for the consultaDigitalizarDocumento row.
    /// </summary>
    private static string p_URLConsulta
    {
        get
        {
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "consultaDigitalizarDocumento" })[0].URL;
        }
    }
    private static int IdConsultaWS
    {
        get
        {
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "consultaDigitalizarDocumento" })[0].IdWebServiceExternal;
        }
    }
    private static string p_SOAPActionConsulta
    {
        get
        {
            return new WebServiceExternalBLL(li).Select(new WebServiceExternal { Name = "consultaDigitalizarDocumento" })[0].SoapAction;
        }
    }

    /// <summary>
    /// Certificate callback installed by both POST helpers. It returns true only when
    /// SslPolicyErrors is None, so a certificate with any chain, name or availability error is
    /// rejected.
    /// </summary>
    public static bool AcceptAllCertifications(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
    {
        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
    /// <summary>
    /// Queries the state of an earlier registration by its operation number. It logs both
    /// envelopes, stores the raw reply against IdAttachedFile and returns the deserialized
    /// response.
    /// </summary>
    public static consultaDigitalizarDocumentoServiceResponse ConsultaDigitalizarDocumento(string NumeroOperacion,string _rfc, CompanyKey _Company,int IdAttachedFile)
    {
        consultaDigitalizarDocumentoServiceRequest requestDoc = generateRequestConsulta(NumeroOperacion, _rfc, _Company);
        XmlDocument xmlRequest = generateXMLConsulta(requestDoc, _Company);
        WebServiceExternalLogDAL WSExtDAL= new WebServiceExternalLogDAL();
        WebServiceExternalLog webServiceExternal = new WebServiceExternalLog();
        webServiceExternal.IdWebServiceExternal = IdConsultaWS ;
        webServiceExternal.XMLSent = MaskPassword(xmlRequest);
        webServiceExternal.DateSent = null;
        // The log row is inserted before sending, with DateSent null and the password masked, so a
        // send that throws still leaves a log entry holding the request.
        webServiceExternal.IdWebServiceExternalLog = WSExtDAL.Insert(webServiceExternal);

       
        if (xmlRequest != null)
        {
            XmlDocument ResponseDoc = new XmlDocument();

            // makePOSTConsulta throws on transport or HTTP errors. A non-XML reply with no
            // faultstring comes back as an empty document, which generateResponseConsulta turns
            // into an error response.
            ResponseDoc = makePOSTConsulta(xmlRequest, "faultstring");
            // DateSent and DateResponse are both stamped after the reply arrives, so they record
            // nearly the same moment rather than the round trip.
            webServiceExternal.DateSent = DateTime.Now;
            webServiceExternal.DateResponse = DateTime.Now;
            webServiceExternal.XMLResponse = ResponseDoc;
            WSExtDAL.Update(webServiceExternal);
            DigitalizationFilesBLL DigBLL = new DigitalizationFilesBLL(li);
            // The raw reply is stored before deserialization, so it is kept even when parsing
            // fails.
            DigBLL.GenerateXMLResponse(IdAttachedFile, ResponseDoc);
            consultaDigitalizarDocumentoServiceResponse resp = generateResponseConsulta(ResponseDoc);
            AcuseDigitalizacionBLL  o_AculeBLL = new AcuseDigitalizacionBLL(li);
            AcuseDigitalizacion o_AcuseDigitalizacion = o_AculeBLL.SearchAcuseDigitalizacionByIdAttachedFile(IdAttachedFile);

            // Only a reply that carries an eDocument updates the acuse. An error response, or a
            // file with no acuse, leaves the stored data untouched.
            if (  o_AcuseDigitalizacion != null && resp != null && string.IsNullOrEmpty(resp.eDocument) == false)
            {
                // The service's numeroDeTramite replaces the operation number kept on the acuse.
                o_AcuseDigitalizacion.NumeroOperacion = resp.numeroDeTramite;
                o_AcuseDigitalizacion.eDocument = resp.eDocument ;
                int IdAcuseDigitalizacion = o_AculeBLL.InsertUpdateAcuseDigitalizacion(o_AcuseDigitalizacion);
                DigitalizationFilesDAL o_digitalizationFilesDAL = new DigitalizationFilesDAL();
                int IdPedimento = o_digitalizationFilesDAL.SelectIdPedimento(IdAttachedFile);

                SettingsBLL o_settingsBLL = new SettingsBLL(li);

                // Auto-attachment needs the setting switched on plus positive ids for both the
                // pedimento and the saved acuse; zero or a negative id from either lookup skips
                // it.
                if ((o_settingsBLL.IsAutomaticAcuseDigitalizacion() == true) && IdPedimento > 0 && IdAcuseDigitalizacion > 0)
                     o_AculeBLL.AdjuntarAcuseDigitalizacion(IdAcuseDigitalizacion, IdPedimento, o_AcuseDigitalizacion.eDocument);
                
            }

            return resp;
        }
        else
        {
            consultaDigitalizarDocumentoServiceResponse resp = new consultaDigitalizarDocumentoServiceResponse();
            resp.respuestaBase.tieneError = true;
            resp.respuestaBase.error.mensaje = new string[1];
            resp.respuestaBase.error.mensaje[0] = Resources.SupplyTrack.BadRequest;
            return resp;
        }

    }
    /// <summary>
    /// Registers a file: builds and signs the request, prepares an acuse from the company data and
    /// the file hash, stores the request XML for the attached file, posts it, and saves the acuse
    /// only when the reply reports no error.
    /// </summary>
    public static registroDigitalizarDocumentoServiceResponse DigitalizarDocumento(string _email, string _rfc, int VUCEMDocumentCode, BinaryFile _file, CompanyKey _Company,int IdAttachedFile)
    {
        XmlDocument xmlRequest = new XmlDocument();
        registroDigitalizarDocumentoServiceRequest requestDoc = generateRequest(_email, _rfc, VUCEMDocumentCode, _file, _Company);
        AcuseDigitalizacion o_AcuseDigitalizacion = new AcuseDigitalizacion ();
        o_AcuseDigitalizacion.IdAttachedFile = IdAttachedFile;
        o_AcuseDigitalizacion.RFCSolicitante = _Company.RFCCompany;
        o_AcuseDigitalizacion.NombreSolicitante = _Company.Name;
        o_AcuseDigitalizacion.VUCEMDocumentCode = VUCEMDocumentCode;
        string cadenaOriginal = "";
        // The acuse keeps the hex hash of _file.FileData as its cadena original, not the
        // pipe-delimited string that was signed.
        cadenaOriginal = CryptoBase64Hex.ComputeHashHex(_file.FileData);
        o_AcuseDigitalizacion.CadenaOriginal = cadenaOriginal;
        o_AcuseDigitalizacion.DocumentName = requestDoc.documento.nombreDocumento;
        // The signature is copied from the built request, so the acuse records the value that was
        // sent.
        o_AcuseDigitalizacion.SelloDigital = requestDoc.peticionBase.firmaElectronica.firma;
        o_AcuseDigitalizacion.UserModified = li.Login ; 
        o_AcuseDigitalizacion.RFCConsulta = _Company.RFCsConsulta;

        xmlRequest = generateXML(requestDoc, _Company);
        
        WebServiceExternalLogDAL WSExtDAL= new WebServiceExternalLogDAL();
        WebServiceExternalLog webServiceExternal = new WebServiceExternalLog();
        webServiceExternal.IdWebServiceExternal = IdRegistroWS;
        webServiceExternal.XMLSent = MaskPassword(xmlRequest);
        webServiceExternal.DateSent = null;
        webServiceExternal.IdWebServiceExternalLog = WSExtDAL.Insert(webServiceExternal);
        if (xmlRequest != null)
        {
            DigitalizationFilesBLL DigitalizationFiles = new DigitalizationFilesBLL(li);
            DigitalizationFiles o_DigitalizationFiles = new DigitalizationFiles();
            IList<DigitalizationFiles> files = new List<DigitalizationFiles>();
            o_DigitalizationFiles.IdAttachedFile = IdAttachedFile;
            files = DigitalizationFiles.SelectDigitalizationFiles(o_DigitalizationFiles);
            // Any encoding="UTF-8" text is removed from the stored copy only; the envelope that is
            // posted is unchanged.
            o_DigitalizationFiles.XMLRequest = xmlRequest.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
            // One or more existing rows for this attached file means update, and none means
            // insert, so repeating the call overwrites the stored request instead of adding rows.
            if (files.Count >= 1)
                DigitalizationFiles.UpdateDigitalizationFilesRequest(o_DigitalizationFiles);

            if (files.Count < 1)
                DigitalizationFiles.InsertDigitalizationFiles(o_DigitalizationFiles);
               

            XmlDocument ResponseDoc = new XmlDocument();

            ResponseDoc = makePOST(xmlRequest, "faultstring");
            webServiceExternal.DateSent = DateTime.Now;
            webServiceExternal.DateResponse = DateTime.Now;
            webServiceExternal.XMLResponse = ResponseDoc;
            WSExtDAL.Update(webServiceExternal);
            registroDigitalizarDocumentoServiceResponse resp = generateResponse(ResponseDoc);
            // The acuse is saved only on a successful reply, with FechaRegistro taken from the
            // service's reception time. On error nothing is persisted besides the log and the
            // request XML.
            if (resp != null && resp.respuestaBase.tieneError == false)
            {
                o_AcuseDigitalizacion.FechaRegistro = resp.acuse.horaRecepcion;
               AcuseDigitalizacionBLL o_AculeBLL = new AcuseDigitalizacionBLL(li);
               o_AculeBLL.InsertUpdateAcuseDigitalizacion(o_AcuseDigitalizacion);
                  
            }

            return resp;
        }
        else
        {
            registroDigitalizarDocumentoServiceResponse resp = new registroDigitalizarDocumentoServiceResponse();
            resp.respuestaBase.tieneError = true;
            resp.respuestaBase.error.mensaje = new string[1];
            resp.respuestaBase.error.mensaje[0] = Resources.SupplyTrack.BadRequest;
            return resp;
        }


    }

    /// <summary>
    /// Works on a deep clone, so only the logged copy is masked and the envelope actually posted
    /// keeps the real password. Every element whose qualified name is wsse:Password is replaced.
    /// </summary>
    static XmlDocument MaskPassword(XmlDocument doc)
    {
        if (doc == null)
            return null;
        XmlDocument masked = (XmlDocument)doc.CloneNode(true);
        foreach (XmlNode node in masked.GetElementsByTagName("wsse:Password"))
            node.InnerText = "********";
        return masked;
    }

    /// <summary>
    /// The signed cadena original is "|rfc|operation|"; for example, _rfc R and NumeroOperacion 42
    /// give "|R|42|". The certificate is sent base64-encoded alongside the signature.
    /// </summary>
    static consultaDigitalizarDocumentoServiceRequest generateRequestConsulta(string NumeroOperacion,string _rfc,CompanyKey _Company)
    {
        string _cadenaOriginal = string.Empty;
        _cadenaOriginal = "|" + _rfc + "|" + NumeroOperacion + "|";
        consultaDigitalizarDocumentoServiceRequest request = new consultaDigitalizarDocumentoServiceRequest();
        request.numeroOperacion = NumeroOperacion;
        request.peticionBase.firmaElectronica.cadenaOriginal = _cadenaOriginal;
        request.peticionBase.firmaElectronica.certificado = Convert.ToBase64String(_Company.CertificateFile);
        Key key = new Key();
        string firma = key.GenerarDigitalSingnature(_cadenaOriginal, _Company.KeyFile, _Company.KeyFileName, _Company.Password, _Company.CertificateFile);
        request.peticionBase.firmaElectronica.firma = firma;
       


        return request;
    }
    /// <summary>
    /// Deserializes a registro reply from the first S:Body element. The tag must use the S prefix,
    /// because GetElementsByTagName matches the qualified name.
    /// </summary>
    static registroDigitalizarDocumentoServiceResponse generateResponse(XmlDocument ResponseDoc)
    {
        registroDigitalizarDocumentoServiceResponse response = new registroDigitalizarDocumentoServiceResponse();
        try
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(registroDigitalizarDocumentoServiceResponse));
            // When there is no S:Body, the list index yields null and InnerXml throws, which the
            // catch below turns into an error response.
            string xmlStr = ResponseDoc.GetElementsByTagName("S:Body")[0].InnerXml;
            // Namespaces are stripped, so the body is matched by local names alone.
            xmlStr = RemoveAllNamespaces(xmlStr);
            byte[] xmlByte = System.Text.Encoding.UTF8.GetBytes(xmlStr);
            MemoryStream mStr = new MemoryStream(xmlByte);
            XmlReader xReader = new XmlTextReader(mStr);
            object arReader = xmlSerializer.Deserialize(xReader);
                
            response = (registroDigitalizarDocumentoServiceResponse)arReader;
        }
        catch (Exception ex)
        {
            // Any failure, including a body with several root elements that XElement.Parse
            // rejects, yields the fresh response flagged tieneError with the generic BadResponse
            // text as its single message.
            response.respuestaBase.tieneError = true;

            string Message = "";
            if (ResponseDoc.OuterXml.Contains("faultstring"))
            {
                Regex regexMessage = new Regex(@"<faultstring>(.*)</faultstring>");
                Match MatchMessage = regexMessage.Match(ResponseDoc.OuterXml);
                Message = MatchMessage.Groups[1].ToString();
            }
            else
            {
                Message = ex.Message;
            }
            response.respuestaBase.error.mensaje = new string[1];
            response.respuestaBase.error.mensaje[0] = Resources.SupplyTrack.BadResponse;
        }
        return response;
    }
    /// <summary>
    /// Builds the registro request. The document name is the file name with every ".pdf" removed
    /// (case-sensitive) and each space turned into %20; for example, "Factura 1.pdf" becomes
    /// "Factura%201".
    /// </summary>
    static registroDigitalizarDocumentoServiceRequest generateRequest(string _email, string _rfc, int VUCEMDocumentCode, BinaryFile _file, CompanyKey _Company)
    {

        registroDigitalizarDocumentoServiceRequest request = new registroDigitalizarDocumentoServiceRequest();
        request.correoElectronico = _email;

        request.documento.idTipoDocumento = VUCEMDocumentCode;
        request.documento.nombreDocumento = _file.FileName.Replace(".pdf", "").Replace(" ", "%20");
        request.documento.rfcConsulta = _Company.RFCsConsulta;
        BinaryFileBLL bl = new BinaryFileBLL(li);
        MemoryStream str = null;
        // The file content is downloaded into the stream that DownloadData assigns through ref,
        // and both the base64 payload and the digest use these bytes.
        bl.DownloadData(_file, ref str);
        byte[] dicArray = str.ToArray();
        string _Archivo = string.Empty;
        
        _Archivo = CryptoBase64Hex.ByteArrayToString(dicArray, CryptoBase64Hex.EncodeStyle.Base64);
        // Zero bytes encode to an empty string, so an empty file stops here with a validation
        // exception before anything is signed or sent.
        if (!string.IsNullOrEmpty(_Archivo))
        {
            request.documento.archivo = _Archivo;
        }
        else
        {
            throw new SupplyTrackValidationException(Resources.SupplyTrack.EmptyFile);
        }
        request.peticionBase.firmaElectronica.certificado = Convert.ToBase64String(_Company.CertificateFile);
        string cadenaOriginal = "";
        // The fields are rfc, email, document code, encoded name, optional RFCsConsulta and hex
        // digest, each preceded by a pipe, with a closing pipe at the end. For example, R, E, 5,
        // "a b.pdf", no consulta RFCs and digest D give "|R|E|5|a%20b|D|".
        cadenaOriginal += '|' + _rfc;
        cadenaOriginal += '|' + _email;
        cadenaOriginal += '|' + VUCEMDocumentCode.ToString();
        cadenaOriginal += '|' + _file.FileName.Replace(".pdf", "").Replace(" ", "%20");

        // When RFCsConsulta is null or empty the whole field is skipped, so no empty field is
        // added.
        cadenaOriginal += !string.IsNullOrEmpty(_Company.RFCsConsulta) ? ("|" + _Company.RFCsConsulta) : "";

        string Digest = "";
        Digest = CryptoBase64Hex.ComputeHashHex (dicArray);
        cadenaOriginal = cadenaOriginal + '|' + Digest + '|'; 
        request.peticionBase.firmaElectronica.cadenaOriginal = cadenaOriginal;
        Key key = new Key();
        string firma = key.GenerarDigitalSingnature(cadenaOriginal, _Company.KeyFile, _Company.KeyFileName, _Company.Password, _Company.CertificateFile);
        request.peticionBase.firmaElectronica.firma = firma;


        return request;

    }
    /// <summary>
    /// Posts the registro envelope and returns the reply as XML. An HTTP error status makes
    /// GetResponse throw WebException, which propagates to the caller.
    /// </summary>
    static XmlDocument makePOST(XmlDocument p_XML, string p_ElementError)
    {
        XmlDocument objXmlDocument = new XmlDocument();
        // With no resolver, LoadXml fetches no external DTDs or entities.
        objXmlDocument.XmlResolver = null;
        System.Net.HttpWebRequest objReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(p_URL);
        objReq.Method = "POST";

        // Both settings are process-wide ServicePointManager state, so they affect every later
        // HttpWebRequest in the application, not only this one.
        System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(AcceptAllCertifications);
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        // Reading p_SOAPAction twice runs the lookup twice. An empty action sends no SOAPACTION
        // header.
        if (!string.IsNullOrEmpty(p_SOAPAction))
        {
            objReq.Headers.Add("SOAPACTION", p_SOAPAction);
        }

        objReq.ContentType = "text/xml";
        objReq.KeepAlive = false;
        // Timeout is in milliseconds, so this allows 50 seconds for getting the request stream and
        // the response.
        objReq.Timeout = 50000;
        if (p_XML != null)
        {
            // ContentLength is the UTF-8 byte count, not the character count; an ñ counts as two
            // bytes.
            byte[] bv = System.Text.Encoding.UTF8.GetBytes(p_XML.OuterXml);
            objReq.ContentLength = bv.Length;
            Stream os = objReq.GetRequestStream();
            try
            {
                os.Write(bv, 0, bv.Length);
                os.Close();
            }
            catch (System.Net.WebException)
            {
            }
        }

        System.Net.HttpWebResponse objResp = (System.Net.HttpWebResponse)objReq.GetResponse();
        System.IO.StreamReader sr = new System.IO.StreamReader(objResp.GetResponseStream(), System.Text.Encoding.UTF8);
        string strResp = sr.ReadToEnd();
        objResp.Close();
        // Only the text from <?xml up to the last --uuid boundary is kept before parsing.
        strResp = RemoveHeaders(strResp);
        try
        {
            objXmlDocument.LoadXml(strResp);
        }
        catch
        {
            // When the text is not well-formed XML, a faultstring found in it is turned into a
            // generated result document; otherwise the empty document is returned.
            if (!string.IsNullOrEmpty(p_ElementError))
            {
                if (strResp.Contains(p_ElementError))
                {
                    GetXMLErrorFromHTML(objXmlDocument, p_ElementError, strResp);
                }
            }
        }

        return objXmlDocument;
    }
    /// <summary>
    /// Writes the SOAP envelope by hand. The WS-Security UsernameToken header holds the company's
    /// web-service user and password as plain text, and the Body holds the request serialized under
    /// the dig and res prefixes.
    /// </summary>
    static System.Xml.XmlDocument generateXML(registroDigitalizarDocumentoServiceRequest request, CompanyKey _Company)
    {
        XmlSerializer serializer = new XmlSerializer(request.GetType());
        System.IO.TextWriter writer = new StringWriter();
        XmlTextWriter xmlWriter = new XmlTextWriter(writer);
        xmlWriter.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");

        xmlWriter.WriteStartElement("soapenv", "Header", null);
        xmlWriter.WriteStartElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
        xmlWriter.WriteStartElement("wsse", "UsernameToken", null);
        xmlWriter.WriteStartElement("wsse", "Username", null);
        xmlWriter.WriteString(_Company.UserWebServices);
        xmlWriter.WriteEndElement();
        xmlWriter.WriteStartElement("wsse", "Password", null);
        xmlWriter.WriteString(_Company.PasswordWebServices);
        xmlWriter.WriteEndElement();
        // These three closes end UsernameToken, Security and Header, in that order.
        xmlWriter.WriteEndElement();       
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();     

        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
        ns.Add("dig", "http://www.ventanillaunica.gob.mx/aga/digitalizar/ws/oxml/DigitalizarDocumento");
        ns.Add("res", "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta");

        xmlWriter.WriteStartElement("soapenv", "Body", null);
        // The serializer writes into the open Body element, so the request becomes its only child.
        serializer.Serialize(xmlWriter, request, ns);
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();
        xmlWriter.Close();
        writer.Close();

        
        XmlDocument doc= new XmlDocument();

        // StringWriter keeps its text after Close, so ToString still returns the complete
        // envelope.
        doc.LoadXml(writer.ToString());

        if (doc != null)
            return doc;
        else
            return null;

    }
    /// <summary>
    /// Keeps the text from the first "&lt;?xml" up to, but not including, the last "--uuid". For
    /// example, with &lt;?xml at index 40 and the last --uuid at 900 this is Substring(40, 860). If
    /// either marker is missing, or --uuid comes first, the start or length is negative and
    /// Substring throws.
    /// </summary>
    static string RemoveHeaders(string xmlStr)
    {
        return xmlStr.Substring(xmlStr.IndexOf("<?xml"), xmlStr.LastIndexOf("--uuid") - xmlStr.IndexOf("<?xml"));
    }        
    /// <summary>
    /// Takes the text between the first opening tag and the last closing tag named p_ElementError
    /// on one line, since the pattern is greedy and '.' skips newlines. A literal "null" in any
    /// case becomes the success message, and the wrapped result is loaded into the caller's
    /// document.
    /// </summary>
    static void GetXMLErrorFromHTML(XmlDocument p_objXmlDocument, string p_ElementError, string p_HTML)
    {
        Regex regexMessage = new Regex(@"<" + p_ElementError + ">(.*)</" + p_ElementError + ">");
        Match MatchMessage = regexMessage.Match(p_HTML);
        string message = MatchMessage.Groups[1].ToString();

        if (message.Equals("null", StringComparison.OrdinalIgnoreCase))
        {
            message = Resources.LogMessages.TransferenceSuccessful;
        }

        p_objXmlDocument.LoadXml(WebServiceClass.XMLResult(message).OuterXml);
    }



    /// <summary>
    /// XElement.Parse needs exactly one root element, and ToString returns indented text without an
    /// XML declaration.
    /// </summary>
    static string RemoveAllNamespaces(string xmlDocument)
    {
        var xElement = RemoveAllNamespaces(XElement.Parse(xmlDocument));


        return xElement.ToString();


    }
    /// <summary>
    /// Rebuilds the tree with local names only. A leaf keeps its value and attributes; an element
    /// with children keeps only the rebuilt children, losing its attributes and any mixed text. For
    /// example, &lt;a:x id="1"&gt;&lt;b:y&gt;5&lt;/b:y&gt;&lt;/a:x&gt; becomes
    /// &lt;x&gt;&lt;y&gt;5&lt;/y&gt;&lt;/x&gt;.
    /// </summary>
    static XElement RemoveAllNamespaces(XElement xmlDocument)
    {

        XElement xElementnp;
        if (!xmlDocument.HasElements)
        {
            xElementnp = new XElement(xmlDocument.Name.LocalName);
            xElementnp.Value = xmlDocument.Value;

            foreach (XAttribute xAttr in xmlDocument.Attributes()) xElementnp.Add(xAttr);
            return xElementnp;
        }



        else return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));


    }


    /// <summary>
    /// Same envelope as generateXML, with the consulta request serialized into the Body.
    /// </summary>
    static XmlDocument generateXMLConsulta(consultaDigitalizarDocumentoServiceRequest request, CompanyKey _Company)
    {
        XmlSerializer serializer = new XmlSerializer(request.GetType());
        System.IO.TextWriter writer = new StringWriter();
        XmlTextWriter xmlWriter = new XmlTextWriter(writer);



        xmlWriter.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
        
        xmlWriter.WriteStartElement("soapenv", "Header", null);
        xmlWriter.WriteStartElement("wsse", "Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
        xmlWriter.WriteStartElement("wsse", "UsernameToken", null);
        xmlWriter.WriteStartElement("wsse", "Username", null);
        xmlWriter.WriteString(_Company.UserWebServices);
        xmlWriter.WriteEndElement();
        xmlWriter.WriteStartElement("wsse", "Password", null);
        xmlWriter.WriteString(_Company.PasswordWebServices );
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();       
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndElement();      

        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
        ns.Add("dig", "http://www.ventanillaunica.gob.mx/aga/digitalizar/ws/oxml/DigitalizarDocumento");
        ns.Add("res", "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta");

        xmlWriter.WriteStartElement("soapenv", "Body", null);
        serializer.Serialize(xmlWriter, request, ns);
        xmlWriter.WriteEndElement();
         xmlWriter.WriteEndElement();
        xmlWriter.Close();
        writer.Close();
        XmlDocument doc = new XmlDocument();

        doc.LoadXml(writer.ToString());
        if (doc != null)
            return doc;
        else
            return null;
    }
    /// <summary>
    /// Same flow as makePOST, against the consulta URL and SOAP action.
    /// </summary>
    static XmlDocument makePOSTConsulta(XmlDocument p_XML, string p_ElementError)
    {
        XmlDocument objXmlDocument = new XmlDocument();
        objXmlDocument.XmlResolver = null;
        System.Net.HttpWebRequest objReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(p_URLConsulta);
        objReq.Method = "POST";

        System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(AcceptAllCertifications);
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        if (!string.IsNullOrEmpty(p_SOAPActionConsulta))
        {
            objReq.Headers.Add("SOAPACTION", p_SOAPActionConsulta);
        }

        objReq.ContentType = "text/xml";
        objReq.KeepAlive = false;
        objReq.Timeout = 50000;
        if (p_XML != null)
        {
            byte[] bv = System.Text.Encoding.UTF8.GetBytes(p_XML.OuterXml);
            objReq.ContentLength = bv.Length;
            Stream os = objReq.GetRequestStream();
            try
            {
                os.Write(bv, 0, bv.Length);
                os.Close();
            }
            catch (System.Net.WebException)
            {
            }
        }

        System.Net.HttpWebResponse objResp = (System.Net.HttpWebResponse)objReq.GetResponse();
        System.IO.StreamReader sr = new System.IO.StreamReader(objResp.GetResponseStream(), System.Text.Encoding.UTF8);
        string strResp = sr.ReadToEnd();
        objResp.Close();
        strResp = RemoveHeaders(strResp);
        try
        {
            objXmlDocument.LoadXml(strResp);
        }
        catch
        {
            if (!string.IsNullOrEmpty(p_ElementError))
            {
                if (strResp.Contains(p_ElementError))
                {
                    GetXMLErrorFromHTML(objXmlDocument, p_ElementError, strResp);
                }
            }
        }

        return objXmlDocument;
    }
    /// <summary>
    /// Mirrors generateResponse for consulta replies: it takes the first S:Body, strips namespaces
    /// and deserializes. Any failure yields a response flagged tieneError with the BadResponse
    /// text.
    /// </summary>
    static consultaDigitalizarDocumentoServiceResponse generateResponseConsulta(XmlDocument ResponseDoc)
    {
        consultaDigitalizarDocumentoServiceResponse response = new consultaDigitalizarDocumentoServiceResponse();
        try
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(consultaDigitalizarDocumentoServiceResponse));
            string xmlStr = ResponseDoc.GetElementsByTagName("S:Body")[0].InnerXml;
            xmlStr = RemoveAllNamespaces(xmlStr);
            byte[] xmlByte = System.Text.Encoding.UTF8.GetBytes(xmlStr);
            MemoryStream mStr = new MemoryStream(xmlByte);
            XmlReader xReader = new XmlTextReader(mStr);
            object arReader = xmlSerializer.Deserialize(xReader);
            response = (consultaDigitalizarDocumentoServiceResponse)arReader;
        }
        catch (Exception ex)
        {
            response.respuestaBase.tieneError = true;

            string Message = "";
            if (ResponseDoc.OuterXml.Contains("faultstring"))
            {
                Regex regexMessage = new Regex(@"<faultstring>(.*)</faultstring>");
                Match MatchMessage = regexMessage.Match(ResponseDoc.OuterXml);
                Message = MatchMessage.Groups[1].ToString();
            }
            else
            {
                Message = ex.Message;
            }
            response.respuestaBase.error.mensaje = new string[1];
            response.respuestaBase.error.mensaje[0] = Resources.SupplyTrack.BadResponse;
        }
        return response;
    }
}
}
