namespace SupplyTrack.WEB.Sections
{
    public partial class Menu
    {
        protected global::System.Web.UI.WebControls.PlaceHolder hldMainMenu;
        protected global::SupplyTrack.WEB.UserControls.NotificationBell IdNotificationBell;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
