namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchBLMaster
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnNewSearch;

        protected global::System.Web.UI.UpdatePanel udpMessage;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.UpdatePanel udpTransportType;

        protected global::WebControlsEx.DropDownListEx ddlTransportType;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsTransportType;

        protected global::System.Web.UI.UpdatePanel udpLogisticRoute;

        protected global::System.Web.UI.WebControls.TextBox txtLogisticRouteNumber;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdLogisticRoute;

        protected global::System.Web.UI.WebControls.TextBox txtBlMasterNumber;

        protected global::System.Web.UI.UpdatePanel udpCarrier;

        protected global::System.Web.UI.WebControls.TextBox txtCarrier;

        protected global::System.Web.UI.WebControls.HiddenField hdnCarrier;

        protected global::System.Web.UI.WebControls.Button btnCarrier;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchCarrier;

        protected global::System.Web.UI.WebControls.Label lblCarrierDescription;

        protected global::System.Web.UI.UpdatePanel udpButtons;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.UpdatePanel udpGrid;

        protected global::System.Web.UI.WebControls.GridView grdBlMasters;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
