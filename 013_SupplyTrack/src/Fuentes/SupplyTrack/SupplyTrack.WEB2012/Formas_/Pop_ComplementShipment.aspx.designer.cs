namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ComplementShipment
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.HiddenField chkHeader;
        protected global::System.Web.UI.WebControls.Label lblInfoExtra;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Button btnCerrar;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdComplementShipment;
        protected global::System.Web.UI.WebControls.Label lblExportador;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompExportador;
        protected global::System.Web.UI.WebControls.Label lblUSPPI;
        protected global::System.Web.UI.WebControls.TextBox txtUSPPI;
        protected global::System.Web.UI.WebControls.Label lblConsignatario;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompConsignatario;
        protected global::System.Web.UI.WebControls.Label lblPuertoExpo;
        protected global::System.Web.UI.WebControls.DropDownList ddlPuertoExpo;
        protected global::System.Web.UI.WebControls.Label lblFechaExpo;
        protected global::System.Web.UI.WebControls.TextBox txtFechaExpo;
        protected global::DrameTec.Calendar2.Calendar dteFechaExpo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFechaExpo;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFechaExpo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label lblTipoTransporte;
        protected global::System.Web.UI.WebControls.DropDownList ddlTipoTransporte;
        protected global::System.Web.UI.WebControls.Label lblPortUnloading;
        protected global::System.Web.UI.WebControls.TextBox txtPortUnloading;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revPortUnloading;
        protected global::System.Web.UI.WebControls.Label lblFilingOption;
        protected global::System.Web.UI.WebControls.TextBox txtFilingOption;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revFilingOption;
        protected global::System.Web.UI.WebControls.Label lblSEDLabel;
        protected global::System.Web.UI.WebControls.TextBox txtSEDLabel;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revSEDLabel;
        protected global::System.Web.UI.WebControls.GridView grdMerchandise;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
