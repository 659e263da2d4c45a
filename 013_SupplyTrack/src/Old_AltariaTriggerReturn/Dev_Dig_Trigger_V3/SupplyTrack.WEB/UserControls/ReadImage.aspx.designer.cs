namespace SupplyTrack.WEB.UserControls
{
    public partial class ReadImage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
