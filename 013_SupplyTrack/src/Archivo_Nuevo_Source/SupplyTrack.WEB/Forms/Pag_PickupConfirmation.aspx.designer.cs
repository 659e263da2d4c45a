namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PickupConfirmation
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::System.Web.UI.WebControls.RadioButtonList rblSelectReleaseCargo;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl_Release;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchRelease ctrlSearchRelease;
        protected global::System.Web.UI.WebControls.TextBox txtReleaseDate;
        protected global::DrameTec.Calendar2.Calendar dteRelease;
        protected global::AjaxControlToolkit.MaskedEditExtender meeRelease;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity ctrlSearchSupplier;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmedDate;
        protected global::DrameTec.Calendar2.Calendar dteConfirmed;
        protected global::AjaxControlToolkit.MaskedEditExtender meeConfirmed;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel ctrlSearchPartModel;
        protected global::System.Web.UI.WebControls.TextBox txtPickupConfirmationDate;
        protected global::DrameTec.Calendar2.Calendar calConfirmationDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.TextBox txtUbicacion;
        protected global::System.Web.UI.WebControls.Button btnValUbicacion;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionEmb;
        protected global::System.Web.UI.WebControls.Label lblDestinyLocationDesc;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdUbicacionDestino;
        protected global::System.Web.UI.WebControls.CheckBox chkOnlyEditable;
        protected global::System.Web.UI.WebControls.Button btnApplyFilter;
        protected global::System.Web.UI.WebControls.Button btnClearFilter;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl_CargoRelease;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchCargoRelease scCargoRelease;
        protected global::System.Web.UI.WebControls.TextBox txtCargoReleaseDate;
        protected global::DrameTec.Calendar2.Calendar dteCargoRelease;
        protected global::AjaxControlToolkit.MaskedEditExtender meeCargoRelease;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity ctrlSearchSupplierCargoRelease;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmedDateCargoRelease;
        protected global::DrameTec.Calendar2.Calendar dteConfirmedCargoRelease;
        protected global::AjaxControlToolkit.MaskedEditExtender meeConfirmedCargoRelease;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel ctrlSearchPartModelCargoRelease;
        protected global::System.Web.UI.WebControls.TextBox txtPickupConfirmationDateCargoRelease;
        protected global::DrameTec.Calendar2.Calendar calConfirmationDateCargoRelease;
        protected global::AjaxControlToolkit.MaskedEditExtender meeConfirmationDateCargoRelease;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionCargoRelease;
        protected global::System.Web.UI.WebControls.TextBox txtUbicacionCargoRelease;
        protected global::System.Web.UI.WebControls.Button btnValUbicacionCargoRelease;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnUbicacionEmbCargoRelease;
        protected global::System.Web.UI.WebControls.Label lblDestinyLocationDescCargoRelease;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdUbicacionDestinoCargoRelease;
        protected global::System.Web.UI.WebControls.CheckBox chkOnlyEditableCargoRelease;
        protected global::System.Web.UI.WebControls.Button btnApplyFilterCargoRelease;
        protected global::System.Web.UI.WebControls.Button btnClearFilterCargoRelease;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrdRelease;
        protected global::System.Web.UI.WebControls.GridView grdCarrierRelease;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrdCargoRelease;
        protected global::System.Web.UI.WebControls.GridView grdCarrierCargoRelease;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
    }
}
