namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransferProof
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnSearchTransfer;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdTransfer;
        protected global::System.Web.UI.WebControls.Label lblFolio;
        protected global::System.Web.UI.WebControls.TextBox txtFolio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFolio;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revFolio;
        protected global::System.Web.UI.WebControls.Label lblArace;
        protected global::System.Web.UI.WebControls.TextBox txtArace;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvArace;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revArace;
        protected global::System.Web.UI.WebControls.Label lblPeriod;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonth;
        protected global::System.Web.UI.WebControls.CompareValidator cvMonth;
        protected global::System.Web.UI.WebControls.TextBox txtYear;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvYear;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revYear;
        protected global::System.Web.UI.WebControls.Label lblIssueDate;
        protected global::System.Web.UI.WebControls.TextBox txtExpeditionDate;
        protected global::DrameTec.Calendar2.Calendar calExpDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeExpDate;
        protected global::AjaxControlToolkit.MaskedEditValidator vldDate;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acCustomerReq;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblType;
        protected global::System.Web.UI.WebControls.Label lblImage;
        protected global::System.Web.UI.WebControls.Button btnAttachedFiles;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Label lblMessageError;
        protected global::System.Web.UI.WebControls.Label lblCountResults;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDetailResult;
        protected global::System.Web.UI.WebControls.GridView grdDetail;
        protected global::System.Web.UI.WebControls.Button btnSaldar;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
