namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TestListPart
    {
        protected global::System.Web.UI.ScriptManager scrMain;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackListModelParts PartModel;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.ListBox listIds;
    }
}
