/*
 * Holds one notification language string, which starts as an empty string instead of null.
 */
namespace SupplyTrack.Objects
{
    public class NotificationLanguage
    {
        private string language;
        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public NotificationLanguage()
        {
            Language = string.Empty;
        }
    }
}
