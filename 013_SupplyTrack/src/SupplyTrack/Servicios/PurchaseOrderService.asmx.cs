/*
 * Exposes a SOAP web method that takes an XML batch of purchase order headers, checks the caller's
 * login and validates the document against an XSD. For each header it writes the ERP order number
 * and authorized date onto the order found by its pre-order number. The incoming XmlDocument is
 * edited in place and returned as the reply: applied headers are removed, rejected ones keep a Log
 * node, and a Result node says OK or carries a log message. Unless every header succeeded, the
 * reply is mailed to the given addresses with a subject prefix from the company's settings.
 */
using Brimelor;
using Brimelor.Logic;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Web;
using System.Web.Services;
using MELTEMEX.SupplyTrack.Clases;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using LogMessages = SupplyTrack.Resources.LogMessages;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for PurchaseOrderService
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.PurchaseOrderService")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PurchaseOrderService : System.Web.Services.WebService
    {

        public System.ComponentModel.Component remoteService = new System.ComponentModel.Component();
        /// <summary>
        /// Company of the logged-in caller; it stays -1 until login succeeds, so the settings
        /// lookup for an unauthorized call filters on -1.
        /// </summary>
        protected int g_idCompany = -1;

        #region Web Methods

        /// <summary>
        /// updatePurchaseOrderService
        /// </summary>
        /// <param name="XMLdoc">this parameter must contain the updated values on the following fields: PreOrderNumber,OrderNumberERP,AuthorizedDate</param>
        [WebMethod(EnableSession = true)]
        public XmlDocument updatePurchaseOrderService(XmlDocument XMLdoc, string login, string password, string mails)
        {
            LogWebService log = new LogWebService();
            // Placeholder login; if GetLoginInfo throws, this empty instance is what OnError
            // receives in the catch.
            LoginInfo loginInfo = new LoginInfo();
            XmlDataDocument xmldoc = new XmlDataDocument();
            Orden orden = new Orden();
            OrdenBLL ordenBLL = new OrdenBLL(loginInfo);
            // Both OrdenBLL objects keep the LoginInfo instance created above; reassigning
            // loginInfo after login does not change what they hold.
            OrdenBLL poOrder = new OrdenBLL(loginInfo);

            OrdenFinder finder = new OrdenFinder();

            string emailTitle = string.Empty;
            string emailSubject = string.Empty;
            string emailBody = string.Empty;
            bool confirmPreOrderNumber = true;

            emailTitle = LogMessages.Title + "Purchase Order Service";
            emailSubject = LogMessages.Subject + "PURCHASE ORDER SERVICE";
            emailBody = LogMessages.Body;


            try
            {
                // A null result is treated as rejected credentials and produces the NotAuthorized
                // reply further down.
                loginInfo = WebServiceClass.GetLoginInfo(login, password);

                #region Login Validations

                xmldoc = new XmlDataDocument();
                if (loginInfo != null)
                {
                    this.g_idCompany = loginInfo.IdCompany;
                    int logId = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);
                    // Validation runs on this copy, while the loop below edits XMLdoc itself,
                    // which is the document that gets returned.
                    xmldoc.LoadXml(XMLdoc.OuterXml);
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\PurchaseOrderService.xsd"), xmldoc))
                    {
                        #region Working XML File

                        XDocument doc = XDocument.Load(new XmlNodeReader(xmldoc));

                        var elements = doc.Elements("Root");
                        var run = elements.Elements("PurchaseOrderService");
                        var query =
                            from purchaseOrderService in run.Elements("Header")
                            select purchaseOrderService;

                        // Cursor into XMLdoc that walks the Header siblings in step with the LINQ
                        // query over the copy, which relies on the Header nodes being adjacent and
                        // in the same order.
                        XmlNode nodeXML = XMLdoc.SelectSingleNode("descendant::Header");
                        foreach (var item in query)
                        {

                            // Drops a Log left on the header by an earlier submission so the reply
                            // carries only this call's outcome.
                            if (nodeXML.SelectSingleNode("Log") != null)
                                nodeXML.RemoveChild(nodeXML.SelectSingleNode("Log"));

                            int preOrderNumberValid = WebServiceValidation.ValidPreOrder(item.Element("PreOrderNumber").Value);
                            // Any value below 1 from ValidPreOrder rejects the header;
                            // AddLogResult returns the node the sibling walk continues from.
                            if (preOrderNumberValid < 1)
                            {
                                confirmPreOrderNumber = false;
                                nodeXML = WebServiceClass.AddLogResult(XMLdoc, nodeXML, LogMessages.InvalidPreOrderNumber, logId, loginInfo,null);
                            }

                            orden.NumeroOrdenProvisional = item.Element("PreOrderNumber").Value;
                            orden.NumeroOrden = item.Element("OrderNumberERP").Value;
                            // Convert.ToDateTime uses the current culture; an unparsable date
                            // throws into the catch, so the reply becomes the error result even
                            // though earlier headers were already updated.
                            orden.LastTransfer = Convert.ToDateTime(item.Element("AuthorizedDate").Value);

                            // Taken before the header may be removed, because a node detached by
                            // RemoveChild no longer has a next sibling.
                            XmlNode next = nodeXML.NextSibling;

                            if (confirmPreOrderNumber)
                            {
                                poOrder.updatePurchaseOrderNumber(orden);
                                XmlNode removeNode = XMLdoc.SelectSingleNode("descendant::PurchaseOrderService");
                                removeNode.RemoveChild(nodeXML);
                            }

                            nodeXML = next;
                            // Reset for each header so one rejected header does not block the ones
                            // after it.
                            confirmPreOrderNumber = true;
                        }

                        // Makes sure a Result element exists, appending one under the document's
                        // first child when the caller sent none.
                        if (XMLdoc.SelectSingleNode("descendant::Result") == null)
                        {
                            XmlNode parentNode = XMLdoc.FirstChild;
                            XmlElement resultNode = XMLdoc.CreateElement("Result");
                            parentNode.AppendChild(resultNode);
                        }

                        // An empty PurchaseOrderService means every header was applied; this path
                        // returns early and sends no email.
                        if (XMLdoc.SelectSingleNode("descendant::PurchaseOrderService").ChildNodes.Count == 0)
                        {
                            nodeXML = XMLdoc.SelectSingleNode("descendant::Result");
                            nodeXML.InnerText = LogMessages.OK;
                            return XMLdoc;
                        }
                        else
                        {
                            nodeXML = XMLdoc.SelectSingleNode("descendant::Result");
                            nodeXML.InnerText = LogMessages.LogMessage;
                        }

                        #endregion


                    }
                    else
                        XMLdoc = WebServiceClass.XMLResult(LogMessages.InvalidXML);
                }
                else
                    XMLdoc = WebServiceClass.XMLResult(LogMessages.NotAuthorized);

                #endregion

                xmldoc = new XmlDataDocument();
                // The schema is read into the DataSet before the markup is loaded so the reply's
                // elements map onto its tables for the notification.
                xmldoc.DataSet.ReadXmlSchema(Server.MapPath("./XSD/PurchaseOrderService.xsd"));
                xmldoc.LoadXml(XMLdoc.InnerXml);
                //Send mail
                Settings settings = getSettingsObject();
                // Prepends the company's PreSubjectText and a space, e.g. "QA" gives "QA " plus
                // the base subject; when no settings row exists the subject is left unchanged.
                emailSubject = emailSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
                WebServiceClass.SendNotification(xmldoc, emailSubject, emailTitle, emailBody, mails);
            }
            catch (Exception ex)
            {
                // On any exception the reply is replaced by a result holding OnError's message,
                // and no notification is sent.
                string message = WebServiceClass.OnError(ex, loginInfo);
                XMLdoc = WebServiceClass.XMLResult(message);

            }
            return XMLdoc;
        }



        #endregion



        /// <summary>
        /// Queries settings with a filter object whose only set field is IdCompany and returns the
        /// first row, or null when nothing matches.
        /// </summary>
        private Settings getSettingsObject()
        {
            var settingsBLL = new SettingsBLL(new LoginInfo());
            var settings = new Settings();

            IList<Settings> settingsResult = new List<Settings>();

            settings.IdCompany = g_idCompany;
            settingsResult = settingsBLL.Select(settings);

            return settingsResult.Count > 0 ? settingsResult[0] : null; ;
        }
    }
}
