<%@ Page Language="C#" AutoEventWireup="false" Inherits="SupplyTrack.Formas.ConsultarDocumentoTransporteFactura" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="CDocumentoTransporte" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <%-- ButtonNuevo, ButtonNuevoPlantilla, ButtonConsultar, btnConsultar2, btnNuevoPlantilla2 and btnNuevo2, hidden: no handler or script; the code only captions them and turns some off without right 803 (a new document: the document type list and Continue, lnkCreate, or btnNueva; the search: btnBuscar) --%>
    <input type="button" id="ButtonNuevo" runat="server" style="display:none" />
    <input type="button" id="ButtonNuevoPlantilla" runat="server" style="display:none" />
    <input type="button" id="ButtonConsultar" runat="server" style="display:none" />
    <input type="button" id="btnConsultar2" value="<%$ Resources:SupplyTrack, Search %>" runat="server" style="display:none" />
    <asp:DropDownList ID="cmbTiposDocumentoN" runat="server" />
    <asp:Button ID="btnLinkCargoRelease" runat="server" OnClick="btnLinkCargoRelease_Click" />
    <asp:LinkButton ID="lnkCreate" runat="server" OnClick="lnkCreate_Click" />
    <input type="button" id="btnNuevoPlantilla2" runat="server" style="display:none" />
    <input type="button" id="btnNuevo2" value="<%$ Resources:SupplyTrack, New %>" runat="server" style="display:none" />
    <asp:Button ID="btnNueva" Text="<%$ Resources:SupplyTrack, NewFem %>" runat="server" />
    <div id="lblExplicacion" runat="server"></div>
    <input type="radio" id="radGuia" runat="server" name="radBusqueda" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLGuiaHouse %>" />
    <input type="radio" id="radMaster" runat="server" name="radBusqueda" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLGuiaMaster %>" />
    <input type="text" id="txtNumeroGuia" runat="server" />
    <input type="text" id="txtNumeroMaster" runat="server" />
    <asp:UpdatePanel ID="udpTipoTransporte" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:DropDownList ID="cmbTiposTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationTypes %>" /> <asp:DropDownList ID="cmbTiposOperacion" runat="server" />
    <asp:UpdatePanel ID="updEntity" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <div id="lblTipoEntidadE" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:RadioButtonList ID="radTiposEntidadesE" runat="server" />
    <input type="hidden" id="txtDesplegarEntidadE" runat="server" />
    <input type="hidden" id="txtIdProveedorCliente" runat="server" />
    <asp:UpdatePanel ID="updEnt" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtEntidad" runat="server" />
    <asp:UpdatePanel ID="udpEntidades" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnEntidades" Text="<%$ Resources:SupplyTrack, Entities %>" runat="server" />
    <asp:Button ID="ConsultarEntidad1" Text="<%$ Resources:SupplyTrack, ConsultEntity %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbProveedoresTrans" runat="server" />
    <div id="lblParte" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <asp:TextBox ID="txtParte" runat="server" />
    <div id="lblFactura" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bill %>" /> <asp:TextBox ID="txtFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipments %>" /> <asp:DropDownList ID="cmbEquipos" runat="server" />
    <div id="lblEstatus" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="cmbEstatus" runat="server" />
    <asp:UpdatePanel ID="updOrigen" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtOrigen" runat="server" />
    <input type="button" id="btnOrigen" value="<%$ Resources:SupplyTrack, Origin %>" runat="server" />
    <input type="text" id="txtDestino" runat="server" />
    <input type="button" id="btnDestino" value="<%$ Resources:SupplyTrack, Destination %>" runat="server" />
    <input type="text" id="txtOrden" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /> <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateFrom %>" /> <asp:TextBox ID="txtFecSalidaIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecSalidaIni" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecSalidaIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFecSalidaIni" ControlExtender="MaskedEditExtender1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateTo %>" /> <asp:TextBox ID="txtFecSalidaFin" runat="server" />
    <dramcale:Calendar ID="cldFecSalidaFin" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFecSalidaFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlToValidate="txtFecSalidaFin" ControlExtender="meeDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ETAFrom %>" /> <asp:TextBox ID="txtFecETAIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecETAIni" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFecETAIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFecETAIni" ControlExtender="MaskedEditExtender2" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ETATo %>" /> <asp:TextBox ID="txtFecETAFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecETAFin" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtFecETAFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator3" runat="server" ControlToValidate="txtFecETAFin" ControlExtender="MaskedEditExtender3" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="cheActivo" runat="server" Checked="true" />
    <asp:CheckBox ID="cheArribanHoy" runat="server" />
    <input type="hidden" id="txtIdOrigen" runat="server" value="-1" />
    <input type="hidden" id="txtIdDestino" runat="server" value="-1" />
    <asp:Button ID="btnBuscar" runat="server" />
    <asp:UpdatePanel ID="udpGrdDocs" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:DataGrid ID="grdDocumentos" runat="server" OnItemCommand="grdDocumentos_ItemCommand"  AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:HyperLinkColumn DataTextField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" DataNavigateUrlField="Liga" DataNavigateUrlFormatString="DocumentoTransporte.aspx?IdDocumentoTransporte={0}" />
            <asp:BoundColumn DataField="Embarcador" HeaderText="<%$ Resources:SupplyTrack, Shipper %>" />
            <asp:BoundColumn DataField="Operacion" HeaderText="<%$ Resources:SupplyTrack, Operation %>" />
            <asp:BoundColumn DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
            <asp:BoundColumn DataField="Transportista" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundColumn DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundColumn DataField="Origen" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
            <asp:BoundColumn DataField="Destino" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
            <asp:BoundColumn DataField="FechaETA" HeaderText="<%$ Resources:SupplyTrack, ETA %>" />
            <asp:BoundColumn DataField="FechaRTA" HeaderText="<%$ Resources:SupplyTrack, RTA %>" />
            <asp:BoundColumn DataField="UbicacionDestino" HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>" />
            <asp:BoundColumn DataField="Receptor" HeaderText="<%$ Resources:SupplyTrack, Receiver %>" />
            <asp:BoundColumn DataField="TotalCollect" HeaderText="<%$ Resources:SupplyTrack, TotalCollect %>" />
            <asp:BoundColumn DataField="TotalPrepaid" HeaderText="<%$ Resources:SupplyTrack, TotalPrepaid %>" />
            <asp:BoundColumn DataField="Equipo" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, TransportDocumentId %>" DataField="IdDocumentoTransporte" />
            <asp:HyperLinkColumn DataNavigateUrlField="Liga" DataNavigateUrlFormatString="DocumentoTransporte.aspx?IdDocumentoTransporte={0}" />
            <asp:BoundColumn DataField="Plantilla" HeaderText="<%$ Resources:SupplyTrack, Template %>" />
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lkbCreateInvoice" Text="<%$ Resources:SupplyTrack, CreateInvoice %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="BLMasterNumber" HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="updGrdRel" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdSelectedBLs" runat="server" AutoGenerateColumns="false" OnRowDeleting="grdSelectedBLs_RowDeleting" OnRowDataBound="grdSelectedBLs_RowDataBound">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnCreateFromBLs" Text="<%$ Resources:SupplyTrack, CreateFromBLs %>" runat="server" OnClick="btnCreateFromBLs_Click" />
    <div id="lblProceso" runat="server"></div>
    <asp:ValidationSummary ID="valError" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <input type="hidden" id="txtTipoConsulta" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <input type="hidden" id="txtProcesando" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
<script type="text/javascript">
function OpenDetailsOrderServices(ids) { stOpenWindow('../WEB/Forms/Pop_DetailsOrderService.aspx?selectedIdsBL=' + ids, 900, 600); }
function OpenDetailsOrderServicesExtraCharges(ids) { stOpenWindow('../WEB/Forms/Pop_DetailsOrderService.aspx?ExtraCharges=1&selectedIdsBL=' + ids, 900, 600); }
</script>
</form>
</body>
</html>
