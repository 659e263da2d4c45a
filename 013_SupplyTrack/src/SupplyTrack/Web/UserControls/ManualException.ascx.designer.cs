namespace SupplyTrack.WEB.UserControls
{
    public partial class ManualException
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divException;

        protected global::System.Web.UI.UpdatePanel UpdatePanelCritical;

        protected global::System.Web.UI.WebControls.LinkButton btnCritical;

        protected global::System.Web.UI.WebControls.Button btnException;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TextLabel;
    }
}
