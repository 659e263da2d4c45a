/*
 * Exposes two SOAP web methods that authenticate a caller, read the active companies or active
 * suppliers, turn the list into a DataSet-backed XML document, check it against an XSD and return
 * it. Both methods follow the same path: open a log entry, build the data XML, and append a Result
 * status element under a Root document. On success they email a notification built from that Root
 * document, and they mark the log entry as notified whenever one was opened. The helper
 * getSettingsObject supplies a subject prefix from stored settings, looked up by the company id
 * held in g_idCompany.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using SupplyTrack.Objects;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for Suppliers_ActiveCompanies
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.Suppliers_ActiveCompanies")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Suppliers_ActiveCompanies : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id of the authenticated caller, used by getSettingsObject to filter settings;
        /// only GetActiveCompanies assigns it, so during GetActiveSuppliers it keeps whatever value
        /// this instance already holds, initially -1.
        /// </summary>
        protected Int32 g_idCompany = -1;

        /// <summary>
        /// Returns the bare ActiveCompanies data document when everything succeeds, otherwise a
        /// Root document with a Result element carrying the status text; session state is enabled
        /// for the call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode GetActiveCompanies (String login, String password, String mails)
        {
            String sTitle = "Title", sSubject = "Subject", sBody = "Body";
            XElement rootXML = new XElement("Result");  // Result of the method
            XmlDocument result = new XmlDocument ();
            XmlElement parentNode = (XmlElement)result.AppendChild (result.CreateElement ("Root"));
            XmlDataDocument xNotif = new XmlDataDocument ();
            XDocument doc = new XDocument ();
            // node doubles as the error flag: every failure branch below assigns it, so it stays
            // null only when no Result message has been written yet.
            XmlElement node = null;
            XmlNode importedNode = null;
            XmlDocument PrintArea = null;
            XmlNode PrintAreaParent = result ["Root"];
            LoginInfo login_info = new LoginInfo ();
            // idLogWS stays 0 when login fails or the log insert is never reached, which later
            // skips the Notified call.
            Int32 idLogWS = 0;
            Boolean bCorrect = false;
            String error = "";
            sTitle = Resources.LogMessages.Title + " " + "Active Companies";
            sSubject = Resources.LogMessages.Subject + " " + "Active Companies";
            sBody = Resources.LogMessages.Body;

            try {
                login_info = WebServiceClass.GetLoginInfo (login, password);
                if (login_info != null) {
                    g_idCompany = login_info.IdCompany;
                    // A log entry is opened only for authenticated callers; its id ties together
                    // RegisterLogWS_V1, FinishExecution and Notified.
                    idLogWS = WebServiceClass.InserLogWebService (login_info, HttpContext.Current.Request.FilePath);
                    CompaniaBLL oATABLL = new CompaniaBLL (login_info);
                    IList<ActiveCompany> list_ATA = oATABLL.SelectActive ();
                    DataSet ds = new DataSet ();
                    DataTable dt_ATA = CollectionHelper.ConvertTo (list_ATA);
                    // Columns are moved to fixed ordinals so each row's elements are serialized in
                    // this order: NumeroCorporativo, RazonSocial, RFC first, with any other
                    // properties after them.
                    dt_ATA.Columns ["NumeroCorporativo"].SetOrdinal (0);
                    dt_ATA.Columns ["RazonSocial"].SetOrdinal (1);
                    dt_ATA.Columns ["RFC"].SetOrdinal (2);
                    dt_ATA.TableName = "ActiveCompany";
                    ds.Tables.Add (dt_ATA);
                    ds.DataSetName = "ActiveCompanies";
                    // The XmlDataDocument mirrors the DataSet, giving an ActiveCompanies root with
                    // one ActiveCompany element per row.
                    PrintArea = new XmlDataDocument (ds);
                    // When the serialized data is empty, an empty ActiveCompanies element is
                    // created instead so validation still has a root to check; in that case
                    // nothing is added under Root.
                    if (!string.IsNullOrEmpty (PrintArea.InnerXml)) {
                        importedNode = PrintArea.FirstChild;
                        // ImportNode deep-copies the data root into result's document, since a
                        // node cannot be appended across documents.
                        XmlNode toappend = result.ImportNode (importedNode, true);
                        PrintAreaParent.AppendChild (toappend);
                    }
                    else {
                        PrintArea = new XmlDocument ();
                        XmlElement PrintAreaxml = (XmlElement)PrintArea.AppendChild (PrintArea.CreateElement ("ActiveCompanies"));
                    }

                    // A failed check writes InvalidXML but leaves the imported data in Root;
                    // because node is now set, no notification is sent and result is returned.
                    if (!MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML (Server.MapPath (".\\XSD\\ActiveCompanies.xsd"), PrintArea)) {
                        node = result.CreateElement ("Result");
                        node.InnerText = Resources.LogMessages.InvalidXML;
                        PrintAreaParent.AppendChild (node);
                        WebServiceClass.RegisterLogWS_V1 (login_info, idLogWS, "Error getting Active Companies", "Error Active Companies");
                    }
                    // Skipped when an exception is thrown above, so FinishExecution only runs when
                    // the try block completes.
                    WebServiceClass.FinishExecution (idLogWS);
                }
                else {
                    node = result.CreateElement ("Result");
                    node.InnerText = Resources.LogMessages.NotAuthorized;
                    PrintAreaParent.AppendChild (node);
                }
            }
            catch (Exception e) {
                error = WebServiceClass.OnError (e, login_info);
                // Only an exception whose message is exactly "XSD Exception" is reported as
                // invalid XML and logged; any other failure returns the text produced by OnError.
                if (e.Message == "XSD Exception") {
                    node = result.CreateElement ("Result");
                    node.InnerText = Resources.LogMessages.InvalidXML;
                    PrintAreaParent.AppendChild (node);
                    WebServiceClass.RegisterLogWS_V1 (login_info, idLogWS, "Error getting Active Companies", "Error Active Companies");
                }
                else {
                    node = result.CreateElement ("Result");
                    node.InnerText = error;
                    PrintAreaParent.AppendChild (node);
                }
            }
            // No branch wrote a Result, so the call succeeded: OK is appended and bCorrect enables
            // both the notification and the data return.
            if (node == null) {
                node = result.CreateElement ("Result");
                node.InnerText = Resources.LogMessages.OK;
                PrintAreaParent.AppendChild (node);
                bCorrect = true;
            }

            XmlDeclaration xmldecl = result.CreateXmlDeclaration ("1.0", "UTF-8", null);
            result.PrependChild (xmldecl);
            // The notification document takes its structure from a second schema and its content
            // from the whole Root document, data plus the Result element.
            xNotif.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\ACtiveCompanies2.xsd"));
            xNotif.LoadXml(result.InnerXml);

            Settings oSettings = getSettingsObject();
            // Prefixes the subject with the configured text and a space, e.g. a prefix "PRD" turns
            // "X Active Companies" into "PRD X Active Companies"; with no settings row the subject
            // is unchanged.
            sSubject = sSubject.Insert(0, oSettings != null ? oSettings.PreSubjectText + " " : string.Empty);

            if (bCorrect)
                WebServiceClass.SendNotification(xNotif, sSubject, sTitle, sBody, mails);
            // Notified runs for any call that opened a log entry, whether or not an email was
            // sent.
            if (idLogWS != 0)
                WebServiceClass.Notified(idLogWS);
            // On success the caller receives only the data document, not the Root wrapper with the
            // OK result.
            if (bCorrect)
                return PrintArea;
            else
                return result;
        }

        /// <summary>
        /// Same flow as GetActiveCompanies for the supplier list, with its own schemas; it does not
        /// set g_idCompany.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode GetActiveSuppliers (String login, String password, String mails)
        {
            String sTitle = "Title", sSubject = "Subject", sBody = "Body";
            XElement rootXML = new XElement("Result");  // Result of the method
            XmlDocument result = new XmlDocument ();
            XmlElement parentNode = (XmlElement)result.AppendChild (result.CreateElement ("Root"));
            XmlDataDocument xNotif = new XmlDataDocument ();
            XDocument doc = new XDocument ();
            XmlElement node = null;
            XmlNode importedNode = null;
            XmlDocument PrintArea = null;
            XmlNode PrintAreaParent = result ["Root"];
            LoginInfo login_info = new LoginInfo ();
            Int32 idLogWS = 0;
            Boolean bCorrect = false;
            String error = "";
            sTitle = Resources.LogMessages.Title + " " + "Active Suppliers";
            sSubject = Resources.LogMessages.Subject + " " + "active Suppliers";
            sBody = Resources.LogMessages.Body;

            try {
                login_info = WebServiceClass.GetLoginInfo (login, password);
                if (login_info != null) {
                    idLogWS = WebServiceClass.InserLogWebService (login_info, HttpContext.Current.Request.FilePath);
                    // The supplier query is built with a fresh LoginInfo rather than the caller's
                    // login_info.
                    ProveedorBLL oPRVBLL = new ProveedorBLL (new LoginInfo ());
                    IList<ActiveSupplier> list_PRV = oPRVBLL.SelectActive ();
                    DataSet ds = new DataSet ();
                    DataTable dt_PRV = CollectionHelper.ConvertTo (list_PRV);
                    // Four columns are ordered here: NumeroCorporativo, RazonSocial, NombreCorto,
                    // RFC, with any other properties after them.
                    dt_PRV.Columns ["NumeroCorporativo"].SetOrdinal (0);
                    dt_PRV.Columns ["RazonSocial"].SetOrdinal (1);
                    dt_PRV.Columns ["NombreCorto"].SetOrdinal (2);
                    dt_PRV.Columns ["RFC"].SetOrdinal (3);
                    dt_PRV.TableName = "ActiveSupplier";
                    ds.Tables.Add (dt_PRV);
                    ds.DataSetName = "ActiveSuppliers";
                    // Reads the suppliers schema into the DataSet before the XmlDataDocument is
                    // built from it, so the document follows that schema's structure; the same
                    // file is used for validation below.
                    ds.ReadXmlSchema (Server.MapPath (".\\XSD\\ActiveSuppliers.xsd"));
                    PrintArea = new XmlDataDocument (ds);
                    if (!string.IsNullOrEmpty (PrintArea.InnerXml)) {
                        importedNode = PrintArea.FirstChild;
                        XmlNode toappend = result.ImportNode (importedNode, true);
                        PrintAreaParent.AppendChild (toappend);
                    }
                    else {
                        PrintArea = new XmlDocument ();
                        XmlElement PrintAreaxml = (XmlElement)PrintArea.AppendChild (PrintArea.CreateElement ("ActiveSuppliers"));
                    }

                    if (!MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML (Server.MapPath (".\\XSD\\ActiveSuppliers.xsd"), PrintArea)) {
                        node = result.CreateElement ("Result");
                        node.InnerText = Resources.LogMessages.InvalidXML;
                        PrintAreaParent.AppendChild (node);
                        WebServiceClass.RegisterLogWS_V1 (login_info, idLogWS, "Error getting Active Suppliers", "Error Active Suppliers");
                    }
                    WebServiceClass.FinishExecution (idLogWS);
                }
                else {
                    node = result.CreateElement ("Result");
                    node.InnerText = Resources.LogMessages.NotAuthorized;
                    PrintAreaParent.AppendChild (node);
                }
            }
            catch (Exception e) {
                error = WebServiceClass.OnError (e, login_info);
                if (e.Message == "XSD Exception") {
                    node = result.CreateElement ("Result");
                    node.InnerText = Resources.LogMessages.InvalidXML;
                    PrintAreaParent.AppendChild (node);
                    WebServiceClass.RegisterLogWS_V1 (login_info, idLogWS, "Error getting Active Companies", "Error Active Companies");
                }
                else {
                    node = result.CreateElement ("Result");
                    node.InnerText = error;
                    PrintAreaParent.AppendChild (node);
                }
            }
            if (node == null) {
                node = result.CreateElement ("Result");
                node.InnerText = Resources.LogMessages.OK;
                PrintAreaParent.AppendChild (node);
                bCorrect = true;
            }

            XmlDeclaration xmldecl = result.CreateXmlDeclaration ("1.0", "UTF-8", null);
            result.PrependChild (xmldecl);
            xNotif.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\ActiveSuppliers2.xsd"));
            xNotif.LoadXml(result.InnerXml);

            Settings oSettings = getSettingsObject();
            sSubject = sSubject.Insert(0, oSettings != null ? oSettings.PreSubjectText + " " : string.Empty);

            if (bCorrect)
                WebServiceClass.SendNotification(xNotif, sSubject, sTitle, sBody, mails);
            if (idLogWS != 0)
                WebServiceClass.Notified(idLogWS);
            if (bCorrect)
                return PrintArea;
            else
                return result;
        }

        /// <summary>
        /// Looks up settings rows for g_idCompany through SettingsBLL and returns the first, or
        /// null when none match; callers treat null as no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL oActualBLL = new SettingsBLL(new LoginInfo());
            Settings oSettings = new Settings();
            IList<Settings> list = new List<Settings>();
            oSettings.IdCompany = g_idCompany;
            list = oActualBLL.Select(oSettings);

            return list.Count > 0 ? list[0] : null;
        }
    }
}
