namespace SupplyTrack.WEB.UserControls
{
    public partial class NotificationBell
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnNotificationBellOpen;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::System.Web.UI.WebControls.Label lblNotificationCount;
    }
}
