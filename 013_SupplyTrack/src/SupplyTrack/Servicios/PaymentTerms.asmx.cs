/*
 * Exposes a SOAP method that inserts or updates payment terms from an XML batch and answers by
 * editing and returning the caller's own document. After login and validation against
 * PaymentTerm.xsd, each TerminoPago node is mapped onto one reused Catalogo object. Its day count
 * is resolved to a payment period in the catalog, and the term is inserted when its nombre is new
 * or updated otherwise. Inserted nodes are removed from the returned document and updated ones get
 * a log result, so an empty Element node means OK. Notification mail uses company settings read
 * through g_idCompany.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using System.ServiceModel;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Xml;
using System.Xml.Linq;
using SupplyTrack.Resources;
using System.IO;
using System.Net.Mail;



namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for PaymentTerms
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.PaymentTerms")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class PaymentTerms : System.Web.Services.WebService
    {
        /// <summary>
        /// Company of the authenticated caller, read later by getSettingsObject. It stays -1 when
        /// login fails.
        /// </summary>
        protected int g_idCompany = -1;

        [WebMethod(EnableSession = true)]
        public XmlDocument UpdatePaymentTerms(XmlDocument XMLdoc, string login, string password, string mails)
        {
            string technicalDetails;

            //local object instantiation and initializations
            Catalogo paymentTerm = new Catalogo();
            LoginInfo logIn = new LoginInfo();
            XmlDataDocument receivedXML = new XmlDataDocument();
            var log = new LogWebService();
            String Title = "Title", Subject = "Subject", Body = "Body";
            Boolean repeatedResource = false;
            Boolean authenticated = false;

            //Log mesages definition
            Title = SupplyTrack.Resources.LogMessages.Title + " Payment Terms";
            Subject = SupplyTrack.Resources.LogMessages.Subject + "PaymenTerms";
            Body = SupplyTrack.Resources.LogMessages.Body;
            int idLog = 0;

            try
            {

                //Login validation
                logIn = WebServiceClass.GetLoginInfo(login, password);
                XmlDataDocument xmldoc = new XmlDataDocument();

                //Validacion del Login
                if (logIn != null)
                {
                    //Get info about the company
                    g_idCompany = logIn.IdCompany;
                    authenticated = true;

                    //register the web service request
                    idLog = WebServiceClass.InserLogWebService(null, HttpContext.Current.Request.Path);

                    //Business Layers Init
                    PaymentTermBLL paymentTermBLL = new PaymentTermBLL(logIn);
                    CatPaymentPeriodBLL catPayPeriod = new CatPaymentPeriodBLL(logIn);

                    // Validation and the LINQ reading work on this copy, while removals and log
                    // results are applied to XMLdoc itself, so editing the reply does not disturb
                    // the loop.
                    xmldoc.LoadXml(XMLdoc.OuterXml);

                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\PaymentTerm.xsd"), xmldoc))
                    {
                        //get info from xml node according to web method
                        XmlNode logElement, systemElement;

                        XDocument doc = XDocument.Load(new XmlNodeReader(xmldoc));
                        var Root = doc.Elements("Root");
                        var Elements = Root.Elements("Element");
                        var results = from paymentTerm1 in Elements.Elements("TerminoPago") select paymentTerm1;

                        // logElement walks XMLdoc's TerminoPago nodes in step with the loop,
                        // starting at the first one. It has to advance exactly once per node to
                        // stay paired with the right node.
                        logElement = XMLdoc.SelectSingleNode("descendant::" + "TerminoPago");

                        foreach (XElement p in results)
                        {
                            repeatedResource = false;
                            paymentTerm.Nombre = p.Element("nombre").Value;
                            paymentTerm.Name = p.Element("name").Value;
                            // Every term is stored under domain 7.
                            paymentTerm.IdDominio = 7;
                            paymentTerm.Descripcion = p.Element("descripcion").Value;
                            paymentTerm.Description = p.Element("description").Value;
                            // Only the exact text 1 counts as active; anything else is stored as
                            // inactive.
                            paymentTerm.Activo = (p.Element("activo").Value.Equals("1")) ? true : false;
                            var catPaymentPeriod = new CatPaymentPeriod();
                            // The culture is cut to its first two letters, so es-MX becomes es,
                            // while a culture of two letters or fewer is used as it is.
                            catPaymentPeriod.Culture = (logIn.Culture.Length > 2)
                                                           ? logIn.Culture.Substring(0, 2)
                                                           : logIn.Culture;
                            // int.Parse throws on a non-numeric dias value, which sends the whole
                            // call to the catch block.
                            catPaymentPeriod.DaysQuantity = int.Parse(p.Element("dias").Value);
                            catPaymentPeriod.Active = true;
                            IList<CatPaymentPeriod> periodlist = catPayPeriod.SelectPaymentPeriodByDays(catPaymentPeriod);
                            // An existing active period with the same number of days gives its
                            // catalog id to StringVar2. Otherwise a new period is inserted
                            // together with its translation.
                            if (periodlist.Count > 0)
                            {
                                paymentTerm.StringVar2 = periodlist[0].IdCatalog.ToString();
                            }
                            else
                            {
                                catPayPeriod.InsertWithTranslation(catPaymentPeriod);
                            }




                            // Existence is checked by the nombre value for the caller's login. A
                            // new term is inserted and its node removed from the reply, after its
                            // next sibling has been saved as the node paired with the next
                            // iteration.
                            if (!paymentTermBLL.Exist(p.Element("nombre").Value, logIn) && !repeatedResource)
                            {
                                systemElement = logElement.NextSibling;
                                paymentTermBLL.Insert(paymentTerm);

                                XMLdoc.SelectSingleNode("descendant::" + "Element").RemoveChild(logElement);
                                logElement = systemElement;
                            }
                            else if (!repeatedResource)
                            {
                                // An existing term is updated, and its node is marked with
                                // RegisterUpdate when a log row exists. The node is then moved on
                                // to its next sibling.
                                paymentTermBLL.Update(paymentTerm);
                                systemElement = logElement;
                                if (idLog != 0)
                                    logElement = WebServiceClass.AddLogResult(XMLdoc, logElement,
                                                                              LogMessages.RegisterUpdate, idLog, logIn);
                                logElement = logElement.NextSibling;
                            }
                        }

                        // Adds an empty Result under the document's first child when the caller
                        // sent none.
                        if (XMLdoc.SelectSingleNode("descendant::" + "Result") == null)
                        {
                            //Add the result node
                            XmlNode root = XMLdoc.FirstChild;
                            XmlElement result = XMLdoc.CreateElement("Result");
                            root.AppendChild(result);
                        }

                        // When every node was inserted, Element is empty and Result says OK. The
                        // method then returns at once, skipping FinishExecution, the notification
                        // and Notified below.
                        if (XMLdoc.SelectSingleNode("descendant::" + "Element").ChildNodes.Count == 0)
                        {
                            logElement = XMLdoc.SelectSingleNode("descendant::" + "Result");
                            logElement.InnerText = LogMessages.OK;
                            return XMLdoc;
                        }
                        else
                        {
                            logElement = XMLdoc.SelectSingleNode("descendant::" + "Result");
                            logElement.InnerText = LogMessages.LogMessage;
                            if (idLog != 0) WebServiceClass.FinishExecution(idLog);
                        }


                    }
                    else
                    {
                        // Invalid XML and rejected logins replace the reply with a short result
                        // document.
                        XMLdoc = WebServiceClass.XMLResult(LogMessages.InvalidXML);
                    }
                }
                else
                {
                    XMLdoc = WebServiceClass.XMLResult(LogMessages.NotAuthorized);
                }

            }
            catch (Exception ex)
            {
                technicalDetails = WebServiceClass.OnError(ex, logIn);
                XMLdoc = WebServiceClass.XMLResult(technicalDetails);
            }

            ////Send Notification
            receivedXML.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\PaymentTerm.xsd"));
            receivedXML.LoadXml(XMLdoc.InnerXml);

            var settings = getSettingsObject();

            Subject = Subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // Mail is sent for any authenticated call that reaches this point, whatever the Result
            // text.
            if (authenticated) WebServiceClass.SendNotification(receivedXML, Subject, Title, Body, mails);

            if (idLog != 0) WebServiceClass.Notified(idLog);
            return XMLdoc;
        }

        /// <summary>
        /// Reads settings for g_idCompany and returns the first match, or null when there is none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL GSBLL = new SettingsBLL(new LoginInfo());
            Settings setting = new Settings();
            IList<Settings> result = new List<Settings>();

            setting.IdCompany = g_idCompany;
            result = GSBLL.Select(setting);
            return result.Count > 0 ? result[0] : null;
        }
    }
}
