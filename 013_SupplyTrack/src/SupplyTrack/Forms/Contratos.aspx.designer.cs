namespace SupplyTrack.Forms
{
    public partial class Contratos
    {
        protected global::System.Web.UI.WebControls.CompareValidator compFechaInicial;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel updData;
        protected global::System.Web.UI.WebControls.Label lblTipoEntidad;
        protected global::System.Web.UI.WebControls.Label lblRazonSocial;
        protected global::System.Web.UI.WebControls.TextBox txtNumero;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqNumero;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected global::System.Web.UI.WebControls.DropDownList cmbIncoterm;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trEntregado;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTipoEntidad;
        protected global::System.Web.UI.WebControls.DropDownList cmbTipoEntidad;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trEntidad;
        protected global::System.Web.UI.WebControls.Label lblEntidad;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProveedor;
        protected global::System.Web.UI.WebControls.Button btnDetalleProveedor;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnProveedores;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trUbicaciones;
        protected global::System.Web.UI.WebControls.DropDownList cmbUbicacionesCompania;
        protected global::System.Web.UI.WebControls.DropDownList cmbFormaPago;
        protected global::System.Web.UI.WebControls.DropDownList cmbMoneda;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicial;
        protected global::DrameTec.Calendar2.Calendar cldInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFechaInicial;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFinal;
        protected global::DrameTec.Calendar2.Calendar cldFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFechaFinal;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaFinal;
        protected global::System.Web.UI.WebControls.CheckBox chkActivo;
        protected global::System.Web.UI.WebControls.Label lbltype;
        protected global::System.Web.UI.WebControls.RadioButton rdbBusinnes;
        protected global::System.Web.UI.WebControls.RadioButton rdbCorporate;
        protected global::System.Web.UI.UpdatePanel udpButtons;
        protected global::System.Web.UI.WebControls.ValidationSummary valTabulador;
        protected global::System.Web.UI.WebControls.CustomValidator cust;
        protected global::System.Web.UI.WebControls.Button btnAplicar;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.UpdatePanel updGrid;
        protected global::System.Web.UI.WebControls.Label lblResultado;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblContracts;
        protected global::System.Web.UI.WebControls.DataGrid grdContratos;
    }
}
