namespace SupplyTrack.WEB
{
    public partial class Pag_CarrierInvoiceApproval
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.TextBox txtSCMInvoice;
        protected global::System.Web.UI.WebControls.TextBox txtBLNumber;
        protected global::System.Web.UI.UpdatePanel udpCarrier;
        protected global::System.Web.UI.WebControls.TextBox txtCarrier;
        protected global::System.Web.UI.WebControls.HiddenField hdnCarrier;
        protected global::System.Web.UI.WebControls.Button btnCarrier;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchCarrier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCarrier;
        protected global::System.Web.UI.WebControls.Label lblCarrierDescription;
        protected global::System.Web.UI.WebControls.TextBox txtLogisticRouteNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdLogisticRoute;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFinalDate;
        protected global::DrameTec.Calendar2.Calendar calFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected global::System.Web.UI.WebControls.RadioButton rdbPending;
        protected global::System.Web.UI.WebControls.RadioButton rdbApproved;
        protected global::System.Web.UI.WebControls.RadioButton rdbRejected;
        protected global::System.Web.UI.WebControls.RadioButton rdbWithoutDocuments;
        protected global::System.Web.UI.WebControls.RadioButton rdbAll;
        protected global::System.Web.UI.WebControls.RadioButtonList rblInvoiceType;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpGrid;
        protected global::System.Web.UI.WebControls.GridView grdSCMInvoces;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
