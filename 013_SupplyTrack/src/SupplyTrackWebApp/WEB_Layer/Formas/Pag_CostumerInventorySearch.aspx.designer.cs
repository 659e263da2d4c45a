namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventorySearch
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel upResult1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.Label lblIssueDate;
        protected global::System.Web.UI.WebControls.Label lblIssueDateFrom;
        protected global::System.Web.UI.WebControls.TextBox txtIssueDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::DrameTec.Calendar2.Calendar calFechaInicial;
        protected global::AjaxControlToolkit.MaskedEditValidator mevDate;
        protected global::System.Web.UI.WebControls.Label lblIssueDateTo;
        protected global::System.Web.UI.WebControls.TextBox txtIssueDateEnd;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFechaFinal;
        protected global::DrameTec.Calendar2.Calendar calFechaFinal;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFechaFinal;
        protected global::System.Web.UI.WebControls.Label lblIssueDateError;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCustomer;
        protected global::System.Web.UI.WebControls.Label lblModel;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtModel;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.RadioButton rdbStatusAll;
        protected global::System.Web.UI.WebControls.RadioButton rdbStatusOpen;
        protected global::System.Web.UI.WebControls.RadioButton rdbStatusClosed;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblSearchError;
        protected global::System.Web.UI.WebControls.GridView tblResult;
    }
}
