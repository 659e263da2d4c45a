namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GenerateRKDocumentsForHistoricOperations
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.UpdatePanel UdpCustError;
        protected global::System.Web.UI.WebControls.CustomValidator custError;

        protected global::System.Web.UI.UpdatePanel udpPedimentoCompleto;
        protected global::System.Web.UI.WebControls.Label lblPedimentosCompletos;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimentosCompletos;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimentosCompletosAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimentoCompleto;
        protected global::System.Web.UI.WebControls.Button btnGenerarPedimentoCompleto;

        protected global::System.Web.UI.UpdatePanel udpPedimentoSimplificado;
        protected global::System.Web.UI.WebControls.Label lblPedimentosSimplificados;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimentosSimplificados;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimentosSimplificadosAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimentoSimplificado;
        protected global::System.Web.UI.WebControls.Button btnGenerarPedimentoSimplificado;

        protected global::System.Web.UI.UpdatePanel udpAvisoconsolidado;
        protected global::System.Web.UI.WebControls.Label lblAvisoConsolidado;
        protected global::System.Web.UI.WebControls.Label lblNumeroAvisoConsolidado;
        protected global::System.Web.UI.WebControls.Label lblNumeroAvisoConsolidadoAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroAvisoConsolidado;
        protected global::System.Web.UI.WebControls.Button btnGenerarAvisoConsolidado;

        protected global::System.Web.UI.UpdatePanel udpListaDocumentos;
        protected global::System.Web.UI.WebControls.Label lblListaDocumento;
        protected global::System.Web.UI.WebControls.Label lblNumeroListaDocumento;
        protected global::System.Web.UI.WebControls.Label lblNumeroListaDocumentoAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroListaDocumento;
        protected global::System.Web.UI.WebControls.Button btnGenerarListaDocumentos;

        protected global::System.Web.UI.UpdatePanel udpDODA;
        protected global::System.Web.UI.WebControls.Label lblDODA;
        protected global::System.Web.UI.WebControls.Label lblNumeroDODA;
        protected global::System.Web.UI.WebControls.Label lblNumeroDODAAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroDODA;
        protected global::System.Web.UI.WebControls.Button btnGenerarDODA;

        protected global::System.Web.UI.UpdatePanel udpAVC;
        protected global::System.Web.UI.WebControls.Label lblAVC;
        protected global::System.Web.UI.WebControls.Label lblNumeroAVC;
        protected global::System.Web.UI.WebControls.Label lblNumeroAVCAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroAVC;
        protected global::System.Web.UI.WebControls.Button btnGenerarAVC;

        protected global::System.Web.UI.UpdatePanel udpHojaCalculo;
        protected global::System.Web.UI.WebControls.Label lblHojaCalculo;
        protected global::System.Web.UI.WebControls.Label lblNumeroHojaCalculo;
        protected global::System.Web.UI.WebControls.Label lblNumeroHojaCalculoAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroHojaCalculo;
        protected global::System.Web.UI.WebControls.Button btnHojaCalculo;

        protected global::System.Web.UI.UpdatePanel udpManifestacionValor;
        protected global::System.Web.UI.WebControls.Label lblManifestacion;
        protected global::System.Web.UI.WebControls.Label lblNumeroManifestacion;
        protected global::System.Web.UI.WebControls.Label lblNumeroManifestacionAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroManifestacion;
        protected global::System.Web.UI.WebControls.Button btnManifestacionValor;

        protected global::System.Web.UI.UpdatePanel udpFacturaCompra;
        protected global::System.Web.UI.WebControls.Label lblFacturaCompra;
        protected global::System.Web.UI.WebControls.Label lblNumeroFacturaCompra;
        protected global::System.Web.UI.WebControls.Label lblNumeroFacturaCompraAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroFacturaCompra;
        protected global::System.Web.UI.WebControls.Button btnFacturaCompra;

        protected global::System.Web.UI.UpdatePanel udpFacturaVenta;
        protected global::System.Web.UI.WebControls.Label lblFacturaVenta;
        protected global::System.Web.UI.WebControls.Label lblNumeroFacturaVenta;
        protected global::System.Web.UI.WebControls.Label lblNumeroFacturaVentaAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroFacturaVenta;
        protected global::System.Web.UI.WebControls.Button btnFacturaVenta;

        protected global::System.Web.UI.UpdatePanel udpDetalleCove;
        protected global::System.Web.UI.WebControls.Label lblDetalleCove;
        protected global::System.Web.UI.WebControls.Label lblNumeroDetalleCove;
        protected global::System.Web.UI.WebControls.Label ldc;
        protected global::System.Web.UI.WebControls.TextBox txtDetalleCove;
        protected global::System.Web.UI.WebControls.Button btnDetalleCove;

        protected global::System.Web.UI.UpdatePanel Ucr;
        protected global::System.Web.UI.WebControls.Label lblCOVEXMLResponse;
        protected global::System.Web.UI.WebControls.Label lblNumeroCOVEXMLResponse;
        protected global::System.Web.UI.WebControls.Label lcr;
        protected global::System.Web.UI.WebControls.TextBox txtCOVEXMLResponse;
        protected global::System.Web.UI.WebControls.Button btnCOVEXMLResponse;

        protected global::System.Web.UI.UpdatePanel udpXMLReqCOVE;
        protected global::System.Web.UI.WebControls.Label lblXMLReqCOVE;
        protected global::System.Web.UI.WebControls.Label lblNumeroXMLReqCOVE;
        protected global::System.Web.UI.WebControls.Label lblNumeroXMLReqCOVEAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroXMLReqCOVE;
        protected global::System.Web.UI.WebControls.Button btnXMLReqCOVE;

        protected global::System.Web.UI.UpdatePanel updDigitalXMLResponse;
        protected global::System.Web.UI.WebControls.Label lblDigitalXMLResponse;
        protected global::System.Web.UI.WebControls.Label lblNumeroDigitalXMLResponse;
        protected global::System.Web.UI.WebControls.Label lblNumeroDigitalXMLResponseAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtDigitalXMLResponse;
        protected global::System.Web.UI.WebControls.Button btnDigitalXMLResponse;

        protected global::System.Web.UI.UpdatePanel udpXMLReqDODA;
        protected global::System.Web.UI.WebControls.Label lblXMLReqDODA;
        protected global::System.Web.UI.WebControls.Label lblNumeroXMLReqDODA;
        protected global::System.Web.UI.WebControls.Label lblNumeroXMLReqDODAAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroXMLReqDODA;
        protected global::System.Web.UI.WebControls.Button btnXMLReqDODA;

        protected global::System.Web.UI.UpdatePanel udpRespuestaDODA;
        protected global::System.Web.UI.WebControls.Label lblRespDODA;
        protected global::System.Web.UI.WebControls.Label lblNumeroRespDODA;
        protected global::System.Web.UI.WebControls.Label lrd;
        protected global::System.Web.UI.WebControls.TextBox txtRespuestaDODA;
        protected global::System.Web.UI.WebControls.Button btnRespuestaDODA;

        protected global::System.Web.UI.UpdatePanel udpAcuseCOVE;
        protected global::System.Web.UI.WebControls.Label lblAcuseCOVE;
        protected global::System.Web.UI.WebControls.Label lblNumeroAcuseCOVE;
        protected global::System.Web.UI.WebControls.Label lblNumeroAcuseCOVEAdjuntar;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroAcuseCOVE;
        protected global::System.Web.UI.WebControls.Button btnAcuseCOVE;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
