/*
 * Search criteria for notification templates; the nullable fields tell unset values apart from
 * zero or false.
 */
namespace SupplyTrack.Objects
{
    public class NotificationTemplateFinder
    {
        public bool? Active;
        public int? IdNotificationTemplate;
        public string TemplateCode;
        public int? IdNotificationTemplateFather;
    }
}
