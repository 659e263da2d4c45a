// Written for the build: the control declarations of Pag_PortEntry (src/Forms/Pag_PortEntry.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PortEntry
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl EntradaFull;
        protected global::SupplyTrack.WEB.Controls.ShipmentTraficoMerchandise STM;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SearchTrafico;
        protected global::System.Web.UI.WebControls.Button btnApplyCabecera;
        protected global::System.Web.UI.WebControls.Button btnEtiquetas;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnImagen;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnImprimir;
        protected global::DrameTec.Calendar2.Calendar calStartDate;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdPOE;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdTrafico;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsPop;
        protected global::System.Web.UI.WebControls.Label lblCiudadProveedor;
        protected global::System.Web.UI.WebControls.Label lblClienteV;
        protected global::System.Web.UI.WebControls.Label lblDCiudadCliente;
        protected global::System.Web.UI.WebControls.Label lblDCiudadOficina;
        protected global::System.Web.UI.WebControls.Label lblDCiudadProveedor;
        protected global::System.Web.UI.WebControls.Label lblDDireccionCliente;
        protected global::System.Web.UI.WebControls.Label lblDDireccionProveedor;
        protected global::System.Web.UI.WebControls.Label lblDDomicilioOficina;
        protected global::System.Web.UI.WebControls.Label lblDEstadoCliente;
        protected global::System.Web.UI.WebControls.Label lblDEstadoOficina;
        protected global::System.Web.UI.WebControls.Label lblDEstadoProveedor;
        protected global::System.Web.UI.WebControls.Label lblDFehaCreacion;
        protected global::System.Web.UI.WebControls.Label lblDPaisCliente;
        protected global::System.Web.UI.WebControls.Label lblDPaisOficina;
        protected global::System.Web.UI.WebControls.Label lblDPaisProveedor;
        protected global::System.Web.UI.WebControls.Label lblDRFCCliente;
        protected global::System.Web.UI.WebControls.Label lblDRFCOficina;
        protected global::System.Web.UI.WebControls.Label lblDRFCProveedor;
        protected global::System.Web.UI.WebControls.Label lblDRazonSocialCliente;
        protected global::System.Web.UI.WebControls.Label lblDRazonSocialOficina;
        protected global::System.Web.UI.WebControls.Label lblDRazonSocialProveedor;
        protected global::System.Web.UI.WebControls.Label lblDireccionProveedor;
        protected global::System.Web.UI.WebControls.Label lblErrorCreation;
        protected global::System.Web.UI.WebControls.Label lblErrorWE;
        protected global::System.Web.UI.WebControls.Label lblEstadoProveedor;
        protected global::System.Web.UI.WebControls.Label lblGuiaHouseV;
        protected global::System.Web.UI.WebControls.Label lblGuiaMasterV;
        protected global::System.Web.UI.WebControls.Label lblNumeroEntradaV;
        protected global::System.Web.UI.WebControls.Label lblNumeroTraficoV;
        protected global::System.Web.UI.WebControls.Label lblOficinaV;
        protected global::System.Web.UI.WebControls.Label lblPaisProveedor;
        protected global::System.Web.UI.WebControls.Label lblProveedorV;
        protected global::System.Web.UI.WebControls.Label lblRFCProveedor;
        protected global::System.Web.UI.WebControls.Label lblRazonSocialProveedor;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTransportTypeIcon;
        protected global::System.Web.UI.WebControls.Label lblTransportistaV;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMaterialQtyDiscr;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txaComentariosGenerales;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txaDescripcionMercancia;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoRecibidoPor;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDetalles;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtNumeroBusqueda;
        protected global::System.Web.UI.WebControls.TextBox txtReferencia;
    }
}
