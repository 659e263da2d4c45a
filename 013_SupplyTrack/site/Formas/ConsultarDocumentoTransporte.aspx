<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarDocumentoTransporte" %>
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
    <div id="trOpciones" runat="server"></div>
    <asp:Label ID="lblTitulo" runat="server" />
    <%-- ButtonNuevo, ButtonNuevoPlantilla, ButtonConsultar and the other area buttons (btnNuevo2, btnNuevo3, btnConsultar3, btnNuevoPlantilla2, btnSearch2, btnNuevo, btnConsultar, btnNuevoPlantilla), hidden: no handler or script; the code only hides some without right 803 (a new document: the document type list and Continue, lnkCreate; the search: btnBuscar) --%>
    <input type="button" id="ButtonNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" style="display:none" />
    <input type="button" id="ButtonNuevoPlantilla" value="<%$ Resources:SupplyTrack, NewTemplate %>" runat="server" style="display:none" />
    <input type="button" id="ButtonConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" style="display:none" />
    <table><tr id="trNuevo" runat="server"><td></td></tr></table>
    <input type="button" id="btnNuevo3" value="<%$ Resources:SupplyTrack, New %>" runat="server" style="display:none" />
    <input type="button" id="btnConsultar3" value="<%$ Resources:SupplyTrack, Search %>" runat="server" style="display:none" />
    <asp:DropDownList ID="cmbTiposDocumentoN" runat="server" OnSelectedIndexChanged="cmbTiposDocumentoN_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmvDocumentType" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbTiposDocumentoN" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnLinkCargoRelease" Text="<%$ Resources:SupplyTrack, LinkCargoRelease %>" runat="server" OnClick="btnLinkCargoRelease_Click" />
    <asp:Button ID="lnkCreate" Text="<%$ Resources:SupplyTrack, Create %>" runat="server" OnClick="lnkCreate_Click" />
    <table><tr id="trConsultar1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDocumentoTransporte" runat="server" />
    <asp:UpdatePanel ID="udpMenu" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnNuevo2" value="<%$ Resources:SupplyTrack, New %>" runat="server" style="display:none" />
    <input type="button" id="btnNuevoPlantilla2" value="<%$ Resources:SupplyTrack, NewFromTemplate %>" runat="server" style="display:none" />
    <input type="button" id="btnSearch2" value="<%$ Resources:SupplyTrack, Search %>" runat="server" style="display:none" />
    <asp:Button ID="btnNueva" Text="<%$ Resources:SupplyTrack, NewFem %>" runat="server" OnClick="btnNueva_Click" />
    <table><tr id="trConsultar" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblExplicacion" runat="server"></div>
    <div id="divTipoBusqueda" runat="server"></div>
    <asp:RadioButton ID="radCampos" runat="server" />
    <asp:RadioButton ID="radGuia" runat="server" />
    <asp:RadioButton ID="radMaster" runat="server" />
    <table><tr id="trConsultaGuia" runat="server"><td></td></tr></table>
    <table><tr><td id="ConsultaGuia1" runat="server"></td></tr></table>
    <table><tr><td id="ConsultaGuia2" runat="server"></td></tr></table>
    <input type="text" id="txtNumeroGuia" runat="server" />
    <table><tr id="trConsultaMaster" runat="server"><td></td></tr></table>
    <table><tr><td id="ConsultaMaster1" runat="server"></td></tr></table>
    <table><tr><td id="ConsultaMaster2" runat="server"></td></tr></table>
    <input type="text" id="txtNumeroMaster" runat="server" />
    <table><tr id="Consulta1" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:DropDownList ID="cmbTiposTransporte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTiposTransporte_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationTypes %>" /> <asp:DropDownList ID="cmbTiposOperacion" runat="server" />
    <table><tr id="Consulta3" runat="server"><td></td></tr></table>
    <div id="lblTipoEntidadE" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:RadioButtonList ID="radTiposEntidadesE" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radTiposEntidadesE_SelectedIndexChanged" />
    <input type="hidden" id="txtDesplegarEntidadE" runat="server" />
    <input type="hidden" id="txtIdProveedorCliente" runat="server" />
    <input type="text" id="txtEntidad" runat="server" />
    <input type="button" id="btnEntidades" value="<%$ Resources:SupplyTrack, Entities %>" runat="server" CausesValidation="false" OnServerClick="btnEntidades_ServerClick" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbProveedoresTrans" runat="server" />
    <table><tr id="Consulta4" runat="server"><td></td></tr></table>
    <div id="lblParte" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <asp:TextBox ID="txtParte" runat="server" />
    <asp:Label ID="lblFactura" runat="server" />
    <asp:TextBox ID="txtFactura" runat="server" />
    <table><tr id="Consulta11" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" ControlExtender="meeInvoiceDate" />
    <table><tr id="Consulta5" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipments %>" /> <asp:DropDownList ID="cmbEquipos" runat="server" />
    <asp:Label ID="lblEstatus" runat="server" />
    <asp:DropDownList ID="cmbEstatus" runat="server" />
    <table><tr id="Consulta6" runat="server"><td></td></tr></table>
    <input type="text" id="txtOrigen" runat="server" />
    <input type="button" id="btnOrigen" value="<%$ Resources:SupplyTrack, Origin %>" runat="server" />
    <input type="text" id="txtDestino" runat="server" />
    <input type="button" id="btnDestino" value="<%$ Resources:SupplyTrack, Destination %>" runat="server" />
    <table><tr id="Consulta7" runat="server"><td></td></tr></table>
    <input type="text" id="txtOrden" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /> <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <table><tr id="ConsultaReleaseReference" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseReference %>" /> <asp:TextBox ID="txtReleaseReference" runat="server" />
    <table><tr id="Consulta9" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateFrom %>" /> <asp:TextBox ID="txtFecSalidaIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecSalidaIni" runat="server" DatePickerMode="true" TextBoxId="txtFecSalidaIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecSalidaIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFecSalidaIni" ControlExtender="MaskedEditExtender1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateTo %>" /> <asp:TextBox ID="txtFecSalidaFin" runat="server" />
    <dramcale:Calendar ID="cldFecSalidaFin" runat="server" DatePickerMode="true" TextBoxId="txtFecSalidaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFecSalidaFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlToValidate="txtFecSalidaFin" ControlExtender="meeDate" />
    <table><tr id="Consulta10" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ETAFrom %>" /> <asp:TextBox ID="txtFecETAIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecETAIni" runat="server" DatePickerMode="true" TextBoxId="txtFecETAIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFecETAIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFecETAIni" ControlExtender="MaskedEditExtender2" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ETATo %>" /> <asp:TextBox ID="txtFecETAFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecETAFin" runat="server" DatePickerMode="true" TextBoxId="txtFecETAFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtFecETAFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator3" runat="server" ControlToValidate="txtFecETAFin" ControlExtender="MaskedEditExtender3" />
    <table><tr id="Consulta8" runat="server"><td></td></tr></table>
    <asp:CheckBox ID="cheActivo" runat="server" Checked="true" />
    <asp:CheckBox ID="cheArribanHoy" runat="server" />
    <input type="hidden" id="txtIdOrigen" runat="server" value="-1" />
    <input type="hidden" id="txtIdDestino" runat="server" value="-1" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <div id="divGrdDT" runat="server"></div>
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:DataGrid ID="grdDocumentos" runat="server" OnSelectedIndexChanged="grdDocumentos_SelectedIndexChanged"  AutoGenerateColumns="false">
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
            <asp:BoundColumn DataField="BLMasterNumber" HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <input type="hidden" id="txtTipoConsulta" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <input type="hidden" id="txtProcesando" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:ValidationSummary ID="valError" runat="server" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" style="display:none" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" style="display:none" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carriers %>" /> <asp:DropDownList ID="cmbCarriers" runat="server" />
    <input type="button" id="btnNuevoPlantilla" value="<%$ Resources:SupplyTrack, NewTemplate %>" runat="server" style="display:none" />
<script type="text/javascript">
function Consultar() { document.getElementById('ButtonConsultar').click(); }
</script>
</form>
</body>
</html>
