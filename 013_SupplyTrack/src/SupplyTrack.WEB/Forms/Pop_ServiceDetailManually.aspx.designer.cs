namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailManually
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoiceDetailService;
        protected global::System.Web.UI.WebControls.HiddenField hdnSupCustSameCountry;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.HiddenField hdnInvoiceDate;
        protected global::SupplyTrack.WEB.UserControls.ServiceDetailCommonControl common;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableContract;
        protected global::System.Web.UI.WebControls.TextBox txtAddContract;
        protected global::System.Web.UI.WebControls.TextBox txtIdContract;
        protected global::System.Web.UI.WebControls.CustomValidator customValidatorIdContract;
        protected global::System.Web.UI.WebControls.HiddenField hdnAddIdContract;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected global::System.Web.UI.UpdatePanel udpApply;
        protected global::System.Web.UI.WebControls.Button btnAddAndClose;
        protected global::System.Web.UI.WebControls.Button btnAddAndClearFields;
        protected global::System.Web.UI.UpdatePanel udpAuxiliar;
        protected global::System.Web.UI.WebControls.Button btnContract;
    }
}
