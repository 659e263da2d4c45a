namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ExceptionUpdate
    {
        protected global::System.Web.UI.ScriptManager sm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl frUpdate;
    }
}
