<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.DocumentoTransporte" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCarrier3" Src="~/WEB/UserControls/SupplyTrackSearchCarrier3.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title>
    <link href="~/WEB/Resources/Autocomplete/jquery.ui.css" rel="stylesheet" type="text/css" />
    <%-- the BL's service orders (OpenOrdersServices, which the page's code calls with the document's id) --%>
    <script type="text/javascript">function OpenOrdersServices(id) { window.open('../WEB/Forms/Pop_OrdersServiceBL.aspx?IdDocumentoTransporte=' + id, 'OrdersServiceBL'); }</script>
</head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="DocumentoTransporte" runat="server">
<script src="../WEB/Resources/Autocomplete/jquery.js" type="text/javascript"></script>
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="scriptManager1" runat="server" EnablePageMethods="true" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:Label ID="lbllnkEntidades" runat="server" />
    <textarea id="txtEntidadesURL" runat="server"></textarea>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblLogoTipoTransporte" runat="server"></div>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, Print %>" runat="server" />
    <input type="button" id="btnViewMapMenu" value="<%$ Resources:SupplyTrack, ViewMap %>" runat="server" />
    <asp:Button ID="btnCreateSCMInvoice" Text="<%$ Resources:SupplyTrack, CreateSCMInvoice %>" runat="server" OnClick="btnCreateSCMInvoice_Click" />
    <asp:Button ID="btnEnviarNotificacion" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnEnviarNotificacion_Click" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" OnClientClick="window.open('../WEB/Forms/Pag_EventManagement.aspx?MasterType=pop&IdBL=' + document.getElementById('txtIdDocumento').value, null, 'width=1000,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); return false;" />
    <uc:ManualException ID="exception" runat="server" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" />
    <asp:Panel ID="pnlSCMInvoice" runat="server" />
    <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="true" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="lblGuias" runat="server"></div>
    <div id="Resumen" runat="server"></div>
    <asp:UpdatePanel ID="udpSummary" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSummary" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblDGE" runat="server" />
    <asp:Label ID="lblDI" runat="server" />
    <asp:Label ID="lblRT" runat="server" />
    <asp:Label ID="lblPL" runat="server" />
    <asp:Label ID="lblCostoTotal" runat="server" />
    <asp:UpdatePanel ID="udpErrorsAndHiddens" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <input type="hidden" id="txtIdDocumento" runat="server" />
    <input type="hidden" id="txtIdProveedor" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <input type="hidden" id="txtDesplegarResumen" runat="server" />
    <input type="hidden" id="txtPerfil" runat="server" />
    <input type="hidden" id="txtAccion" runat="server" />
    <input type="hidden" id="txtDesplegarDG" runat="server" />
    <input type="hidden" id="txtDesplegarDI" runat="server" />
    <input type="hidden" id="txtDesplegarRT" runat="server" />
    <input type="hidden" id="txtDesplegarDE" runat="server" />
    <input type="hidden" id="txtDesplegarPL" runat="server" />
    <input type="hidden" id="txtUbicacionPagina" runat="server" />
    <input type="hidden" id="txtDesplegarCargosExtra" runat="server" />
    <input type="hidden" id="txtTipoTransporte" runat="server" />
    <input type="hidden" id="txtPrimer" runat="server" />
    <input type="hidden" id="txtIdTransportista" runat="server" />
    <input type="hidden" id="txtIdCarrier" runat="server" />
    <asp:HiddenField ID="hdnStatusRuta" runat="server" />
    <input type="hidden" id="TipoDesplegarEntidadD" runat="server" />
    <input type="hidden" id="txtIdRuta" runat="server" />
    <input type="hidden" id="txtIdRutaNueva" runat="server" />
    <input type="hidden" id="txtIdTabuladorNuevo" runat="server" />
    <input type="hidden" id="txtIdTabulador" runat="server" />
    <input type="hidden" id="txtIdCall" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtIdPackingList" runat="server" />
    <input type="hidden" id="txtIdEquipo" runat="server" />
    <input type="hidden" id="txtIdTipoOperacion" runat="server" />
    <input type="hidden" id="txtIdUbicacionEmbarcador" runat="server" />
    <input type="hidden" id="txtIdUbicacionReceptor" runat="server" />
    <input type="hidden" id="txtIdEEI" runat="server" />
    <asp:UpdatePanel ID="udpDivGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="divGeneral" runat="server"></div>
    <input type="hidden" id="txtDesplegarDivGeneral" runat="server" />
    <table><tr id="EncabezadoDatos" runat="server"><td></td></tr></table>
    <img id="btnDatosGenerales" runat="server" alt="" />
    <div id="lblTipoDocumento" runat="server"></div>
    <asp:Label ID="lblTipoOperacion" runat="server" />
    <uc:SupplyTrackTimeZoneControl ID="tzShipmentDate" runat="server" />
    ETA <uc:SupplyTrackTimeZoneControl ID="tzETA" runat="server" />
    <input type="text" id="txtFechaRTA" runat="server" />
    <asp:UpdatePanel ID="udpShipperReceiver" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="trEmbarcarRecibir" runat="server"><td></td></tr></table>
    <asp:RadioButton ID="rbtnEmbarcar" runat="server" AutoPostBack="true" OnCheckedChanged="rbtnEmbarcar_CheckedChanged" />
    <asp:RadioButton ID="rbtnRecibir" runat="server" AutoPostBack="true" OnCheckedChanged="rbtnRecibir_CheckedChanged" />
    <asp:UpdatePanel ID="udpShipperNumber" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtUbicacionEmb" runat="server" />
    <asp:Button ID="btnValUbicacionEmb" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionEmb_Click" />
    <input type="button" id="btnUbicacionEmb" value="<%$ Resources:SupplyTrack, Shipper %>" runat="server" />
    <asp:Label ID="lblErrorUbicacionEmb" runat="server" />
    <asp:UpdatePanel ID="udpGrdShippers" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblEmbarcadores" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdEmbarcadores" runat="server" OnItemCommand="grdEmbarcadores_ItemCommand"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, ZipCode %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" /><asp:BoundColumn Visible="false" DataField="IdUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationId %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate><FooterTemplate><asp:LinkButton ID="lnkEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Eliminar" /></FooterTemplate></asp:TemplateColumn></Columns>
    </asp:DataGrid>
    <table><tr id="trContacto1" runat="server"><td></td></tr></table>
    <div id="lblContactoEmisor" runat="server"></div>
    <asp:UpdatePanel ID="udpShipperContact" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipperContact %>" /> <asp:DropDownList ID="cmbContactoEmisor" runat="server" />
    <asp:UpdatePanel ID="udpReceivers" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtUbicacionRec" runat="server" />
    <asp:Button ID="btnValUbicacionRec" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionRec_Click" />
    <input type="button" id="btnUbicacionRec" value="<%$ Resources:SupplyTrack, Receiver %>" runat="server" />
    <asp:Label ID="lblErrorUbicacionRec" runat="server" />
    <asp:UpdatePanel ID="udpGrdReceivers" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblReceptores" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdReceptores" runat="server" OnItemCommand="grdReceptores_ItemCommand"  AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, ZipCode %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" /><asp:BoundColumn Visible="false" DataField="IdUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationId %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, DeleteReceiver %>"><ItemTemplate><asp:CheckBox ID="chkEliminarReceptor" runat="server" /></ItemTemplate><FooterTemplate><asp:LinkButton ID="lnkEliminarReceptor" Text="<%$ Resources:SupplyTrack, DeleteReceiver %>" runat="server" CommandName="Eliminar" /></FooterTemplate></asp:TemplateColumn></Columns>
    </asp:DataGrid>
    <table><tr id="trContacto2" runat="server"><td></td></tr></table>
    <div id="lblContactoReceptor" runat="server"></div>
    <asp:UpdatePanel ID="udpReceiverContact" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceiverContact %>" /> <asp:DropDownList ID="cmbContactoReceptor" runat="server" />
    <asp:Button ID="btnSiguienteDG" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" />
    <table><tr id="EncabezadoDI" runat="server"><td></td></tr></table>
    <img id="btnDatosInformativos" runat="server" alt="" />
    <asp:Label ID="lblDtInformativos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PreCarriageBy %>" /> <asp:TextBox ID="txtPreembarcadoPor" runat="server" />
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
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <asp:DropDownList ID="cmbProveedoresTransporte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbProveedoresTransporte_SelectedIndexChanged" />
    <input type="button" id="btnTransportista" value="<%$ Resources:SupplyTrack, Carrier %>" runat="server" />
    <asp:Label ID="lblGuia1" runat="server" />
    <asp:TextBox ID="txtGuia1" runat="server" />
    <asp:RegularExpressionValidator ID="revGuia1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtGuia1" ValidationExpression=".*" />
    <asp:UpdatePanel ID="udpCurrency" runat="server" OnPreRender="udpCurrency_PreRender"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLCurrency %>" /> <asp:DropDownList ID="ddlBLCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBLCurrency_SelectedIndexChanged" />
    <table><tr id="trGuia2" runat="server"><td></td></tr></table>
    <asp:Label ID="lblGuia2" runat="server" />
    <asp:TextBox ID="txtGuia2" runat="server" />
    <asp:Label ID="lblGuia3" runat="server" />
    <asp:TextBox ID="txtGuia3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfOriginals %>" /> <asp:TextBox ID="txtNumOriginal" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" onclick="window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=DocumentoTransporte&Id=' + document.getElementById('txtIdDocumento').value, null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" />
    <table><tr id="trIsMaster" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsBLMaster %>" /> <asp:CheckBox ID="chkIsMaster" runat="server" />
    <table><tr id="trMaster" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMaster" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMaster %>" /> <asp:TextBox ID="txtMaster" runat="server" />
    <asp:UpdatePanel ID="udpBLHouse" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLHouse %>" /> <asp:TextBox ID="txtBLHouse" runat="server" />
    <asp:Button ID="btnBLHouse" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidateBLHouse_Click" />
    <input type="button" id="btnSearchBLHouse" value="<%$ Resources:SupplyTrack, SearchBLHouse %>" runat="server" />
    <asp:Label ID="lblBLHouseDescription" runat="server" />
    <asp:UpdatePanel ID="udpCarrierInformation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblDatosTransportista" runat="server"></div>
    <asp:UpdatePanel ID="upCarrier3" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackSearchCarrier3 ID="searchCarrier3" runat="server" />
    <asp:HiddenField ID="hdnBLHouse" runat="server" />
    <asp:Button ID="btnSiguienteDI" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" />
    <table><tr id="EncabezadoRT" runat="server"><td></td></tr></table>
    <img id="btnRutaTransito" runat="server" alt="" />
    <asp:UpdatePanel ID="udpFinalReceiver" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtUbicacionFinal" runat="server" />
    <asp:Button ID="btnValUbicacionFinal" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionFinal_Click" />
    <input type="button" id="btnUbicacionFinal" value="<%$ Resources:SupplyTrack, FinalLocation %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsFinalReceiver %>" /> <asp:CheckBox ID="ckbSameLocation" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameLocation_CheckedChanged" />
    <asp:Label ID="lblErrorUbicacionFinal" runat="server" />
    <asp:UpdatePanel ID="udpGrdFinalReceiver" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblUbicacionFinal" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdUbicacionFinal" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundColumn DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" /><asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, ZipCode %>" /><asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn Visible="false" DataField="IdEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" /><asp:BoundColumn Visible="false" DataField="IdUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationId %>" /></Columns>
    </asp:DataGrid>
    <table><tr><td id="trPatentes" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPatents" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblPatentesExportacion" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportPatent %>" /> <asp:DropDownList ID="cmbPatentesExportacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPatentesExportacion_SelectedIndexChanged"><asp:ListItem Value="-1" /></asp:DropDownList>
    <div id="lblAduanasExportacion" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportCustoms %>" /> <asp:DropDownList ID="cmbAduanasExportacion" runat="server"><asp:ListItem Value="-1" /></asp:DropDownList>
    <div id="lblPatentesImportacion" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportPatent %>" /> <asp:DropDownList ID="cmbPatentesImportacion" runat="server"><asp:ListItem Value="-1" /></asp:DropDownList>
    <asp:UpdatePanel ID="udpBtnRuta" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnRuta" runat="server" />
    <asp:Button ID="btnRefreshRoute" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" />
    <asp:GridView ID="grdMissingDestinations" runat="server" AutoGenerateColumns="true" />
    <asp:UpdatePanel ID="udpGrdRuta" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblNumeroRuta" runat="server" />
    <input type="button" id="btnLogisticRouteViewer" value="<%$ Resources:SupplyTrack, LogisticRouteViewer %>" runat="server" />
    <div id="lblDatosRuta" runat="server"></div>
    <asp:UpdatePanel ID="udpMasterNumber" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblMasterNumber" runat="server"><tr><td></td></tr></table>
    <table><tr id="trDdlMasterNumber" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="ddlMasterNumber" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMasterNumber_SelectedIndexChanged" />
    <table><tr id="trSelectMasterBL" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMaster %>" /> <asp:CheckBoxList ID="chlBLMaster" runat="server" />
    <asp:UpdatePanel ID="udpRouteStatus" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblStatusRuta" runat="server" />
    <asp:UpdatePanel ID="udpBtnRouteStatus" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnStatusRuta" Text="<%$ Resources:SupplyTrack, RejectLogisticRoute %>" runat="server" />
    <asp:Button ID="btnSiguienteRT" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" />
    <table><tr id="EncabezadoPL" runat="server"><td></td></tr></table>
    <img id="btnPackingList" runat="server" alt="" />
    <asp:UpdatePanel ID="udpEquipments" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="trEquipos0" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="cmbEquipos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="cmbTipoPago" runat="server"><asp:ListItem Value="-1" /><asp:ListItem Value="C" /><asp:ListItem Value="P" /></asp:DropDownList>
    <table><tr id="trImportes" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentDeclaredAmount %>" /> <asp:TextBox ID="txtImporteDeclaradoEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentDeclaredAmountUSD %>" /> <asp:TextBox ID="txtImporteDeclaradoUSDEquipo" runat="server" />
    <table><tr id="trEquipos" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentTotalAmount %>" /> <asp:TextBox ID="txtTotalImporteEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cmbMonedas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentTotalAmountUSD %>" /> <asp:TextBox ID="txtTotalImporteUSDEquipo" runat="server" />
    <table><tr id="trTotal" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumeroEquipo" runat="server" />
    <asp:Label ID="lblNumeroSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtNumeroSerie" runat="server" />
    <table><tr id="trTiposCarga" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="cmbTiposCarga" runat="server" />
    <asp:Label ID="lblEntidadFederativa" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:TextBox ID="txtEntidadFederativa" runat="server" />
    <table><tr id="trTiposCarga2" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceType %>" /> <asp:DropDownList ID="cmbTiposServicios" runat="server" />
    <asp:Label ID="lblBultos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bulks %>" /> <asp:TextBox ID="txtBultos" runat="server" />
    <asp:RangeValidator ID="ranBultos" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtBultos" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <div id="lblDatosTabulador" runat="server"></div>
    <table><tr id="trPackingList" runat="server"><td></td></tr></table>
    <div id="lblPackingList" runat="server"></div>
    <asp:Button ID="btnNuevoEquipo" Text="<%$ Resources:SupplyTrack, NewEquipment %>" runat="server" OnClick="btnNuevoEquipo_Click" />
    <asp:Button ID="btnAgregarEquipo" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregarEquipo_Click" />
    <asp:Button ID="btnLinkToCargoRelease" Text="<%$ Resources:SupplyTrack, LinkToCargoRelease %>" runat="server" OnClick="btnLinkToCargoRelease_Click" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" />
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" />
    <input type="button" id="btnTabulador" value="<%$ Resources:SupplyTrack, AssignRateTable %>" runat="server" onclick="Tabulador();" />
    <input type="button" id="btnEliminarEquipo" value="<%$ Resources:SupplyTrack, DeleteEquipment %>" runat="server" />
    <asp:Label ID="lblMensajeEquipos" runat="server" />
    <table id="tblgrdEquipos" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdEquipos" runat="server" OnPreRender="grdEquipos_PreRender" OnSelectedIndexChanged="grdEquipos_SelectedIndexChanged" OnItemDataBound="grdEquipos_ItemDataBound"  AutoGenerateColumns="false">
        <Columns>
            <asp:ButtonColumn CommandName="Select" HeaderText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PackingListId %>" DataField="IdPackingList" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" DataField="IdEquipo" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" DataField="NumeroEquipo" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Equipment %>" DataField="Equipo" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DeclaredAmount %>" DataField="ImporteDeclarado" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DeclaredAmountUSD %>" DataField="ImporteDeclaradoUSD" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmount %>"><ItemTemplate> <asp:Label ID="lblTotalImporte" runat="server" Text='<%# Eval("TotalImporte") %>' /> <asp:HyperLink ID="hlkTotalImporte" runat="server" /> </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="Moneda" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmountUSD %>" DataField="TotalImporteUSD" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="IdMoneda" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, RateTable %>" DataField="IdTabulador" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate> <asp:HyperLink ID="hlkImporte" runat="server" /> </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmountUSD %>"><ItemTemplate> <asp:Label ID="lblImporteUSD" runat="server" Text='<%# Eval("TotalImporteUSD") %>' /> </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Freight %>" DataField="Flete" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TotalAmountUSD %>" DataField="TotalImporteUSD" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, PaymentType %>" DataField="TipoPago" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" DataField="NumeroSerie" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, State %>" DataField="EntidadFederativa" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Bulks %>" DataField="Bultos" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, PackingList %>"><ItemTemplate><asp:HyperLink ID="hlkEmpaques" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="TotalImporte" Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Quotation %>"><ItemTemplate><asp:HyperLink ID="hlkQuotation" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdTipoCarga" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ServiceType %>" DataField="IdTipoServicio" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnEliminarEquipos" Text="<%$ Resources:SupplyTrack, DeleteEquipment %>" runat="server" OnClick="btnEliminarEquipos_Click" />
    <table><tr id="trFacturas" runat="server"><td></td></tr></table>
    <asp:LinkButton ID="lnkLigarFactura" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" OnClick="lnkLigarFactura_Click" />
    <asp:DropDownList ID="cmbFacturas" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbFacturas_SelectedIndexChanged" />
    <table><tr id="trGridFacturas" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMensajesFactura" runat="server" />
    <asp:DataGrid ID="grdDetalleFactura" runat="server" OnItemDataBound="grdDetalleFactura_ItemDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdDetalleFactura" Visible="false" />
            <asp:BoundColumn DataField="Parte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, InvoiceUMC %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Release %>"><ItemTemplate> <a id="aRelease" runat="server" href="#"></a> <asp:Label ID="lblNoRelease" runat="server" Visible="false" /> </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="CantidadFacturada" HeaderText="<%$ Resources:SupplyTrack, Invoiced %>" />
            <asp:BoundColumn DataField="CantidadEmbarcada" HeaderText="<%$ Resources:SupplyTrack, Shipped %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><ItemTemplate><asp:LinkButton ID="lkbMaxMinEvent" runat="server" Text='<%# Eval("IdMaxMinEvent") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="CantidadPorEmbarcar" HeaderText="<%$ Resources:SupplyTrack, Pending %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate> <asp:TextBox ID="txtCantidadXPacking" runat="server" Text='<%# Eval("CantidadPorEmbarcar") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="IdUMP" Visible="false" />
            <asp:BoundColumn DataField="PesoUnitario" Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate> <asp:TextBox ID="txtFTotalPartida" runat="server" Text='<%# Eval("PrecioUnitario") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate> <asp:CheckBox ID="chkAsociar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdUMC" Visible="false" />
            <asp:BoundColumn DataField="CostoTotal" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn DataField="Empaques" HeaderText="<%$ Resources:SupplyTrack, Bulks %>" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
        </Columns>
    </asp:DataGrid>
    <table><tr id="trLigarFactura0" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="cmbUbicacionOrigen" runat="server" />
    <table><tr id="trLigarFactura" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryLocation %>" /> <asp:DropDownList ID="cmbUbicacionesEntrega" runat="server" />
    <asp:Button ID="btnLigarFactura" Text="<%$ Resources:SupplyTrack, LinkToEquipment %>" runat="server" OnClick="btnLigarFactura_Click" />
    <table><tr id="trLigarFacturaDestinationData" runat="server"><td></td></tr></table>
    <div id="lblUbicacionEntrega" runat="server"></div>
    <asp:Label ID="lblMensajePackingList" runat="server" />
    <asp:Label ID="lblMercanciaRecibida" runat="server" />
    <table id="tblgrdPackingList" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdPackingList" runat="server" OnDeleteCommand="grdPackingList_DeleteCommand" OnSelectedIndexChanged="grdPackingList_SelectedIndexChanged" OnItemDataBound="grdPackingList_ItemDataBound"  AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, ExceptionDetail %>"><ItemTemplate><uc:ManualException ID="btnExceptionDetail" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PackingListDetailId %>" DataField="IdDetallePackingList" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DeliverTo %>" DataField="EntregarEn" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" DataField="NumeroEquipo" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CargoRelease %>" DataField="CargoRelease" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Supplier %>" DataField="Proveedor" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Order %>" DataField="Orden" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Release %>"><ItemTemplate> <a id="aRelease" runat="server" href="#"></a> <asp:Label ID="lblNoRelease" runat="server" Visible="false" /> </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><ItemTemplate><asp:LinkButton ID="lkbMaxMinEvent" Text="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" DataField="NumeroFactura" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" DataField="NumeroParte" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Description %>" DataField="Descripcion" />
            <asp:HyperLinkColumn HeaderText="<%$ Resources:SupplyTrack, Image %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataField="Cantidad" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="UMC" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataField="Importe" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="Moneda" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" DataField="PesoNeto" />
            <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" DataField="NumeroFactura" />
            <asp:BoundColumn Visible="false" DataField="IdPartesXOrdenCompra" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Received %>" DataField="Recibida" />
            <asp:BoundColumn Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CriticalException %>"><ItemTemplate><asp:CheckBox ID="ckbException" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdDetalleFactura" />
        </Columns>
    </asp:DataGrid>
    <input type="button" id="btnEmpaques" value="<%$ Resources:SupplyTrack, Packagings %>" runat="server" />
    <asp:Button ID="btnEliminarPL" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminarPL_Click" />
    <asp:Button ID="btnSiguientePL" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" />
    <table><tr id="EncabezadoDE" runat="server"><td></td></tr></table>
    <img id="btnDatosEmbarque" runat="server" alt="" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="udpSurchargesData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblCargosExtra" runat="server"></div>
    <asp:Button ID="btnNuevoCargo" Text="<%$ Resources:SupplyTrack, NewCharge %>" runat="server" OnClick="btnNuevoCargo_Click" />
    <asp:Button ID="btnAddService" Text="<%$ Resources:SupplyTrack, AddService %>" runat="server" OnClientClick="window.open('../WEB/Forms/Pop_AddServiceBL.aspx?IdDocumentoTransporte=' + document.getElementById('txtIdDocumento').value + '&ctrlRefresh=btnRefresh', 'AddServiceBL'); return false;" />
    <asp:Button ID="btnAddServiceOrder" Text="<%$ Resources:SupplyTrack, AddServiceOrder %>" runat="server" OnClientClick="OpenOrdersServices(document.getElementById('txtIdDocumento').value); return false;" />
    <asp:UpdatePanel ID="udpShipmentDataGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSurcharges" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdServices" runat="server" OnEditCommand="grdServices_EditCommand" OnCancelCommand="grdServices_CancelCommand" OnUpdateCommand="grdServices_UpdateCommand" OnDeleteCommand="grdServices_DeleteCommand" OnItemDataBound="grdServices_ItemDataBound"  AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn ReadOnly="true" DataField="IdCargoExtraDocumento" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="ServiceType" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
            <asp:BoundColumn ReadOnly="true" DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
            <asp:BoundColumn ReadOnly="true" DataField="IdQuote" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="IdInvoiceNumber" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="IdMoneda" Visible="false" />
            <asp:EditCommandColumn EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
            <asp:BoundColumn ReadOnly="true" DataField="OriginalQuantity" HeaderText="<%$ Resources:SupplyTrack, Original %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><%# Eval("Quantity") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate><%# Eval("Monto") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtUnitaryPrice" runat="server" Text='<%# Eval("Monto") %>' /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn ReadOnly="true" DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:BoundColumn ReadOnly="true" DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn ReadOnly="true" DataField="IdPackingList" Visible="false" />
            <asp:ButtonColumn CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" />
            <asp:BoundColumn ReadOnly="true" Visible="false" />
            <asp:BoundColumn ReadOnly="true" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="Quantity" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="Total" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="MontoOriginal" Visible="false" />
            <asp:BoundColumn ReadOnly="true" DataField="OriginalQuantity" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <%-- the extra charges grid: the new charge's row (btnNuevoCargo_Click binds it in edit mode); the code reads its cells by
         position: 0 the charge, 6 the service, 7 the currency, 9 the payment type (F the freight's, Q the quote's), 13 a
         negative difference in red, 15 Edit/Update/Cancel, 16 Delete, 18 the annex, 19 the equipment, 20 the rate type;
         and by id ddlService, ddlAnexo, txtMontoCargo, ddlSurchargeType, cmbMoneda, ddlEquipment, lblTipoCargo, lblMontoCargo --%>
    <asp:DataGrid ID="grdCargosExtra" runat="server" Visible="false" OnPreRender="grdCargosExtra_PreRender" OnItemDataBound="grdCargosExtra_ItemDataBound" OnUpdateCommand="grdCargosExtra_UpdateCommand" OnEditCommand="grdCargosExtra_EditCommand" OnDeleteCommand="grdCargosExtra_DeleteCommand" OnCancelCommand="grdCargosExtra_CancelCommand" AutoGenerateColumns="false">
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
            <asp:BoundColumn DataField="Total" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:BoundColumn DataField="Fecha" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundColumn DataField="TotalDifference" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Difference %>" />
            <asp:BoundColumn DataField="EstimatedTotal" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, EstimatedTotal %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnEdit" runat="server" CommandName="Edit" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" runat="server" CommandName="Update" ValidationGroup="CargoExtra" Text="<%$ Resources:SupplyTrack, Update %>" /> <asp:Button ID="btnCancel" runat="server" CommandName="Cancel" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Cancel %>" /><asp:Button ID="btnEdit" runat="server" Visible="false" /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Delete %>" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Delete %>" /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="MontoOriginal" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="IdAnexo" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="IdPackingList" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="Tipo" ReadOnly="true" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="udpInsurances" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnAddInsurance" value="<%$ Resources:SupplyTrack, AddInsurance %>" runat="server" onclick="AddInsurance()" />
    <asp:Button ID="btnRefreshInsurances" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
    <table id="tblInsurances" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdInsurances" runat="server" AutoGenerateColumns="false" DataKeyNames="IdInsuranceXBillLading"><Columns><asp:BoundField Visible="false" DataField="IdInsurance" HeaderText="<%$ Resources:SupplyTrack, Insurance %>" /><asp:BoundField DataField="InsuranceNumber" HeaderText="<%$ Resources:SupplyTrack, Insurance %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InsuranceType %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", (string)Eval("InsuranceType") == "O" ? "ByOperation" : "ByMaterialsInvoice") %></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><a href="#" onclick="DeleteInsurance(<%# Eval("IdInsuranceXBillLading") %>); return false;"><%# GetGlobalResourceObject("SupplyTrack", "Delete") %></a></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentData %>" /> <asp:TextBox ID="txtDatosEmbarque" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="cheActivo" runat="server" Checked="true" />
    <asp:UpdatePanel ID="udpShipmentDataTotals" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalPrepaid %>" /> <asp:TextBox ID="txtTotalPrepaid" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalCollect %>" /> <asp:TextBox ID="txtTotalCollect" runat="server" />
    <asp:Label ID="lblMoneda" runat="server" />
    <table><tr id="tblMostrarOcultarTodo" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpButtons2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnCloseSend" Text="<%$ Resources:SupplyTrack, CloseSendNotification %>" runat="server" OnClick="btnCloseSend_Click" />
    <asp:Button ID="btnRecepción" Text="<%$ Resources:SupplyTrack, Reception %>" runat="server" OnClick="btnRecepción_Click" />
    <input type="button" id="btnRegresarAFactura" value="<%$ Resources:SupplyTrack, BackToInvoice %>" runat="server" />
    <input type="button" id="btnCartaInstrucciones" value="<%$ Resources:SupplyTrack, InstructionLetter %>" runat="server" Visible="false" />
    <asp:Button ID="ButtonCancelBL" Text="<%$ Resources:SupplyTrack, CancelBL %>" runat="server" />
    <asp:Button ID="btnEEI" Text="EEI" runat="server" />
    <asp:Button ID="btnIssues" Text="<%$ Resources:SupplyTrack, Issues %>" runat="server" OnClick="btnIssues_Click" />
    <asp:UpdatePanel ID="udpValidationSummary" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valError2" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <dramwind:Dialog ID="dlgMissingDestinationRoutes" runat="server" />
    <dramwind:Dialog ID="dlgForumCreate" runat="server" />
    <asp:UpdatePanel ID="updCriticalForumCreate" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" />
    <asp:UpdatePanel ID="UpdForumCreate" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForumCreate %>" /> <asp:CheckBox ID="chkForumCreate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnAddForums" Text="<%$ Resources:SupplyTrack, AddForums %>" runat="server" />
    <asp:Label ID="lblMessageCritical" runat="server" />
<script type="text/javascript">
function PackIssues(idProvider) { stOpenWindow('../WEB/Forms/Pag_PackIssues.aspx?IdProvider=' + idProvider, 900, 600); }
// Assign rate table (btnTabulador), as PackingList's Tabulador(): ConsultarTabuladores lists the route's rate tables for the
// equipment selected; the one picked comes back by SurchargesUpdate as btnUpdate's postback, whose argument btnUpdate_Click
// reads (rate table, equipment, call, packing list)
function Tabulador() {
    if (document.getElementById('lblDatosRuta').innerText == '') { alert('<%= LocRM.GetString("NoSeRegistroRuta") %>'); return; }
    if (document.getElementById('txtIdPackingList').value == '') { alert('<%= LocRM.GetString("SEleccionaEquipo_") %>'); return; }
    window.open('ConsultarTabuladores.aspx?IdEquipo=' + document.getElementById('cmbEquipos').value + '&IdRuta=' + document.getElementById('txtIdRuta').value
        + '&IdTipoCarga=' + document.getElementById('cmbTiposCarga').value + '&IdServicio=' + document.getElementById('cmbTiposServicios').value
        + '&IdProveedorTransporte=' + document.getElementById('cmbProveedoresTransporte').value + '&IdPackingList=' + document.getElementById('txtIdPackingList').value
        + '&CtlRetorno=txtIdTabuladorNuevo&ctrlUpdate=btnUpdate', null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');
}
function SurchargesUpdate(control, argument) { __doPostBack(control, argument); }
</script>
</form>
<script type="text/javascript">
// Add insurance: Pop_SearchInsurance hands the insurance picked back as opener.__doPostBack(controlClientId, IdInsurance); with
// btnAddInsurance as that control the pick goes to the page method AddInsuranceToBillLading (the insurance and this BL), and
// btnRefreshInsurances (btnRefresh_Click, LoadInsurances) lists the BL's insurances again
// an insurance's Delete (grdInsurances) removes its link to this BL by the page method DeleteInsuranceToBillLading
function DeleteInsurance(id) {
    PageMethods.DeleteInsuranceToBillLading(id, function (deleted) { if (deleted) stDoPostBack('btnRefreshInsurances', ''); else alert('<%= GetGlobalResourceObject("SupplyTrack", "UnexpectedError") %>'); },
        function () { alert('<%= GetGlobalResourceObject("SupplyTrack", "UnexpectedError") %>'); });
}
function AddInsurance() { stOpenWindow('../WEB/Forms/Pop_SearchInsurance.aspx?controlClientId=btnAddInsurance', 670, 550); }
var stDoPostBack = __doPostBack;
__doPostBack = function (target, argument) {
    if (target != 'btnAddInsurance') return stDoPostBack(target, argument);
    PageMethods.AddInsuranceToBillLading(parseInt(argument, 10), parseInt(document.getElementById('txtIdDocumento').value, 10),
        function (added) { if (added) stDoPostBack('btnRefreshInsurances', ''); else alert('<%= GetGlobalResourceObject("SupplyTrack", "UnexpectedError") %>'); },
        function () { alert('<%= GetGlobalResourceObject("SupplyTrack", "UnexpectedError") %>'); });
};
</script>
</body>
</html>
