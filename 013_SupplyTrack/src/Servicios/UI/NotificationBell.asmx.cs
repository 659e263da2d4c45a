/*
 * Builds the notification bell's dropdown for client script: it fetches a user's notifications
 * from a remote SOAP notification service, picks the session's language, and renders each item as
 * an HTML fragment whose colours reflect its read and new flags. GenerateNotificationHTML formats
 * one item and GetTimeDifference produces its localized relative age, both driven by
 * LoadNotificationsWS. The other web methods forward counts, checks and read marks to the same
 * remote service, each creating and disposing its own client. Every web method has session enabled
 * because the language comes from Session["culture"].
 */
using System;
using System.Web.UI;
using System.Web.Services;
using System.Globalization;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using SupplyTrack.Tools;
using System.Web;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for NotificationBell
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class NotificationBell : System.Web.Services.WebService
    {
        /// <summary>
        /// Loads the notifications ws.
        /// </summary>
        /// <param name="EmailUser">The email user.</param>
        /// <param name="Quantity">The quantity.</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string LoadNotificationsWS(string EmailUser, int Quantity)
        {
            StringBuilder _html = new StringBuilder();

            IList<WSNotificationBell.NotificationItemBell> _notifications;
            // The remote list is read before the client is disposed, so all later work runs on
            // local data.
            using (WSNotificationBell.WSNotificationBellSoapClient WSNotifications = WebServiceTool.Notifications())
            {
                _notifications = WSNotifications.GetNotificationsByUser(EmailUser, Quantity);
            }

            // Evaluamos el lenguaje en que leer las notificaciones
            string _lenguaje = HttpContext.Current.Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            // Any culture value containing "en" (such as "en-GB") maps to en-US, and every other
            // value maps to es-MX. This depends on Session["culture"] having been set: a missing
            // entry would fail when ToString is called on it.
            CultureInfo _ci = CultureInfo.CreateSpecificCulture(_lenguaje);

            // Calculamos la hora actual del sistema
            DateTime Ahora = DateTime.Now;

            // DateTime.Now is captured once above, so every item's age in the loop is measured
            // from the same instant.
            string _txtTime;
            DateTime _NotificationDate;
            foreach (var _notification in _notifications)
            {
                // The date goes to a string and back, so Convert.ToDateTime parses it with the
                // thread's current culture, not with _ci.
                _NotificationDate = Convert.ToDateTime(_notification.NotificationDate.ToString());
                _txtTime = GetTimeDifference(Ahora, _NotificationDate, _ci);


                string _colorBackground, _colornotificationBody, _dateColor;

                // The three branches choose inline style fragments: unread and new items get a
                // dark blue background with white text, unread items that are no longer new get
                // grey, and any read item gets white whatever its new flag.
                if (!_notification.ReadNotification && _notification.NewNotification)// new notification and not readed
                {
                    _colorBackground = "background-color: #006892;";
                    _colornotificationBody = "color:#FFFFFF;";
                    _dateColor = "color:#FFFFFF;";
                }
                else if (!_notification.ReadNotification && !_notification.NewNotification) // not new and not readed notification
                {
                    _colorBackground = "background-color: #EAEAEA;";
                    _colornotificationBody = "color:#000000;";
                    _dateColor = "color:#868586;";
                }
                else // old notifications that we don't mack as new and readed
                {
                    _colorBackground = "background-color: #FFFFFF;";
                    _colornotificationBody = "color:#000000;";
                    _dateColor = "color:#868586;";
                }

                // The body language follows _lenguaje: es-MX uses the Spanish text and en-US the
                // English text. The colour fragments go in by position, so the body colour becomes
                // BodyText, the background becomes NotificationColor and the date colour becomes
                // DateText.
                string _htmlNotification = GenerateNotificationHTML(_notification.IdNotification.ToString(),
                                                                    _lenguaje.Equals("es-MX") ? _notification.NotificationBodyES : _notification.NotificationBodyEN,
                                                                    _txtTime, _notification.Url, _colornotificationBody,
                                                                    _colorBackground, _dateColor,
                                                                    _notification.SenderAvatarClass,
                                                                    _notification.SenderAvatarHeight.ToString(),
                                                                    _notification.SenderAvatarURL,
                                                                    _notification.SenderAvatarWidth.ToString());
                _html.Append(_htmlNotification);
            }
            string _result = _html.ToString();
            return _result;
        }

        /// <summary>
        /// Checks the new notifications ws.
        /// </summary>
        /// <param name="EmailUser">The email user.</param>
        [WebMethod(EnableSession = true)]
        public void CheckNewNotificationsWS(string EmailUser)
        {
            using (WSNotificationBell.WSNotificationBellSoapClient WSNotifications = WebServiceTool.Notifications())
            {
                WSNotifications.CheckNotifications(EmailUser);
            }
        }

        /// <summary>
        /// Counts the new notifications ws.
        /// </summary>
        /// <param name="EmailUser">The email user.</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string CountNewNotificationsWS(string EmailUser)
        {
            // Stays 0 if the remote call throws, because the catch below ignores the exception and
            // execution falls through to the return.
            int _result = 0;
            try
            {

                using (WSNotificationBell.WSNotificationBellSoapClient WSNotifications = WebServiceTool.Notifications())
                {
                    _result = WSNotifications.CountNewNotifications(EmailUser);
                }

            }
            catch (Exception e)
            {
            }
            // Zero and negative counts both come back as "0", so callers always receive a
            // non-negative numeric string.
            return _result > 0 ? _result.ToString() : "0";
        }

        /// <summary>
        /// Checks the notification as read ws.
        /// </summary>
        /// <param name="IdNotificationItem">The id notification item.</param>
        [WebMethod(EnableSession = true)]
        public void CheckNotificationAsReadWS(string IdNotificationItem)
        {
            using (WSNotificationBell.WSNotificationBellSoapClient WSNotifications = WebServiceTool.Notifications())
            {
                // The id arrives as a string from client script; a non-numeric value makes
                // int.Parse throw a FormatException, and the using block still disposes the
                // client.
                int id = int.Parse(IdNotificationItem);
                WSNotifications.ReadNotification(id);
            }

        }

        /// <summary>
        /// Generates the notification HTML.
        /// </summary>
        /// <param name="IdNotification">Id Notification</param>
        /// <param name="NotificationBody">The notification body.</param>
        /// <param name="TimePassed">The time passed.</param>
        /// <param name="Url">The URL.</param>
        /// <param name="BodyText">The body text.</param>
        /// <param name="NotificationColor">Color the notification</param>
        /// <param name="DateText">Color the text notification</param>
        /// <param name="AvatarClass">Avatar class</param>
        /// <param name="AvatarHeight">Avatar height</param>
        /// <param name="AvatarUrl">Avatar url</param>
        /// <param name="AvatarWidth">Avatar width</param>
        /// <returns></returns>
        public string GenerateNotificationHTML(string IdNotification, string NotificationBody, string TimePassed, string Url, string BodyText, string NotificationColor, string DateText, string AvatarClass, string AvatarHeight, string AvatarUrl, string AvatarWidth)
        {
            StringBuilder _html = new StringBuilder();
            // Only the first "<b>" and the first "</b>" are looked for. Text between them becomes
            // the bold label, text after "</b>" becomes the regular label, and text before "<b>"
            // is dropped. For example, "New <b>PO-12</b> approved" renders as bold "PO-12"
            // followed by regular " approved".
            int _posa = NotificationBody.IndexOf("<b>");
            int _posb = NotificationBody.IndexOf("</b>");
            string _body = "";
            string Style1 = "font-family: SofiaProBold;font-size: 10px;" + BodyText;
            string Style2 = "font-family: SofiaProRegular;font-size: 10px;" + BodyText;
            Func<string, string, string> GenBodyText = (texto, estilo) => "<label style=\"" + estilo + "\">" + texto + "</label>";

            if (_posa >= 0 && _posb > _posa)
            {
                string bodypart1 = "";
                string bodypart2 = "";
                // The offsets 3 and 4 are the lengths of "<b>" and "</b>". The length (_posb -
                // _posa) - 3 keeps exactly the characters between the two tags.
                bodypart1 = NotificationBody.Substring(_posa + 3, (_posb - _posa) - 3);
                bodypart2 = NotificationBody.Substring(_posb + 4);

                _body = GenBodyText(bodypart1, Style1) + GenBodyText(bodypart2, Style2);
            }
            else
            {
                // The fallback covers no "<b>", no "</b>", or a "</b>" that comes before "<b>";
                // the whole body is then shown in the regular style, tags included.
                _body = GenBodyText(NotificationBody, Style2);
            }
            // Both the link and its inner div call the client-side function MarkNotificationAsRead
            // with the item id, so a click marks the item read as it opens Url in a new tab.
            _html.Append("<a target=\"_blank\" href=\"" + Url + "\" onclick=\"MarkNotificationAsRead(" + IdNotification + ")\">");
            _html.Append("<div style=\"border: 1px solid; height: auto; border-color: #FFFFFF;" + NotificationColor + " onclick=\"MarkNotificationAsRead(" + IdNotification + ")\">");
            // The avatar cell spans three rows, and the body and relative time occupy the two rows
            // after the avatar's own row.
            _html.Append("<table><tr><td rowspan=\"3\" style=\"vertical-align:top;\">");
            _html.Append("<img alt=\"Avatar\"\tsrc=\"" + AvatarUrl + "\" width=\"" + AvatarWidth + "\" height=\"" + AvatarHeight + "\" class=\"" + AvatarClass + "\"style=\" border-style:none;\"/>");
            _html.Append("</td></tr>");
            _html.Append("<tr><td><div class=\"childrenMessage\">");
            _html.Append(_body);
            _html.Append("</div></td></tr>");
            _html.Append("<tr><td><label style=\"font-family: SofiaProRegular; font-size: 7px; " + DateText + "\">" + TimePassed + "</label></td></tr>");
            _html.Append("</table></div></a>");
            return _html.ToString();
        }

        /// <summary>
        /// Gets the time difference.
        /// </summary>
        /// <param name="Ahora">The ahora.</param>
        /// <param name="NotificationDate">The notification date.</param>
        /// <param name="ci">The ci.</param>
        /// <returns></returns>
        public string GetTimeDifference(DateTime Ahora, DateTime NotificationDate, CultureInfo ci)
        {
            // A date in the future gives a negative span, which lands in the first branch as
            // "moments ago".
            TimeSpan DateDiff = Ahora - NotificationDate;
            // LongAgo is fetched on every call but is returned only when the age reaches 365 days
            // or more.
            string LongAgo = Resources.SupplyTrack.ResourceManager.GetString("ALongTimeAgo", ci);

            if (DateDiff.TotalMinutes <= 5)
            {
                return Resources.SupplyTrack.ResourceManager.GetString("MomentsAgo", ci);
            }
            else if (DateDiff.TotalMinutes > 5 && DateDiff.TotalMinutes < 60)
            {
                // Math.Round uses midpoint-to-even rounding, so 59.6 minutes shows "60" and 12.5
                // shows "12". Exactly 60 minutes falls to the hours branch, because TotalMinutes <
                // 60 fails while TotalHours >= 1 holds. The placeholder is filled with Replace,
                // not string.Format.
                return Resources.SupplyTrack.ResourceManager.GetString("MinutesAgo", ci).Replace("{0}", Math.Round(DateDiff.TotalMinutes).ToString());
            }
            else if (DateDiff.TotalHours >= 1 && DateDiff.TotalHours < 24)
            {
                // Hours are floored, so 90 minutes gives "1" and 23.9 hours gives "23".
                return Resources.SupplyTrack.ResourceManager.GetString("HoursAgo", ci).Replace("{0}", Math.Floor(DateDiff.TotalHours).ToString());
            }
            else if (DateDiff.TotalDays >= 1 && DateDiff.TotalDays < 7)
            {
                return Resources.SupplyTrack.ResourceManager.GetString("DaysAgo", ci).Replace("{0}", Math.Floor(DateDiff.TotalDays).ToString());
            }
            else if (DateDiff.TotalDays >= 7 && DateDiff.TotalDays < 30)
            {
                // Weeks are whole 7-day blocks: 20 days gives 2 and 29 days gives 4.
                return Resources.SupplyTrack.ResourceManager.GetString("WeeksAgo", ci).Replace("{0}", Math.Floor(DateDiff.TotalDays / 7).ToString());
            }
            else if (DateDiff.TotalDays >= 30 && DateDiff.TotalDays < 365)
            {
                // A month is taken as 30 days, so 45 days gives 1 and 364 days gives 12.
                return Resources.SupplyTrack.ResourceManager.GetString("MonthsAgo", ci).Replace("{0}", Math.Floor(DateDiff.TotalDays / 30).ToString());
            }
            else return LongAgo;
        }
    }
}
