namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackListModelParts
    {
        protected global::System.Web.UI.UpdatePanel updPartModel;
        protected global::Obout.Grid.Grid grdPartModel;
        protected global::Obout.Grid.Column Column1;
        protected global::Obout.Grid.Column Column2;
        protected global::Obout.Grid.Column Column3;
        protected global::Obout.Grid.Column Column4;
        protected global::Obout.Grid.GridTemplate SelectPartModel;
        protected global::Obout.Grid.GridTemplate SelectAllPartModel;
        protected global::System.Web.UI.WebControls.HiddenField IdSelectList;
        protected global::System.Web.UI.WebControls.HiddenField IdUnSelectList;
    }
}
