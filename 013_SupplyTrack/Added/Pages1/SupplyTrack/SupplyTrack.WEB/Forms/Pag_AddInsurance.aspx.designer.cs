// Written for the build: the controls of Pag_AddInsurance that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddInsurance
    {
        protected global::WebControlsEx.DropDownListEx DropDownListCurrency;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListInsuranceType;
        protected global::System.Web.UI.WebControls.Label LabelError;
        protected global::System.Web.UI.WebControls.TextBox TextBoxAmount;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDateTo;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDateFrom;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInsuranceDescription;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInsuranceNumber;
        protected global::System.Web.UI.WebControls.TextBox TextBoxMinimum;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSupplier;
        protected global::System.Web.UI.WebControls.Button btnAddToCoverage;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnCreateSCMInvoice;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOpenSearchSupplier;
        protected global::System.Web.UI.WebControls.Button btnRemoveFromCoverage;
        protected global::System.Web.UI.WebControls.Button btnSCMInvoice;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnValidateSupplier;
        protected global::DrameTec.Calendar2.Calendar calendarDateFrom;
        protected global::DrameTec.Calendar2.Calendar calendarDateTo;
        protected global::System.Web.UI.WebControls.CheckBoxList cklIncoterms;
        protected global::System.Web.UI.WebControls.CompareValidator cmvCurrency;
        protected global::System.Web.UI.WebControls.DropDownList ddlCoverage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGlobalCoverage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInvoices;
        protected global::Obout.Grid.Grid grdCoveredInvoices;
        protected global::Obout.Grid.Grid grdNotCoveredInvoices;
        protected global::System.Web.UI.WebControls.GridView grdSCMInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInsuranceSupplier;
        protected global::System.Web.UI.WebControls.Label lblMinimum;
        protected global::System.Web.UI.WebControls.Label lblSupplierName;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMaterialsInvoiceNationality;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMaterialsInvoiceType;
        protected global::System.Web.UI.WebControls.RadioButtonList rdlAmountType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMaterialsInvoiceNationality;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMaterialsInvoiceType;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCoverage;
    }
}
