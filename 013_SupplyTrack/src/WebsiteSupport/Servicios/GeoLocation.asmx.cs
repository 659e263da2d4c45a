/*
 * Web service that stores latitude and longitude for an origin-destination record.
 * UpdateGeoLocation first checks the login. It then splits the location string into three
 * comma-separated parts and resolves them to an id through OriginDestinationsBLL. When that id is
 * positive, it saves the coordinates. Every outcome comes back as an XML document built by
 * WebServiceClass.XMLResult, and validation failures return InvalidLocation or InvalidUserName
 * without throwing. On an exception, it emails support, using a subject prefix taken from the
 * company Settings that getSettingsObject reads. It then logs the error through
 * SupplyTrackUnhandledException and returns InformationNotBeTranferred.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Configuration;
using System.Xml;
using SupplyTrack.BLL;


namespace SupplyTrack.Servicios
{

    [WebService(Namespace = "urn:brimelor:MLD.WS.TransactionStatus")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]

    public class GeoLocation : System.Web.Services.WebService
    {
        public WebServiceClass objSW;
        protected int idCompany = -1;
        
        /// <summary>
        /// p_strLocation must have the form country,location,destination. For example, "mx,
        /// monterrey ,laredo" splits into three parts that are upper-cased and then trimmed to MX,
        /// MONTERREY and LAREDO before the lookup.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlDocument UpdateGeoLocation(string p_strLocation, double longitude, double latitude, string p_Login, string p_Password)
        {
            LoginInfo objLogin = new LoginInfo();
            string bodyMessage = string.Empty;
            XmlDocument returnedValue = new XmlDocument();
            XmlDocument xmlBody = new XmlDocument();
            XmlDataDocument xmlSettingsObjectPort = new XmlDataDocument();

            string serialRead = string.Empty;

            string sTitle = "Title";
            string sSubject = "Subject";
            string sMessage = "Body";
            string sAssistant = string.Empty;
            sTitle = Resources.LogMessages.Title + Resources.LogMessages.WSTranfers;
            sSubject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
            sMessage = Resources.LogMessages.Body;
            string sMsjInvalid = Resources.LogMessages.WSInvalid;

            string[] str_parameter;
            string originCountry;
            string originLocation;
            string destiny;
            OriginDestination objOriginDestination;
            OriginDestinationsBLL objOriginDestinationBLL;
            try
            {
                //Validando la información del usuario.
                objLogin = WebServiceClass.GetLoginInfo(p_Login, p_Password);
                // A null LoginInfo from GetLoginInfo means the credentials were not accepted. The
                // location is then never examined.
                if (objLogin != null)
                {
                    if (!string.IsNullOrEmpty(p_strLocation))
                    {
                        str_parameter = p_strLocation.Split(',');
                        // Exactly three parts are required, so a string with an extra comma or
                        // with too few commas is rejected. Empty parts, as in "MX,,LAREDO", fail
                        // the next check.
                        if (str_parameter.Length == 3)
                        {
                            if (!string.IsNullOrEmpty(str_parameter[0]) && !string.IsNullOrEmpty(str_parameter[1]) && !string.IsNullOrEmpty(str_parameter[2]))
                            {
                                objOriginDestination = new OriginDestination();
                                objOriginDestinationBLL = new OriginDestinationsBLL();

                                originCountry = str_parameter[0].ToUpper();
                                originLocation = str_parameter[1].ToUpper();
                                destiny = str_parameter[2].ToUpper();

                                // Surrounding spaces are removed only for the lookup, after
                                // upper-casing. An id of 0 or less counts as not found, and no
                                // update is made.
                                objOriginDestination.IdCiudad = objOriginDestinationBLL.GetIdOriginDestination(originCountry.Trim(), originLocation.Trim(), destiny.Trim());
                                // double.ToString() uses the current culture's format, so the
                                // stored decimal separator follows the thread culture of the
                                // request.
                                objOriginDestination.Latitude = latitude.ToString();
                                objOriginDestination.Longitude = longitude.ToString();
                                if (objOriginDestination.IdCiudad > 0)
                                {
                                    objOriginDestinationBLL.updateGeoLocation(objOriginDestination);
                                    returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.OK);
                                }
                                else
                                {
                                    bodyMessage = bodyMessage.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                                    bodyMessage = bodyMessage.Insert(bodyMessage.Length, " \n ");
                                    bodyMessage = bodyMessage.Insert(bodyMessage.Length, Resources.LogMessages.InvalidLocation);
                                    returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InvalidLocation);
                                }
                            }
                            else
                            {
                                bodyMessage = bodyMessage.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                                bodyMessage = bodyMessage.Insert(bodyMessage.Length, " \n ");
                                bodyMessage = bodyMessage.Insert(bodyMessage.Length, Resources.LogMessages.InvalidLocation);
                                returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InvalidLocation);
                            }
                        }
                        else
                        {
                            bodyMessage = bodyMessage.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                            bodyMessage = bodyMessage.Insert(bodyMessage.Length, " \n ");
                            bodyMessage = bodyMessage.Insert(bodyMessage.Length, Resources.LogMessages.InvalidLocation);
                            returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InvalidLocation);
                        }
                    }
                    else
                    {
                        bodyMessage = bodyMessage.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                        bodyMessage = bodyMessage.Insert(bodyMessage.Length, " \n ");
                        bodyMessage = bodyMessage.Insert(bodyMessage.Length, Resources.LogMessages.InvalidLocation);
                        returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InvalidLocation);
                    }
                }
                else
                {
                    bodyMessage = bodyMessage.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                    bodyMessage = bodyMessage.Insert(bodyMessage.Length, " \n ");
                    bodyMessage = bodyMessage.Insert(bodyMessage.Length, Resources.LogMessages.InvalidLocation);
                    // A rejected login returns InvalidUserName, while every malformed-location
                    // case returns InvalidLocation.
                    returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InvalidUserName);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                //tratando el error
                bodyMessage = Resources.LogMessages.WSmsjException + "\n" + ex.Message + "\n" + ex.StackTrace;

                // The support-facing result is built first and copied into xmlMessage for the
                // notification email. The value returned to the caller is replaced further down.
                returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.WSExceptionSupport);
                XmlDataDocument xmlMessage = new XmlDataDocument();
                xmlMessage.LoadXml(returnedValue.InnerXml);
                //notificando el error
                Settings set = getSettingsObject();
                // The notification address comes from the SupportEMail appSetting.
                string eMail = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];
                string subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
                // The subject is the Settings PreSubjectText plus a space, then the resource
                // subject, then the current long date and time. With no Settings row the prefix is
                // empty.
                subject = subject.Insert(0, (set != null ? set.PreSubjectText + " " : string.Empty));
                subject = subject.Insert(subject.Length, " " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotification(xmlMessage, subject, sTitle, sMessage, eMail, bodyMessage, sMsjInvalid, xmlBody, sAssistant);
                
                // If GetLoginInfo itself threw, objLogin is still the initial empty LoginInfo, and
                // its Login is what gets logged. The new exception object supplies the IdError
                // used just below.
                SupplyTrack.Exceptions.SupplyTrackUnhandledException newexc = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, SupplyTrack.Tools.ApplicationSettings.ConnectionString, objLogin.Login, System.Web.HttpContext.Current.Request.Path);
                serialRead = newexc.IdError.ToString();
                bodyMessage = Resources.LogMessages.WSExceptionUser + "\n" + Resources.LogMessages.WSidError + serialRead;
                // On any caught exception, the caller receives only InformationNotBeTranferred.
                // The message and stack trace go to the support email.
                returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
            }
            catch (Exception exc)
            {
                //tratando el error
                bodyMessage = Resources.LogMessages.WSmsjException + "\n" + exc.Message + "\n" + exc.StackTrace;

                // This branch handles every exception other than the validation one, in the same
                // way. The only difference is that two spaces come before the date and time in the
                // subject instead of one.
                returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.WSExceptionSupport);
                XmlDataDocument xmlMessage = new XmlDataDocument();
                xmlMessage.LoadXml(returnedValue.InnerXml);
                //notificando el error
                Settings set = getSettingsObject();
                string eMail = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];
                string subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
                subject = subject.Insert(0, (set != null ? set.PreSubjectText + " " : string.Empty));
                subject = subject.Insert(subject.Length, "  " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotification(xmlMessage, subject, sTitle, sMessage, eMail, bodyMessage, sMsjInvalid, xmlBody, sAssistant);
                
                SupplyTrack.Exceptions.SupplyTrackUnhandledException newexc = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(exc, SupplyTrack.Tools.ApplicationSettings.ConnectionString, objLogin.Login, System.Web.HttpContext.Current.Request.Path);
                serialRead = newexc.IdError.ToString();
                bodyMessage = Resources.LogMessages.WSExceptionUser + "\n" + Resources.LogMessages.WSidError + serialRead;
                returnedValue = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
            }
            
            return returnedValue;
        }
        
        //Web Site otros Email.
        public static string EMailOther
        {
            // The value comes from the SupportWebService appSetting. If that key is absent, the
            // indexer yields null and ToString throws a NullReferenceException.
            get
            {
                return ConfigurationSettings.AppSettings["SupportWebService"].ToString();
            }
        }
        /// <summary>
        /// Selects Settings for this.idCompany, which this class never sets beyond -1, using an
        /// empty LoginInfo. It returns the first row, or null when none match; the catch blocks
        /// treat null as having no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL Admin_BLL = new SettingsBLL(new LoginInfo());
            Settings searchSettings = new Settings();
            IList<Settings> returnedValue = new List<Settings>();
            searchSettings.IdCompany = this.idCompany;
            returnedValue = Admin_BLL.Select(searchSettings);
            return returnedValue.Count > 0 ? returnedValue[0] : null;
        } 
    }
}
