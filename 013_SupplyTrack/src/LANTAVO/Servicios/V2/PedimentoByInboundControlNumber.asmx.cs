/*
 * Answers a SOAP request listing Par elements, each holding an InboundControlNumber, with the
 * import pedimento found for each one. The caller's login and password are checked first, then the
 * request is validated against an XSD. For each Par, an ImportPedimento or ResultMessage element
 * is inserted into a copy of the request, and that copy is returned. Failures instead return a
 * Root document carrying a Result element, built by AddResultText and ReturnXmlWithResult, which
 * may also email a notification. The instance fields carry the login, log id, mail list and
 * message texts from the web method to these helpers, so the web method must set them before any
 * helper runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using SupplyTrack.BLL;
using SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios {
    /// <summary>
    /// Summary description for PedimentoByInboundControlNumber
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.PedimentoByInboundControlNumber")]
    [System.ComponentModel.ToolboxItem(false)]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare, RoutingStyle = SoapServiceRoutingStyle.SoapAction)]
    public class PedimentoByInboundControlNumber : System.Web.Services.WebService {

        private LoginInfo objLoginInfo = new LoginInfo();
        private string Mails;
        private string Title = "Title";
        private string Subject = "Subject";
        private string Body = "Body";
        /// <summary>
        /// Assigned only after a successful login; every later RegisterLog and FinishExecution call
        /// on that path uses this log record id.
        /// </summary>
        private int idLogWebService;
        private XElement Comprobante;
        /// <summary>
        /// Kept at -1 until a login succeeds; getSettingsObject filters settings by this company
        /// id.
        /// </summary>
        protected int g_idCompany = -1;
        private int IdCompany = 0;


        [SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [WebMethod(EnableSession = true)]
        public XmlDocument GetPedimentoByInboundControlNumber(XmlDocument xmlDoc, string login, string password, string mails) {
            // The reply is built in this copy, so the caller's xmlDoc stays as received and can be
            // logged unchanged.
            XmlDocument _XmlDoc = new XmlDocument();
            XDocument XDocumentLog = new XDocument(new XElement("Root"));
            SupplyTrack.Objects.WSV2.Serialize objSerialize = new SupplyTrack.Objects.WSV2.Serialize();
            this.Mails = mails;
            this.Title = Resources.LogMessages.Title + " Pedimento By Inbound Control Number";
            this.Subject = Resources.LogMessages.Subject + " Pedimento By Inbound Control Number";
            this.Body = Resources.LogMessages.Body;

            _XmlDoc.LoadXml(xmlDoc.InnerXml);

            string ErrMess;

            // The XPath //Par matches Par elements at any depth, and the list is taken before
            // schema validation.
            XmlNodeList XmNodeListPar = _XmlDoc.SelectNodes("//Par");

            WebServiceClass ws;
            string TransID = string.Empty;
            // This call sits outside the try block, so an exception from it is not turned into a
            // Result document.
            ws = GetWsName(xmlDoc);

            try {
                this.objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (this.objLoginInfo != null) {
                    g_idCompany = objLoginInfo.IdCompany;
                    this.IdCompany = objLoginInfo.IdCompany;
                    this.idLogWebService = WebServiceClass.InserLogWebService(this.objLoginInfo, HttpContext.Current.Request.Path, "PedimentoByInboundControlNumber");
                    WebServiceClass.RegisterLogReceivedInformation(this.objLoginInfo, this.idLogWebService, xmlDoc.OuterXml, ws.Name.ToString(), TransID);

                    string ValidationMsg = "";

                    // ValidateXML returns an empty message when the request matches the schema;
                    // any other text lists the problems.
                    ValidationMsg = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/XSD/PedimentoByInboundControlNumber.xsd"), xmlDoc, ValidationMsg);

                    if (string.IsNullOrEmpty(ValidationMsg)) {
                        foreach (XmlNode XmlNodeRefPar in XmNodeListPar) {

                            string InboundControlNumber = XmlNodeRefPar.SelectSingleNode("InboundControlNumber").InnerText;

                            if (!string.IsNullOrEmpty(InboundControlNumber)) {
                                // Each Par gets its own BLL and finder, scoped to the logged-in
                                // company.
                                FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(this.objLoginInfo);
                                FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
                                objFacturaDetalleFinder.IdCompania = this.IdCompany;
                                objFacturaDetalleFinder.InboundControlNumber = InboundControlNumber;

                                string Pedimento = string.Empty;
                                Pedimento = objFacturaDetalleBLL.GetImportPedimentoByInboundCN(objFacturaDetalleFinder);

                                // A found pedimento becomes a sibling placed right after the
                                // control number, e.g.
                                // <Par><InboundControlNumber>A1</InboundControlNumber></Par> gains
                                // <ImportPedimento>P</ImportPedimento> after A1.
                                if (!string.IsNullOrEmpty(Pedimento)) {
                                    XmlNode PrevXmlNode = XmlNodeRefPar.SelectSingleNode("InboundControlNumber");
                                    XmlElement PedimentoNumber = _XmlDoc.CreateElement("ImportPedimento");
                                    PedimentoNumber.InnerText = Pedimento;
                                    PrevXmlNode.ParentNode.InsertAfter(PedimentoNumber, PrevXmlNode);

                                } else {
                                    XmlNode PrevXmlNode = XmlNodeRefPar.SelectSingleNode("InboundControlNumber");
                                    XmlElement XmlElementMessage = _XmlDoc.CreateElement("ResultMessage");
                                    XmlElementMessage.InnerText = Resources.LogMessages.ThereIsNoInformation;
                                    PrevXmlNode.ParentNode.InsertAfter(XmlElementMessage, PrevXmlNode);

                                    // The control number is appended to the logged message and
                                    // passed as the transaction key, so each miss can be traced.
                                    WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.ThereIsNoInformation + InboundControlNumber, InboundControlNumber, "PedimentoByInboundControlNumber");
                                }
                            } else {
                                // Reached when the control number is empty; the Par still gets a
                                // ResultMessage, and the loop goes on to the next Par.
                                XmlNode PrevXmlNode = XmlNodeRefPar.SelectSingleNode("InboundControlNumber");
                                XmlElement XmlElementMessage = _XmlDoc.CreateElement("ResultMessage");
                                XmlElementMessage.InnerText = Resources.LogMessages.InvalidInboundControlNumber;
                                PrevXmlNode.ParentNode.InsertAfter(XmlElementMessage, PrevXmlNode);

                                WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.InvalidInboundControlNumber, InboundControlNumber, "PedimentoByInboundControlNumber");
                            }
                        }
                        // On success the annotated copy is returned directly, so no notification
                        // is sent and FinishExecution is not called.
                        return _XmlDoc;
                    } else {
                        // AddResultText adds Result here, and AppendResult in ReturnXmlWithResult
                        // then finds it and sets the same text, so only one Result element
                        // remains.
                        XDocumentLog = AddResultText(XDocumentLog, Resources.LogMessages.InvalidXML + ValidationMsg);
                        WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.InvalidXML + ValidationMsg, TransID, "PedimentoByInboundControlNumber");
                        return ReturnXmlWithResult(XDocumentLog, Resources.LogMessages.InvalidXML + ValidationMsg, this.idLogWebService);

                    }
                } else {
                    XDocumentLog = AddResultText(XDocumentLog, Resources.LogMessages.NotAuthorized);
                    // The log records a user-not-found message, while the caller receives the
                    // not-authorized text.
                    WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.WUserDataNotFound, TransID, "PedimentoByInboundControlNumber");
                    return ReturnXmlWithResult(XDocumentLog, Resources.LogMessages.NotAuthorized, this.idLogWebService);
                }
            } catch (SupplyTrackValidationException ex) {
                // After this catch, control falls through to the end, which returns Root with this
                // Result, without a notification or FinishExecution.
                XDocumentLog = AddResultText(XDocumentLog, ex.Message);
                WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, ex.Message, TransID, "PedimentoByInboundControlNumber");
            } catch (Exception oEx) {
                // OnError builds the error text, and XMLResult wraps it as the reply instead of
                // Root/Result.
                ErrMess = WebServiceClass.OnError(oEx, this.objLoginInfo);
                WebServiceClass.RegisterLog(this.objLoginInfo, this.idLogWebService, xmlDoc.FirstChild.OuterXml, oEx.Message, TransID, "PedimentoByInboundControlNumber");
                return _XmlDoc = WebServiceClass.XMLResult(ErrMess); ;
            }
            _XmlDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocumentLog);
            return _XmlDoc;
        }

        /// <summary>
        /// Attaches the result text, converts the document, and optionally emails it. A failed
        /// notification is logged through ErrorLog and does not change the reply.
        /// </summary>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService) {
            XDocument = AppendResult(XDocument, result);
            XmlDocument XmlDocument = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocument);

            if (ApplicationSettings.SendWebServiceNotification) {
                try {
                    SendNotification(XDocument);
                } catch (Exception ex) {
                    ErrorLog.Insert(ex);
                }
            }
            // A not-authorized request created no log record in this call, so there is no
            // execution to finish.
            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);

            return XmlDocument;
        }

        /// <summary>
        /// If a Result element already exists, SetElementValue overwrites its value; otherwise a
        /// new one is added under Root.
        /// </summary>
        private XDocument AppendResult(XDocument doc, string Result) {
            XElement ElementMsg;

            XElement PreviousElement = doc.Root.Element("Result");
            if (PreviousElement != null)
                doc.Root.SetElementValue("Result", Result);
            else {
                ElementMsg = new XElement("Result", Result);
                doc.Root.Add(ElementMsg);
            }

            return doc;
        }

        /// <summary>
        /// Loads the result into an XmlDataDocument whose DataSet has the service XSD as its
        /// schema, then hands it with the stored Subject, Title, Body and Mails to
        /// WebServiceClass.SendNotification.
        /// </summary>
        private void SendNotification(XDocument XDocumentLog) {
            XmlDocument xmlDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument xmldoc = new XmlDataDocument();
            xmldoc.DataSet.ReadXmlSchema(Server.MapPath("~/Servicios/XSD/PedimentoByInboundControlNumber.xsd"));
            xmldoc.LoadXml(xmlDoc.InnerXml);

            Settings objSettings = getSettingsObject();
            // Insert changes the Subject field itself, so the company prefix is added once for
            // each call on the same instance.
            Subject = Subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
            try {
                WebServiceClass.SendNotification(xmldoc, Subject, Title, Body, Mails);
            } catch (Exception ex) {
                ErrorLog.Insert(ex);
            }
        }


        /// <summary>
        /// Queries settings with an empty LoginInfo, filtered by g_idCompany, and returns the first
        /// match or null when there is none.
        /// </summary>
        private Settings getSettingsObject() {
            var settingsBLL = new SettingsBLL(new LoginInfo());
            var settingsFinder = new Settings();
            IList<Settings> settingsList = new List<Settings>();

            settingsFinder.IdCompany = g_idCompany;
            settingsList = settingsBLL.Select(settingsFinder);
            return settingsList.Count > 0 ? settingsList[0] : null;

        }


        /// <summary>
        /// Unlike AppendResult, this adds a Result element every time it is called, even if one
        /// already exists.
        /// </summary>
        private XDocument AddResultText(XDocument LogDocument, string Message) {
            var ResultNode = new XElement("Result", Message);
            LogDocument.Root.Add(ResultNode);
            return LogDocument;
        }

        private WebServiceClass GetWsName(XmlDocument xmlDoc) {
            var objWebServiceClassBLL = new WebServiceClassBLL();
            // Enum.Parse throws an ArgumentException if WebServiceType has no member with this
            // exact name.
            WebServiceType wsType = (WebServiceType)Enum.Parse(typeof(WebServiceType), "PedimentoByInboundControlNumber");
            var ws = new WebServiceClass(wsType);
            // The returned object supplies the Name used when the received request is logged.
            return objWebServiceClassBLL.SelectNameWebService(ws);
        }
    }
}
