/*
 * Authenticates a SOAP caller and checks the company number. It then loads that company's quality
 * rejection records and returns them as XML under a Root element, together with a Result element
 * that reports the outcome. GetQualityRejectionData builds the record XML, and getSettingsObject
 * supplies a subject prefix using g_idCompany. That field must be set from the login before the
 * settings lookup, which runs on every call. When no error Result was added, the method also
 * emails the data as a notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.QualityRejection")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class QualityRejection : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id of the logged-in caller. It keeps -1 when login fails, and getSettingsObject
        /// then searches settings with -1.
        /// </summary>
        protected int g_idCompany = -1;
        /// <summary>
        /// Para ingresar registros: GetQualityRejection
        /// </summary>
        /// <param name="login">Login del Usuario</param>
        /// <param name="password">Password del Usuario</param>
        /// <param name="mails">Emails</param>
        /// <param name="companyNumber">Numero de Compañía</param>
        /// <returns>Mensajes para indicar el resultado de la ejecucíón del Web Service</returns>

        [WebMethod(EnableSession = true)]
        public System.Xml.XmlNode GetQualityRejection(string login, string password, string mails, string companyNumber)
        {
            XmlDocument soapDoc = new XmlDocument();
            soapDoc.AppendChild(soapDoc.CreateElement("Root"));

            XmlDataDocument ds = new XmlDataDocument();
            // Doubles as the outcome flag: every error path creates it, so it stays null only when
            // the data path finished without an error Result.
            XmlElement errMsg = null;

            var send = false;

            string titulo = Resources.LogMessages.Title + " Quality Rejection";
            string subject = Resources.LogMessages.Subject + "Quality Rejection";
            string body = Resources.LogMessages.Body;

            XmlNode root = soapDoc["Root"];
            LoginInfo loginInfo = new LoginInfo();
            int idProcess = 0;
            try //el sistema intenta obtener la información solicitada por el cliente
            {
                loginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (loginInfo != null)
                {
                    g_idCompany = loginInfo.IdCompany;
                    // A nonzero id marks a logged process, and the final step at the end checks it
                    // before marking that process notified.
                    idProcess = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);
                    // A result of -1 means the company number was rejected; no other value of
                    // CompanyID is used here.
                    int CompanyID = WebServiceValidation.ValidCompany(companyNumber);

                    if (CompanyID == -1)
                    {
                        errMsg = soapDoc.CreateElement("Result");
                        errMsg.InnerText = Resources.LogMessages.InvalidParameters;
                        root.AppendChild(errMsg);
                        WebServiceClass.RegisterLogWS_V1(loginInfo, idProcess, companyNumber, Resources.LogMessages.InvalidCompany);
                    }
                    else
                    {
                        // The returned document's root is named Element by
                        // GetQualityRejectionData. It is deep-imported because a node from another
                        // XmlDocument cannot be appended directly.
                        XmlDocument xDoc = GetQualityRejectionData(companyNumber);
                        XmlNode xNode = xDoc["Element"];
                        XmlNode importNode = soapDoc.ImportNode(xNode, true);
                        root.AppendChild(importNode);

                        // A failed check appends InvalidXML after the data already added, so the
                        // response carries both. FinishExecution still runs.
                        if (!XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\QualityRejection.xsd"), soapDoc))
                        {
                            errMsg = soapDoc.CreateElement("Result");
                            errMsg.InnerText = Resources.LogMessages.InvalidXML;
                            root.AppendChild(errMsg);
                        }
                        WebServiceClass.FinishExecution(idProcess);
                    }
                }
                else
                {
                    errMsg = soapDoc.CreateElement("Result");
                    errMsg.InnerText = Resources.LogMessages.NotAuthorized;
                    root.AppendChild(errMsg);
                }
            }
            catch (Exception ex)    //si el intento no funciona, se ajusta el mensaje respectivo
            {
                // OnError gives the text for the Result. The one exception whose message is
                // exactly "XSD Exception" is reported as InvalidXML instead.
                string sCadenaRetorno = WebServiceClass.OnError(ex, loginInfo);
                if (ex.Message == "XSD Exception")
                {
                    errMsg = soapDoc.CreateElement("Result");
                    errMsg.InnerText = Resources.LogMessages.InvalidXML;
                    root.AppendChild(errMsg);
                }
                else
                {
                    errMsg = soapDoc.CreateElement("Result");
                    errMsg.InnerText = sCadenaRetorno;
                    root.AppendChild(errMsg);
                }
            }
            // Reached with errMsg still null only on the full success path, which is also the only
            // path that sets send.
            if (errMsg == null)
            {
                errMsg = soapDoc.CreateElement("Result");
                errMsg.InnerText = Resources.LogMessages.OK;
                root.AppendChild(errMsg);
                send = true;  //indica que se enviará el correo de notificacion
            }
            XmlDeclaration xmldecl;
            xmldecl = soapDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // Prepended so the declaration comes before Root in the returned document.
            soapDoc.PrependChild(xmldecl);

            // The schema is read before the XML is loaded, so the elements map onto DataSet tables
            // for the notification. This runs for error responses too.
            ds.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\QualityRejection.xsd"));
            ds.LoadXml(soapDoc.InnerXml);

            Objects.Settings s = this.getSettingsObject();
            // Prefixes the subject with the company's PreSubjectText and a space. For example, a
            // prefix "PRE" turns the subject into "PRE " followed by it. Without settings, the
            // subject is unchanged.
            subject = subject.Insert(0, s != null ? s.PreSubjectText + " " : string.Empty);

            if (send)
                WebServiceClass.SendNotification(ds, subject, titulo, body, mails);
            // Runs whenever a process was logged, whether or not a mail was sent.
            if (idProcess != 0)
                WebServiceClass.Notified(idProcess);
            return soapDoc;
        } //end-GetQualityRejection

        private Objects.Settings getSettingsObject()
        {
            SettingsBLL settings_bll = new SettingsBLL(new LoginInfo());
            Objects.Settings settings_search = new Objects.Settings();
            IList<Objects.Settings> l_results = new List<Objects.Settings>();

            settings_search.IdCompany = this.g_idCompany;

            l_results = settings_bll.Select(settings_search);
            // Takes the first matching settings row. Null means no subject prefix.
            return l_results.Count > 0 ? l_results[0] : null;
        }

        private XmlDocument GetQualityRejectionData(string companyNumber)
        {
            QualityRejectionWebServiceBLL classObj = new QualityRejectionWebServiceBLL(new LoginInfo());
            WMSRejection objetctToFind = new WMSRejection();
            objetctToFind.CompanyNumber = companyNumber;

            IList<QualityRejectionWebService> list = classObj.Select(objetctToFind);
            DataSet ds = new DataSet();
            DataTable dt = CollectionHelper.ConvertTo<QualityRejectionWebService>(list);
            // Moves the columns one by one to positions 0 through 13, which fixes the order of
            // child elements in the serialized XML. Any other columns follow them. A missing
            // column name makes the indexer return null and the call throw.
            dt.Columns["PartNumber"].SetOrdinal(0);
            dt.Columns["Quantity"].SetOrdinal(1);
            dt.Columns["Date"].SetOrdinal(2);
            dt.Columns["Type"].SetOrdinal(3);
            dt.Columns["Comments"].SetOrdinal(4);
            dt.Columns["Plant"].SetOrdinal(5);
            dt.Columns["Returned"].SetOrdinal(6);
            dt.Columns["Local"].SetOrdinal(7);
            dt.Columns["Order"].SetOrdinal(8);
            dt.Columns["Observations"].SetOrdinal(9);
            dt.Columns["Account"].SetOrdinal(10);
            dt.Columns["SubAccount"].SetOrdinal(11);
            dt.Columns["CostCenterNumber"].SetOrdinal(12);
            dt.Columns["LineNumber"].SetOrdinal(13);

            // Drops KeyProperty so it is not serialized. Remove throws if the column is absent.
            dt.Columns.Remove("KeyProperty");

            // The table name becomes each record's element name, and the DataSetName below becomes
            // the root that the caller reads as Element.
            dt.TableName = "MaterialRejection";
            ds.Tables.Add(dt);
            ds.DataSetName = "Element";
            // Wraps the DataSet so it can be read as an XmlDocument, with constraint checks turned
            // off on it.
            XmlDataDocument xmlData = new XmlDataDocument(ds) { DataSet = { EnforceConstraints = false } };
            return xmlData;
        }//end-GetQualityRejectionData
    }
}
