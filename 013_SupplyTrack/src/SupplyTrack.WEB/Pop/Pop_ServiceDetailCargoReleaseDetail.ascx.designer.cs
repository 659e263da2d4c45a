namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailCargoReleaseDetail
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpErrors;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCargoRelease;
        protected global::System.Web.UI.WebControls.HiddenField hdnInvoiceDate;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.WebControls.TextBox txtCargoReleaseNumber;
        protected global::System.Web.UI.UpdatePanel udpStorageLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slLocation;
        protected global::System.Web.UI.UpdatePanel udpInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchInvoice siInvoice;
        protected global::System.Web.UI.UpdatePanel udpBL;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchBL sblBL;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpGrdCargoReleases;
        protected global::Obout.Grid.Grid grdCargoReleases;
        protected global::Obout.Grid.GridTemplate tplCargoReleaseNumber;
        protected global::Obout.Grid.Grid grdCargoReleaseDetails;
        protected global::Obout.Grid.GridTemplate CheckTemplate;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
