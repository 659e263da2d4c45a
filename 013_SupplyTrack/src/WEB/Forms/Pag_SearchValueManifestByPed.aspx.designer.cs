namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchValueManifestByPed
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.WebControls.Label lblOperationNumber;

        protected global::System.Web.UI.WebControls.TextBox txtOperationNumber;

        protected global::System.Web.UI.WebControls.Label lbleDocument;

        protected global::System.Web.UI.WebControls.TextBox txteDocument;

        protected global::System.Web.UI.WebControls.Label lblSupplier;

        protected global::System.Web.UI.WebControls.TextBox txtSupplier;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnIdSupplier;

        protected global::System.Web.UI.WebControls.Label lblSATStatus;

        protected global::System.Web.UI.WebControls.TextBox txtSATStatus;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.RadioButtonList rblExistVinculation;

        protected global::System.Web.UI.WebControls.Label lblPedimento;

        protected global::System.Web.UI.WebControls.TextBox txtPedimento;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnIdPedimento;

        protected global::System.Web.UI.WebControls.Label lblFactura;

        protected global::System.Web.UI.WebControls.TextBox txtFactura;

        protected global::System.Web.UI.WebControls.Label lblValorationMethod;

        protected global::System.Web.UI.WebControls.DropDownList ddlValorationMethod;

        protected global::System.Web.UI.WebControls.Label lblCOVE;

        protected global::System.Web.UI.WebControls.TextBox txtCOVE;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnIdFactura;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;

        protected global::System.Web.UI.WebControls.GridView grdResult;
    }
}
