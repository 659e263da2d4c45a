/*
 * Announces a service window by mail. SendNotification gathers the notification actors for service
 * windows and groups them by notification language. It sends one message per group, plus one to
 * the window's additional addresses, through SendNotificationsMail, which hands a NotificationInfo
 * to the inbox notification sender. SendMail and getSettingsObject form an XSLT-based path marked
 * obsolete. Template paths, app settings and the session come from the current HTTP context, so
 * these methods need a web request.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Xml.Xsl;
using System.Configuration;
using System.Web;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Linq;
using System.Globalization;

namespace SupplyTrack.BLL
{
    public class ServiceWindowBLL : GenericBLL<ServiceWindow, ServiceWindowDAL, int, ServiceWindowFinder>
    {        
        #region Properties

        /// <summary>
        /// Url of the template that has been used to send the email.
        /// </summary>
        protected string XSLServiceWindow { get { return HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/ServiceWindowNotification.xslt"); } }
        /// <summary>
        /// Concatenates the DirSitio app setting with a fixed logo path under /recursos/imagenes.
        /// </summary>
        private string URLimage { get { return ConfigurationSettings.AppSettings["DirSitio"] + "/recursos/imagenes/logo_BRIMELOR_D.png"; } }

        #endregion        

        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="loginInfo"></param>
        public ServiceWindowBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }

        #endregion
        #region Methods
        public bool SendNotification(ServiceWindow ServiceWindowData)
        {
            bool success;
            try
            {
                NotificationActorBLL oNotificationActorBLL;                
                IList<NotificationActor> lEmails;

                oNotificationActorBLL = new NotificationActorBLL(li);

                // Passes an empty NotificationParam as the filter.
                lEmails = oNotificationActorBLL.SelectActorsForServiceWindow(new NotificationParam());
                

                // Example: actors a and b with language en and c with es give two groups, sent as
                // "a,b" and "c". A group whose single address is empty ends as an empty string and
                // is skipped.
                var group = lEmails.GroupBy(actor => actor.NotificationLanguage)
                        .Select(actors => actors.ToList()).ToList();
                foreach (IList<NotificationActor> item in group)
                {
                    string emails = string.Empty;
                    string language = item[0].NotificationLanguage;
                    foreach (NotificationActor it in item)
                    {
                        emails += it.Email + ",";
                    }
                    if (emails.EndsWith(","))
                    {
                        emails = emails.Remove(emails.Length - 1);
                        if (emails != string.Empty)
                        {
                            SendNotificationsMail(ServiceWindowData, emails);
                        }

                    }
                }
                // The additional addresses get their own message, sent even when no actors were
                // found.
                SendNotificationsMail(ServiceWindowData, ServiceWindowData.AdditionalEMails);

                success = true;
            }
            catch (SupplyTrackException ex)
            {
                // SupplyTrackException passes through unchanged; anything else is wrapped with the
                // login and request URL. The method returns true or throws.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return success;
        }
        #region NotificationsService
        [Obsolete("Use instead SendNotificationsMail method.")]
        private void SendMail(ServiceWindow serviceWindow, string recipients, string language)
        {

            // Turns bare es and en into es-MX and en-US so CreateSpecificCulture gets a specific
            // culture; other codes are used as given.
            if (language.Equals("es"))
                language += "-MX";
            if (language.Equals("en"))
                language += "-US";

            XmlDataDocument root = new XmlDataDocument();

            XmlNode Rooter = root.CreateNode(XmlNodeType.Element, "Root", null);
            root.AppendChild(Rooter);

            XmlNode nodee = root.SelectSingleNode("//Root");

            XmlElement ToAdd = root.CreateElement("URLSitio");
            ToAdd.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            nodee.AppendChild(ToAdd);

            ToAdd = root.CreateElement("URLSitioEstilo");
            ToAdd.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            nodee.AppendChild(ToAdd);

            ToAdd = root.CreateElement("BrimeLorSite");
            ToAdd.InnerText = ConfigurationSettings.AppSettings["BRIMELORSite"];
            nodee.AppendChild(ToAdd);

            ToAdd = root.CreateElement("BrimeLorStyle");
            ToAdd.InnerText = ConfigurationSettings.AppSettings["BRIMELORStyle"];
            nodee.AppendChild(ToAdd);

            ToAdd = root.CreateElement("Support_Email");
            ToAdd.InnerText = ConfigurationSettings.AppSettings["SupportMLEMail"];
            nodee.AppendChild(ToAdd);

            // StartDate and EndDate must have values. Both are written with that culture's F
            // pattern, the full date and long time.
            CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture(language);

            ToAdd = root.CreateElement("StartDate");
            ToAdd.InnerText = serviceWindow.StartDate.Value.ToString("F", cultureInfo); // Fecha y hora inicial
            nodee.AppendChild(ToAdd);

            ToAdd = root.CreateElement("EndDate");
            ToAdd.InnerText = serviceWindow.EndDate.Value.ToString("F", cultureInfo); // Fecha y hora final
            nodee.AppendChild(ToAdd);

            String Subject = "Window Service Notification";            
            String Results;
                        
            SupplyTrack.Objects.Settings SettinsObject = getSettingsObject();

            // Renders the XML through the XSLT template via the base class, sent from the
            // NotReplyEmail address to the recipients expanded by GetNotificationsCopyByEmail.
            Results = base.EnviarNotificacion(ConfigurationSettings.AppSettings["NotReplyEmail"], base.GetNotificationsCopyByEmail(recipients), Subject, root, XSLServiceWindow, language, ConfigurationSettings.AppSettings["SMTPServer"], false, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"],
                true);
        }
        public void SendNotificationsMail( ServiceWindow serviceWindow, string recipients)
        {
            // Reads IdEntidad from the session; Convert.ToInt32 gives 0 when it is missing.
            // Recipients pass through GetNotificationsCopyByEmail, and the window's start and end
            // dates go in as they are.
            NotificationInfo pm = new NotificationInfo(this.li.Login, Convert.ToInt32(HttpContext.Current.Session["IdEntidad"]), ConfigurationSettings.AppSettings["BRIMELORSite"], this.li.IdCompany)
            {
                Subject = "Window Service Notification",
                Body = string.Empty,
                RecipientEmailsText = GetNotificationsCopyByEmail(recipients),
                IdException = null,
                SixSigmaPokaYoke = false,
                HideEmail = false,           
                StartDateWindowService = serviceWindow.StartDate,
                EndDateWindowService = serviceWindow.EndDate,
                NotificationType = NotificationInfoType.ServiceWindow,
                URLImage = this.URLimage,
                URLSiteMLD = ApplicationSettings.SiteAddress
            };
            clsNotificaciones.SendInboxCN(pm);

        }
        /// <summary>
        /// Returns the first Settings row for this user's company, or null when there is none. The
        /// lookup runs under a new LoginInfo, not the caller's.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL Bll = new SettingsBLL(new LoginInfo());
            Settings SettingsObjcet = new Settings();
            IList<Settings> SettsList = new List<Settings>();

            SettingsObjcet.IdCompany = this.li.IdCompany;
            SettsList = Bll.Select(SettingsObjcet);
            if (SettsList.Count > 0)
                return SettsList[0];
            else
                return null;
        }        
        #endregion
        #endregion
    }
}
