/*
 * Exposes script-callable web methods that each forward to a remote message SOAP client. Each
 * method gets the client from WebServiceTool.SendMessage inside a using block, so every client
 * serves one remote call and is then disposed. SendNotification, GetEmail and ShowDirectoryEmail
 * first load the current user's record through UserBLL from the session login and pass that user's
 * email along. GetEmail also passes the login culture. Methods whose remote call returns nothing
 * reply with an empty string, and EmailToMLD replies with nothing at all.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Configuration;
using SupplyTrack.WSConsultMessagesForMLD;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for WSUpdatesMyML
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class WSUpdatesMyML : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the remote bool unchanged. ParentID is converted inside the using block, so a
        /// null ParentID becomes 0, and non-numeric text throws FormatException after the client
        /// has already been created.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool SendChilds(String Text, String Link, String MessageImage, String ParentID, String SenderEmail)
        {
            bool ismessageprocessed;           
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                ismessageprocessed = sc.UpdateMessagesFromMLD(Text, Link, MessageImage, Convert.ToInt32(ParentID), SenderEmail);                                    
            }
            return ismessageprocessed;
        }
        /// <summary>
        /// The sender email is looked up from the signed-in user, not taken from the caller. The
        /// method returns an empty string whatever the remote side does.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string SendNotification(String user, String post)
        {
            LoginInfo userLogin = LoginInfo.CurrentLoginInfo;
            UserBLL userBLL = new UserBLL(userLogin);
            User userObject = new User();
            userObject.Login = userLogin.Login;
            User user2 = userBLL.SelectUserLoginEmail(userObject);
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                sc.SendNotification(user, post, user2.Email);
            }
              
                return "";
        } 
        /// <summary>
        /// Only forwards the toggle. The reply is always an empty string, so callers cannot see the
        /// resulting like state.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ToggleLike(String UserID, String MessageID)
        {
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                sc.ToggleLike(UserID, MessageID);                
            }            
            return "";
        }
        /// <summary>
        /// Same pattern as ToggleLike: forwards the toggle and always returns an empty string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ToggleImportant(String UserID, String MessageID)
        {
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                sc.ToggleImportant(UserID, MessageID);
            }
            return "";
        }
        /// <summary>
        /// Returns the remote filter string as is; it stays empty only if the remote call returns
        /// an empty string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ShowDirectory(String UserID, String MessageID)
        {
            string directoryfiltered = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                directoryfiltered = sc.GetDirectoryFilter(UserID, MessageID);
            }
            return directoryfiltered;
        }
        [WebMethod(EnableSession = true)]
        public string ShowRecipients(String UserID, String MessageID)
        {
            string recipients = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                recipients = sc.GetRecipients(UserID, MessageID);
            }
            return recipients;
        }
        /// <summary>
        /// The remote call is made with parameters in a different order (ParentID, ChildID, UserID)
        /// from the other methods, which pass UserID first.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string DeleteChild(String ParentID, String ChildID, String UserID)
        {            
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
               sc.DeleteChild(ParentID, ChildID, UserID);
            }            
            return "";
        }
        [WebMethod(EnableSession = true)]
        public string LikesPeople(String MessageID)
        {
            string recipients = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                recipients = sc.LikesPeople(MessageID);
            }
            return recipients;
        }
        /// <summary>
        /// The BRIMELORSite app setting is prefixed to the remote result. If the setting is
        /// missing, concatenating null leaves just the remote string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetAbuseReport(String UserID)
        {
            string AbuseReport = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                AbuseReport = sc.GetAbuseReport(UserID);
                string Site = ConfigurationSettings.AppSettings["BRIMELORSite"];
                AbuseReport = Site + AbuseReport;
            }
            return AbuseReport;

        }
        /// <summary>
        /// The culture and email of the signed-in user are read before the client is opened, so a
        /// failed user lookup throws before any remote call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GetEmail(String UserID, String MessageID)
        {

            LoginInfo userLogin = LoginInfo.CurrentLoginInfo;
            UserBLL userBLL = new UserBLL(userLogin);
            User userObject = new User();
            String  Culture=userLogin.Culture;
            userObject.Login = userLogin.Login;
            User user2 = userBLL.SelectUserLoginEmail(userObject);
            string email = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                email = sc.GetEmail(UserID, MessageID, user2.Email, Culture);
            }
            return email;

        }
        [WebMethod(EnableSession = true)]
        public string ShowDirectoryEmail(String MessageID)
        {
            LoginInfo userLogin = LoginInfo.CurrentLoginInfo;
            UserBLL userBLL = new UserBLL(userLogin);
            User userObject = new User();

            userObject.Login = userLogin.Login;
            User user2 = userBLL.SelectUserLoginEmail(userObject);
            string email = string.Empty;
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                email = sc.ShowDirectoryEmail(MessageID, user2.Email);
            }
            return email;

        }
         /// <summary>
         /// Has no return value, so script callers get no confirmation of the send.
         /// </summary>
         [WebMethod(EnableSession = true)]
        public void EmailToMLD(String UserID, String emailrecibe, String MessageID, String emailenvia)
        {
            using (SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient sc = WebServiceTool.SendMessage())
            {
                sc.EmailToMLD(UserID, emailrecibe, MessageID, emailenvia);
            }

        }
    }
}
