// Written for the build: the controls of Pag_Adenda that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Adenda
    {
        protected global::System.Web.UI.WebControls.Button btnAplicar;
        protected global::System.Web.UI.WebControls.Button btnAplicarEnviar;
        protected global::System.Web.UI.WebControls.CheckBox chkSubdivision;
        protected global::System.Web.UI.WebControls.DropDownList ddlAgenteAduanal;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstadoDestinatario;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstadoEmisor;
        protected global::System.Web.UI.WebControls.DropDownList ddlFIEL;
        protected global::System.Web.UI.WebControls.DropDownList ddlMunicipioDestinatario;
        protected global::System.Web.UI.WebControls.DropDownList ddlMunicipioEmisor;
        protected global::System.Web.UI.WebControls.DropDownList ddlNumeroFactura;
        protected global::System.Web.UI.WebControls.DropDownList ddlPaisDestinatario;
        protected global::System.Web.UI.WebControls.DropDownList ddlPaisEmisor;
        protected global::System.Web.UI.WebControls.DropDownList ddlTipoMoneda;
        protected global::System.Web.UI.WebControls.GridView grdConfigurarRelacion;
        protected global::System.Web.UI.WebControls.GridView grdMercancia;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdAdenda;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnIdFactura;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdRelacion;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdUbicacionDestinatario;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdUbicacionEmisor;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsAutomotriz;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsCompra;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsEditing;
        protected global::System.Web.UI.WebControls.HiddenField hdnListaFacturasRelacion;
        protected global::System.Web.UI.WebControls.HiddenField hdnLstDetalleFactura;
        protected global::System.Web.UI.WebControls.Label lblErrorFactura;
        protected global::System.Web.UI.WebControls.Label lblErrorInvoiceRelation;
        protected global::System.Web.UI.WebControls.Label lblErrorRelacion;
        protected global::System.Web.UI.WebControls.Label lblErrorWS;
        protected global::System.Web.UI.WebControls.Label lblEstatusAdendaValue;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.LinkButton lnkEditarUbicaciones;
        protected global::System.Web.UI.WebControls.LinkButton lnkEstatusAdenda;
        protected global::System.Web.UI.WebControls.RadioButton rbIndividual;
        protected global::System.Web.UI.WebControls.RadioButton rbRelacion;
        protected global::System.Web.UI.WebControls.Table tblAdendaHeader;
        protected global::System.Web.UI.WebControls.Table tblBotones;
        protected global::System.Web.UI.WebControls.Table tblBuscarFactura;
        protected global::System.Web.UI.WebControls.Table tblBuscarRelacion;
        protected global::System.Web.UI.WebControls.Table tblConfigurarRelacion;
        protected global::System.Web.UI.WebControls.Table tblDestinatario;
        protected global::System.Web.UI.WebControls.Table tblEmisor;
        protected global::System.Web.UI.WebControls.Table tblMercancia;
        protected global::System.Web.UI.WebControls.Table tblSearchInvoice;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trNumeroRelacion;
        protected global::System.Web.UI.WebControls.TextBox txtAdendaNumber;
        protected global::System.Web.UI.WebControls.TextBox txtBuscarFactura;
        protected global::System.Web.UI.WebControls.TextBox txtBuscarRelacion;
        protected global::System.Web.UI.WebControls.TextBox txtCOVE;
        protected global::System.Web.UI.WebControls.TextBox txtCalleDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtCalleEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoPostalDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoPostalEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtColoniaDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtColoniaEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtFactorMoneda;
        protected global::System.Web.UI.WebControls.TextBox txtIdentificacionDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtIdentificacionEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtNombreDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtNombreEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtNumExtDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtNumExtEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtNumIntDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtNumIntEmisor;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroFactura;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroRelacion;
        protected global::System.Web.UI.WebControls.TextBox txtObservaciones;
        protected global::System.Web.UI.WebControls.TextBox txtRFCConsulta;
        protected global::System.Web.UI.WebControls.TextBox txtTipoOperacion;
        protected global::System.Web.UI.WebControls.TextBox txtUbicacionDestinatario;
        protected global::System.Web.UI.WebControls.TextBox txtUbicacionEmisor;
        protected global::System.Web.UI.UpdatePanel udpAdendaHeader;
        protected global::System.Web.UI.UpdatePanel udpBotones;
        protected global::System.Web.UI.UpdatePanel udpChangeInvoice;
        protected global::System.Web.UI.UpdatePanel udpDestinatario;
        protected global::System.Web.UI.UpdatePanel udpEmisor;
        protected global::System.Web.UI.UpdatePanel udpMercancia;
        protected global::System.Web.UI.UpdatePanel udpSearchInvoice;
        protected global::System.Web.UI.UpdatePanel udpTitle;
    }
}
