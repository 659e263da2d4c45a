<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PortEntry" %>
<%@ Register TagPrefix="uc" TagName="ShipmentTraficoMerchandise" Src="~/WEB/Controls/ShipmentTraficoMerchandise.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <div id="EntradaFull" runat="server"></div>
    <uc:ShipmentTraficoMerchandise ID="STM" runat="server" />
    <div id="SearchTrafico" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtNumeroBusqueda" runat="server" WebServiceType="ShipmentWPE" />
        <asp:Button ID="btnContinueCreation" Text="<%$ Resources:SupplyTrack, ContinueCreation %>" runat="server" OnClick="btnContinueCreation_Click" />
        <asp:Label ID="lblErrorCreation" runat="server" />
    </div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnApplyCabecera" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyCabecera_Click" />
    <asp:Button ID="btnEtiquetas" Text="<%$ Resources:SupplyTrack, Labels %>" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" CausesValidation="false" onserverclick="btnPrint_Click" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" />
    <asp:HiddenField ID="hdnIdPOE" runat="server" />
    <asp:HiddenField ID="hdnIdTrafico" runat="server" />
    <asp:HiddenField ID="hdnIsPop" runat="server" />
    <asp:Label ID="lblCiudadProveedor" runat="server" />
    <asp:Label ID="lblClienteV" runat="server" />
    <asp:Label ID="lblDCiudadCliente" runat="server" />
    <asp:Label ID="lblDCiudadOficina" runat="server" />
    <asp:Label ID="lblDCiudadProveedor" runat="server" />
    <asp:Label ID="lblDDireccionCliente" runat="server" />
    <asp:Label ID="lblDDireccionProveedor" runat="server" />
    <asp:Label ID="lblDDomicilioOficina" runat="server" />
    <asp:Label ID="lblDEstadoCliente" runat="server" />
    <asp:Label ID="lblDEstadoOficina" runat="server" />
    <asp:Label ID="lblDEstadoProveedor" runat="server" />
    <asp:Label ID="lblDFehaCreacion" runat="server" />
    <asp:Label ID="lblDPaisCliente" runat="server" />
    <asp:Label ID="lblDPaisOficina" runat="server" />
    <asp:Label ID="lblDPaisProveedor" runat="server" />
    <asp:Label ID="lblDRFCCliente" runat="server" />
    <asp:Label ID="lblDRFCOficina" runat="server" />
    <asp:Label ID="lblDRFCProveedor" runat="server" />
    <asp:Label ID="lblDRazonSocialCliente" runat="server" />
    <asp:Label ID="lblDRazonSocialOficina" runat="server" />
    <asp:Label ID="lblDRazonSocialProveedor" runat="server" />
    <asp:Label ID="lblDireccionProveedor" runat="server" />
    <asp:Label ID="lblErrorWE" runat="server" />
    <asp:Label ID="lblEstadoProveedor" runat="server" />
    <asp:Label ID="lblGuiaHouseV" runat="server" />
    <asp:Label ID="lblGuiaMasterV" runat="server" />
    <asp:Label ID="lblNumeroEntradaV" runat="server" />
    <asp:Label ID="lblNumeroTraficoV" runat="server" />
    <asp:Label ID="lblOficinaV" runat="server" />
    <asp:Label ID="lblPaisProveedor" runat="server" />
    <asp:Label ID="lblProveedorV" runat="server" />
    <asp:Label ID="lblRFCProveedor" runat="server" />
    <asp:Label ID="lblRazonSocialProveedor" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <div id="lblTransportTypeIcon" runat="server"></div>
    <asp:Label ID="lblTransportistaV" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialQtyDiscr %>" /> <asp:RadioButtonList ID="rblMaterialQtyDiscr" runat="server"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <textarea id="txaComentariosGenerales" runat="server"></textarea>
    <textarea id="txaDescripcionMercancia" runat="server"></textarea>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceivedBy %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoRecibidoPor" runat="server" WebServiceType="UsersUserName" />
    <input type="hidden" id="txtDesplegarDetalles" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="txtReferencia" runat="server" />
<script type="text/javascript">
// a shipment continued to that has no port entry yet (IdTrafico without Id): the page's GenerarNuevaEntrada creates it
// (or gives the one it has) and the page opens on it
window.addEventListener('load', function () {
    var trafico = document.querySelector('[id$="_hdnIdTrafico"]'), entry = document.querySelector('[id$="_hdnIdPOE"]');
    if (!trafico || !trafico.value || entry.value) return;
    PageMethods.GenerarNuevaEntrada(trafico.value, function (id) { location.replace(location.href + '&Id=' + id); },
        function (error) { document.querySelector('[id$="_lblErrorWE"]').innerHTML += error.get_message(); });
});
</script>
</asp:Content>
