namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ShowVideo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm FormVideos;
    }
}
