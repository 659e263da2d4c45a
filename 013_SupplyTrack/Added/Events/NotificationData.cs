// Written for the build: no first-commit file holds NotificationData; NotificationTemplateBLL (its only caller, which
// imports SupplyTrack.Crosscutting and nothing else that could hold it) builds with it the document a notification
// carries as its body: the compiled subject and HTML body of the notification content.
using System.Text;
using System.Web;

namespace SupplyTrack.Crosscutting
{
    public static class NotificationData
    {
        public static string GenerateNotificationDocument(string subject, string body)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\" /><title>");
            sb.Append(HttpUtility.HtmlEncode(subject ?? string.Empty));
            sb.Append("</title></head><body>");
            sb.Append(body ?? string.Empty);
            sb.Append("</body></html>");
            return sb.ToString();
        }
    }
}
