/*
 * Exposes a SOAP web method that receives a batch of ledger and sub-ledger accounts as XML,
 * authenticates the caller, validates the document against LedgerAccounts.xsd, and inserts or
 * updates each account through the business-layer classes. Each input element gets a Log child
 * listing what happened to it. Elements that failed or were updated are copied into the response,
 * and a Result element closes it. The response is then loaded into an XmlDataDocument with the
 * same schema and mailed unless the result is "OK". The g_idCompany field is set by the public
 * method and read by getSettingsObject to pick the subject prefix. A private variant handles a
 * Headers/Details layout in which sub-accounts also carry line and warehouse relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
namespace SupplyTrack.Servicios
{
	/// <summary>
	/// The namespace URN is the SOAP contract that client proxies are generated against, so
	/// changing it changes the service identity callers bind to.
	/// </summary>
	[WebService(Namespace = "urn:brimelor:MLD.WS.LedgerAccounts")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class LedgerAccounts : WebService
	{
		#region atributos
        /// <summary>
        /// Stays -1 until AddLedgerAccounts gets a non-null login. getSettingsObject reads it to
        /// choose whose settings prefix the mail subject.
        /// </summary>
        protected int g_idCompany = -1;
		#endregion atributos

		#region metodos
        /// <summary>
        /// Returns the response document as an XmlNode in every case, including authorization,
        /// schema and exception failures. Only the closing notification and settings steps run
        /// outside the try block, so a failure there reaches the caller as a SOAP fault.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode AddLedgerAccounts(XmlDocument xmlDoc, string login, string password, string mails)
        {
            XDocument xmlDocRes = new XDocument();
            XmlDocument xmlDocResp;
            // Used only for the notification: it receives the response after the schema is loaded
            // into its DataSet.
            XmlDataDocument oXml = new XmlDataDocument();

            XElement elem;

            // elemAccounts collects the input Account elements that are echoed back.
            // elemLogMessages is replaced by whichever outcome branch runs and is always added
            // last under Root.
            XElement elemRoot = new XElement("Root"),
                elemAccounts = new XElement("Accounts"),
                elemLogMessages = new XElement("Result");

            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";

            int idReturned = -1;
            // Set as soon as any Account fails company validation, and never cleared for the rest
            // of the batch.
            bool onlyLogMessages = false;
            // Both entities are created once and reused for every Account. Each iteration
            // overwrites IdCompany, Number and the id of the type being handled, and leaves the
            // other object as the previous element set it.
            LedgerAccount oObject = new LedgerAccount();
            SubLedgerAccount oObjectSub = new SubLedgerAccount();
            LedgerAccountBLL oBLL;
            SubLedgerAccountBLL oBLLSub;
            AccountXLineXWarehouseBLL oBllAccRelation;
            int idCompany = -1;
            string companyNumber = string.Empty;
            string accountNumber = string.Empty;
            string accountType = string.Empty;
            bool active = false;
            bool thereIsAnErrorInCurrentNode = false;
            // Starts true and goes false when the lookup finds an existing id. It is reset to true
            // after each update, so the next element defaults to insert.
            bool newElement = true;
            // True only when Result is "OK"; it decides whether the notification mail is sent.
            bool resultIsOk = false;
            
            // These resource texts replace the placeholder values above. Subject later gets the
            // company's settings prefix in front.
            Title = Resources.LogMessages.Title + " Ledger Accounts";
            Subject = Resources.LogMessages.Subject + "Ledger Accounts";
            Body = Resources.LogMessages.Body;

            // Starts as a fresh object so that OnError in the catch block has one to work with if
            // GetLoginInfo throws. If GetLoginInfo returns null, the variable becomes null.
            LoginInfo oLoginInfo = new LoginInfo();

            // Zero means no log record exists. Registration and FinishExecution calls check for a
            // value above zero, and Notified checks for nonzero.
            int nLogWebServices = 0;
            try
            {
                // A null result is treated as failed credentials and produces the NotAuthorized
                // Result.
                oLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                
                if (oLoginInfo != null)
                {
                    // Recorded before any XML work so the settings lookup at the end uses this
                    // company even if processing later throws.
                    g_idCompany = oLoginInfo.IdCompany;
                    
                    //Loading New Log Service definition
                    nLogWebServices=WebServiceClass.InserLogWebService(oLoginInfo, System.Web.HttpContext.Current.Request.Path);
                    
                    oBLL = new LedgerAccountBLL(oLoginInfo);
                    oBLLSub = new SubLedgerAccountBLL(oLoginInfo);
                    oBllAccRelation = new AccountXLineXWarehouseBLL(oLoginInfo);
                    //Validating XML agains Schema
                    if (XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\LedgerAccounts.xsd"), xmlDoc))
                    {
                        // Converts the DOM input to LINQ to XML. The Account elements iterated
                        // below are nodes of docNav, so Log changes are made on them in place.
                        XDocument docNav = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement xRoot = docNav.Element("Root");
                        IEnumerable<XElement> xAccountList;

                        XElement xAccountSubAccounts, xLog;

                        // A missing or empty Accounts_SubAccounts section skips the loop. The
                        // Result is then "OK" unless something else fails.
                        xAccountSubAccounts = xRoot.Element("Accounts_SubAccounts");
                        if (xAccountSubAccounts != null && xAccountSubAccounts.HasElements)
                        {
                            xAccountList = from p in xAccountSubAccounts.Elements("Account") select p;

                            
                            foreach (var s in xAccountList)
                            {
                                // Clearing an existing Log, or adding one, means the response
                                // echoes only messages from this call, not any text the client
                                // sent.
                                xLog = s.Element("Log");
                                if (xLog != null)
                                {
                                    xLog.RemoveNodes();
                                }
                                else
                                {
                                    xLog = new XElement("Log");
                                    s.Add(xLog);
                                }

                                thereIsAnErrorInCurrentNode = false;
                                XNode objectNode = s;
                                // Converted once per Account, before any LogText is added, and
                                // passed with every log registration for that element.
                                XmlNode oXmlDoc = XMLUtilities.ToXmlDocument(objectNode);
                                //BEGIN COMPANY VALIDATION
                                companyNumber = s.Element("CompanyNumber").Value;
                                // The code treats a return of -1 as an unknown company; any other
                                // value is used as the company id.
                                idReturned = WebServiceValidation.ValidCompany(companyNumber);
                                if (idReturned == -1)
                                {
                                    thereIsAnErrorInCurrentNode = true;
                                    elem = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    xLog.Add(elem);
                                    if (nLogWebServices > 0)
                                        WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    idCompany= idReturned;
                                    //END COMPANY VALIDATION

                                    //BEGIN LEDGER ACCOUNT VALIDATION
                                    string lActive = s.Element("Active").Value;
                                    // Boolean.Parse accepts "true" or "false" in any case, with
                                    // surrounding whitespace. A value such as "1" throws
                                    // FormatException, which ends the whole batch in the catch
                                    // block.
                                    active = Boolean.Parse(lActive);
                                    accountNumber = s.Element("AccountNumber").Value;
                                    accountType = s.Element("Type").Value;

                                    // The comparison is ordinal and case-sensitive: only the exact
                                    // text "Account" selects a ledger account, and any other Type
                                    // value is handled as a sub-ledger account.
                                    if (accountType.Equals("Account"))
                                    {
                                        idReturned = WebServiceValidation.ValidLedgerAccount(idCompany, accountNumber);
                                        oObject.IdCompany = idCompany;
                                        oObject.Number = accountNumber;
                                        oObject.IdLedgerAccount = idReturned;
                                    }
                                    else
                                    {
                                        // Here the sub-ledger lookup is keyed by company id and
                                        // number.
                                        idReturned = WebServiceValidation.ValidSubLedgerAccount(idCompany, accountNumber);
                                        oObjectSub.IdCompany = idCompany;
                                        oObjectSub.Number = accountNumber;
                                        oObjectSub.IdSubLedgerAccount = idReturned;
                                    }

                                    // A found id switches the element to the update path and is
                                    // already stored on the entity. For example, if number 1100
                                    // exists with id 42, then IdLedgerAccount = 42 and Update is
                                    // called; -1 leaves newElement true, so the account is
                                    // inserted.
                                    if (!(idReturned == -1))
                                    {
                                        newElement = false;
                                    }
                                    //END LEDGER ACCOUNT VALIDATION
                                }
                            

                                    // An element that failed validation is echoed with its Log.
                                    // Adding an element that already has a parent copies it, so
                                    // the echo holds the Log as it stands at this point.
                                    if (thereIsAnErrorInCurrentNode)
                                    {
                                        elemAccounts.Add(s);
                                        onlyLogMessages = true;
                                    }
                                    else 
                                    {
                                        // Inserted elements are not echoed. For example, a batch
                                        // of two new accounts leaves elemAccounts empty, gives
                                        // "OK" and sends no mail, while a batch with one existing
                                        // account gives "LOG MESSAGES" and a notification.
                                        if (newElement)
                                        {
                                            //New Account
                                            if (accountType.Equals("Account"))
                                            {
                                                oBLL.Insert(oObject);
                                            }
                                            else
                                            {
                                                oBLLSub.Insert(oObjectSub);
                                            }
                                        }
                                        else
                                        {
                                            //Update Account
                                            if (accountType.Equals("Account"))
                                            {
                                                oBLL.Update(oObject);
                                            }
                                            else
                                            {
                                                oBLLSub.Update(oObjectSub);
                                            }
                                            // Updates are reported back as a log entry on the
                                            // element, even though nothing failed.
                                            elem = new XElement("LogText", Resources.LogMessages.RegisterUpdate);

                                            xLog.Add(elem);
                                            if (nLogWebServices > 0)
                                                WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.RegisterUpdate);

                                            elemAccounts.Add(s); 
                                            // Restores the insert default after an update so that
                                            // the next Account is not treated as existing.
                                            newElement = true;
                                        }
                                    }
                                
                            }
                        }
                        
                        // onlyLogMessages is set only alongside adding an element to elemAccounts,
                        // so both outer branches give "LOG MESSAGES" whenever anything was echoed.
                        // "OK" needs an empty echo list.
                        if (onlyLogMessages)
                        {
                            elemLogMessages = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (elemAccounts.HasElements)
                            {
                                elemLogMessages = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                elemLogMessages = new XElement("Result", "OK");
                                resultIsOk = true;
                            }
                        }

                        // Runs only after the schema check has passed; the invalid-XML and
                        // exception paths skip it.
                        if (nLogWebServices > 0)
                            WebServiceClass.FinishExecution(nLogWebServices);
                    }
                    else
                    {
                        // Schema failure reports InvalidXML and writes nothing.
                        elemLogMessages = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    elemLogMessages = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                // Accounts is attached only when it has children, so a clean run returns just Root
                // with Result.
                if (elemAccounts.HasElements)
                    elemRoot.Add(elemAccounts);
            }
            catch (Exception ex)
            {
                // OnError produces the text returned to the client. An exception whose message is
                // exactly "XSD Exception" is reported as InvalidXML instead.
                string exceptionMessage = WebServiceClass.OnError(ex, oLoginInfo);
                if (ex.Message == "XSD Exception")
                    elemLogMessages = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    elemLogMessages = new XElement("Result", exceptionMessage);
            }

            // Reached on every path, so the response always has Root with Result as its last
            // child.
            elemRoot.Add(elemLogMessages);
            xmlDocRes.Add(elemRoot);

            xmlDocResp = XMLUtilities.ToXmlDocument(xmlDocRes);
            // The declaration is added as a real node in front of the root, so it appears when the
            // document is serialized.
            var dec = xmlDocResp.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocResp.PrependChild(dec);

            // The schema goes into the DataSet before LoadXml so that the loaded response fills
            // the DataSet tables that the notification reads.
            oXml.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\LedgerAccounts.xsd"));
            oXml.LoadXml(xmlDocResp.InnerXml);

            // With no settings row the subject stays as built. With PreSubjectText "QA", the
            // subject becomes "QA " followed by the original text.
            Settings oSett = getSettingsObject();
            Subject = Subject.Insert(0, (oSett != null) ? oSett.PreSubjectText + " " : string.Empty);

            // Mail goes to the given addresses for every non-OK outcome: element logs,
            // NotAuthorized, InvalidXML and exceptions.
            if(!resultIsOk)
                WebServiceClass.SendNotification(oXml, Subject, Title, Body, mails);

            // Runs whenever a log record was created, whether or not a mail was sent.
            if (nLogWebServices != 0)
                WebServiceClass.Notified(nLogWebServices);

            return xmlDocResp;
        }

        /// <summary>
        /// Builds a query object whose only assigned field is IdCompany = g_idCompany, passes it to
        /// SettingsBLL.Select through a BLL built on an empty LoginInfo, and returns the first row,
        /// or null when the list is empty.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL oBLL = new SettingsBLL(new LoginInfo());
            Settings oSett = new Settings();
            IList<Settings> lSett = new List<Settings>();
            oSett.IdCompany = g_idCompany;
            lSett = oBLL.Select(oSett);
            return (lSett.Count > 0) ? lSett[0] : null;
        }

        /// <summary>
        /// Private and not a WebMethod. It handles a Root with Headers (ledger accounts) and
        /// Details (sub-ledger accounts with warehouse and line relations). Unlike the public
        /// method, it requires every element to already contain Log, logs without checking
        /// nLogWebServices, and never sets g_idCompany.
        /// </summary>
        private XmlNode AddLedgerAccounts2(XmlDocument xmlDoc, string login, string password, string mails)
        {
            XDocument xmlDocRes = new XDocument();
            XmlDocument xmlDocResp;
            XmlDataDocument oXml = new XmlDataDocument();

            XElement elem;

            // Headers and Details echoes are kept apart and each is attached to Root only when it
            // has children.
            XElement elemRoot = new XElement("Root"),
                elemHeaders = new XElement("Headers"),
                elemDetails = new XElement("Details"),
                elemLogMessages = new XElement("Result");

            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";

            int idReturned = -1;
            bool onlyLogMessages = false;
            LedgerAccount oObject;
            LedgerAccountBLL oBLL;
            SubLedgerAccountBLL oBLLSub;
            AccountXLineXWarehouseBLL oBllAccRelation;
            bool thereIsAnErrorInCurrentNode = false;
            bool newElement = true;
            // Marks a Detail for echoing. It is reset for each Detail and set by a validation
            // error, an update, or any warehouse, line or duplicate-relation problem.
            bool thereIsAnErrorInTheLead = false;
            bool resultIsOk = false;
            string accountNumber = string.Empty;
            Title = Resources.LogMessages.Title + " Ledger Accounts";
            Subject = Resources.LogMessages.Subject + "Ledger Accounts";
            Body = Resources.LogMessages.Body;

            LoginInfo oLoginInfo = new LoginInfo();

            int nLogWebServices = 0;
            try
            {
                oLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                //Loading New Log Service definition
                nLogWebServices=WebServiceClass.InserLogWebService(oLoginInfo, System.Web.HttpContext.Current.Request.Path);
                if (oLoginInfo != null)
                {
                    oBLL = new LedgerAccountBLL(oLoginInfo);
                    oBLLSub = new SubLedgerAccountBLL(oLoginInfo);
                    oBllAccRelation = new AccountXLineXWarehouseBLL(oLoginInfo);
                    //Validating XML agains Schema
                    if (XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\LedgerAccounts.xsd"), xmlDoc))
                    {
                        XDocument docNav = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement xRoot = docNav.Element("Root");
                        XElement xHeaders = xRoot.Element("Headers");
                        IEnumerable<XElement> xHeaderList;
                        if (xHeaders != null && xHeaders.HasElements)
                        {
                            xHeaderList = from p in xHeaders.Elements("Header") select p;

                            
                            foreach (var s in xHeaderList)
                            {
                                elem = s;
                                // A new entity per Header keeps values from the previous Header
                                // from carrying over.
                                oObject = new LedgerAccount();

                                XElement xLog = elem.Element("Log");
                                // If the Header has no Log element, RemoveNodes is called on null
                                // and the catch block ends the batch.
                                xLog.RemoveNodes();

                                thereIsAnErrorInCurrentNode = false;
                                XNode objectNode = elem;
                                XmlNode oXmlDoc = XMLUtilities.ToXmlDocument(objectNode);

                                string lCompany = elem.Element("CompanyNumber").Value;
                                idReturned = WebServiceValidation.ValidCompany(lCompany);

                                if (idReturned == -1)
                                {
                                    thereIsAnErrorInCurrentNode = true;
                                    elem = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    xLog.Add(elem);
                                    WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    oObject.IdCompany = idReturned;
                                    string lActive = elem.Element("Active").Value;
                                    // Active is copied onto the entity here, so both insert and
                                    // update write it.
                                    oObject.Active = Boolean.Parse(lActive);
                                    oObject.Number = elem.Element("LedgerAccountNumber").Value;

                                    idReturned = WebServiceValidation.ValidLedgerAccount(oObject.IdCompany, oObject.Number);

                                    if (!(idReturned == -1))
                                    {
                                        newElement = false;
                                        oObject.IdLedgerAccount = idReturned;
                                    }
                                }
                                
                                // A Header with an invalid company is echoed and forces "LOG
                                // MESSAGES".
                                if (thereIsAnErrorInCurrentNode)
                                {
                                    elemHeaders.Add(s);
                                    onlyLogMessages = true;
                                }
                                else 
                                {
                                    // Inserted Headers are not echoed; updated ones are echoed
                                    // with a RegisterUpdate entry.
                                    if (newElement)
                                    {
                                        //New Account
                                        oBLL.Insert(oObject);
                                    }
                                    else
                                    {
                                        //Update Account
                                        oBLL.Update(oObject);
                                        elem = new XElement("LogText", Resources.LogMessages.RegisterUpdate);

                                        xLog.Add(elem);
                                        WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.RegisterUpdate);

                                        elemHeaders.Add(s); 
                                        newElement = true;
                                    }
                                }
                            }
                        }

                        XElement xDetails;
                        IEnumerable<XElement> xDetailList;

                        xDetails = xRoot.Element("Details");
                        
                        if (xDetails != null && xDetails.HasElements)
                        {
                            xDetailList = from p in xDetails.Elements("Detail") select p;


                            foreach (var s in xDetailList)
                            {
                                // Fresh entities per Detail, so ids from an earlier Detail cannot
                                // leak into this one.
                                SubLedgerAccount oObjectSub = new SubLedgerAccount();
                                elem = s;
                                oObject = new LedgerAccount();

                                XElement xLog = elem.Element("Log");
                                xLog.RemoveNodes();

                                thereIsAnErrorInCurrentNode = false;
                                thereIsAnErrorInTheLead = false;
                                XNode objectNode = elem;
                                XmlNode oXmlDoc = XMLUtilities.ToXmlDocument(objectNode);

                                string lCompany = elem.Element("CompanyNumber").Value;
                                idReturned = WebServiceValidation.ValidCompany(lCompany);

                                if (idReturned == -1)
                                {
                                    thereIsAnErrorInCurrentNode = true;
                                    elem = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    xLog.Add(elem);
                                    WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    oObject.IdCompany = idReturned;
                                    oObjectSub.IdCompany = oObject.IdCompany;
                                    oObject.Number = elem.Element("LedgerAccountNumber").Value;

                                    // The parent ledger account must already exist. Otherwise the
                                    // Detail gets InvalidLedgerAccount, and neither the
                                    // sub-account nor its relations are written.
                                    idReturned = WebServiceValidation.ValidLedgerAccount(oObject.IdCompany, oObject.Number);

                                    if (idReturned == -1)
                                    {
                                        //LedgerAccount not exists
                                        thereIsAnErrorInCurrentNode = true;
                                        elem = new XElement("LogText", Resources.LogMessages.InvalidLedgerAccount);
                                        xLog.Add(elem);
                                        WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.InvalidLedgerAccount);
                                    }
                                    else
                                    {
                                        oObjectSub.IdLedgerAccount = idReturned;
                                        string lActive = elem.Element("Active").Value;
                                        oObjectSub.Active = Boolean.Parse(lActive);
                                        accountNumber = elem.Element("SubLedgerAccountNumber").Value;
                                        oObjectSub.Number = accountNumber;

                                        // Sub-accounts are looked up under their parent ledger id,
                                        // so the same sub number under two ledgers resolves
                                        // separately.
                                        idReturned = WebServiceValidation.ValidSubLedgerAccount(oObjectSub.IdLedgerAccount, oObjectSub.Number);

                                        if (!(idReturned == -1))
                                        {
                                            newElement = false;
                                            oObjectSub.IdSubLedgerAccount = idReturned;
                                        }
                                    }
                                }
                                
                                if (thereIsAnErrorInCurrentNode)
                                {
                                    thereIsAnErrorInTheLead = true;
                                    onlyLogMessages = true;
                                } 
                                else 
                                {
                                    // The id returned by Insert is kept so the warehouse relations
                                    // below point at the new row.
                                    if (newElement)
                                    {
                                        //New Account
                                        oObjectSub.IdSubLedgerAccount = oBLLSub.Insert(oObjectSub);
                                    }
                                    else
                                    {
                                        //Update Account
                                        oBLLSub.Update(oObjectSub);
                                        elem = new XElement("LogText", Resources.LogMessages.RegisterUpdate);

                                        xLog.Add(elem);
                                        WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.RegisterUpdate);

                                        // Updates also mark the Detail for echoing, which alone is
                                        // enough to make the Result "LOG MESSAGES".
                                        thereIsAnErrorInTheLead = true;
                                        newElement = true;
                                    }
                                }
                                // Relations are processed only when the sub-account was inserted
                                // or updated.
                                if (!thereIsAnErrorInCurrentNode)
                                {
                                    IEnumerable<XElement> xWarehouses = s.Elements("Warehouses");
                                    IEnumerable<XElement> xWarehouseList;
                                    // Flattens the Warehouse children of every Warehouses element.
                                    // With no Warehouses element the loop does not run.
                                    xWarehouseList = from p in xWarehouses.Elements("Warehouse") select p;
                                    foreach (var w in xWarehouseList)
                                    {
                                        AccountXLineXWarehouse oObjectWarehouse= new AccountXLineXWarehouse();
                                        // Every relation of this Detail shares the sub-account id
                                        // set by the insert or update above.
                                        oObjectWarehouse.IdSubAccount = oObjectSub.IdSubLedgerAccount;

                                        bool warehouseIsValid=true,lineIsValid=true;
                                        string warehouseNumber = w.Element("WarehouseNumber").Value;
                                        // The code treats -1 as an unknown warehouse for this
                                        // company; the third argument is passed as an empty
                                        // string.
                                        idReturned = WebServiceValidation.ValidLocation(oObjectSub.IdCompany, warehouseNumber,string.Empty);
                                        if (idReturned == -1)
                                        {
                                            // The message carries the offending number. For
                                            // example, warehouse "W01" produces the Warehouse
                                            // label, the InvalidLocation text and " - W01".
                                            elem = new XElement("LogText", Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLocation + " - " + warehouseNumber);
                                            xLog.Add(elem);
                                            WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLocation + " - " + warehouseNumber);
                                            thereIsAnErrorInTheLead = true;
                                            warehouseIsValid = false;
                                        }
                                        else {
                                            oObjectWarehouse.IdWarehouse = idReturned;
                                        }
                                        string lineNumber = w.Element("LineNumber").Value;
                                        // The line is checked even when the warehouse failed, so
                                        // one Detail can log both problems.
                                        idReturned = WebServiceValidation.ValidLine(oObjectSub.IdCompany, lineNumber);
                                        if (idReturned == -1)
                                        {
                                            elem = new XElement("LogText", Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLineNumber + " - " + lineNumber);
                                            xLog.Add(elem);
                                            WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.SupplyTrack.Warehouse + " : " + Resources.LogMessages.InvalidLineNumber + " - " + lineNumber);
                                            thereIsAnErrorInTheLead = true;
                                            lineIsValid = false;
                                        }
                                        else
                                        {
                                            oObjectWarehouse.IdLine = idReturned;
                                        }
                                        // Insert new Relation
                                        if (oObjectWarehouse.IdLine != -1 && oObjectWarehouse.IdWarehouse!=-1)
                                        {
                                            idReturned = WebServiceValidation.ValidAccountXLineXWarehouse(oObjectWarehouse.IdSubAccount, oObjectWarehouse.IdLine, oObjectWarehouse.IdWarehouse);
                                            // A return of 1 is treated as an existing relation and
                                            // is logged with the sub-account, line and warehouse
                                            // numbers. Any other value leads to an insert.
                                            if (idReturned == 1)
                                            {
                                                elem = new XElement("LogText", Resources.LogMessages.AccountRelationDuplicated + " : " + Resources.SupplyTrack.AccountNumber + "= " + accountNumber +", " + Resources.SupplyTrack.Line + "= " + lineNumber + ", " + Resources.SupplyTrack.Warehouse + "= " + warehouseNumber );
                                                xLog.Add(elem);
                                                WebServiceClass.RegisterLogWS_V1(oLoginInfo, nLogWebServices, oXmlDoc, Resources.LogMessages.AccountRelationDuplicated);
                                                thereIsAnErrorInTheLead = true;
                                            }
                                            else
                                            {
                                                oBllAccRelation.Insert(oObjectWarehouse);
                                            }
                                        }
                                    }
                                }
                                // A Detail whose sub-account and all relations were inserted
                                // without problems is left out of the response.
                                if (thereIsAnErrorInTheLead)
                                {
                                    elemDetails.Add(s);
                                }
                            }
                        }
                        // onlyLogMessages is set only by failed Details, not by failed Headers.
                        // Echoed Headers still lead to "LOG MESSAGES" through the HasElements
                        // check.
                        if (onlyLogMessages)
                        {
                            elemLogMessages = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (elemDetails.HasElements || elemHeaders.HasElements)
                            {
                                elemLogMessages = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                elemLogMessages = new XElement("Result", "OK");
                                resultIsOk = true;
                            }
                        }

                        // Called without checking nLogWebServices, but only after the schema check
                        // has passed.
                        WebServiceClass.FinishExecution(nLogWebServices);
                    }
                    else
                    {
                        elemLogMessages = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    elemLogMessages = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                if (elemHeaders.HasElements)
                    elemRoot.Add(elemHeaders);
                if (elemDetails.HasElements)
                    elemRoot.Add(elemDetails);
            }
            catch (Exception ex)
            {
                // Same mapping as the public method: "XSD Exception" becomes InvalidXML, and any
                // other exception becomes the OnError text.
                string exceptionMessage = WebServiceClass.OnError(ex, oLoginInfo);
                if (ex.Message == "XSD Exception")
                    elemLogMessages = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    elemLogMessages = new XElement("Result", exceptionMessage);
            }

            // Headers and Details, when present, come before Result under Root.
            elemRoot.Add(elemLogMessages);
            xmlDocRes.Add(elemRoot);

            xmlDocResp = XMLUtilities.ToXmlDocument(xmlDocRes);
            var dec = xmlDocResp.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocResp.PrependChild(dec);

            // Uses the same schema as the public method, so the Headers/Details response loads
            // into that DataSet.
            oXml.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\LedgerAccounts.xsd"));
            oXml.LoadXml(xmlDocResp.InnerXml);

            // This method does not assign g_idCompany, so the lookup uses whatever value the field
            // holds on this instance.
            Settings oSett = getSettingsObject();
            Subject = Subject.Insert(0, (oSett != null) ? oSett.PreSubjectText + " " : string.Empty);

            // As in the public method, any non-OK outcome mails the response to the given
            // addresses.
            if(!resultIsOk)
                WebServiceClass.SendNotification(oXml, Subject, Title, Body, mails);

            if (nLogWebServices != 0)
                WebServiceClass.Notified(nLogWebServices);

            return xmlDocResp;
        }

		#endregion metodos
	}
}
