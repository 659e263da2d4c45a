namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DocumentReports
    {
        protected global::System.Web.UI.WebControls.Literal lblTitle;

        protected global::Obout.Grid.Grid grdLinks;

        protected global::Obout.Grid.GridTemplate a1;
    }
}
