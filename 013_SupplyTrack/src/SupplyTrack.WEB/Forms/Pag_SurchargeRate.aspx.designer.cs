namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SurchargeRate
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::System.Web.UI.UpdatePanel UdpTitle;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNewPage;
        protected global::System.Web.UI.WebControls.Button btnSearchPage;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel UdpErrors;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.UpdatePanel UpdControls;
        protected global::System.Web.UI.WebControls.Label lblMonthYear;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonths;
        protected global::System.Web.UI.WebControls.CompareValidator cvddlMonths;
        protected global::System.Web.UI.WebControls.TextBox txtYear;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtxtYear;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revtxtYear;
        protected global::System.Web.UI.WebControls.Label lblRateValue;
        protected global::System.Web.UI.WebControls.TextBox txtRateValue;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtxtRateValue;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revtxtRateValue;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel UpdGridSurchargeRate;
        protected global::System.Web.UI.WebControls.GridView GridSurchargeRate;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSurchargeRateDelete;
        protected global::System.Web.UI.WebControls.HiddenField hdnYear;
        protected global::System.Web.UI.WebControls.HiddenField hdnMonth;
        protected global::System.Web.UI.UpdatePanel UpdDelete;
        protected global::DrameTec.Window.Dialog dlgConfirmDelete;
        protected global::System.Web.UI.WebControls.Button BtnConfirmDelete;
        protected global::System.Web.UI.WebControls.Button BtnCancelDelete;
    }
}
