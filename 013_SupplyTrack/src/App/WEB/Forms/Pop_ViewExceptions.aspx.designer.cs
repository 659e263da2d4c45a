namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewExceptions
    {
        protected global::System.Web.UI.ScriptManager sm;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton bNew;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trMsgeAdvMilestoneConfig;

        protected global::System.Web.UI.WebControls.Label lblMsgeAdvMilestoneConfig;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblExceptionDocument;

        protected global::System.Web.UI.WebControls.Label lblRelatedTo;

        protected global::System.Web.UI.WebControls.Label lblDocument;

        protected global::System.Web.UI.WebControls.GridView grdExceptions;
    }
}
