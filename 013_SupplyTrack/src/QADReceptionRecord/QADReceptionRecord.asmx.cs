/*
 * Receives a batch of QADReceptionRecord elements over SOAP, authenticates the caller, checks the
 * batch against an XSD, and passes each record's ERP control number to the reception of the
 * matching supplier invoice. Each record is resolved in turn to a company, a supplier and an
 * invoice. When a lookup fails, the record is copied into the response with a Log child and
 * registered against the web-service log entry opened after login. The response root collects
 * those copies plus one Result element, "OK" or "LOG MESSAGES". Login and XSD failures return
 * early through ReturnXmlWithResult, which also e-mails the result, and an exception becomes an
 * error document built by WebServiceClass.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Linq;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;

using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

#endregion

namespace SupplyTrack.Servicios{
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.QADReceptionRecord")]
    [ToolboxItem(false)]
    public class QADReceptionRecord: System.Web.Services.WebService {
        #region Campos
        /// <summary>
        /// Starts as an empty instance so that, if GetLoginInfo itself throws, the catch block
        /// still hands OnError an object; a null return from GetLoginInfo replaces it with null.
        /// </summary>
        private LoginInfo objLoginInfo = new LoginInfo();
        /// <summary>
        /// Id of the log row opened by InserLogWebService; it stays 0 when login fails, which is
        /// why ReturnXmlWithResult skips FinishExecution for the not-authorized result.
        /// </summary>
        private int idLogWebService;
        /// <summary>
        /// Set as soon as any record receives a Log entry; it decides between "LOG MESSAGES" and
        /// "OK" as the final Result.
        /// </summary>
        private bool bandLog = false;
        /// <summary>
        /// Recipient list used by SendNotification, copied from the request argument.
        /// </summary>
        private string Mails;
        private string Title = "Title";
        private string Subject = "Subject";
        private string Body = "Body";
        #endregion

        #region Propiedades
        /// <summary>
        /// Company of the authenticated caller, read by getSettingsObject to find the subject
        /// prefix; it is still -1 when login fails.
        /// </summary>
        protected int g_idCompany = -1;

        #endregion

        #region Métodos

   

        [WebMethod(EnableSession = true)]
        public XmlDocument UpdateRecordReception(XmlDocument XMLQadRecordReception, string Login, string Password, string mails) {


            XmlDocument ret = new XmlDocument();
            XDocument doc = new XDocument(new XElement("Root"));

            Mails = mails;

            // Built per request from resources; SendNotification later prepends the company's
            // subject prefix to Subject.
            Title = Resources.LogMessages.Title + " QAD Reception Record";
            Subject = Resources.LogMessages.Subject + "QAD Reception Record";
            Body = Resources.LogMessages.Body;
            try
            {

                objLoginInfo = WebServiceClass.GetLoginInfo(Login,Password);

                if (objLoginInfo != null)
                {

                    g_idCompany = objLoginInfo.IdCompany;
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);

                    // No record is processed unless the whole document passes the XSD stored
                    // beside the service.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\QADReceptionRecord.xsd"), XMLQadRecordReception))
                    {

                        
                        // Converted to LINQ to XML so the records can be iterated and copied into
                        // the response document.
                        XDocument xdocument = XDocument.Load(new XmlNodeReader(XMLQadRecordReception));
                        IEnumerable<XElement> ienumerableels = xdocument.Root.Elements("QADReceptionRecord");
                        foreach (var element in ienumerableels)
                        {
                            int idCompany = -1;
                            int idSupplier = -1;

                            // Reading .Value on a missing attribute throws, which lands in the
                            // catch block and abandons the rest of the batch.
                            string ERPControl = element.Attribute("ControlReceptionNumber").Value;
                            string InvoiceNumber = element.Attribute("InvoiceNumber").Value;

                            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);

                            string company = element.Attribute("Company").Value;

                            // Any result below 1 means the company number is unknown; the record
                            // is logged and the loop moves to the next record.
                            idCompany = WebServiceValidation.ValidCompanyXNumber(company);
                            if (idCompany < 1)
                            {
                                // AddLogText adds the Log child to the request element in place;
                                // because that element already has a parent, adding it to doc.Root
                                // stores a copy, Log child included.
                                XElement addError = element;
                                addError = AddLogText(addError, Resources.LogMessages.InvalidCompany);
                                doc.Root.Add(addError);
                                bandLog = true;
                                continue;
                            }

                            idSupplier = WebServiceValidation.ValidChildEntity(idCompany, element.Attribute("SupplierNumber").Value, 'P');
                            if (idSupplier < 1)
                            {
                                XElement addError = element;
                                addError = AddLogText(addError, Resources.Errors.SupplierNotFound);
                                doc.Root.Add(addError);
                                bandLog = true;
                                // Unlike the company and invoice checks, an unknown supplier ends
                                // the loop, so records after it are neither updated nor reported.
                                break;
                            }

                            // Looks the invoice up by company, supplier and invoice number; a
                            // result below 1 means no match.
                            int idInvoice = WebServiceValidation.ValidInvoice(idCompany, idSupplier, InvoiceNumber);
                            if (idInvoice < 1)
                            {
                                XElement addError = element;
                                addError = AddLogText(addError, "Update Failed");
                                doc.Root.Add(addError);
                                bandLog = true;
                                continue;
                            }

                        
                                // Only IdInvoice and ERPControl are set on the Reception passed to
                                // UpdateERPControl.
                                ReceptionBLL objReceptionBLL = new ReceptionBLL(objLoginInfo);
                                Reception iReception = new Reception();
                                iReception.IdInvoice = idInvoice;
                                iReception.ERPControl = ERPControl;

                                objReceptionBLL.UpdateERPControl(iReception);

                        }
                        // Closes the log entry once per batch, whether or not any record failed.
                        WebServiceClass.FinishExecution(idLogWebService);

                        // Example: three records where the second has an unknown company give a
                        // root holding one copied record with its Log, followed by Result "LOG
                        // MESSAGES".
                        if (bandLog)
                        {
                            doc = AppendResult(doc, "LOG MESSAGES");
                        }
                        else
                        {
                            doc = AppendResult(doc, "OK");
                        }



                    }
                    else
                    {
                        // Invalid XML returns early; ReturnXmlWithResult also closes the log entry
                        // and e-mails the result.
                        return ReturnXmlWithResult(doc, Resources.LogMessages.InvalidXML, idLogWebService);
                    }
                }
                else
                {
                    return ReturnXmlWithResult(doc, Resources.LogMessages.NotAuthorized, idLogWebService);
                }

            }
            catch (Exception ex)
            {

                // OnError turns the exception into a result string that XMLResult wraps as the
                // response; no notification is sent on this path.
                string Result = WebServiceClass.OnError(ex, objLoginInfo);
                ret = WebServiceClass.XMLResult(Result);

                return ret;
            }
            ret = XMLUtilities.ToXmlDocument(doc);
            return ret;
        }

        #endregion

        #region SubProcedimientos Auxiliares
        /// <summary>
        /// Appends a Log child to the element and registers the element and message against the
        /// current log entry, then returns that same, modified element.
        /// </summary>
        private XElement AddLogText(XElement Element, string Message)
        {

            XElement addlog = new XElement("Log", Message);
            Element.Add(addlog);

            XmlNode node = GetXmlNode(Element);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, node, Message);


            return Element;
        }

        /// <summary>
        /// Reads the element into a new XmlDocument with the element as its root, the XmlNode form
        /// that RegisterLogWS_V1 takes.
        /// </summary>
        private XmlNode GetXmlNode(XElement element)
        {

            XmlReader xr = element.CreateReader();

            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.Load(xr);

            return xmlDoc;

        }
        /// <summary>
        /// The XSD is read into the DataSet before the XML is loaded so the nodes map into its
        /// tables; the document then goes to the addresses in Mails.
        /// </summary>
        private void SendNotification(XDocument XDocumentLog)
        {
            XmlDocument XmlDocumentLog = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument xmlDoc = new XmlDataDocument();
            xmlDoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\QADReceptionRecord.xsd"));
            xmlDoc.LoadXml(XmlDocumentLog.InnerXml);

            Settings o = getSettingsObject();

            // Example: with a settings row whose PreSubjectText is "PRE", a Subject of "S" becomes
            // "PRE S"; with no row it stays "S".
            Subject = Subject.Insert(0, ((o != null) ? o.PreSubjectText + " " : string.Empty));

            WebServiceClass.SendNotification(xmlDoc, Subject, Title, Body, Mails);
        }

        /// <summary>
        /// Selects settings by g_idCompany alone with a fresh LoginInfo, returning the first row or
        /// null when none match.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL ABLL = new SettingsBLL(new LoginInfo());
            Settings O = new Settings();
            IList<Settings> cutoms = new List<Settings>();
            O.IdCompany = g_idCompany;

            cutoms = ABLL.Select(O);

            return (cutoms.Count > 0) ? cutoms[0] : null;
        }

        /// <summary>
        /// Sets the Result, converts the document before the notification is sent, closes the log
        /// except for the not-authorized case where no log row exists, then e-mails the document.
        /// </summary>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            XDocument = AppendResult(XDocument, result);

            XmlDocument ret = XMLUtilities.ToXmlDocument(XDocument);

            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);

            SendNotification(XDocument);


            return ret;
        }

        /// <summary>
        /// Keeps at most one Result element: an existing one has its value replaced, otherwise a
        /// new one is appended at the end of the root.
        /// </summary>
        private XDocument AppendResult(XDocument doc, string Result)
        {

            XElement ResultElement = doc.Root.Element("Result");

            if (ResultElement != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                XElement addResult = new XElement("Result", Result);
                doc.Root.Add(addResult);
            }

            return doc;
        }

        private void RegisterLog(LoginInfo objLoginfo)
        {
            LogWebService log = new LogWebService();
            LogWebServiceBLL logBLL = new LogWebServiceBLL(objLoginInfo);
            log.Login = objLoginfo.Login;
            log.DateExecution = DateTime.Now;
            log.IdWebService = 1;
            logBLL.Insert(log);

        }

        #endregion
    }
}
