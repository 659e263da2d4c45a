namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SubMaquilaReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.UpdatePanel udpControls;

        protected global::System.Web.UI.WebControls.Label lblSupplier;

        protected global::System.Web.UI.WebControls.TextBox txtSupplier;

        protected global::System.Web.UI.WebControls.Button btnValidateSupplier;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchSupplier;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSupplier;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdInsuranceSupplier;

        protected global::System.Web.UI.WebControls.Label lblPart;

        protected global::System.Web.UI.WebControls.TextBox txtPart;

        protected global::System.Web.UI.WebControls.Button btnValidatePart;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchPart;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.HiddenField hdnPartId;

        protected global::System.Web.UI.WebControls.Label lblStoreHouse;

        protected global::System.Web.UI.WebControls.DropDownList ddlStoreHouse;

        protected global::System.Web.UI.WebControls.CompareValidator cvStoreHouse;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
