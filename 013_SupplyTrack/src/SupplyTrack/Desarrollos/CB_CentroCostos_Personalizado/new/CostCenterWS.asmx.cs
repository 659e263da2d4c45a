/*
 * Exposes a SOAP web method that creates or updates cost centers from an XML document, then links
 * each one to ledger and sub-ledger account pairs and to warehouses. After authenticating with
 * login and password and validating the input against CostCenter.xsd, it walks each CostCenter
 * element. Company and cost center numbers are resolved to ids, the center is inserted or updated,
 * and each account pair and warehouse number is validated and inserted as a link if not already
 * present. Problems are written into each element's Log child, and elements with log entries are
 * echoed back under CostCenters. The response always carries a Result element, and an email
 * notification goes to the given addresses unless the run ends with OK.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;


namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Centro de Costos v 1.0
    /// Creacion de Centros de costos, con combinacion de Cuentas y subcuentas combinacion de varios almacenes
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.CostCenterWS")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class CostCenterWS : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns an XmlDocument rooted at Root, holding an optional CostCenters element and one
        /// Result element whose text is OK, LOG MESSAGES, a resource message for invalid XML or no
        /// authorization, or an error message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode AddCostCenter(System.Xml.XmlDocument xmlDoc, String login, String password, String mails)
        {
            XDocument xd = new XDocument();
            XmlDocument xmlResult;
            System.Xml.XmlDataDocument xmlData = new System.Xml.XmlDataDocument();
            XElement xeLog;
            XElement xeRoot = new XElement("Root");
            XElement xeCostCentersResult = new XElement("CostCenters");
            XElement xeResult = new XElement("Result");
            String title = "Title";
            String subject = "Subject";
            String body = "Body";
            // Holds the latest id returned by a WebServiceValidation lookup. The code treats -1 as
            // not found.
            int result = -1;
            // Becomes true once any element fails company validation and never resets, which
            // forces the LOG MESSAGES result.
            bool existErroneous = false;
            string msgLog = string.Empty;
            CostCenterBLL costCenterBLL;
            CostCenterXAccountXSubAccountBLL costCenterXAccountXSubAccountBLL;
            CostCenterXWarehouseBLL costCenterXWarehouseBLL;
            bool currentErroneous = false;
            // Set to false when an existing center is found and back to true right after that
            // update, so the next element starts as new again.
            bool isNewCostCenter = true;
            // Only set when the whole run ends with OK. While it stays false, the notification
            // email is sent.
            bool allSucceeded = false;
            title = Resources.LogMessages.Title + " Cost Centers";
            subject = Resources.LogMessages.Subject + "Cost Centers";
            body = Resources.LogMessages.Body;
            // Starts as an empty LoginInfo so the catch block has something to pass to OnError if
            // GetLoginInfo throws. It becomes null when GetLoginInfo returns null.
            LoginInfo loginfo = new LoginInfo();
            // 0 means no log entry was created. Every log call below is skipped while it stays 0.
            int idlog = 0;

            try
            {

                // A null result leads to the NotAuthorized result without touching the input.
                loginfo = WebServiceClass.GetLoginInfo(login, password);
                if (loginfo != null)
                {
                    // Stored for getSettingsObject, which runs after the try block to prefix the
                    // notification subject.
                    g_idCompany = loginfo.IdCompany;
                    // Creates the execution log entry for the request path. Per-element messages
                    // are attached to this id through RegisterLogWS_V1.
                    idlog = WebServiceClass.InserLogWebService(loginfo, System.Web.HttpContext.Current.Request.Path);
                    costCenterBLL = new CostCenterBLL(loginfo);
                    costCenterXAccountXSubAccountBLL = new CostCenterXAccountXSubAccountBLL(loginfo);
                    costCenterXWarehouseBLL = new CostCenterXWarehouseBLL(loginfo);
                    // Schema validation runs before any database work. A failure yields the
                    // InvalidXML result with no cost centers processed.
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\CostCenter.xsd"), xmlDoc))
                    {
                        XDocument xdocEntrada = System.Xml.Linq.XDocument.Load(new System.Xml.XmlNodeReader(xmlDoc));
                        XElement xeRootEntrada = xdocEntrada.Element("Root");
                        XElement xeCostCenters = xeRootEntrada.Element("CostCenters");
                        var queryCostCenters = from costCenters in xeCostCenters.Elements("CostCenter")
                                               select costCenters;
                        foreach (XElement xeCostCenter in queryCostCenters)
                        {
                            CostCenter newCostCenter = new CostCenter();
                            XElement xeLogCC = xeCostCenter.Element("Log");
                            // Clears any Log content sent by the caller, so the returned element
                            // only carries messages from this run.
                            xeLogCC.RemoveNodes();
                            currentErroneous = false;
                            bool valid = false;
                            XNode node = xeCostCenter;
                            // XML copy of the element, taken after its Log is cleared, that is
                            // passed to every RegisterLogWS_V1 call for this element.
                            XmlNode xmlNode = XMLUtilities.ToXmlDocument(node);
                            //Obtenemos los datos de cargawise, y validamos que existan dentro de la base de datos.
                            String companyNumber = xeCostCenter.Element("CompanyNumber").Value;
                            result = WebServiceValidation.ValidCompany(companyNumber);
                            // An unknown company number marks the element erroneous, which skips
                            // the insert or update and both link loops.
                            if (result == -1)
                            {
                                currentErroneous = true;
                                xeLog = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                xeLogCC.Add(xeLog);
                                if (idlog != 0) WebServiceClass.RegisterLogWS_V1(loginfo, idlog, xmlNode, Resources.LogMessages.InvalidCompany);
                            }
                            else
                            {
                                newCostCenter.IdCompany = result;
                                newCostCenter.CostCenterNumber = xeCostCenter.Element("CostCenterNumber").Value;
                                result = WebServiceValidation.ValidCostCenter(newCostCenter.IdCompany, newCostCenter.CostCenterNumber);
                                // Both branches read Description. The only difference is that the
                                // existing id is kept, so the later save becomes an Update.
                                if (result != -1)//Si existe lo asignamos para no generar otro a cambio sera update
                                {
                                    isNewCostCenter = false;
                                    newCostCenter.IdCostCenter = result;
                                    newCostCenter.Description = xeCostCenter.Element("Description").Value;
                                }
                                else
                                {
                                    newCostCenter.Description = xeCostCenter.Element("Description").Value;
                                }
                            }

                            // Here valid means the element will be echoed in the response because
                            // it has log entries, not that it passed.
                            if (currentErroneous)
                            {
                                valid = true;
                                existErroneous = true;
                            }
                            else
                            {
                                if (isNewCostCenter)
                                {
                                    // The id returned by Insert becomes the parent id for the
                                    // account and warehouse links below.
                                    newCostCenter.IdCostCenter = costCenterBLL.Insert(newCostCenter);
                                }
                                else
                                {
                                    // Every update adds a RegisterUpdate log line and echoes the
                                    // element, so any run containing an update ends with LOG
                                    // MESSAGES rather than OK.
                                    costCenterBLL.Update(newCostCenter);
                                    xeLog = new XElement("LogText", Resources.LogMessages.RegisterUpdate);
                                    xeLogCC.Add(xeLog);
                                    if (idlog != 0) WebServiceClass.RegisterLogWS_V1(loginfo, idlog, xmlNode, Resources.LogMessages.RegisterUpdate);
                                    valid = true;
                                    isNewCostCenter = true;
                                }
                            }
                            if (!currentErroneous)
                            {
                                var queryAccounts = from account in xeCostCenter.Elements("Accounts").Elements("Account")
                                                    select account;
                                foreach (var p in queryAccounts)
                                {
                                    String ledgerAccountNumber = null, subLedgerAccountNumber = null;

                                    ledgerAccountNumber = p.Element("AccountNumber").Value;
                                    subLedgerAccountNumber = p.Element("SubAccountNumber").Value;
                                    CostCenterXAccountXSubAccount newCostCenterXAccountXSubAccount = new CostCenterXAccountXSubAccount();
                                    newCostCenterXAccountXSubAccount.IdCostCenter = newCostCenter.IdCostCenter;
                                    // An invalid ledger account is logged but does not stop the
                                    // sub-ledger check, so both problems can be reported for one
                                    // Account.
                                    result = WebServiceValidation.ValidLedgerAccount(newCostCenter.IdCompany, ledgerAccountNumber);
                                    if (result == -1)
                                    {
                                        msgLog = Resources.LogMessages.InvalidLedgerAccount + " - " + ledgerAccountNumber + " ";
                                        xeLog = new XElement("LogText", msgLog);
                                        xeLogCC.Add(xeLog);
                                        if (idlog != 0) WebServiceClass.RegisterLogWS_V1(loginfo, idlog, xmlNode, msgLog);
                                        valid = true;
                                    }
                                    else
                                    {
                                        newCostCenterXAccountXSubAccount.IdLedgerAccount = result;
                                    }
                                    result = WebServiceValidation.ValidSubLedgerAccount(newCostCenter.IdCompany, subLedgerAccountNumber);
                                    if (result == -1)
                                    {
                                        msgLog = Resources.LogMessages.InvalidSubAccount + " - " + subLedgerAccountNumber + " ";
                                        xeLog = new XElement("LogText", msgLog);
                                        xeLogCC.Add(xeLog);
                                        if (idlog != 0) WebServiceClass.RegisterLogWS_V1(loginfo, idlog, xmlNode, msgLog);
                                        valid = true;
                                    }
                                    else
                                    {
                                        newCostCenterXAccountXSubAccount.IdSubLedgerAccount = result;
                                    }
                                    // The link is saved only when all three ids are positive. For
                                    // example, a valid ledger account with an unknown sub-account
                                    // logs one message and inserts nothing.
                                    if (newCostCenterXAccountXSubAccount.IdLedgerAccount > 0 && newCostCenterXAccountXSubAccount.IdSubLedgerAccount > 0 && newCostCenterXAccountXSubAccount.IdCostCenter > 0)
                                    {
                                        result = WebServiceValidation.ValidCostCenterXAccountXSubAccount(newCostCenterXAccountXSubAccount.IdLedgerAccount, newCostCenterXAccountXSubAccount.IdSubLedgerAccount, newCostCenterXAccountXSubAccount.IdCostCenter);
                                        // A positive result means this account pair is already
                                        // linked to the center.
                                        if (result > 0)
                                        { 
                                            //ya existe no hay nada que actualizar
                                        }
                                        else
                                        {
                                            //Lo insertamos
                                            costCenterXAccountXSubAccountBLL.Insert(newCostCenterXAccountXSubAccount);
                                        }
                                    }
                                }
                            }
                            if (!currentErroneous)
                            {
                                var queryWarehouses = from warehouseNumber in xeCostCenter.Elements("Warehouses").Elements("WarehouseNumber")
                                                      select warehouseNumber;
                                foreach (XElement p in queryWarehouses)
                                {
                                    String idwarehouseNumbers = p.Value;
                                    CostCenterXWarehouse newCosteCenterXWarehouse = new CostCenterXWarehouse();
                                    // Resolves the warehouse number within the company, passing an
                                    // empty third argument.
                                    result = WebServiceValidation.ValidLocation(newCostCenter.IdCompany, idwarehouseNumbers, string.Empty);
                                    if (result == -1)
                                    {
                                        xeLog = new XElement("LogText", Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLocation + " - " + idwarehouseNumbers);
                                        xeLogCC.Add(xeLog);
                                        if (idlog != 0) WebServiceClass.RegisterLogWS_V1(loginfo, idlog, xmlNode, Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLocation + " - " + idwarehouseNumbers);
                                        valid = true;
                                    }
                                    else
                                    {
                                        newCosteCenterXWarehouse.IdCostCenter = newCostCenter.IdCostCenter;
                                        newCosteCenterXWarehouse.IdWarehouse = result;
                                        result = WebServiceValidation.ValidCostCenterXWarehouse(newCosteCenterXWarehouse.IdWarehouse, newCosteCenterXWarehouse.IdCostCenter);
                                        // Only a result of exactly 1 counts as already linked; any
                                        // other value leads to an insert.
                                        if (result == 1)
                                        { 
                                            //ya existe no hay nada que actualizar
                                        }
                                        else
                                        {
                                            //Lo insertamos
                                            costCenterXWarehouseBLL.Insert(newCosteCenterXWarehouse);
                                        }
                                    }
                                }
                            }
                            // Echoes the element, with its Log entries, under CostCenters in the
                            // response.
                            if (valid)
                            {
                                xeCostCentersResult.Add(xeCostCenter);
                            }
                        }
                        // A company error or any echoed element gives LOG MESSAGES. Only a run
                        // with nothing echoed gives OK, and that includes an input with no
                        // CostCenter elements.
                        if (existErroneous)
                        {
                            xeResult = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (xeCostCentersResult.HasElements)
                            {
                                xeResult = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                xeResult = new XElement("Result", "OK");
                                allSucceeded = true;
                            }
                        }
                        // Closes the execution log only on the schema-valid path. Notified below
                        // still runs whenever a log id exists.
                        if (idlog != 0) WebServiceClass.FinishExecution(idlog);
                    }
                    else
                    {
                        xeResult = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    xeResult = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }
                // CostCenters is added only if something was echoed, and only when no exception
                // occurred before this point.
                if (xeCostCentersResult.HasElements)
                {
                    xeRoot.Add(xeCostCentersResult);
                }

            }
            catch (Exception ex)
            {
                // OnError receives the LoginInfo as it stood when the exception occurred, which
                // may still be the initial empty instance or null.
                string errorMessage = WebServiceClass.OnError(ex, loginfo);
                // An exception whose message is exactly XSD Exception is reported as invalid XML.
                // Every other exception reports the text OnError returns.
                if (ex.Message == "XSD Exception") xeResult = new XElement("Result", Resources.LogMessages.InvalidXML);
                else xeResult = new XElement("Result", errorMessage);
            }
            // The response is assembled after the try/catch, so every path, failures included,
            // returns Root with a Result element.
            xeRoot.Add(xeResult);
            xd.Add(xeRoot);
            xmlResult = XMLUtilities.ToXmlDocument(xd);
            System.Xml.XmlDeclaration xdec = xmlResult.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlResult.PrependChild(xdec);
            // The response is loaded into an XmlDataDocument whose DataSet reads the
            // CostCenter.xsd schema, and that document is what SendNotification receives.
            xmlData.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\CostCenter.xsd"));
            xmlData.LoadXml(xmlResult.InnerXml);
            SupplyTrack.Objects.Settings settings = getSettingsObject();
            // When settings exist, the subject becomes PreSubjectText, a space, then the resource
            // subject followed by Cost Centers. When they don't, the subject is left as it is.
            subject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // The notification goes out for every outcome except OK, including unauthorized calls,
            // invalid XML and exceptions.
            if (!allSucceeded) WebServiceClass.SendNotification(xmlData, subject, title, body, mails);
            if (idlog != 0) WebServiceClass.Notified(idlog);
            return xmlResult;
        }
        /// <summary>
        /// Stays -1 until a login succeeds, and is used as the company filter when reading
        /// Settings.
        /// </summary>
        protected int g_idCompany = -1;
        /// <summary>
        /// Selects Settings by g_idCompany through a BLL built from an empty LoginInfo. Returns the
        /// first match, or null when the list is empty.
        /// </summary>
        private SupplyTrack.Objects.Settings getSettingsObject()
        {
            SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(new LoginInfo());
            SupplyTrack.Objects.Settings settings = new SupplyTrack.Objects.Settings();
            IList<SupplyTrack.Objects.Settings> lstSettings = new List<Settings>();
            settings.IdCompany = g_idCompany;
            lstSettings = settingsBLL.Select(settings);

            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }
    }
}
