namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddRelLocationPart
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpRelLocationPart;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.HiddenField nPart;
        protected global::System.Web.UI.WebControls.HiddenField nModel;
        protected global::System.Web.UI.WebControls.HiddenField idSupplier;
        protected global::System.Web.UI.WebControls.HiddenField idCustomer;
        protected global::System.Web.UI.WebControls.HiddenField idLocation;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected global::System.Web.UI.WebControls.Label lblNumero;
        protected global::System.Web.UI.WebControls.Label lblRNum;
        protected global::System.Web.UI.WebControls.Label lblRazonSoc;
        protected global::System.Web.UI.WebControls.Label lblRRazonSoc;
        protected global::System.Web.UI.WebControls.Label lblNumUbicacion;
        protected global::System.Web.UI.WebControls.TextBox txtNumUbicacion;
        protected global::System.Web.UI.WebControls.Button btnValidateLocation;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchDestinationLocation;
        protected global::System.Web.UI.WebControls.Label lblTipo;
        protected global::System.Web.UI.WebControls.Label lblRTipo;
        protected global::System.Web.UI.WebControls.Label lblDomicilio;
        protected global::System.Web.UI.WebControls.Label lblRDomicilio;
        protected global::System.Web.UI.WebControls.Label lblCiudad;
        protected global::System.Web.UI.WebControls.Label lblRCiudad;
        protected global::System.Web.UI.WebControls.Label lblEstado;
        protected global::System.Web.UI.WebControls.Label lblREstado;
        protected global::System.Web.UI.WebControls.Label lblPais;
        protected global::System.Web.UI.WebControls.Label lblRPais;
        protected global::System.Web.UI.WebControls.HiddenField hdnDestinationId;
        protected global::System.Web.UI.WebControls.HiddenField hdnDestinationLocationNumber;
        protected global::System.Web.UI.WebControls.HiddenField hdnDestinationLocationId;
        protected global::System.Web.UI.WebControls.RadioButton rdbParte;
        protected global::System.Web.UI.WebControls.RadioButton rdbModelo;
        protected global::System.Web.UI.WebControls.TextBox txtNumParteModelo;
        protected global::System.Web.UI.WebControls.Button btnValidatePartClient;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchPart;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchModel;
        protected global::System.Web.UI.WebControls.Button btnValidatePartServer;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::System.Web.UI.WebControls.Panel pnlGrdProvsParte;
        protected global::System.Web.UI.WebControls.GridView grdPartsSupplier;
        protected global::System.Web.UI.WebControls.Panel pnlGrdClientsModelo;
        protected global::System.Web.UI.WebControls.GridView grdModelCustomer;
        protected global::System.Web.UI.WebControls.Button btnAplicar;
        protected global::System.Web.UI.WebControls.Label lblTitle2;
        protected global::System.Web.UI.WebControls.Panel pnlGridParteUbicacion;
        protected global::System.Web.UI.WebControls.GridView grdPartLocation;
        protected global::System.Web.UI.WebControls.Panel pnlGridModeloUbicacion;
        protected global::System.Web.UI.WebControls.GridView grdModelLocation;
        protected global::System.Web.UI.WebControls.Button btnEliminar;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
