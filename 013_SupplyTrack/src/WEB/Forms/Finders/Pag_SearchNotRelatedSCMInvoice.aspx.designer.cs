namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchNotRelatedSCMInvoice
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpFields;
        protected global::System.Web.UI.WebControls.TextBox txtSCMInvoice;
        protected global::System.Web.UI.UpdatePanel udpSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seSupplier;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFinalDate;
        protected global::DrameTec.Calendar2.Calendar calFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rblInvoiceType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblSearchType;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.UpdatePanel udpGrid;
        protected global::System.Web.UI.WebControls.GridView grdSCMInvoces;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
