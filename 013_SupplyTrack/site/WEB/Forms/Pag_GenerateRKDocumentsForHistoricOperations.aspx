<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GenerateRKDocumentsForHistoricOperations" %>
<%-- Pag_GenerateRKDocumentsForHistoricOperations (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<script runat="server">
    // a plain Page (not a SupplyTrackPage): it takes the signed-in user's culture, as SupplyTrackPage.InitializeCulture does, before its captions are read
    protected override void InitializeCulture()
    {
        base.InitializeCulture();
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:UpdatePanel ID="UdpCustError" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="udpPedimentoCompleto" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPedimentosCompletos" runat="server" Text="<%$ Resources:SupplyTrack, PendingCompletePedimentos %>" />
    <asp:Label ID="lblNumeroPedimentosCompletos" runat="server" />
    <asp:Label ID="lblNumeroPedimentosCompletosAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroPedimentoCompleto" runat="server" />
    <asp:Button ID="btnGenerarPedimentoCompleto" Text="<%$ Resources:SupplyTrack, GenerarPedimentoCompleto %>" runat="server" OnClick="btnGenerarPedimentoCompleto_OnClick" />
    <asp:UpdatePanel ID="udpPedimentoSimplificado" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPedimentosSimplificados" runat="server" Text="<%$ Resources:SupplyTrack, PendingSimplifiedPedimentos %>" />
    <asp:Label ID="lblNumeroPedimentosSimplificados" runat="server" />
    <asp:Label ID="lblNumeroPedimentosSimplificadosAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroPedimentoSimplificado" runat="server" />
    <asp:Button ID="btnGenerarPedimentoSimplificado" Text="<%$ Resources:SupplyTrack, GenerarPedimentoSimplificado %>" runat="server" OnClick="btnGenerarPedimentoSimplificado_OnClick" />
    <asp:UpdatePanel ID="udpAvisoconsolidado" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblAvisoConsolidado" runat="server" Text="<%$ Resources:SupplyTrack, PendingConsolidatedNotices %>" />
    <asp:Label ID="lblNumeroAvisoConsolidado" runat="server" />
    <asp:Label ID="lblNumeroAvisoConsolidadoAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroAvisoConsolidado" runat="server" />
    <asp:Button ID="btnGenerarAvisoConsolidado" Text="<%$ Resources:SupplyTrack, GenerarAvisoConsolidado %>" runat="server" OnClick="btnGenerarAvisoConsolidado_OnClick" />
    <asp:UpdatePanel ID="udpListaDocumentos" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblListaDocumento" runat="server" Text="<%$ Resources:SupplyTrack, PendingDocumentLists %>" />
    <asp:Label ID="lblNumeroListaDocumento" runat="server" />
    <asp:Label ID="lblNumeroListaDocumentoAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroListaDocumento" runat="server" />
    <asp:Button ID="btnGenerarListaDocumentos" Text="<%$ Resources:SupplyTrack, GenerarRelacionDocumentos %>" runat="server" OnClick="btnGenerarListaDocumentos_OnClick" />
    <asp:UpdatePanel ID="udpDODA" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDODA" runat="server" Text="<%$ Resources:SupplyTrack, PendingDODA %>" />
    <asp:Label ID="lblNumeroDODA" runat="server" />
    <asp:Label ID="lblNumeroDODAAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroDODA" runat="server" />
    <asp:Button ID="btnGenerarDODA" Text="<%$ Resources:SupplyTrack, GenerarDODA %>" runat="server" OnClick="btnGenerarDODA_OnClick" />
    <asp:UpdatePanel ID="udpAVC" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblAVC" runat="server" Text="<%$ Resources:SupplyTrack, PendingAVC %>" />
    <asp:Label ID="lblNumeroAVC" runat="server" />
    <asp:Label ID="lblNumeroAVCAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroAVC" runat="server" />
    <asp:Button ID="btnGenerarAVC" Text="<%$ Resources:SupplyTrack, GenerarAVC %>" runat="server" OnClick="btnGenerarAVC_OnClick" />
    <asp:UpdatePanel ID="udpHojaCalculo" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblHojaCalculo" runat="server" Text="<%$ Resources:SupplyTrack, PendingCalculationSheets %>" />
    <asp:Label ID="lblNumeroHojaCalculo" runat="server" />
    <asp:Label ID="lblNumeroHojaCalculoAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroHojaCalculo" runat="server" />
    <asp:Button ID="btnHojaCalculo" Text="<%$ Resources:SupplyTrack, GenerarHojaCalculo %>" runat="server" OnClick="btnHojaCalculo_OnClick" />
    <asp:UpdatePanel ID="udpManifestacionValor" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblManifestacion" runat="server" Text="<%$ Resources:SupplyTrack, PendingValueManifests %>" />
    <asp:Label ID="lblNumeroManifestacion" runat="server" />
    <asp:Label ID="lblNumeroManifestacionAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroManifestacion" runat="server" />
    <asp:Button ID="btnManifestacionValor" Text="<%$ Resources:SupplyTrack, GenerarManifestacionValor %>" runat="server" OnClick="btnManifestacionValor_OnClick" />
    <asp:UpdatePanel ID="udpFacturaCompra" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblFacturaCompra" runat="server" Text="<%$ Resources:SupplyTrack, PendingClosedPurchaseInvoices %>" />
    <asp:Label ID="lblNumeroFacturaCompra" runat="server" />
    <asp:Label ID="lblNumeroFacturaCompraAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroFacturaCompra" runat="server" />
    <asp:Button ID="btnFacturaCompra" Text="<%$ Resources:SupplyTrack, GenerarFacturaCompra %>" runat="server" OnClick="btnFacturaCompra_OnClick" />
    <asp:UpdatePanel ID="udpFacturaVenta" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblFacturaVenta" runat="server" Text="<%$ Resources:SupplyTrack, PendingClosedSaleInvoices %>" />
    <asp:Label ID="lblNumeroFacturaVenta" runat="server" />
    <asp:Label ID="lblNumeroFacturaVentaAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroFacturaVenta" runat="server" />
    <asp:Button ID="btnFacturaVenta" Text="<%$ Resources:SupplyTrack, GenerarFacturaVenta %>" runat="server" OnClick="btnFacturaVenta_OnClick" />
    <asp:UpdatePanel ID="udpDetalleCove" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDetalleCove" runat="server" Text="<%$ Resources:SupplyTrack, PendingCOVEDetails %>" />
    <asp:Label ID="lblNumeroDetalleCove" runat="server" />
    <asp:Label ID="ldc" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtDetalleCove" runat="server" />
    <asp:Button ID="btnDetalleCove" Text="<%$ Resources:SupplyTrack, GenerarDetalleCOVE %>" runat="server" OnClick="btnDetalleCove_OnClick" />
    <asp:UpdatePanel ID="Ucr" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblCOVEXMLResponse" runat="server" Text="<%$ Resources:SupplyTrack, PendingCOVEXMLResponses %>" />
    <asp:Label ID="lblNumeroCOVEXMLResponse" runat="server" />
    <asp:Label ID="lcr" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtCOVEXMLResponse" runat="server" />
    <asp:Button ID="btnCOVEXMLResponse" Text="<%$ Resources:SupplyTrack, GenerarRespuestaXMLCOVE %>" runat="server" OnClick="btnCOVEXMLResponse_OnClick" />
    <asp:UpdatePanel ID="udpXMLReqCOVE" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblXMLReqCOVE" runat="server" Text="<%$ Resources:SupplyTrack, PendingCOVEXMLRequests %>" />
    <asp:Label ID="lblNumeroXMLReqCOVE" runat="server" />
    <asp:Label ID="lblNumeroXMLReqCOVEAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroXMLReqCOVE" runat="server" />
    <asp:Button ID="btnXMLReqCOVE" Text="<%$ Resources:SupplyTrack, GenerarSolicitudXMLCOVE %>" runat="server" OnClick="btnXMLReqCOVE_OnClick" />
    <asp:UpdatePanel ID="updDigitalXMLResponse" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDigitalXMLResponse" runat="server" Text="<%$ Resources:SupplyTrack, PendingDigitalizationXMLResponses %>" />
    <asp:Label ID="lblNumeroDigitalXMLResponse" runat="server" />
    <asp:Label ID="lblNumeroDigitalXMLResponseAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtDigitalXMLResponse" runat="server" />
    <asp:Button ID="btnDigitalXMLResponse" Text="<%$ Resources:SupplyTrack, GenerarRespuestaXMLDigitalizacion %>" runat="server" OnClick="btnDigitalXMLResponse_OnClick" />
    <asp:UpdatePanel ID="udpXMLReqDODA" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblXMLReqDODA" runat="server" Text="<%$ Resources:SupplyTrack, PendingDODAXMLRequests %>" />
    <asp:Label ID="lblNumeroXMLReqDODA" runat="server" />
    <asp:Label ID="lblNumeroXMLReqDODAAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroXMLReqDODA" runat="server" />
    <asp:Button ID="btnXMLReqDODA" Text="<%$ Resources:SupplyTrack, GenerarSolicitudXMLDODA %>" runat="server" OnClick="btnXMLReqDODA_OnClick" />
    <asp:UpdatePanel ID="udpRespuestaDODA" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblRespDODA" runat="server" Text="<%$ Resources:SupplyTrack, PendingDODAResponses %>" />
    <asp:Label ID="lblNumeroRespDODA" runat="server" />
    <asp:Label ID="lrd" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtRespuestaDODA" runat="server" />
    <asp:Button ID="btnRespuestaDODA" Text="<%$ Resources:SupplyTrack, GenerarRespuestaDODA %>" runat="server" OnClick="btnRespuestaDODA_OnClick" />
    <asp:UpdatePanel ID="udpAcuseCOVE" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblAcuseCOVE" runat="server" Text="<%$ Resources:SupplyTrack, PendingCOVEAcknowledgments %>" />
    <asp:Label ID="lblNumeroAcuseCOVE" runat="server" />
    <asp:Label ID="lblNumeroAcuseCOVEAdjuntar" runat="server" Text="<%$ Resources:SupplyTrack, NumberToGenerateAndAttach %>" />
    <asp:TextBox ID="txtNumeroAcuseCOVE" runat="server" />
    <asp:Button ID="btnAcuseCOVE" Text="<%$ Resources:SupplyTrack, GenerarAcuseCOVE %>" runat="server" OnClick="btnAcuseCOVE_OnClick" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
