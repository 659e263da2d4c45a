namespace SupplyTrack.WEB.UserControls
{
    public partial class NotificationBody
    {
        protected global::System.Web.UI.WebControls.Label lblSubject;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtSubject;

        protected global::System.Web.UI.WebControls.Label lblBody;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtContent;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulReplacements;
    }
}
