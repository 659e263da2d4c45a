namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchListDocuments
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblTitleSearchListDocuments;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnNewSearch;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdOrder;

        protected global::System.Web.UI.WebControls.TextBox txtFolio;

        protected global::System.Web.UI.WebControls.TextBox txtReleaseDate;

        protected global::DrameTec.Calendar2.Calendar dteInvoiceDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;

        protected global::AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;

        protected global::System.Web.UI.WebControls.DropDownList ddlBroker;

        protected global::System.Web.UI.WebControls.TextBox txtClearance;

        protected global::System.Web.UI.WebControls.DropDownList ddlDispatch;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCarrier;

        protected global::System.Web.UI.WebControls.DropDownList ddlOperationType;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr20;

        protected global::System.Web.UI.WebControls.GridView grdListDocument;
    }
}
