/*
 * Receives one tracking event as XML, checks the credentials and validates the document against
 * Tracking.xsd, then resolves the company and transport company named on the root and stores the
 * event through TrackingBLL when that pair exists. The reply is Root holding an optional copy of
 * the submitted TrackingEvent and a Result text: OK, LOG MESSAGES, or an error message. Unless the
 * result is OK, the reply is mailed to the given addresses, with a subject prefix taken from the
 * company's settings. The company id from the login is kept in g_idCompany so getSettingsObject
 * can read those settings, and the web-service log entry is opened, finished and marked as
 * notified around this work.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for TrackingWS
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.TrackingWS")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class TrackingWS : System.Web.Services.WebService
    {
        /// <summary>
        /// Set from the login at the start of AddTracking and read by getSettingsObject; it stays
        /// -1 when the login is rejected or throws, so the settings lookup then uses -1.
        /// </summary>
        protected int g_idCompany = -1;

        [WebMethod(EnableSession = true)]
        public XmlNode AddTracking(XmlDocument xmlDoc,string login, string password, string mails)
        {
            XDocument xdoc = new XDocument();
            XmlDocument xmlResult;
            XmlDataDocument xmlDataDoc = new XmlDataDocument();
            XElement xEvents;
            XElement xMain = new XElement("Root");
            XElement xGroup = new XElement("TrackingEvent");
            XElement xResult = new XElement("Result");
            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";
            int _IDCompany = -1;
            int _IDTransportCompany = -1;
            bool anyLog = false;
            string transport_company = string.Empty;

            SupplyTrack.BLL.TrackingBLL _TrackingBLL;
            SupplyTrack.Objects.Tracking _Tracking;

            string strCompany = string.Empty;

            string strTransportCompany = string.Empty;
            bool InvalidXML = false;
            bool okStatus = false;

            Title = global::Resources.LogMessages.Title + " Tracking";
            Subject = global::Resources.LogMessages.Subject + "Tracking";
            Body = global::Resources.LogMessages.Body;

            LoginInfo str = new LoginInfo();
            
            int idLog = 0;

            try
            {
                // A null result means the credentials were rejected, which leads to the
                // NotAuthorized result below.
                str = WebServiceClass.GetLoginInfo(login, password);    
                if (str != null)
                // If login and password successful to valid user
                {
                    g_idCompany = str.IdCompany;
                    // idLog stays 0 when no log row was created, and each later log call checks
                    // for that and is skipped.
                    idLog = WebServiceClass.InserLogWebService(str, HttpContext.Current.Request.Path);
                    _TrackingBLL = new TrackingBLL(str);
                    _Tracking = new Tracking();

                    // The schema path is resolved by Server.MapPath relative to the current
                    // request; a document that fails validation gets the InvalidXML result and no
                    // log finish.
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\Tracking.xsd"), xmlDoc))
                    {
                        XDocument parsedXML = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement results = parsedXML.Element("Root");
                        XElement parent = results.Element("TrackingEvent");

                        XElement log = parent.Element("Log");

                        // Existing Log children are cleared so that the reply only shows messages
                        // added by this call.
                        if(log != null)
                            log.RemoveNodes();
                        
                        #region Validations
                        InvalidXML = false;
                        bool invalidEvent = false;
                        XNode node;
                        XmlNode ndTemp;
                        node = parent;
                        // A copy of the TrackingEvent element as an XmlNode, passed to the log
                        // call when the company check fails.
                        ndTemp = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(node);

                        // Value on a missing attribute throws NullReferenceException, which the
                        // catch block turns into an error result.
                        strCompany = results.Attribute("Company").Value;
                        strTransportCompany = results.Attribute("TransportCompany").Value;
                        _IDCompany = WebServiceValidation.ValidCompany(strCompany);
                        _IDTransportCompany = WebServiceValidation.ValidTransportCompany(strTransportCompany);

                        // Either lookup returning -1 marks the event invalid and adds the
                        // InvalidCompany text to its Log element.
                        if (_IDCompany == -1 || _IDTransportCompany == -1)
                        {
                            InvalidXML = true;
                            xEvents = new XElement("LogText", global::Resources.LogMessages.InvalidCompany);
                            log.Add(xEvents);
                            if (idLog != 0) 
                                WebServiceClass.RegisterLogWS_V1(str, idLog, ndTemp, global::Resources.LogMessages.InvalidCompany);
                        }
                        else
                        {
                            var transportCompany = new Tracking();
                            transportCompany.IdCompany = _IDCompany;
                            transportCompany.IdTransportCompany = _IDTransportCompany;

                            // The event is only stored when this company has this transport
                            // company; otherwise nothing is inserted or logged and the result is
                            // still OK.
                            var tc = _TrackingBLL.SelectTransportCompany(transportCompany);

                            if(tc != null)
                            {
                                _Tracking.IdCompany = _IDCompany;
                                _Tracking.IdTransportCompany = _IDTransportCompany;
                                // DateTime.Parse and double.Parse use the current culture, so date
                                // order and decimal separators follow the server setting; a parse
                                // failure goes to the catch block.
                                _Tracking.Date = DateTime.Parse(parent.Attribute("Date").Value);
                                _Tracking.WayBillNumber = parent.Attribute("WayBillNumber").Value;
                                _Tracking.Sender = parent.Attribute("Sender").Value;
                                _Tracking.Origin = parent.Attribute("Origin").Value;
                                _Tracking.Receiver = parent.Attribute("Receiver").Value;
                                _Tracking.Destination = parent.Attribute("Destination").Value;
                                _Tracking.Status = parent.Attribute("Status").Value;

                                var _Longitude = parent.Attribute("Longitude");

                                // Longitude and latitude are optional and keep their default
                                // values when the attribute is absent.
                                if(_Longitude != null)
                                    _Tracking.Longitude = double.Parse(parent.Attribute("Longitude").Value);

                                var _Latitude = parent.Attribute("Latitude");

                                if(_Latitude != null)
                                    _Tracking.Latitude = double.Parse(parent.Attribute("Latitude").Value);

                                _TrackingBLL.Insert(_Tracking);
                            }
                        }
                        // An invalid company sets both flags, which echo the event back and make
                        // the result LOG MESSAGES.
                        if (InvalidXML)
                        {
                            anyLog = true;
                            invalidEvent = true;
                        }
                        if (invalidEvent)
                        {
                            // node already belongs to the parsed document, so Add places a copy in
                            // xGroup, including the LogText added above, telling the caller which
                            // event failed and why.
                            xGroup.Add(node);
                        }
                        if (anyLog)
                        {
                            xResult = new XElement("Result", "LOG MESSAGES");
                        }
                        else if (xGroup.HasElements)
                        {
                            xResult = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            xResult = new XElement("Result", "OK");
                            okStatus = true;
                        }
                        #endregion


                        // Only the schema-valid path marks the log execution as finished.
                        if (idLog != 0) WebServiceClass.FinishExecution(idLog);
                    }
                    else
                    {
                        xResult = new XElement("Result", global::Resources.LogMessages.InvalidXML);
                    }
                }
                else 
                {
                    xResult = new XElement("Result", global::Resources.LogMessages.NotAuthorized);
                }
                // xGroup only has children after an invalid event, so the reply holds a
                // TrackingEvent only in that case.
                if (xGroup.HasElements)
                {
                    xMain.Add(xGroup);
                }
                
                
            }
            catch (Exception ex)
            {
                // OnError supplies the result text; an exception whose message is exactly "XSD
                // Exception" is reported as invalid XML instead.
                string error = WebServiceClass.OnError(ex, str);
                if (ex.Message == "XSD Exception")
                    xResult = new XElement("Result", global::Resources.LogMessages.InvalidXML);
                else
                    xResult = new XElement("Result", error);

            }

            xMain.Add(xResult);

            xdoc.Add(xMain);
            // The reply gets an XML declaration and is then loaded into an XmlDataDocument; its
            // DataSet schema is read from Tracking.xsd before LoadXml because XmlDataDocument
            // needs the schema before data is loaded.
            xmlResult = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(xdoc);
            XmlDeclaration xmldecl;
            xmldecl = xmlResult.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlResult.PrependChild(xmldecl);
            xmlDataDoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\Tracking.xsd"));

            xmlDataDoc.LoadXml(xmlResult.InnerXml);

            Settings _Settings = getSettingsObject();

            // The settings prefix and a space go at the start of the subject; a prefix of "[QA]"
            // gives "[QA] " followed by the subject, and no settings row adds nothing.
            Subject = Subject.Insert(0, _Settings != null ? _Settings.PreSubjectText + " " : string.Empty);

            // Only an OK result skips the email, so invalid XML, rejected credentials, errors and
            // logged events are all mailed.
            if (!okStatus)
                WebServiceClass.SendNotification(xmlDataDoc, Subject, Title, Body, mails);

            // Runs whether or not mail was sent, as long as a log row exists.
            if (idLog != 0) WebServiceClass.Notified(idLog);
            
            return xmlResult;
        }

        /// <summary>
        /// Looks up settings for g_idCompany with a new LoginInfo and returns the first match, or
        /// null when there is none; it relies on AddTracking having set g_idCompany first.
        /// </summary>
        private Settings getSettingsObject()
        {
            var bllSettings = new SettingsBLL(new LoginInfo());
            var finderSetting = new Settings();
            IList<Settings> settings = new List<Settings>();

            finderSetting.IdCompany = g_idCompany;

            settings = bllSettings.Select(finderSetting);

            if (settings.Count > 0)
                return settings[0];
            else
                return null;
        }
    }
}
