namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CopyFreightQuotation
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.WebControls.CompareValidator cvtTransportSupplier;
        protected global::System.Web.UI.WebControls.TextBox txtQuotationNumber;
        protected global::WebControlsEx.DropDownListEx ddlTransportType;
        protected global::WebControlsEx.DropDownListEx ddlEquipmentType;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFinalDate;
        protected global::DrameTec.Calendar2.Calendar calFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rdlStatus;
        protected global::System.Web.UI.UpdatePanel udpSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpGrid;
        protected global::System.Web.UI.WebControls.GridView grdFreightQuotation;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Button btnCreateQuotations;
    }
}
