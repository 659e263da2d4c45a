namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DownloadFile
    {
        protected global::System.Web.UI.ScriptManager scm1;
    }
}
