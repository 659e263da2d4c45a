/*
 * Holds the display values for one notification-bell entry. A caller passes a NotificationItemBell
 * to LoadControl, which picks inline CSS style strings from the item's read and new flags and
 * copies the sender avatar, id and link into public members. The body text and elapsed-time text
 * come in as separate arguments rather than from the item. Page_Load does nothing, so every value
 * stays at its default until LoadControl runs.
 */
using SupplyTrack.Tools;
using System;
using System.Web.UI;

namespace SupplyTrack.WEB.UserControls
{
    public partial class NotificationItem : UserControl
    {
        public string IdNotificationItem;

        protected System.Web.UI.WebControls.PlaceHolder phOptions;

        private string _senderAvatarURL;
        private int _senderAvatarWidth;
        private int _senderAvatarHeight;
        private string _senderAvatarClass;
        private string _notificationBody;
        private string _notificationTimePassed;
        private string _notificationURL;
        /// <summary>
        /// Starts as an empty string, so no background style is set before LoadControl runs.
        /// </summary>
        public string NotificationColor = "";
        private string _dateText;

        /// <summary>
        /// Holds an inline CSS color declaration for the body text, not the body itself, which is
        /// kept in _notificationBody.
        /// </summary>
        private string _bodyText;

        public string SenderAvatarURL
        {
            get { return _senderAvatarURL; }
            set { _senderAvatarURL = value; }
        }

        public int SenderAvatarWidth
        {
            get { return _senderAvatarWidth; }
            set { _senderAvatarWidth = value; }
        }

        public int SenderAvatarHeight
        {
            get { return _senderAvatarHeight; }
            set { _senderAvatarHeight = value; }
        }

        public string SenderAvatarClass
        {
            get { return _senderAvatarClass; }
            set { _senderAvatarClass = value; }
        }

        public string NotificationBody
        {
            get { return _notificationBody; }
            set { _notificationBody = value; }
        }

        public string NotificationTimePassed
        {
            get { return _notificationTimePassed; }
            set { _notificationTimePassed = value; }
        }

        public string NotificationURL
        {
            get { return _notificationURL; }
            set { _notificationURL = value; }
        }

        public string URLWSCheckNotificationAsReadWS
        {
            get
            {
                // Rebuilt on every read by appending the fixed service path to
                // ApplicationSettings.SiteAddress.
                return ApplicationSettings.SiteAddress + "/Servicios/NotificationBell.asmx/CheckNotificationAsReadWS";
            }
        }
        public string DateText
        {
            get { return _dateText; }
            set { _dateText = value; }
        }
        public string BodyText
        {
            get { return _bodyText; }
            set { _bodyText = value; }
        }
        /// <summary>
        /// The branches cover three states: unread and new gives a dark background with white text.
        /// Unread and not new gives a grey background. Read gives a white background whatever the
        /// new flag is; both of the last two use black body text and grey date text.
        /// </summary>
        public void LoadControl(WSNotificationBell.NotificationItemBell objNotificationBell, string timePassed, string notificationText)
        {
            if (!objNotificationBell.ReadNotification && objNotificationBell.NewNotification)
            {
                NotificationColor = "background-color: #006892;";
                BodyText = "color:#FFFFFF;";
                DateText = "color:#FFFFFF;";
            }
            else
            {
                if (!objNotificationBell.ReadNotification && !objNotificationBell.NewNotification)
                {
                    NotificationColor = "background-color: #C9C9C9;";
                }
                else
                {
                    NotificationColor = "background-color: #FFFFFF;";
                }
                BodyText = "color:#000000;";
                DateText = "color:#868586;";
            }

            // The numeric id is stored as a string.
            IdNotificationItem = objNotificationBell.IdNotification.ToString();
            SenderAvatarClass = objNotificationBell.SenderAvatarClass;
            SenderAvatarHeight = objNotificationBell.SenderAvatarHeight;
            SenderAvatarURL = objNotificationBell.SenderAvatarURL;
            SenderAvatarWidth = objNotificationBell.SenderAvatarWidth;
            // The body and time texts come from the arguments, so the caller formats them.
            NotificationBody = notificationText;
            NotificationTimePassed = timePassed;
            NotificationURL = objNotificationBell.Url;
        }


        /// <summary>
        /// Left empty; all state is set through LoadControl.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
