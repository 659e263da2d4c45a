/*
 * Exposes a SOAP method that takes an XML batch of material families and groups, inserts or
 * updates them per company, and returns a result document. After the login is checked and the
 * request is logged, the input is validated against FamiliesAndGroups.xsd. Header nodes then
 * create or update the family or group itself, and after that Detail nodes add or update
 * per-language descriptions, which need the parent to exist already. Failed and updated nodes are
 * copied into the reply with LogText entries, and a Result element says OK or LOG MESSAGES. The
 * reply is also loaded into a data document and mailed to the given addresses unless the run came
 * out clean; getSettingsObject reads company settings through the g_idCompany field set at login.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Services;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using System.ServiceModel;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Xml;
using SupplyTrack.Resources;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using System.Net.Mail;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for FamiliesAndGroups
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.FamiliesAndGroups")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class FamiliesAndGroups : System.Web.Services.WebService
    {
        /// <summary>
        /// Company of the authenticated caller. It stays -1 when login fails, and getSettingsObject
        /// then queries that value.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Builds the reply by hand from several XElement wrappers. Header collects failed or
        /// updated header nodes, Detail collects failed detail nodes, and Details collects updated
        /// detail nodes, plus Detail when it has content. The flags decide the outcome: log marks
        /// any failure, ok marks a clean run, and authenticated gates the notification mail.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode AddFamiliesGroups(XmlDocument xmlDoc, string login, string password, string mails)
        {
            XDocument finalDoc = new XDocument();
            XmlDocument myXMLdoc;
            XmlDataDocument ds = new XmlDataDocument();

            XElement XMLRoot = new XElement("Root");
            XElement FamiliesAndGroups = new XElement("FamiliesAndGroups"), Header = new XElement("Header"), Details = new XElement("Details"), Detail = new XElement("Detail"); //headers
            XElement Result = new XElement("Result");

            // lógica de xml
            MaterialFamilyBLL MFBLL;
            MaterialGroupBLL MGBLL;
            MaterialFamilyLngBLL MFLngBLL;
            MaterialGroupLngBLL MGLngBLL;
            String Number = String.Empty;
            // insert starts as true and is set back to true after each update, so each node is
            // treated as an insert unless an existing record is found for it.
            Boolean unsuccess = false, insert = true, ok = false, xsdValid = false;
            Int32 numID = -1;
            bool log = false;
            bool authenticated = false;

            //Log
            String Title = "Title";
            String Subject = "Subject";
            String Body = "Body";
            Title = LogMessages.Title + " Families and Groups";
            Subject = LogMessages.Subject + "Families and Groups";
            Body = LogMessages.Body;

            LoginInfo logIn = new LoginInfo();
            int idLog = 0;

            try
            {
                //Login validation
                logIn = WebServiceClass.GetLoginInfo(login, password);
                // A null LoginInfo means the credentials were rejected. In that case all
                // processing is skipped and the reply is NotAuthorized.
                if (logIn != null)
                {
                    //Get info about the company
                    g_idCompany = logIn.IdCompany;
                    authenticated = true;

                    //register the web service request
                    idLog = WebServiceClass.InserLogWebService(logIn, HttpContext.Current.Request.Path);

                    //Business Layers Init
                    MFBLL = new MaterialFamilyBLL(logIn);
                    MFLngBLL = new MaterialFamilyLngBLL(logIn);
                    MGBLL = new MaterialGroupBLL(logIn);
                    MGLngBLL = new MaterialGroupLngBLL(logIn);

                    //xml validations against schema
                    xsdValid = XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\FamiliesAndGroups.xsd"), xmlDoc);
                    if (xsdValid)
                    {
                        //xml is valid
                        //we change it to Xdocument in order to work with Linq
                        XDocument doc = XDocument.Load(new XmlNodeReader(xmlDoc));
                        var Root = doc.Element("Root");
                        var familygroup = Root.Element("FamiliesAndGroups");
                        var HeaderResult = from P in familygroup.Elements("Header") select P;

                        //here starts the headers transactions
                        foreach (var headerNode in HeaderResult)
                        {
                            //Variables for headers
                            var logList = headerNode;
                            var instance = new MaterialDescription();
                            var logElement = logList.Element("Log");
                            // Clears any Log content the caller sent, so the reply carries only
                            // messages from this run.
                            logElement.RemoveNodes();
                            unsuccess = false;

                            var type = logList.Element("Type").Value;
                            // Only the exact text Family maps to 'F'. Any other value, including
                            // different casing, is treated as a group, 'G'.
                            instance.Type = (type.Equals("Family")) ? 'F' : 'G';
                            XNode node2 = (XNode)logList;
                            // The header as an XmlNode is the payload stored with each log entry
                            // for this node.
                            XmlNode myXML = XMLUtilities.ToXmlDocument(node2);

                            Number = logList.Element("CompanyNumber").Value;
                            // ValidCompany returns -1 for an unknown company number; otherwise the
                            // returned id becomes the record's company.
                            numID = WebServiceValidation.ValidCompany(Number);
                            if (numID == -1)
                            {
                                unsuccess = true;

                                //invalid company number
                                XElement el = new XElement("LogText", LogMessages.InvalidCompany);
                                logElement.Add(el);
                                WebServiceClass.RegisterLogWS_V1(logIn, idLog, myXML, LogMessages.InvalidCompany);
                            }
                            else
                            {
                                instance.IdCompany = numID;

                                var activeresult = logList.Element("Active").Value;
                                // bool.Parse accepts true or false in any casing. Any other text
                                // throws, which ends the whole batch in the catch block.
                                instance.Active = bool.Parse(activeresult);

                                instance.Name = logList.Element("Name").Value;
                                //here we validate the family or group name
                                numID = WebServiceValidation.ValidFamilyOrGroup(instance.IdCompany, instance.Name,
                                                                                instance.Type);

                                if (numID != -1)
                                {
                                    insert = false;
                                    instance.IdMaterial = numID;
                                }
                            }


                            // Failed headers go into the reply and set log. Inserted headers are
                            // not echoed back, while updated ones are, with a RegisterUpdate
                            // entry.
                            if (unsuccess)
                            {
                                Header.Add(logList);
                                log = true;
                            }
                            else
                            {
                                if (insert)
                                {
                                    if (instance.Type == 'F')
                                    {
                                        // The new id is kept on the instance, but detail nodes
                                        // look their parent up again by name.
                                        instance.IdMaterial = MFBLL.Insert(instance);
                                    }
                                    else
                                    {
                                        instance.IdMaterial = MGBLL.Insert(instance);
                                    }
                                }
                                else
                                {
                                    if (instance.Type == 'F')
                                    {
                                        MFBLL.Update(instance);
                                    }
                                    else
                                    {
                                        MGBLL.Update(instance);
                                    }
                                    XElement el = new XElement("LogText", LogMessages.RegisterUpdate);
                                    logElement.Add(el);

                                    WebServiceClass.RegisterLogWS_V1(logIn, idLog, myXML, LogMessages.RegisterUpdate);
                                    Header.Add(logList);
                                    // Resetting insert makes the next header default to an insert
                                    // again.
                                    insert = true;
                                }
                            }
                        }

                        //here starts the details transactions
                        var DetailsResult = from q in familygroup.Elements("Detail") select q;
                        foreach (var detailNode in DetailsResult)
                        {
                            //Variables for details
                            var logList = detailNode;
                            var headInstance = new MaterialDescription();
                            var detInstance = new MaterialDescriptionLng();
                            var logElement = logList.Element("Log");
                            logElement.RemoveNodes();
                            unsuccess = false;

                            var type = logList.Element("Type").Value;
                            headInstance.Type = (type.Equals("Family")) ? 'F' : 'G';
                            XNode node2 = (XNode)logList;
                            XmlNode myXML = XMLUtilities.ToXmlDocument(node2);

                            Number = logList.Element("CompanyNumber").Value;
                            numID = WebServiceValidation.ValidCompany(Number);

                            if (numID == -1)
                            {
                                unsuccess = true;
                                //invalid company number
                                XElement el = new XElement("LogText", LogMessages.InvalidCompany);
                                logElement.Add(el);
                                WebServiceClass.RegisterLogWS_V1(logIn, idLog, myXML, LogMessages.InvalidCompany);

                            }
                            else
                            {
                                headInstance.IdCompany = numID;
                                headInstance.Name = logList.Element("Name").Value;

                                //here we validate the family or group name
                                numID = WebServiceValidation.ValidFamilyOrGroup(headInstance.IdCompany, headInstance.Name,
                                                                                headInstance.Type);

                                // A detail whose parent family or group does not exist fails with
                                // InvalidFamilyName or InvalidGroupName, depending on the type.
                                if (numID == -1)
                                {
                                    unsuccess = true;
                                    if (headInstance.Type == 'F')
                                    {
                                        XElement el = new XElement("LogText", LogMessages.InvalidFamilyName);
                                        logElement.Add(el);
                                    }
                                    else
                                    {
                                        XElement el = new XElement("LogText", LogMessages.InvalidGroupName);
                                        logElement.Add(el);
                                    }
                                }
                                else
                                {
                                    detInstance.Culture = logList.Element("Language").Value;
                                    detInstance.Description = logList.Element("Description").Value;

                                    // Both instances take the parent's id. The language row is
                                    // keyed by that id together with the Language culture.
                                    detInstance.IdMaterial = headInstance.IdMaterial = numID;

                                    // A return of 1 means a description already exists for that
                                    // parent, culture and type, so it is updated instead of
                                    // inserted.
                                    if (WebServiceValidation.ValidFamilyOrGroupLng(detInstance.IdMaterial,
                                                                                   detInstance.Culture, headInstance.Type)
                                        == 1)
                                    {
                                        insert = false;
                                    }
                                }
                            }

                            if (unsuccess)
                            {
                                // Failed details go into the Detail wrapper, which is nested under
                                // Details only at the end. Updated details are added to Details
                                // straight away.
                                Detail.Add(logList);
                                log = true;
                            }
                            else if (insert)
                            {
                                if (headInstance.Type == 'F')
                                {
                                    MFLngBLL.Insert(detInstance);
                                }
                                else
                                {
                                    MGLngBLL.Insert(detInstance);
                                }
                            }
                            else
                            {
                                if (headInstance.Type == 'F')
                                {
                                    MFLngBLL.Update(detInstance);
                                }
                                else
                                {
                                    MGLngBLL.Update(detInstance);
                                }

                                XElement el = new XElement("LogText", LogMessages.RegisterUpdate);
                                logElement.Add(el);

                                WebServiceClass.RegisterLogWS_V1(logIn, idLog, myXML, LogMessages.RegisterUpdate);
                                Details.Add(logList);
                                insert = true;
                            }


                        }

                        //statement to determine the result output
                        if (log)
                        {
                            Result = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (Details.HasElements || Header.HasElements)
                            {
                                Result = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                Result = new XElement("Result", "OK");
                                ok = true;
                            }


                        }

                        // Marks the logged request as finished. This is reached only when the XML
                        // passed validation.
                        WebServiceClass.FinishExecution(idLog);
                    }
                    else
                    {
                        //xml not valid, return xml not valid message
                        Result = new XElement("Result", LogMessages.InvalidXML);
                    }
                }
                else
                {
                    Result = new XElement("Result", LogMessages.NotAuthorized);
                }



                //we add the detail and header to a description node
                if (Header.HasElements)
                {
                    FamiliesAndGroups.Add(Header);
                }
                if (Detail.HasElements)
                {
                    Details.Add(Detail);
                    FamiliesAndGroups.Add(Details);
                }

                //we validate that header or detail exist
                if (Detail.HasElements || Header.HasElements)
                {
                    XMLRoot.Add(FamiliesAndGroups);
                }
            }
            catch (Exception ex)
            {
                String technicalDetails = WebServiceClass.OnError(ex, logIn);
                // An exception whose message is exactly XSD Exception is reported as InvalidXML.
                // Any other error returns the text that OnError produces.
                if (ex.Message == "XSD Exception") Result = new XElement("Result", LogMessages.InvalidXML);
                else Result = new XElement("Result", technicalDetails);
            }
            // Result is appended after FamiliesAndGroups, so it comes last inside Root.
            XMLRoot.Add(Result);
            finalDoc.Add(XMLRoot);
            myXMLdoc = XMLUtilities.ToXmlDocument(finalDoc);

            //add in xmldoc the declaration
            XmlDeclaration xmldecl;
            // The declaration is prepended so that it comes before the Root element in the
            // returned document.
            xmldecl = myXMLdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            myXMLdoc.PrependChild(xmldecl);
            // The schema is read first so the data document's DataSet has tables matching the
            // reply before it is loaded. This data document is what SendNotification receives.
            ds.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\FamiliesAndGroups.xsd"));
            ds.LoadXml(myXMLdoc.InnerXml);

            //here goes the send notification function
            var settings = getSettingsObject();

            // When settings exist, the mail subject is prefixed with the company's PreSubjectText
            // and a space. For example, a prefix P gives "P " followed by the original subject.
            Subject = Subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // Mail is sent only for authenticated calls that did not end OK, which includes error
            // and invalid-XML replies after a good login.
            if (!ok && authenticated) WebServiceClass.SendNotification(ds, Subject, Title, Body, mails);
            // Marks notification as done for any logged request, whether or not mail was sent.
            if (idLog != 0) WebServiceClass.Notified(idLog);
            return myXMLdoc;
        }

        /// <summary>
        /// Looks up settings for g_idCompany, so it has to run after AddFamiliesGroups has set that
        /// field. It returns the first match, or null when there is none.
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
