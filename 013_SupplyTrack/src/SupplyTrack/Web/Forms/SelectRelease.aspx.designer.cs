namespace SupplyTrack.WEB.Forms
{
    public partial class SelectRelease
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
