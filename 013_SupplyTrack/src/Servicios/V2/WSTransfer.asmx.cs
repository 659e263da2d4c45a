/*
 * Receives an XML document and credentials over SOAP, authenticates the caller, logs the request,
 * optionally transforms the XML with a configured XSLT, checks it against a configured XSD and
 * hands it to the matching WebServiceClass loader. The root element name selects the configuration
 * through GetWsName, ValidateXDS runs the schema check, and getSettingsObject supplies company
 * settings for mail subjects and the success-mail switch. Every path ends by mailing a
 * notification, closing the log row and returning an XML result. A static counter shared by all
 * requests limits how many calls run at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using MELTEMEX.SupplyTrack.Clases;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web.Services.Protocols;

namespace SupplyTrack.Servicios.V2
{
    /// <summary>
    /// Summary description for WSTransfer
    /// </summary>
    [WebService(Namespace = "http://localhost/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WSTransfer : System.Web.Services.WebService
    {
        #region Singletone

        /// <summary>
        /// Reads the "SupportWebService" app setting on every access. A missing key makes the
        /// indexer return null, so ToString throws. A non-empty value becomes the extra `to`
        /// address of the final notification.
        /// </summary>
        public static string EMailOther
        {
            get
            {
                return System.Configuration.ConfigurationSettings.AppSettings["SupportWebService"].ToString();
            }
        }
        # endregion

        # region Methods

        /// <summary>
        /// Shared by every request in the application domain. It is raised after the wait loop and
        /// lowered, or reset to zero when the limit is 0, in the finally block.
        /// </summary>
        private static int CountOfThreads = 0;

        /// <summary>
        /// The mails argument receives the final notification. The response comes from
        /// WebServiceClass.XMLResult, unless the loader returned its own document, which then
        /// replaces it at the end.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlDocument DataTransfer(XmlDocument xmlDoc, String login, string password, string mails)
        {

            // Read on each call. A value of 0 turns the wait loop off.
            int allowedThreads = Tools.ApplicationSettings.AllowedThreadsInWSDataTransfer;
            try
            {

                // Waits only while the counter is strictly greater than the limit. With a limit of
                // 3 and a counter of 4, the call sleeps one second at a time until the counter
                // drops to 3 or less.
                while (allowedThreads > 0 && CountOfThreads > allowedThreads)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                // Interlocked keeps concurrent increments from being lost. The matching decrement
                // lives in the finally block.
                System.Threading.Interlocked.Increment(ref CountOfThreads);
                #region Declaration of Variables

                string detail = string.Empty;
                string message = string.Empty;
                // Stays null when the credentials are rejected. The catch blocks pass it on to
                // RegisterLog and read its Login.
                SupplyTrack.Objects.LoginInfo loginInfoObject = null;
                XmlDocument xmlDocResult = new XmlDocument();
                XmlDocument xmlDocResultUser = new XmlDocument();
                XmlDocument backupDoc = new XmlDocument();
                XmlDataDocument xmlDatDoc = new XmlDataDocument();
                XmlDataDocument xmlDatDocUser = new XmlDataDocument();
                // Created up front so that Band and XMLDoc can be read after the try block even
                // when no loader ran.
                SupplyTrack.Objects.ResultObjects object_result = new SupplyTrack.Objects.ResultObjects();
                string subjectMail = LogMessages.Title + LogMessages.WSTranfers;
                string allsubjectMail = LogMessages.Subject + LogMessages.WSTranfers;
                string bodyMail = LogMessages.Body;
                string to = string.Empty;
                string xslt_pre = string.Empty;
                // invalidXML and successfied together choose which notification is sent after
                // processing.
                bool invalidXML = false;
                // Starts as WSInvalid and becomes the root element name. It labels the
                // notifications.
                string wserType = LogMessages.WSInvalid;
                // Stays 0 until InserLogWebService runs. Later RegisterLog and FinishExecution
                // calls check it before using it.
                int idLogWebService = 0;
                bool successfied = false;
                string docuNumber = string.Empty;
                int? idCompany = null;

                #endregion

                #region Run Webservice

                #region Load and Validate XML
                try
                {
                    // A null result sends control to the InvalidUserName branch, which leaves
                    // idCompany unset.
                    loginInfoObject = SupplyTrack.Objects.WebServiceClass.GetLoginInfo(login, password);
                    if (loginInfoObject != null)
                    {
                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlElement rootElement = xmlDoc.DocumentElement;
                            wserType = rootElement.Name; // wserType = Web Service Name

                            // Copy of the raw input that is attached to notifications. It is later
                            // replaced by the transformed document or by the loader's output.
                            backupDoc.LoadXml(xmlDoc.InnerXml);
                            idCompany = loginInfoObject.IdCompany;
                            // The log row is created before GetWsName runs. Enum.Parse there
                            // throws for a root name with no WebServiceType member, and that
                            // exception lands in the general catch, which logs against this id.
                            idLogWebService = SupplyTrack.Objects.WebServiceClass.InserLogWebService(loginInfoObject, HttpContext.Current.Request.Path, wserType);
                            SupplyTrack.Objects.WebServiceClass ws_executed = GetWsName(xmlDoc);

                            // The document number found for this service type goes into every
                            // later log entry of the request.
                            docuNumber = SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(ws_executed.Name, xmlDoc);
                            SupplyTrack.Objects.WebServiceClass.RegisterLogReceivedInformation(loginInfoObject, idLogWebService, xmlDoc.OuterXml, ws_executed.Name.ToString(), docuNumber);
                            // Enum.IsDefined needs an exact, case-sensitive member name.
                            if (Enum.IsDefined(typeof(SupplyTrack.Objects.WebServiceType), wserType))
                            {
                                // The transform is skipped when Xslt is null or empty.
                                if (ws_executed.Xslt != string.Empty && ws_executed.Xslt != null)
                                {
                                    #region Si el tipo de documento es un modelMaster se envía como parametro adicional el país que manejará el proceso de HTS en TalmeRo
                                    // Only modelMasterHeader gets a stylesheet parameter,
                                    // p_HTSWebServiceCountry, taken from the company's
                                    // HTSWebServiceCountry setting. Other types pass an empty
                                    // argument list.
                                    XsltArgumentList args = new XsltArgumentList();
                                    switch (wserType)
                                    {
                                        case "modelMasterHeader":
                                            args.AddParam("p_HTSWebServiceCountry", String.Empty, new SettingsBLL(loginInfoObject).SelectColumnValueFromSettinsByColumnNameString("HTSWebServiceCountry").StringResult);
                                            break;
                                    }
                                    #endregion

                                    SupplyTrack.BLL.WebServiceClassBLL WebServiceClassBLL = new SupplyTrack.BLL.WebServiceClassBLL();
                                    // The virtual path is swapped for a physical one only for the
                                    // TransformXSLT call. It is then restored, so ws_executed
                                    // keeps the configured value.
                                    xslt_pre = ws_executed.Xslt;
                                    ws_executed.Xslt = Server.MapPath(ws_executed.Xslt);
                                    // After this line xmlDoc and backupDoc refer to the same
                                    // transformed document, so schema validation and loading both
                                    // see the transformed XML.
                                    backupDoc = xmlDoc = WebServiceClassBLL.TransformXSLT(ws_executed, xmlDoc, args);
                                    ws_executed.Xslt = xslt_pre;
                                }
                                // An empty string means valid. It is also empty when no XSD is
                                // configured, so the schema check is then skipped.
                                message = ValidateXDS(ws_executed, xmlDoc, "");
                                if (message == "" || String.IsNullOrEmpty(message))
                                {
                                    #region Load XML
                                    SupplyTrack.Objects.WSTransferParam transferParam = new SupplyTrack.Objects.WSTransferParam();
                                    // The loader fills transferParam, which is read after the
                                    // call. It gets the transformed document if an XSLT ran,
                                    // otherwise the copy of the original.
                                    object_result = ws_executed.LoadXML(backupDoc, loginInfoObject, idLogWebService, transferParam, login);
                                    backupDoc = object_result.XMLDoc;
                                    // Any Log element in the loader's output means it reported
                                    // messages. transferParam.ErrorFlag then decides between
                                    // failure and success with messages.
                                    if (object_result.XMLDoc.SelectSingleNode("descendant::Log") != null)
                                    {
                                        detail = LogMessages.WSLogMessage;
                                        if (transferParam.ErrorFlag)
                                        {
                                            // Each non-empty LogText is appended on its own line,
                                            // after the WSLogMessage heading.
                                            foreach (XmlNode node in object_result.XMLDoc.SelectNodes("descendant::LogText"))
                                            {
                                                if (node.InnerText != string.Empty)
                                                {
                                                    detail += "\n" + node.InnerText;
                                                }
                                            }

                                            // Loader reported an error: the reply says the
                                            // information was not transferred, and successfied
                                            // stays false, so a notification always goes out.
                                            xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred);
                                        }
                                        else
                                        {
                                            foreach (XmlNode node in object_result.XMLDoc.SelectNodes("descendant::LogText"))
                                            {
                                                if (node.InnerText != string.Empty)
                                                {
                                                    detail += "\n" + node.InnerText;
                                                }
                                            }

                                                        detail += "\n" + LogMessages.OKXML;
                                            successfied = true;
                                            // Success with loader messages: detail ends with OKXML
                                            // and the reply is the OK message.
                                            xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.OKXML);
                                        }
                                    }
                                    else
                                    {
                                        // No Log element counts as plain success.
                                        xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.OKXML);

                                        successfied = true;
                                        detail += "\n" + LogMessages.OKXML;
                                        // For every type except GenericOutbound, the attachment is
                                        // reset to the input XML, transformed if an XSLT ran,
                                        // instead of the loader's output.
                                        if(wserType != SupplyTrack.Objects.WebServiceType.GenericOutbound.ToString())
                                        {
                                            backupDoc.LoadXml(xmlDoc.InnerXml);
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Builds "cause, newline, InvalidXML, newline, validator
                                    // message". invalidXML=true routes this text to the caller's
                                    // mail.
                                    detail = detail.Insert(0, LogMessages.CauseInformationNotBeTranferred);
                                    detail = detail.Insert(detail.Length, " \n ");
                                    detail = detail.Insert(detail.Length, LogMessages.InvalidXML);
                                    detail = detail.Insert(detail.Length, " \n ");
                                    detail = detail.Insert(detail.Length, message);

                                    // Log 
                                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred + detail);
                                    invalidXML = true;
                                    // The schema failure is logged against the document's first
                                    // child node, and only when a log row exists.
                                    if (idLogWebService != 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, xmlDoc.FirstChild, LogMessages.InvalidXML + detail, docuNumber);
                                }
                            }
                            else
                            {
                                // Root name not in WebServiceType: same layout as the schema
                                // failure, with a fixed reason. wserType is reset so the mail is
                                // labelled invalid.
                                detail = detail.Insert(0, LogMessages.CauseInformationNotBeTranferred);
                                detail = detail.Insert(detail.Length, " \n ");
                                detail = detail.Insert(detail.Length, LogMessages.InvalidXML);
                                detail = detail.Insert(detail.Length, " \n ");
                                detail = detail.Insert(detail.Length, "XML Header is wrong");
                                invalidXML = true;
                                xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InvalidXML + detail);
                                wserType = LogMessages.WSInvalid;
                            }
                        }
                        else
                        {
                            // A document with no root element. The log row was never created here,
                            // so nothing is registered.
                            detail = detail.Insert(0, LogMessages.CauseInformationNotBeTranferred);
                            detail = detail.Insert(detail.Length, "\n ");
                            detail = detail.Insert(detail.Length, LogMessages.InvalidXML);
                            detail = detail.Insert(detail.Length, " \n ");
                            detail = detail.Insert(detail.Length, "XML Header is empty");
                            invalidXML = true;
                            xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InvalidXML + detail);
                        }
                    }
                    else
                    {
                        // Rejected credentials. invalidXML stays false and successfied false, so
                        // the !successfied test later still mails the caller.
                        detail = detail.Insert(0, LogMessages.CauseInformationNotBeTranferred);
                        detail = detail.Insert(detail.Length, "\n ");
                        detail = detail.Insert(detail.Length, LogMessages.InvalidUserName);
                        xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InvalidUserName);
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, xmlDoc.DocumentElement, ex.Message, docuNumber);
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.WSExceptionSupport);
                    XmlDataDocument xmlDatDoc1 = new XmlDataDocument();
                    xmlDatDoc1.LoadXml(xmlDocResult.InnerXml);
                    string to1 = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];
                    string SubjectForcompany1 = LogMessages.Subject + LogMessages.WSTranfers;
                    if (idCompany.HasValue)
                    {
                        Settings obj1 = this.getSettingsObject(idCompany.Value);
                        // The company's PreSubjectText plus a space is prefixed when settings
                        // exist. A timestamp is appended next.
                        SubjectForcompany1 = SubjectForcompany1.Insert(0, ((obj1 != null) ? (obj1.PreSubjectText + " ") : string.Empty));
                    }
                    SubjectForcompany1 = SubjectForcompany1.Insert(SubjectForcompany1.Length, " " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                    // Building SupplyTrackUnhandledException with the connection string yields
                    // IdError. That id is quoted to the caller in detail.
                    SupplyTrackUnhandledException exceptionSup = new SupplyTrackUnhandledException(ex, Tools.ApplicationSettings.ConnectionString, loginInfoObject.Login, HttpContext.Current.Request.Path);
                    string iduhe = exceptionSup.IdError.ToString();
                    detail = LogMessages.WSmsjException + " " + ex.Message + "\n" + ex.StackTrace;
                    try
                    {
                        SupplyTrack.Objects.WebServiceClass.SendNotification(xmlDatDoc1, SubjectForcompany1, subjectMail, bodyMail, to1, detail, wserType, backupDoc, to);
                    }
                    catch (Exception exMain)
                    {
                        // A support-mail failure is appended to the current reply message with the
                        // marker " #1# ". The next lines then reset the reply.
                        xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(xmlDocResult.SelectSingleNode("descendant::Message").InnerText + " #1# " + exMain.Message);
                    }
                    detail = LogMessages.WSExceptionUser + "\n" + LogMessages.WSidError + iduhe;
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred);
                }
                catch (SupplyTrackUnhandledException exTrackUn)
                {
                    if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, xmlDoc.DocumentElement, exTrackUn.Message, docuNumber);
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.WSExceptionSupport);
                    XmlDataDocument xmlDatDoc1 = new XmlDataDocument();
                    xmlDatDoc1.LoadXml(xmlDocResult.InnerXml);
                    string to1 = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];
                    string SubjectForcompany1 = LogMessages.Subject + LogMessages.WSTranfers;
                    if (idCompany.HasValue)
                    {
                        Settings obj1 = this.getSettingsObject(idCompany.Value);
                        SubjectForcompany1 = SubjectForcompany1.Insert(0, ((obj1 != null) ? (obj1.PreSubjectText + " ") : string.Empty));
                    }
                    SubjectForcompany1 = SubjectForcompany1.Insert(SubjectForcompany1.Length, "  " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                    SupplyTrackUnhandledException exceptionSup = new SupplyTrackUnhandledException(exTrackUn, Tools.ApplicationSettings.ConnectionString, loginInfoObject.Login, HttpContext.Current.Request.Path);
                    detail = LogMessages.WSmsjException + " " + exTrackUn.Message + "\n" + exTrackUn.StackTrace;
                    try
                    {
                        SupplyTrack.Objects.WebServiceClass.SendNotification(xmlDatDoc1, SubjectForcompany1, subjectMail, bodyMail, to1, detail, wserType, backupDoc, to);
                    }
                    catch (Exception exMain)
                    {
                        xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(xmlDocResult.SelectSingleNode("descendant::Message").InnerText + " #2# " + exMain.Message);
                    }
                    // Unlike the other two handlers, the caller-facing detail here also includes
                    // the exception message.
                    detail = LogMessages.WSExceptionUser + "\n" + LogMessages.WSidError + exceptionSup.IdError.ToString() + "\n" + exTrackUn.Message;
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred);
                }
                catch (Exception exMain)
                {
                    if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, xmlDoc.DocumentElement, exMain.Message, docuNumber);
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.WSExceptionSupport);
                    XmlDataDocument xmlDatDoc1 = new XmlDataDocument();
                    xmlDatDoc1.LoadXml(xmlDocResult.InnerXml);
                    string to1 = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];
                    string SubjectForcompany1 = LogMessages.Subject + LogMessages.WSTranfers;
                    if (idCompany.HasValue)
                    {
                        Settings obj1 = this.getSettingsObject(idCompany.Value);
                        SubjectForcompany1 = SubjectForcompany1.Insert(0, ((obj1 != null) ? (obj1.PreSubjectText + " ") : string.Empty));
                    }
                    SubjectForcompany1 = SubjectForcompany1.Insert(SubjectForcompany1.Length, "  " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                    SupplyTrackUnhandledException exceptionSup = new SupplyTrackUnhandledException(exMain, Tools.ApplicationSettings.ConnectionString, loginInfoObject.Login, HttpContext.Current.Request.Path);
                    string iduhe = exceptionSup.IdError.ToString();
                    detail = LogMessages.WSmsjException + " " + exMain.Message + "\n" + exMain.StackTrace;
                    try
                    {
                        SupplyTrack.Objects.WebServiceClass.SendNotification(xmlDatDoc1, SubjectForcompany1, subjectMail, bodyMail, to1, detail, wserType, backupDoc, to);
                    }
                    catch (Exception exMail)
                    {
                        // The marker " #2# " is used here for a support-mail failure, the same
                        // marker as in the previous handler.
                        xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(xmlDocResult.SelectSingleNode("descendant::Message").InnerText + " #2# " + exMail.Message);
                    }
                    detail = LogMessages.WSExceptionUser + "\n" + LogMessages.WSidError + iduhe;
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred);
                }

                // The final reply is copied into an XmlDataDocument, which is passed as the
                // document argument of the caller's notification.
                xmlDatDoc.LoadXml(xmlDocResult.InnerXml);
                if (idCompany.HasValue)
                {
                    Settings obj = this.getSettingsObject(idCompany.Value);
                    // Example: PreSubjectText "X" gives "X " + Subject + WSTranfers, then a space,
                    // the long date, a space and the long time.
                    allsubjectMail = allsubjectMail.Insert(0, ((obj != null) ? (obj.PreSubjectText + " ") : string.Empty));
                }

                allsubjectMail = allsubjectMail.Insert(allsubjectMail.Length, " " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());

                // When the setting is blank, `to` stays empty.
                if (!EMailOther.Equals(string.Empty))
                    to = EMailOther;

                try
                {
                    // For invalid XML the caller always gets a fresh InformationNotBeTranferred
                    // document, whatever the reply holds.
                    if (invalidXML)
                    {
                        xmlDocResultUser = SupplyTrack.Objects.WebServiceClass.XMLResult(LogMessages.InformationNotBeTranferred);
                        xmlDatDocUser.LoadXml(xmlDocResultUser.InnerXml);
                        SupplyTrack.Objects.WebServiceClass.SendNotification(xmlDatDocUser, allsubjectMail, subjectMail, bodyMail, mails, detail, wserType, backupDoc, to);
                    }
                    else
                    {
                        // The mail is sent on any failure. On success it is sent only if a company
                        // is known and its SendNotificacionWSSuccesful flag is set. Example:
                        // success with that flag off means no mail.
                        if ((idCompany.HasValue && successfied && this.getSettingsObject(idCompany.Value).SendNotificacionWSSuccesful) || !successfied)
                        {
                            SupplyTrack.Objects.WebServiceClass.SendNotification(xmlDatDoc, allsubjectMail, subjectMail, bodyMail, mails, detail, wserType, backupDoc, to);
                        }
                    }

                    // This log entry is written even when the condition above chose to send
                    // nothing.
                    SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, "It sent the notification web service", "Notification sent successfully", docuNumber);
                }
                catch (Exception ex1)
                {
                    SupplyTrack.Objects.WebServiceClass.RegisterLog(loginInfoObject, idLogWebService, "Failed to send notification of the webservice", "Error notification", docuNumber);
                    // A failed caller notification is logged and appended to the reply message
                    // with the marker " #3# ".
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(xmlDocResult.SelectSingleNode("descendant::Message").InnerText + " #3# " + ex1.Message);
                }

                // The log row is closed only if one was created.
                if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.FinishExecution(idLogWebService);

                // Band set by the loader appends " #4# " and NotificationNotSent to the reply
                // message.
                if (object_result.Band)
                    xmlDocResult = SupplyTrack.Objects.WebServiceClass.XMLResult(xmlDocResult.SelectSingleNode("descendant::Message").InnerText + " #4# " + Resources.Errors.NotificationNotSent);
                // A document returned by the loader replaces every reply built above, including
                // the marker text.
                if (object_result.XMLDoc != null)
                {
                    xmlDocResult = object_result.XMLDoc;
                }
                #endregion
                #endregion
                return xmlDocResult;
            }
            finally {
                // With no limit configured the counter is forced to 0 instead of being
                // decremented.
                if (allowedThreads == 0)
                {
                    System.Threading.Interlocked.Exchange(ref CountOfThreads,0);
                }
                else
                {
                    System.Threading.Interlocked.Decrement(ref CountOfThreads);
                }
            }
        }

        /// <summary>
        /// Get the WebService that was executed
        /// </summary>
        /// <param name="xmlDoc">XML whose root element names the WebService</param>
        /// <returns></returns>
        private SupplyTrack.Objects.WebServiceClass GetWsName(XmlDocument xmlDoc)
        {
            // Maps the root element name to a WebServiceType member; Enum.Parse is case-sensitive
            // here and throws ArgumentException for unknown names. The enum is wrapped in a
            // WebServiceClass and looked up through the BLL. The returned record supplies the
            // Name, Xslt and Xsd used by DataTransfer.
            WebServiceClassBLL wsBLL = new WebServiceClassBLL();


            XmlElement rootElement = xmlDoc.DocumentElement;

            WebServiceType wserType = (WebServiceType)Enum.Parse(typeof(WebServiceType), rootElement.Name);

            SupplyTrack.Objects.WebServiceClass objWSspt = new SupplyTrack.Objects.WebServiceClass(wserType);


            return wsBLL.SelectNameWebService(objWSspt);
        }


        /// <summary>
        /// Validate XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        private string ValidateXDS(SupplyTrack.Objects.WebServiceClass objSW, XmlDocument xmlDoc, string cad)
        {
            // The XSD path is mapped to a physical file before validation. With no XSD the result
            // is "", which DataTransfer reads as valid.
            if (objSW.Xsd != string.Empty)
            {
                return XMLUtilities.ValidateXML(Server.MapPath(objSW.Xsd), xmlDoc, "");
            }
            else
                return "";
        }

        /// <summary>
        /// Returns XMLUtilities.ValidateXML's result for the mapped schema, and false when no XSD
        /// is configured.
        /// </summary>
        private bool ValidateXDS(SupplyTrack.Objects.WebServiceClass objSW, XmlDocument xmlDoc)
        {
            if (objSW.Xsd != string.Empty)
            {
                return XMLUtilities.ValidateXML(Server.MapPath(objSW.Xsd), xmlDoc);
            }
            else
                return false;

        }

        /// <summary>
        /// Filters settings by IdCompany alone, using a BLL built on an empty LoginInfo. Returns
        /// the first match, or null when there is none. DataTransfer calls it again wherever it
        /// needs settings instead of keeping the result.
        /// </summary>
        private SupplyTrack.Objects.Settings getSettingsObject(int idCompany)
        {
            SupplyTrack.BLL.SettingsBLL objSettingBLL = new SupplyTrack.BLL.SettingsBLL(new SupplyTrack.Objects.LoginInfo());
            SupplyTrack.Objects.Settings objSetting = new SupplyTrack.Objects.Settings();
            IList<SupplyTrack.Objects.Settings> returnList = new List<SupplyTrack.Objects.Settings>();
            objSetting.IdCompany = idCompany;
            returnList = objSettingBLL.Select(objSetting);
            return returnList.Count > 0 ? returnList[0] : null;
        }
        #endregion
    }
}
