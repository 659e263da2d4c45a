/*
 * Receives invoice delivery requests over SOAP. AddInvoice authenticates the caller, logs the raw
 * request and validates it against the InvoiceDelivery XSD. It then dispatches on the Header
 * OperationType attribute: "1" goes to the purchase handler and "2" to the sale handler. Responses
 * are built as an XDocument whose Root collects Result and Log elements, then converted to an
 * XmlDocument. The rejections for bad credentials and schema errors return through
 * ReturnXmlWithResult, which sets the final Result, may e-mail the addresses in Mails and closes
 * the log entry. Per-request state lives in instance fields that AddInvoice sets before the
 * helpers read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using Brimelor.Shared.Common;
using mDataLayer;
using MLD.BLL;
using MLD.DataTransfer;
using MLD.Tools;
using MLD.Public;
using BrimelorD.Logic;
using MLD.BLL.Services.QueryPocedures;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.Linq.Expressions;
using SupplyTrack.Objects.Requerimientos.Products;
using Brimelor.Shared;
using System.Data.SqlTypes;
using System.Data.Common;
using MELTEMEX.SupplyTrack.Security;
using Newtonsoft.Json.Linq;
using Brimelor.Shared.Constants;
namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.InvoiceDelivery")]
    [System.Web.Services.Protocols.SoapDocumentService(RoutingStyle = System.Web.Services.Protocols.SoapServiceRoutingStyle.SoapAction, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare, Use = System.Web.Services.Description.SoapBindingUse.Literal)]
    [ToolboxItem(false)]
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Stays 0 until InserLogWebService runs after a successful login; every later log call and
        /// FinishExecution uses this id.
        /// </summary>
        private int idLogWebService = 0;
        /// <summary>
        /// Root of the validated request, set only on the schema-valid path before dispatch.
        /// </summary>
        private XElement Comprobante;
        /// <summary>
        /// Recipient list taken from the mails argument and used only when a notification is sent.
        /// </summary>
        private string Mails;
        /// <summary>
        /// Reads the Monto child as a decimal with the invariant culture, so "1234.50" gives
        /// 1234.50m whatever the server locale. A missing Monto throws NullReferenceException and
        /// non-numeric text throws FormatException.
        /// </summary>
        private static Func<XElement, decimal> cll = delegate(XElement rd) { return decimal.Parse(rd.Element("Monto").Value, CultureInfo.InvariantCulture); };
        #region Methods
        [WebMethod(EnableSession = true)]
        [System.Web.Services.Protocols.SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public XmlDocument AddInvoice(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // errDoc starts as a separate copy of the request, so error annotations added to it
            // leave xmlDoc unchanged.
            var errDoc = new XmlDocument();
            XDocument resultDoc = new XDocument(new XElement("Root"));
            SupplyTrack.Objects.WSV2.Serialize serialize = new SupplyTrack.Objects.WSV2.Serialize();
            Mails = mails;
            string result;
            bool responseError = false;
            Title = Resources.LogMessages.Title + " Invoice Delivery";
            Subject = Resources.LogMessages.Subject + " Invoice Delivey";
            Body = Resources.LogMessages.Body;
            errDoc.LoadXml(xmlDoc.InnerXml);
            // Takes the first Invoice descendant, or null if there is none.
            XmlNode logInvoicesXmlNodes = errDoc.SelectSingleNode("descendant::Invoice");//Nodo en el que se adjutan los errores
            // These two lookups run before the try block, so an exception here leaves the method
            // without being logged.
            WebServiceClass wsV = GetWsName(xmlDoc);
            string controlNumber = string.Empty;
            controlNumber = WebServiceClass.GetDocumentNumber(wsV.Name, xmlDoc);
            try
            {
                // A null result means the credentials were rejected; the else branch handles that
                // case.
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (objLoginInfo != null)
                {
                    this.g_idCompany = objLoginInfo.IdCompany;
                    this.IdCompany = objLoginInfo.IdCompany;
                    // Inserts the log row and keeps its id for every later RegisterLog call and
                    // for FinishExecution.
                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, System.Web.HttpContext.Current.Request.Path, "InvoiceDelivery");
                    WebServiceClass.RegisterLogReceivedInformation(objLoginInfo, idLogWebService, xmlDoc.OuterXml, wsV.Name.ToString(), controlNumber);
                    string errors = "";//Errores del xsd
                    // ValidateXML returns the accumulated XSD messages; an empty string means the
                    // request is valid.
                    errors = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath("~/Servicios/V2/XSD/InvoiceDelivery.xsd"), xmlDoc, errors);
                    if (string.IsNullOrEmpty(errors))
                    {
                        // Converts the DOM request to LINQ to XML through an XmlNodeReader so the
                        // handlers can work with XElement.
                        System.Xml.Linq.XDocument xDoc = System.Xml.Linq.XDocument.Load(new System.Xml.XmlNodeReader(xmlDoc));
                        Comprobante = xDoc.Root;
                        XElement Header = Comprobante.Element("Header");
                        result = Header.Attribute("OperationType").Value;
                        if (result.Equals("1"))
                        {
                            // Each handler fills resultDoc by reference, and its boolean return
                            // decides below whether "OK" is appended.
                            responseError = CreateInvoicePurchaseDelivery(Comprobante, ref resultDoc);
                        }
                        else if (result.Equals("2"))
                        {
                            responseError = CreateInvoiceSaleDelivary(Comprobante, ref resultDoc);
                        }
                        else
                        {
                            resultDoc = AddResultText(resultDoc, Resources.LogMessages.InvalidXML);
                            // In this branch the XSD check passed, so errors is empty here and
                            // only the wrong operation type is logged.
                            logInvoicesXmlNodes = WebServiceClass.AddLogResult(errDoc, logInvoicesXmlNodes, errors);
                            WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.WIncorrectOperationType, controlNumber, "InvoiceDelivery");
                        }
                        // A true result from either handler adds an "OK" Result. A false result,
                        // or an unknown operation type, adds nothing more here.
                        if (responseError)
                        {
                            resultDoc = AddResultText(resultDoc, "OK");
                        }
                    }
                    else
                    {
                        resultDoc = AddResultText(resultDoc, Resources.LogMessages.InvalidXML);
                        logInvoicesXmlNodes = WebServiceClass.AddLogResult(errDoc, logInvoicesXmlNodes, errors);
                        WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.InvalidXML + errors, controlNumber, "InvoiceDelivery");
                        // Returns early so the schema failure also goes through notification and
                        // FinishExecution.
                        return this.ReturnXmlWithResult(resultDoc, Resources.LogMessages.InvalidXML, idLogWebService);
                    }
                }
                else
                {
                    resultDoc = AddResultText(resultDoc, Resources.LogMessages.NotAuthorized);
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild.OuterXml, Resources.LogMessages.WUserDataNotFound, controlNumber, "InvoiceDelivery");
                    // idLogWebService is still 0 on this path because no log row was inserted.
                    return this.ReturnXmlWithResult(resultDoc, Resources.LogMessages.NotAuthorized, idLogWebService);
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                // Validation exceptions become a Result element and fall through to the normal
                // conversion at the end, not an early return.
                resultDoc = AddResultText(resultDoc, exc.Message);
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild.OuterXml, exc.Message, controlNumber, "InvoiceDelivery");
            }
            catch (Exception exc)
            {
                // Any other exception discards resultDoc and answers with the document that
                // XMLResult builds from OnError's text.
                result = WebServiceClass.OnError(exc, objLoginInfo);
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlDoc.FirstChild.OuterXml, exc.Message, controlNumber, "InvoiceDelivery");
                return errDoc = WebServiceClass.XMLResult(result);
            }
            // The dispatch and validation-exception paths end here without calling
            // ReturnXmlWithResult.
            errDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(resultDoc);
            return errDoc;
        }
        /// <summary>
        /// Retonra un XML con el resultado del proceso
        /// </summary>
        /// <param name="XDocument"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, string result, int idLogWebService)
        {
            // Because AddResultText has usually already added a Result, AppendResult overwrites
            // its value rather than adding a second one.
            XDocument = AppendResult(XDocument, result);
            XmlDocument errDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocument);
            if (ApplicationSettings.SendWebServiceNotification)
            {
                // A failure while building or sending the notification is only logged, so the
                // caller still gets the response.
                try
                {
                    SendNotification(XDocument);
                }
                catch (Exception ex)
                {
                    ErrorLog.Insert(ex);
                }
            }
            // FinishExecution is skipped for NotAuthorized because that path never created a log
            // row to close.
            if (result != Resources.LogMessages.NotAuthorized)
                WebServiceClass.FinishExecution(idLogWebService);
            return errDoc;
        }

        /// <summary>
        /// Agrega el Result al XDocument
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        private XDocument AppendResult(XDocument doc, string Result)
        {

            XElement oResult;
            // Element returns the first Result child. When one exists, SetElementValue replaces
            // the text of that first child only. For example, Root holding Result "NotAuthorized"
            // ends with one Result holding the new text.
            XElement oLog2Result = doc.Root.Element("Result");
            if (oLog2Result != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                oResult = new XElement("Result", Result);
                doc.Root.Add(oResult);
            }
            return doc;
        }

        private void SendNotification(XDocument XDocumentLog)
        {
            XmlDocument errDoc = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument doc = new XmlDataDocument();
            // The schema is read into the DataSet before the XML is loaded so the loaded elements
            // map onto its tables.
            doc.DataSet.ReadXmlSchema(Server.MapPath("~/Servicios/V2/XSD/InvoiceDelivery.xsd"));
            doc.LoadXml(errDoc.InnerXml);

            Settings objSettings = getSettingsObject();
            //si objSettings==null : el mensaje no tendrá el PreSubjectText, en caso contrario, lo tendrá.
            Subject = Subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : String.Empty);

            try
            {
                WebServiceClass.SendNotification(doc, Subject, Title, Body, Mails);
            }
            catch (Exception exc)
            {
                ErrorLog.Insert(exc);
            }
        }

        private Settings getSettingsObject()
        {
            // Settings are filtered only by IdCompany, set from g_idCompany. On the NotAuthorized
            // path AddInvoice has not assigned g_idCompany.
            SupplyTrack.BLL.SettingsBLL obj = new SupplyTrack.BLL.SettingsBLL(new LoginInfo());
            Settings settingsObj = new Settings();
            IList<Settings> listSettingsObj = new List<Settings>();
            settingsObj.IdCompany = g_idCompany;
            listSettingsObj = obj.Select(settingsObj);
            return (listSettingsObj.Count > 0 ? listSettingsObj[0] : null);
        }
        /// <summary>
        /// Always adds a new Result element and never replaces one, so repeated calls leave several
        /// Result children.
        /// </summary>
        private XDocument AddResultText(XDocument LogDocument, string Message)
        {
            XElement Result;
            Result = new XElement("Result", Message);
            LogDocument.Root.Add(Result);
            return LogDocument;
        }
        /// <summary>
        /// Wraps the message in Log/LogText, appends it to the response and records it with the
        /// control number joined by a pipe, e.g. "Error" and "F-100" give "Error|F-100". Call it
        /// only after idLogWebService is set.
        /// </summary>
        private XDocument AddLogText(XDocument LogDocument, string Message, string controlNumber)
        {
            XElement LogText, Log;
            LogText = new XElement("LogText", Message);
            Log = new XElement("Log");
            Log.Add(LogText);
            LogDocument.Root.Add(Log);
            XmlNode info = GetXmlNode(Log);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, info, Message + "|" + controlNumber);
            return LogDocument;
        }
        /// <summary>
        /// The returned node is the new XmlDocument itself, whose document element is a copy of the
        /// given XElement.
        /// </summary>
        private XmlNode GetXmlNode(XElement element)
        {
            System.Xml.XmlReader xmlReader = element.CreateReader();
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlReader);
            return xmlDoc;
        }
        #endregion
    }
}
