namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ExceptionCause
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.Label lblDefaultRequired;

        protected global::System.Web.UI.WebControls.Label lblMilestone;

        protected global::System.Web.UI.WebControls.GridView grdExceptionCauses;

        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
