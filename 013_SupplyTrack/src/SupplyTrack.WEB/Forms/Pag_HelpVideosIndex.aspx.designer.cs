namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_HelpVideosIndex
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.WebControls.DataList dlUserManualParentEntries;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctrlVideos;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sourcevideo;
    }
}
