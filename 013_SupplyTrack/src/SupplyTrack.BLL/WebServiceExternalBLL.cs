namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.XPath;

    using HtmlAgilityPack;

    using Microsoft.ApplicationBlocks.Data;

    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Resources;
    using SupplyTrack.Tools;

    /// <summary>
    /// Define the <see cref="WebServiceExternalBLL" />.
    /// </summary>    
    public class WebServiceExternalBLL : GenericBLL<WebServiceExternal, WebServiceExternalDAL, int, WebServiceExternal>
    {
        #region Constructors..

        /// <summary>
        /// Initializes a new instance of the <see cref="WebServiceExternalBLL"/> class.
        /// </summary>
        /// <param name="li">The li<see cref="LoginInfo"/>.</param>
        public WebServiceExternalBLL(LoginInfo li) : base(li)
        {
        }

        #endregion

        #region Web Service

        /// <summary>
        /// Define the p_xmlData.
        /// </summary>
        /// <param name="p_webService">The p_webService<see cref="WebServiceExternal"/>.</param>
        /// <param name="p_xmlData">The p_xmlData<see cref="XmlDocument"/>.</param>
        /// <returns>The <see cref="WebServiceExternal"/>.</returns>
        public WebServiceExternal getXML(WebServiceExternal p_webService, XmlDocument p_xmlData)
        {
            WebServiceExternalParameterBLL objWebServiceExternalParameterBLL = new WebServiceExternalParameterBLL(this.li);

            if (!string.IsNullOrEmpty(p_webService.XsltPath))
            {
                XmlDocument objXmlDocument = objWebServiceExternalParameterBLL.getXML(p_webService.Parameters, p_webService.XsltPath, p_webService.RootElement);

                if (objXmlDocument != null)
                {
                    XmlNodeList xmlNodeList = objXmlDocument.GetElementsByTagName(p_webService.ElementDataName);
                    if (xmlNodeList.Count > 0)
                    {
                        xmlNodeList[0].InnerXml = p_xmlData.DocumentElement.InnerXml;
                    }

                    p_webService.XmlData = objXmlDocument;
                }
            }
            else
            {
                p_webService.XmlData = p_xmlData;
            }

            return p_webService;
        }

        /// <summary>
        /// Define the p_webService.
        /// </summary>
        /// <param name="p_webService">The p_webService<see cref="WebServiceExternal"/>.</param>
        /// <returns>The <see cref="XmlDocument"/>.</returns>
        public XmlDocument CallWebService(WebServiceExternal p_webService)
        {            
            XmlDocument responseXmlReponseURL = new XmlDocument();
            XmlDocument responseXmlUrl = new XmlDocument();
            XmlDocument responseXmlErrorURL = new XmlDocument();

            WebServiceExternalLogDAL objWebServiceExternalLogDAL = new WebServiceExternalLogDAL();
            WebServiceExternalLog objWebServiceExternalLog = new WebServiceExternalLog();
            objWebServiceExternalLog.IdWebServiceExternal = p_webService.IdWebServiceExternal;
            objWebServiceExternalLog.XMLSent = p_webService.XmlData;
            objWebServiceExternalLog.DateSent = null;
            objWebServiceExternalLog.IdWebServiceExternalLog = objWebServiceExternalLogDAL.Insert(objWebServiceExternalLog);

            // These services require TLS 1.2 and the others not.
            if (p_webService.Name == ApplicationSettings.WSSENTMV
                || p_webService.Name == ApplicationSettings.WSSTATUSMV
                || p_webService.Name == ApplicationSettings.WSACUSEMV)
            {
                // Active it to TLS 1.2 and disbale other TLS versions.
                ServicePointManager.Expect100Continue = true; // Avoids an unnecessary round trip.See https://msdn.microsoft.com/en-us/library/system.net.servicepointmanager.securityprotocol(v=vs.110).aspx
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
            else
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }

            objWebServiceExternalLog.DateSent = DateTime.Now;
            responseXmlReponseURL = URLPost(p_webService.URL, p_webService.XmlData, null, p_webService.SoapAction);
            objWebServiceExternalLog.DateResponse = DateTime.Now;
            objWebServiceExternalLog.XMLResponse = responseXmlReponseURL;
            string id = GetGuidFromMessageIDValue(responseXmlReponseURL?.DocumentElement);

            if (!string.IsNullOrEmpty(id))
            {
                objWebServiceExternalLog.GUID = id;
            }
            else
            {
                objWebServiceExternalLog.GUID = this.getGUID(p_webService.Parameters);
            }

            objWebServiceExternalLogDAL.Update(objWebServiceExternalLog);


            WebServiceExternalURLParameterBLL objWebServiceExternalURLParametersBLL = new WebServiceExternalURLParameterBLL(this.li);
            WebServiceExternalURLParameter objWebServiceExternalURLParameter = new WebServiceExternalURLParameter();
            objWebServiceExternalURLParameter.IdWebServiceExternal = p_webService.IdWebServiceExternal;
            IList<WebServiceExternalURLParameter> lstUrlParameters = objWebServiceExternalURLParametersBLL.Select(objWebServiceExternalURLParameter);

            if (!string.IsNullOrEmpty(p_webService.URLError))
            {
                p_webService.URLError = objWebServiceExternalURLParametersBLL.ReplaceValueURL(p_webService.URLError, lstUrlParameters, objWebServiceExternalLog.XMLResponse);
                responseXmlErrorURL = URLPost(p_webService.URLError, null, p_webService.ElementError, null);
                objWebServiceExternalLog.XMLError = responseXmlErrorURL;
                objWebServiceExternalLog.DateError = DateTime.Now;
                objWebServiceExternalLogDAL.Update(objWebServiceExternalLog);
            }

            if (p_webService.CallForResponse && !string.IsNullOrEmpty(p_webService.URLGetResponse))
            {
                p_webService.URLGetResponse = objWebServiceExternalURLParametersBLL.ReplaceValueURL(p_webService.URLGetResponse, lstUrlParameters, objWebServiceExternalLog.XMLResponse);
                responseXmlUrl = URLPost(p_webService.URLGetResponse, null, null, null);
                objWebServiceExternalLog.XMLCallResponse = responseXmlUrl;
                objWebServiceExternalLog.DateCallResponse = DateTime.Now;
                objWebServiceExternalLogDAL.Update(objWebServiceExternalLog);
            }
            else
            {
                responseXmlUrl = responseXmlReponseURL;
            }

            // Return to all TLS versions
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Return the response from:
            // If is a user defined service (without call responseURL).                    It will return the response of webservice.
            // If is a user defined service (with call responseURL).                               It will return the response of call responseURL.
            // If is a of type SERVICE (with call responseURL).                                        It will return the response of call responseURL.
            // If is a of type SERVICE STATUS UPDATE (without call responseURL).    It will return the response of webservice.
            // If is a of type SERVICE STATUS UPDATE (with call responseURL).               It will return the response of call responseURL.
            return responseXmlUrl;
        }

        /// <summary>
        /// The URLPost.
        /// </summary>
        /// <param name="p_URL">The p_URL<see cref="string"/>.</param>
        /// <param name="p_XML">The p_XML<see cref="XmlDocument"/>.</param>
        /// <param name="p_ElementError">The p_ElementError<see cref="String"/>.</param>
        /// <param name="p_SOAPAction">The p_SOAPAction<see cref="String"/>.</param>
        /// <returns>The <see cref="XmlDocument"/>.</returns>
        public XmlDocument URLPost(string p_URL, XmlDocument p_XML, string p_ElementError, string p_SOAPAction)
        {
            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.XmlResolver = null;

            if (string.IsNullOrEmpty(p_URL))
            {
                throw new SupplyTrackValidationException(SupplyTrack.URLOfExternalWebServiceError);
            }

            HttpWebRequest objHttpWebRequest = (HttpWebRequest)WebRequest.Create(p_URL);
            objHttpWebRequest.Method = "POST";
            ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertifications;

            if (!string.IsNullOrEmpty(p_SOAPAction))
            {
                objHttpWebRequest.Headers.Add("SOAPACTION", p_SOAPAction);
            }

            objHttpWebRequest.ContentType = "text/xml";
            objHttpWebRequest.KeepAlive = false;
            objHttpWebRequest.Timeout = 50000;
            byte[] bytes;
            Stream objStream;
            if (p_XML != null)
            {
                bytes = Encoding.UTF8.GetBytes(p_XML.OuterXml);

                objHttpWebRequest.ContentLength = bytes.Length;
                if (ApplicationSettings.AcceptUnreliableCertificates)
                {
                    ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertifications;
                }

                objStream = objHttpWebRequest.GetRequestStream();
                try
                {
                    objStream.Write(bytes, 0, bytes.Length);
                    objStream.Close();
                }
                catch (WebException)
                {
                }
            }

            var response = (HttpWebResponse)objHttpWebRequest.GetResponse();

            var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
            string data = sr.ReadToEnd();
            response.Close();
            try
            {
                objXmlDocument.LoadXml(data);
            }
            catch
            {
                if (!string.IsNullOrEmpty(p_ElementError))
                {
                    if (data.Contains(p_ElementError))
                    {
                        this.GetXMLErrorFromHTML(objXmlDocument, p_ElementError, data);
                    }
                }
            }

            return objXmlDocument;
        }

        /// <summary>
        /// It's a function to analyze the cases when the cw sends html document as response
        /// </summary>
        /// <param name="p_objXmlDocument"></param>
        /// <param name="p_ElementError"></param>
        /// <param name="p_HTML"></param>
        public void GetXMLErrorFromHTML(XmlDocument p_objXmlDocument, string p_ElementError, string p_HTML)
        {
            Regex regexObject = new Regex("<" + p_ElementError + ">(.*)</" + p_ElementError + ">");

            // Match the regular expression pattern against a text string.
            Match matchResults = regexObject.Match(p_HTML);
            string inner = matchResults.Groups[1].ToString();

            if (inner.Equals("null", StringComparison.OrdinalIgnoreCase))
            {
                inner = LogMessages.TransferenceSuccessful;
            }

            p_objXmlDocument.LoadXml(WebServiceClass.XMLResult(inner).OuterXml);
        }

        /// <summary>
        /// Define the p_ListWebServiceParameters.
        /// </summary>
        /// <param name="p_ListWebServiceParameters">The p_ListWebServiceParameters<see cref="IList{WebServiceExternalParameter}"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public string getGUID(IList<WebServiceExternalParameter> p_ListWebServiceParameters)
        {
            string guid = null;
            foreach (WebServiceExternalParameter item in p_ListWebServiceParameters)
            {
                if (item.Name.Equals("messageId", StringComparison.OrdinalIgnoreCase))
                {
                    guid = item.Value;
                    break;
                }
            }

            return guid;
        }
        
        /// <summary>
        /// This function will return the true in case the webservice responds the certificate correctly if the certificate is generated by a trusted certificate authority
        /// </summary>
        /// <param name="sender">The sender contains the current state of the connection in full detail. This parameter can be null.</param>
        /// <param name="certification"> A server public key certificate.</param>
        /// <param name="chain">The X509 chain of public key certificates of the server and any intermediaries and the root.</param>
        /// <param name="sslPolicyErrors">The SslPolicyErrors Enums that represents various policy errors. It contains the System.Security.Cryptography.X509Certificates.X509ChainStatus. For more info:
        /// https://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.x509chainstatus(v=vs.110).aspx.
        /// </param>
        /// <returns>If certificate is generated from trusted certificate authority then it will return true or it will return false.</returns>
        public static bool AcceptAllCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None || ApplicationSettings.AcceptUnreliableCertificates;
        }

        /// <summary>
        /// The GenerateMessageFromListErrors.
        /// </summary>
        /// <param name="lstErrors">.</param>
        /// <param name="strInitialMessage">.</param>
        /// <param name="strFinalMessage">The strFinalMessage<see cref="String"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public string GenerateMessageFromListErrors(IList<string> lstErrors, string strInitialMessage, string strFinalMessage)
        {
            StringBuilder sbMessage = new StringBuilder();
            sbMessage.Append(strInitialMessage + " \n ");
            for (int i = 0; i < lstErrors.Count; i++)
            {
                lstErrors[i] = lstErrors[i].Replace("{0}", "{" + (i + 1) + "}");
                sbMessage.Append(lstErrors[i] + " \n ");
            }

            sbMessage.Append(strFinalMessage);
            return sbMessage.ToString();
        }

        /// <summary>
        /// Define the p_WS.
        /// </summary>
        /// <param name="p_WebServiceExternal">The p_WebServiceExternal<see cref="WebServiceExternal"/>.</param>
        /// <returns>The <see cref="XsltArgumentList"/>.</returns>
        public XsltArgumentList GetXsltArgumentList(WebServiceExternal p_WebServiceExternal)
        {
            WebServiceExternalParameterBLL objWebServiceExternalParameterBLL = new WebServiceExternalParameterBLL(this.li);
            XsltArgumentList parameters = new XsltArgumentList();
            IList<WebServiceExternalParameter> listParameters = objWebServiceExternalParameterBLL.Select(new WebServiceExternalParameter()
            {
                IdWebServiceExternal = p_WebServiceExternal.IdWebServiceExternal
            });

            if (!string.IsNullOrEmpty(p_WebServiceExternal.ElementDataName))
            {
                parameters.AddParam("ElementDataName", string.Empty, p_WebServiceExternal.ElementDataName);
            }

            if (!string.IsNullOrEmpty(p_WebServiceExternal.SoapAction))
            {
                parameters.AddParam("SoapAction", string.Empty, p_WebServiceExternal.SoapAction);
            }

            foreach (WebServiceExternalParameter item in listParameters)
            {
                parameters.AddParam(item.Name, string.Empty, item.Value);
            }

            return parameters;
        }

        /// <summary>
        /// The TransformXSLT.
        /// </summary>
        /// <param name="xsltPath">The p_XSLT<see cref="string"/>.</param>
        /// <param name="p_XML">The p_XML<see cref="XmlDocument"/>.</param>
        /// <param name="p_parameters">.</param>
        /// <returns>The <see cref="XmlDocument"/>.</returns>
        public XmlDocument TransformXSLT(string xsltPath, XmlDocument p_XML, XsltArgumentList p_parameters)
        {
            try
            {
                XmlDocument objXMLOutput = new XmlDocument();
                XslCompiledTransform objXSLTranformer = new XslCompiledTransform();
                XPathNavigator objXPATHReader = p_XML.CreateNavigator();
                MemoryStream objMemStream = new MemoryStream();
                objXSLTranformer.Load(xsltPath);
                XmlWriter objXMLWriter = XmlWriter.Create(objMemStream, objXSLTranformer.OutputSettings);
                objXSLTranformer.Transform(objXPATHReader, p_parameters, objXMLWriter);
                objMemStream.Position = 0;
                objXMLOutput.Load(objMemStream);
                return objXMLOutput;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Define the xmlElement.
        /// </summary>
        /// <param name="xmlElement">The xmlElement<see cref="XmlElement"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public string GetGuidFromMessageIDValue(XmlElement xmlElement)
        {
            if (xmlElement != null)
            {
                if (xmlElement.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in xmlElement.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name.ToLower() == "MessageID".ToLower())
                        {
                            if (node.InnerXml.Contains("uuid:"))
                            {
                                return node.InnerXml.Replace("uuid:", string.Empty);
                            }
                        }
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
