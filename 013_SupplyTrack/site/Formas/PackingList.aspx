<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.PackingList" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="DocumentoTransporte" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:DropDownList ID="cmbEmbarcadoresTransporte" runat="server" />
    <div id="lblTipoEntidadER" runat="server"></div>
    <table><tr id="trUbiciones" runat="server"><td></td></tr></table>
    <div id="lblDatosCarrier" runat="server"></div>
    <div id="DIV1" runat="server"></div>
    <input type="button" id="btnCarrier" value="<%$ Resources:SupplyTrack, Carrier %>" runat="server" />
    <asp:DropDownList ID="DropDownList1" runat="server" />
    <asp:DataGrid ID="grdReceptoreses" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <div id="lblLogoTipoTransporte" runat="server"></div>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <asp:Button ID="btnEnviarNotificacionEquipos" Text="<%$ Resources:SupplyTrack, SendEquipmentNotice %>" runat="server" OnClick="btnEnviarNotificacionEquipos_Click" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <asp:Button ID="btnCreateSCMInvoice" Text="<%$ Resources:SupplyTrack, CreateSCMInvoice %>" runat="server" OnClick="btnCreateSCMInvoice_Click" />
    <asp:Button ID="btnEnviarNotificacion" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnEnviarNotificacion_Click" />
    <div id="lblGuias" runat="server"></div>
    <div id="Resumen" runat="server"></div>
    <asp:Label ID="lblDGE" runat="server" />
    <asp:Label ID="lblDI" runat="server" />
    <asp:Label ID="lblRT" runat="server" />
    <asp:Label ID="lblPL" runat="server" />
    <asp:Label ID="lblCostoTotal" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <input type="hidden" id="txtIdDocumento" runat="server" />
    <input type="hidden" id="txtIdProveedor" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <input type="hidden" id="txtDesplegarResumen" runat="server" />
    <input type="hidden" id="txtPerfil" runat="server" />
    <input type="hidden" id="txtAccion" runat="server" />
    <div id="divGeneral" runat="server"></div>
    <input type="hidden" id="txtDesplegarDivGeneral" runat="server" />
    <table><tr id="EncabezadoDatos" runat="server"><td></td></tr></table>
    <img id="btnDatosGenerales" runat="server" alt="" />
    <div id="lblTipoDocumento" runat="server"></div>
    <asp:Label ID="lblTipoOperacion" runat="server" />
    <input type="hidden" id="txtIdTipoOperacion" runat="server" />
    <input type="text" id="txtFechaS" runat="server" />
    <input type="button" id="btnFechaS" value="<%$ Resources:SupplyTrack, DepartureDate %>" runat="server" />
    <asp:CompareValidator ID="comFechaSalida" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaS" Operator="DataTypeCheck" Type="Date" />
    <input type="text" id="txtHoraS" runat="server" />
    <input type="text" id="txtMinutoS" runat="server" />
    <asp:RangeValidator ID="valHora1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtHoraS" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:RangeValidator ID="valMinuto1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtMinutoS" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Label ID="lblFechaETA" runat="server" />
    <input type="text" id="txtFechaRTA" runat="server" />
    <table><tr id="trEmbarcarRecibir" runat="server"><td></td></tr></table>
    <asp:RadioButton ID="rbtnEmbarcar" runat="server" AutoPostBack="true" OnCheckedChanged="rbtnEmbarcar_CheckedChanged" />
    <asp:RadioButton ID="rbtnRecibir" runat="server" AutoPostBack="true" OnCheckedChanged="rbtnRecibir_CheckedChanged" />
    <input type="text" id="txtUbicacionEmb" runat="server" />
    <asp:Button ID="btnValUbicacionEmb" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionEmb_Click" />
    <input type="button" id="btnUbicacionEmb" value="<%$ Resources:SupplyTrack, Shipper %>" runat="server" />
    <asp:Label ID="lblErrorUbicacionEmb" runat="server" />
    <asp:DataGrid ID="grdEmbarcadores" runat="server" OnItemCommand="grdEmbarcadores_ItemCommand"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" /><asp:BoundColumn DataField="IdUbicacion" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns>
    </asp:DataGrid>
    <table><tr id="trContacto1" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerContact %>" /> <asp:DropDownList ID="cmbContactoEmisor" runat="server" />
    <input type="text" id="txtUbicacionRec" runat="server" />
    <asp:Button ID="btnValUbicacionRec" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionRec_Click" />
    <input type="button" id="btnUbicacionRec" value="<%$ Resources:SupplyTrack, Receiver %>" runat="server" />
    <asp:Label ID="lblErrorUbicacionRec" runat="server" />
    <asp:DataGrid ID="grdReceptores" runat="server" OnItemCommand="grdReceptores_ItemCommand"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" /><asp:BoundColumn DataField="IdUbicacion" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeleteReceiver %>" /> <asp:CheckBox ID="chkEliminarReceptor" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns>
    </asp:DataGrid>
    <table><tr id="trContacto2" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceiverContact %>" /> <asp:DropDownList ID="cmbContactoReceptor" runat="server" />
    <input type="hidden" id="txtTipoTransporte" runat="server" />
    <input type="hidden" id="txtPrimer" runat="server" />
    <asp:Button ID="btnSiguienteDG" runat="server" />
    <table><tr id="EncabezadoDI" runat="server"><td></td></tr></table>
    <img id="btnDatosInformativos" runat="server" alt="" />
    <asp:Label ID="lblDtInformativos" runat="server" />
    <asp:TextBox ID="txtPreembarcadoPor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlaceOfReceipt %>" /> <asp:TextBox ID="txtLugarRecepcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlaceOfDelivery %>" /> <asp:TextBox ID="txtLugarEntrega" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotifyParty1 %>" /> <asp:TextBox ID="txtNotificar1" runat="server" />
    <input type="button" id="btnNotificar_1" value="<%$ Resources:SupplyTrack, NotifyParty1 %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotifyParty2 %>" /> <asp:TextBox ID="txtNotificar2" runat="server" />
    <input type="button" id="btnNotificar2" value="<%$ Resources:SupplyTrack, NotifyParty2 %>" runat="server" />
    <table><tr id="trFiltrarPor" runat="server"><td></td></tr></table>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <div id="lblFiltrarPor" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FilterBy %>" /> <asp:RadioButtonList ID="radFiltrarPor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radFiltrarPor_SelectedIndexChanged" />
    <input type="hidden" id="txtDesplegarFiltrarPor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSuppliers %>" /> <asp:DropDownList ID="cmbProveedoresTransporte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbProveedoresTransporte_SelectedIndexChanged" />
    <input type="button" id="btnTransportista" value="<%$ Resources:SupplyTrack, Carrier %>" runat="server" />
    <div id="lblDatosTransportista" runat="server"></div>
    <asp:Label ID="lblGuia1" runat="server" />
    <asp:TextBox ID="txtGuia1" runat="server" />
    <asp:Label ID="lblGuia2" runat="server" />
    <input type="hidden" id="txtIdTransportista" runat="server" />
    <asp:TextBox ID="txtGuia2" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" onclick="window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=DocumenteTransporte&Id=' + document.getElementById('txtIdDocumento').value, null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" />
    <asp:Label ID="lblGuia3" runat="server" />
    <asp:TextBox ID="txtGuia3" runat="server" />
    <input type="hidden" id="txtIdCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfOriginals %>" /> <asp:TextBox ID="txtNumOriginal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLCurrency %>" /> <asp:DropDownList ID="ddlBLCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBLCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnSiguienteDI" runat="server" />
    <table><tr id="EncabezadoRT" runat="server"><td></td></tr></table>
    <img id="btnRutaTransito" runat="server" alt="" />
    <input type="text" id="txtUbicacionFinal" runat="server" />
    <asp:Button ID="btnValUbicacionFinal" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionFinal_Click" />
    <input type="button" id="btnUbicacionFinal" value="<%$ Resources:SupplyTrack, FinalLocation %>" runat="server" />
    <asp:CheckBox ID="ckbSameLocation" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameLocation_CheckedChanged" />
    <asp:Label ID="lblErrorUbicacionFinal" runat="server" />
    <asp:DataGrid ID="grdUbicacionFinal" runat="server"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" /><asp:BoundColumn DataField="IdUbicacion" /></Columns>
    </asp:DataGrid>
    <table><tr><td id="trPatentes" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportPatent %>" /> <asp:DropDownList ID="cmbPatentesExportacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPatentesExportacion_SelectedIndexChanged"><asp:ListItem Value="-1" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportCustoms %>" /> <asp:DropDownList ID="cmbAduanasExportacion" runat="server"><asp:ListItem Value="-1" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportPatent %>" /> <asp:DropDownList ID="cmbPatentesImportacion" runat="server"><asp:ListItem Value="-1" /></asp:DropDownList>
    <input type="button" id="btnRuta" runat="server" />
    <asp:Label ID="lblNumeroRuta" runat="server" />
    <div id="lblDatosRuta" runat="server"></div>
    <asp:Label ID="lblStatusRuta" runat="server" />
    <asp:HiddenField ID="hdnStatusRuta" runat="server" />
    <asp:Button ID="btnStatusRuta" runat="server" />
    <input type="hidden" id="TipoDesplegarEntidadD" runat="server" />
    <input type="hidden" id="txtIdRuta" runat="server" />
    <input type="hidden" id="txtIdRutaNueva" runat="server" />
    <asp:Button ID="btnSiguienteRT" runat="server" />
    <table><tr id="EncabezadoPL" runat="server"><td></td></tr></table>
    <img id="btnPackingList" runat="server" alt="" />
    <input type="hidden" id="txtIdPackingList" runat="server" />
    <input type="hidden" id="txtIdEquipo" runat="server" />
    <table><tr id="trEquipos0" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="cmbEquipos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="cmbTipoPago" runat="server"><asp:ListItem Value="-1" /><asp:ListItem Value="C" /><asp:ListItem Value="P" /></asp:DropDownList>
    <table><tr id="trImportes" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentDeclaredAmount %>" /> <asp:TextBox ID="txtImporteDeclaradoEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentDeclaredAmountUSD %>" /> <asp:TextBox ID="txtImporteDeclaradoUSDEquipo" runat="server" />
    <table><tr id="trEquipos" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentTotalAmount %>" /> <asp:TextBox ID="txtTotalImporteEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currencies %>" /> <asp:DropDownList ID="cmbMonedas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentTotalAmountUSD %>" /> <asp:TextBox ID="txtTotalImporteUSDEquipo" runat="server" />
    <table><tr id="trTotal" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumeroEquipo" runat="server" />
    <asp:Label ID="lblNumeroSerie" runat="server" />
    <asp:TextBox ID="txtNumeroSerie" runat="server" />
    <table><tr id="trTiposCarga" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEntidadFederativa" runat="server" />
    <input type="hidden" id="txtIdTabuladorNuevo" runat="server" />
    <input type="hidden" id="txtIdTabulador" runat="server" />
    <input type="hidden" id="txtIdCall" runat="server" />
    <asp:TextBox ID="txtEntidadFederativa" runat="server" />
    <table><tr id="trTiposCarga2" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="cmbTiposCarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceType %>" /> <asp:DropDownList ID="cmbTiposServicios" runat="server" />
    <asp:Label ID="lblBultos" runat="server" />
    <asp:TextBox ID="txtBultos" runat="server" />
    <asp:RangeValidator ID="ranBultos" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtBultos" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <div id="lblDatosTabulador" runat="server"></div>
    <table><tr id="trPackingList" runat="server"><td></td></tr></table>
    <div id="lblPackingList" runat="server"></div>
    <asp:Button ID="btnNuevoEquipo" runat="server" OnClick="btnNuevoEquipo_Click" />
    <asp:Button ID="btnAgregarEquipo" runat="server" OnClick="btnAgregarEquipo_Click" />
    <asp:Button ID="btnLinkToCargoRelease" runat="server" OnClick="btnLinkToCargoRelease_Click" />
    <asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" />
    <input type="button" id="btnTabulador" runat="server" onclick="Tabulador();" />
    <input type="button" id="btnEliminarEquipo" runat="server" />
    <asp:Label ID="lblMensajeEquipos" runat="server" />
    <div id="EncabezadoGrid2" runat="server"></div>
    <asp:DataGrid ID="grdEquipos" runat="server" OnSelectedIndexChanged="grdEquipos_SelectedIndexChanged" OnItemDataBound="grdEquipos_ItemDataBound" OnPreRender="grdEquipos_PreRender"  AutoGenerateColumns="false">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PackingListId %>" DataField="IdPackingList" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" DataField="IdEquipo" />
            <asp:BoundColumn DataField="NumeroEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundColumn DataField="Equipo" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DeclaredAmount %>" DataField="ImporteDeclarado" />
            <asp:BoundColumn DataField="ImporteDeclaradoUSD" />
            <asp:TemplateColumn><ItemTemplate> <asp:Label ID="lblTotalImporte" runat="server" Text='<%# Eval("TotalImporte") %>' /> <asp:HyperLink ID="hlkTotalImporte" runat="server" /> </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="TotalImporteUSD" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="IdMoneda" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, RateTable %>" DataField="IdTabulador" />
            <asp:TemplateColumn><ItemTemplate> <asp:HyperLink ID="hlkImporte" runat="server" /> </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate> <asp:Label ID="lblImporteUSD" runat="server" Text='<%# Eval("TotalImporteUSD") %>' /> </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmount %>" DataField="TotalImporte" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmountUSD %>" DataField="TotalImporteUSD" />
            <asp:BoundColumn DataField="TipoPago" HeaderText="<%$ Resources:SupplyTrack, PaymentType %>" />
            <asp:BoundColumn DataField="NumeroSerie" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, State %>" DataField="EntidadFederativa" />
            <asp:BoundColumn DataField="Bultos" HeaderText="<%$ Resources:SupplyTrack, Bulks %>" />
            <asp:BoundColumn />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="hlkEmpaques" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Rate %>" DataField="Flete" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="hlkQuotation" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnEliminarEquipos" runat="server" OnClick="btnEliminarEquipos_Click" />
    <asp:LinkButton ID="lnkLigarFactura" runat="server" OnClick="lnkLigarFactura_Click" />
    <table><tr><td id="trFacturas" runat="server"></td></tr></table>
    <asp:DropDownList ID="cmbFacturas" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbFacturas_SelectedIndexChanged" />
    <table><tr id="trGridFacturas" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMensajesFactura" runat="server" />
    <asp:DataGrid ID="grdDetalleFactura" runat="server" OnItemDataBound="grdDetalleFactura_ItemDataBound"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn Visible="false" DataField="IdDetalleFactura" /><asp:BoundColumn DataField="Orden" HeaderText="<%$ Resources:SupplyTrack, Order %>" /><asp:BoundColumn DataField="Parte" HeaderText="<%$ Resources:SupplyTrack, Part %>" /><asp:BoundColumn DataField="CantidadFacturada" /><asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" /><asp:BoundColumn DataField="CantidadEmbarcada" HeaderText="<%$ Resources:SupplyTrack, QuantityShipped %>" /><asp:BoundColumn DataField="CantidadPorEmbarcar" HeaderText="<%$ Resources:SupplyTrack, QuantityToShip %>" /><asp:TemplateColumn><ItemTemplate> <asp:TextBox ID="txtPesoNeto" runat="server" Text='<%# Eval("CantidadPorEmbarcar") %>' /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Empaque" /><asp:BoundColumn DataField="CantXEmpaque" /><asp:TemplateColumn><ItemTemplate> <asp:TextBox ID="txtCantidad" runat="server" Text='<%# Eval("Empaques") %>' /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn Visible="false" DataField="IdUMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn Visible="false" DataField="IdFactura" HeaderText="<%$ Resources:SupplyTrack, Invoice %>" /><asp:BoundColumn DataField="CantidadUMP" HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" /><asp:BoundColumn DataField="CostoTotal" /><asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" /><asp:TemplateColumn><ItemTemplate> <asp:TextBox ID="txtLargo" runat="server" Text='<%# Eval("PesoNeto") %>' /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate> <asp:TextBox ID="txtAncho" runat="server" Text='<%# Eval("PesoBruto") %>' /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Zone %>" DataField="IdZona" /><asp:TemplateColumn><ItemTemplate> <asp:TextBox ID="txtValorMercancia" runat="server" Text='<%# Eval("PesoUnitario") %>' /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate> <asp:CheckBox ID="chkOk" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn Visible="false" DataField="IdUMC" /><asp:BoundColumn DataField="GrossWeight" HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>" /><asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EquipmentTare %>" DataField="TareaEquipo" /><asp:BoundColumn DataField="PesoBrutoEquipo" /><asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EquipmentVolume %>" DataField="VolumenEquipo" /></Columns>
    </asp:DataGrid>
    <table><tr id="trLigarFactura0" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <asp:DropDownList ID="cmbUbicacionOrigen" runat="server" />
    <table><tr id="trLigarFactura" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryLocation %>" /> <asp:DropDownList ID="cmbUbicacionesEntrega" runat="server" />
    <div id="lblUbicacionEntrega" runat="server"></div>
    <asp:Button ID="btnLigarFactura" runat="server" OnClick="btnLigarFactura_Click" />
    <asp:Label ID="lblMensajePackingList" runat="server" />
    <asp:Label ID="lblMercanciaRecibida" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdPackingList" runat="server" OnDeleteCommand="grdPackingList_DeleteCommand" OnSelectedIndexChanged="grdPackingList_SelectedIndexChanged" OnItemDataBound="grdPackingList_ItemDataBound"  AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PackingListDetailId %>" DataField="IdPackingListDetail" />
            <asp:BoundColumn DataField="EntregarEn" HeaderText="<%$ Resources:SupplyTrack, DeliverTo %>" />
            <asp:BoundColumn DataField="NumeroEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundColumn DataField="CargoRelease" HeaderText="<%$ Resources:SupplyTrack, CargoRelease %>" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="Orden" HeaderText="<%$ Resources:SupplyTrack, Order %>" />
            <asp:BoundColumn DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="hlkImagen" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PackingListId %>" DataField="IdPackingList" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" DataField="IdProveedor" />
            <asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="PesoNeto" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
            <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundColumn />
            <asp:BoundColumn Visible="false" DataField="IdPartesXOrdenCompra" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdPartesXOrdenCompra" />
            <asp:ButtonColumn CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" />
            <asp:BoundColumn />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Received %>" DataField="Recibida" />
        </Columns>
    </asp:DataGrid>
    <input type="button" id="btnEmpaques" runat="server" />
    <asp:Button ID="btnEliminarPL" runat="server" OnClick="btnEliminarPL_Click" />
    <asp:Button ID="btnSiguientePL" runat="server" />
    <table><tr id="EncabezadoDE" runat="server"><td></td></tr></table>
    <img id="btnDatosEmbarque" runat="server" alt="" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <div id="lblCargosExtra" runat="server"></div>
    <asp:Button ID="btnNuevoCargo" runat="server" OnClick="btnNuevoCargo_Click" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <asp:DataGrid ID="grdCargosExtra" runat="server" OnUpdateCommand="grdCargosExtra_UpdateCommand" OnEditCommand="grdCargosExtra_EditCommand" OnDeleteCommand="grdCargosExtra_DeleteCommand" OnCancelCommand="grdCargosExtra_CancelCommand" OnItemDataBound="grdCargosExtra_ItemDataBound"  AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdCargoXDocumento" ReadOnly="true" Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Service %>"><ItemTemplate><asp:Label ID="lblTipoCargo" runat="server" Text='<%# Eval("TipoCargo") %>' /></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlService" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlService_SelectedIndexChanged" DataSource='<%# DesplegarTiposCargo() %>' DataTextField="Nombre" DataValueField="IdServicio" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Annex %>"><EditItemTemplate><asp:DropDownList ID="ddlAnexo" runat="server" DataTextField="Name" DataValueField="IdCatalog" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><asp:Label ID="lblMontoCargo" runat="server" Text='<%# Eval("Monto") %>' /></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtMontoCargo" runat="server" Text='<%# Eval("Monto") %>' /><asp:RequiredFieldValidator ID="rfvMontoCargo" runat="server" ControlToValidate="txtMontoCargo" ValidationGroup="CargoExtra" Text="*" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" /><asp:CompareValidator ID="cmvMontoCargo" runat="server" ControlToValidate="txtMontoCargo" ValidationGroup="CargoExtra" Operator="DataTypeCheck" Type="Double" Text="*" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, RateType %>"><EditItemTemplate><asp:DropDownList ID="ddlSurchargeType" runat="server" DataSource='<%# dtTiposCargo(Eval("TipoPago").ToString()) %>' DataTextField="Nombre" DataValueField="Clave" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Currency %>"><ItemTemplate><%# Eval("Moneda") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="cmbMoneda" runat="server" DataSource='<%# DesplegarMonedas() %>' DataTextField="Codigo" DataValueField="IdCatalogo" /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdCargoExtra" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="IdMoneda" ReadOnly="true" Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Equipment %>"><ItemTemplate><%# Eval("NumeroEquipo") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlEquipment" runat="server" DataSource='<%# CurrentEquipment() %>' DataTextField="EquipmentName" DataValueField="idEquipment" /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="TipoPago" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="TipoPago_" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Payment %>" />
            <asp:BoundColumn DataField="Fecha" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundColumn DataField="EstimatedTotal" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, EstimatedTotal %>" />
            <asp:BoundColumn DataField="TotalDifference" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Difference %>" />
            <asp:BoundColumn DataField="Total" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnEdit" runat="server" CommandName="Edit" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" runat="server" CommandName="Update" ValidationGroup="CargoExtra" Text="<%$ Resources:SupplyTrack, Update %>" /> <asp:Button ID="btnCancel" runat="server" CommandName="Cancel" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Cancel %>" /><asp:Button ID="btnEdit" runat="server" Visible="false" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Delete %>" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Delete %>" /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="MontoOriginal" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="IdAnexo" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="IdPackingList" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="Tipo" ReadOnly="true" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentData %>" /> <asp:TextBox ID="txtDatosEmbarque" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="cheActivo" runat="server" Checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalPrepaid %>" /> <asp:TextBox ID="txtTotalPrepaid" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalCollect %>" /> <asp:TextBox ID="txtTotalCollect" runat="server" />
    <asp:Label ID="lblMoneda" runat="server" />
    <table><tr id="tblMostrarOcultarTodo" runat="server"><td></td></tr></table>
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnRecepción" runat="server" OnClick="btnRecepción_Click" />
    <input type="button" id="btnRegresarAFactura" runat="server" />
    <input type="button" id="btnCartaInstrucciones" value="<%$ Resources:SupplyTrack, InstructionLetter %>" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <input type="hidden" id="txtDesplegarDG" runat="server" />
    <input type="hidden" id="txtDesplegarDI" runat="server" />
    <input type="hidden" id="txtDesplegarRT" runat="server" />
    <input type="hidden" id="txtDesplegarDE" runat="server" />
    <input type="hidden" id="txtDesplegarPL" runat="server" />
    <input type="hidden" id="txtUbicacionPagina" runat="server" />
    <input type="hidden" id="txtDesplegarCargosExtra" runat="server" />
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
    <asp:ValidationSummary ID="valError2" runat="server" />
<script type="text/javascript">
// the rate table picked in ConsultarTabuladores (the code's Tabulador(), btnTabulador) comes back by SurchargesUpdate as
// btnUpdate's postback, whose argument btnUpdate_Click reads (rate table, equipment, call, packing list)
function SurchargesUpdate(control, argument) { __doPostBack(control, argument); }
</script>
</form>
</body>
</html>
