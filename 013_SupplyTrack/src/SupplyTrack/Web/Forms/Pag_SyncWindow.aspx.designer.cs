namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SyncWindow
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
