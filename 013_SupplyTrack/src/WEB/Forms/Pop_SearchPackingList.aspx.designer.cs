namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPackingList
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::Obout.Grid.Grid grdPackingList;
    }
}
