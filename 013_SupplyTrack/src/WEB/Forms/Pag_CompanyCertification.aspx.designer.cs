namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanyCertification
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCompanyCertification;
        protected global::System.Web.UI.WebControls.Label lblCertification;
        protected global::System.Web.UI.WebControls.DropDownList ddlCertification;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCertification;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar dteStartDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar dteEndDate;
        protected global::System.Web.UI.WebControls.GridView grdCodes;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView grdCompanyCertification;
    }
}
