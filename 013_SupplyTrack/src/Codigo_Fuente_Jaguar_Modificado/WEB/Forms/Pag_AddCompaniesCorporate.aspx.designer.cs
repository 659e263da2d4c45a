namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddCompaniesCorporate
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField HFIdCorporate;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnNewSearch;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Label lblCorporateNumber;
        protected global::System.Web.UI.WebControls.TextBox txtCorporateNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredCorporateNumber;
        protected global::System.Web.UI.WebControls.Label lblCorporateName;
        protected global::System.Web.UI.WebControls.TextBox txtCorporateName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredCorporateName;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Label lblCompanies;
        protected global::System.Web.UI.WebControls.Button btnCompanies;
        protected global::System.Web.UI.WebControls.Label lblExceptions;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::DrameTec.Window.Dialog dlgCompanies;
        protected global::System.Web.UI.WebControls.Label lblNumberNameCompany;
        protected global::System.Web.UI.WebControls.TextBox txtNumberNameCompany;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnIdNumberNameCompany;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredNumberNameCompany;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.WebControls.GridView grdCompanies;
    }
}
