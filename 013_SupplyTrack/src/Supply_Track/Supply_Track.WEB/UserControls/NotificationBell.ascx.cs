/*
 * Exposes the current user's email and the URLs of four NotificationBell web-service methods, used
 * to load, count and check notifications and to mark them as read. Each URL is rebuilt on every
 * read from the configured site address plus a fixed path. EmailUser looks the user up by the
 * login in session each time it is read.
 */
namespace SupplyTrack.WEB.UserControls
{
    using System;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using System.Web.UI.WebControls;
    using System.Resources;
    using SupplyTrack.Tools;

    public partial class NotificationBell : System.Web.UI.UserControl
    {
        #region Properties
        
        public string EmailUser
        {
            get
            {
                // The Login, culture and identidad session entries must exist, since calling
                // ToString on a missing entry throws. The email is fetched through UserBLL on
                // every read of the property.
                string login = Session["Login"].ToString();
                string culture = Session["culture"].ToString();
                string idEntidad = Session["identidad"].ToString();
                LoginInfo LoginInfo = LoginInfo.CurrentLoginInfo;
                UserBLL objUserBLL = new UserBLL(LoginInfo);
                User objFilter = new User();
                objFilter.Login = login;
                User objUserFilter = objUserBLL.SelectUserLoginEmail(objFilter);
                return objUserFilter.Email;
            }
        }

        public string URLWSLoadNotificationsWS
        {
            get
            {
                // The path begins with a slash, so a SiteAddress that ends in one yields a double
                // slash.
                return ApplicationSettings.SiteAddress + "/Servicios/NotificationBell.asmx/LoadNotificationsWS";
            }
        }

        public string URLWSCheckNotificationAsReadWS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/NotificationBell.asmx/CheckNotificationAsReadWS";
            }
        }

        public string URLWSCountNewNotificationsWS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/NotificationBell.asmx/CountNewNotificationsWS";
            }
        }

        public string URLWSCheckNewNotificationsWS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/NotificationBell.asmx/CheckNewNotificationsWS";
            }
        }

        #endregion //Properties

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                string strMensajeError = ex.Message;
            }
        }

        #endregion //Events
    }
}
