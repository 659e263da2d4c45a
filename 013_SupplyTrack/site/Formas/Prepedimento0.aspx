<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Prepedimento" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRemesas" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRemesas.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackURLDocument" Src="~/WEB/UserControls/SupplyTrackURLDocument.ascx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- Prepedimento0: the pedimento form (class Prepedimento: IdPrepedimento) at the path ConsultarCI's links to an advance's pedimento
     open; a copy of Prepedimento.aspx. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="lnkNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="lnkNuevo_Click" />
    <asp:Button ID="lnkConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="lnkConsultar_Click" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnCreateSCM" Text="<%$ Resources:SupplyTrack, CreateSCMInvoice %>" runat="server" OnClick="btnCreateSCM_Click" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" OnClientClick="window.open('../WEB/Forms/Pag_EventManagement.aspx?MasterType=pop&IdPrepediment=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" OnClientClick="var p = Prepedimento.pnlSCMInvoice; p.style.display = p.style.display == 'none' ? '' : 'none'; return false;" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" TargetControlID="btnSCMInvoice" />
    <asp:Panel ID="pnlSCMInvoice" runat="server" style="display: none">
    <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
    </asp:GridView>
    </asp:Panel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <uc:ManualException ID="exception" runat="server" />
    <table><tr id="trMsgeErrorGLOSA" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMsgErrorFromGLOSA" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:UpdatePanel ID="UdpCustError" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:PlaceHolder ID="placeError" runat="server" />
    <asp:Label ID="LabelMessage" runat="server" />
    <asp:Repeater ID="errorMessages" runat="server" />
    <asp:UpdatePanel ID="UpdatetxtReferencia" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtReferencia" runat="server" />
    <asp:RegularExpressionValidator ID="revReferencia" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtReferencia" ValidationExpression=".*" ValidationGroup="Encabezado" />
    <table id="tblDatosAutorizacion" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblEstatus" runat="server" />
    <asp:UpdatePanel ID="UpdatePaneLink" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="lnkAutorizadoONo" value="<%$ Resources:SupplyTrack, NotAuthorized %>" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" onclick="window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=GALDARIO&Id=' + Prepedimento.txtIdPrepedimento.value, null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" />
    <asp:Label ID="lblDatosAutorizacion" runat="server" />
    <table id="tblDatosRectificacion" runat="server"><tr><td></td></tr></table>
    <asp:HyperLink ID="lnkRectificadoPor" runat="server" />
    <asp:HyperLink ID="lnkPedimentoActual" runat="server" />
    <asp:CheckBox ID="chkMultiLocation" runat="server" />
    <input type="button" id="btnViewAttachedDocs" value="<%$ Resources:SupplyTrack, ViewAttachedDocs %>" runat="server" />
    <asp:Label ID="lblConsolidado" runat="server" />
    <input type="button" id="btnViewViewDocumentaryAuditReport" value="<%$ Resources:SupplyTrack, ViewDocumentaryAuditReport %>" runat="server" />
    <input type="button" id="btnOpenViewResponseValidator" value="<%$ Resources:SupplyTrack, ViewValidatorResponse %>" runat="server" />
    <asp:UpdatePanel ID="updImportadorExportador" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <div id="lblImportadorExportador" runat="server"></div>
    <input type="hidden" id="txtDesplegarDatosImportadorExportador" runat="server" />
    <asp:Label ID="lblEntidadOperacion" runat="server" />
    <input type="text" id="txtNumImpoExpo" runat="server" />
    <asp:Button ID="btnValImpoExpo" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValImpoExpo_Click" />
    <input type="button" id="btnImporExpor" value="<%$ Resources:SupplyTrack, ImporterExporter %>" runat="server" />
    <input type="hidden" id="txtIdImpoExpo" runat="server" />
    <asp:Button ID="btnEditarEntidadOperacion" Text="<%$ Resources:SupplyTrack, EditOperationEntity %>" runat="server" OnClick="btnEditEntidadOperacion_Click" />
    <asp:HiddenField ID="hdfTipo" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionRazonSocial" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionNumeroEntidad" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionRFC" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionStreet" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionExtNumber" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionIntNumber" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionNeighborhood" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionTelefono" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionContacto" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionEmail" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionIdPais" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionIdEstado" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionEstado" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionIdCiudad" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionCiudad" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionCurp" runat="server" />
    <asp:HiddenField ID="hdfEntidadOperacionCodigoPostal" runat="server" />
    <asp:Label ID="lblUbicacionPedimento" runat="server" />
    <asp:DropDownList ID="cmbUbicacionPedimento" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbUbicacionPedimento_SelectedIndexChanged" />
    <asp:Button ID="btnEditarUbicacionPedimento" Text="<%$ Resources:SupplyTrack, EditPedimentoLocation %>" runat="server" OnClick="btnEditUbicacionPedimento_Click" />
    <asp:HiddenField ID="hdfUbicacionPedimentoNumeroUbicacion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoTipoUbicacion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoDescripcion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoDireccion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoCP" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoIdPais" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoIdEstado" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoEstado" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoIdCiudad" runat="server" />
    <asp:HiddenField ID="hdfUbicacionPedimentoCiudad" runat="server" />
    <asp:CompareValidator ID="cmpUbicacionPedimento" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbUbicacionPedimento" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <div id="lblDatosImpoExpo" runat="server"></div>
    <div id="lstUbicacionPedimento" runat="server"></div>
    <input type="text" id="txtNumUbicacionMerc" runat="server" />
    <asp:HiddenField ID="hdnNumUbicacionMerc" runat="server" />
    <asp:Button ID="btnEditarUbicacionMercancia" Text="<%$ Resources:SupplyTrack, EditMerchandiseLocation %>" runat="server" OnClick="btnEditUbicacionMercancia_Click" />
    <asp:Button ID="btnValUbicacionMerc" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionMerc_Click" ValidationGroup="GoodsLocation" />
    <input type="hidden" id="txtIdUbicacionMerc" runat="server" />
    <asp:Button ID="btnhidenvalidation" runat="server" OnClick="validateautocomplete_Click" style="display: none" />
    <asp:RequiredFieldValidator ID="reqTxtNumUbicacionMerc" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumUbicacionMerc" ValidationGroup="GoodsLocation" />
    <asp:HiddenField ID="hdfUbicacionMercanciaNumeroUbicacion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaTipoUbicacion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaDescripcion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaDireccion" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaCP" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaIdPais" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaIdEstado" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaEstado" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaIdCiudad" runat="server" />
    <asp:HiddenField ID="hdfUbicacionMercanciaCiudad" runat="server" />
    <input type="text" id="txtNumEntidadDespacho" runat="server" />
    <asp:Button ID="hdnBtnDespacho" runat="server" OnClick="validateautocompleteDespacho_Click" style="display: none" />
    <asp:HiddenField ID="hdnnumDespacho" runat="server" />
    <asp:Button ID="btnValEntidadDespacho" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValEntidadDespacho_Click" />
    <input type="hidden" id="txtIdEntidadDespacho" runat="server" />
    <asp:Button ID="btnEditarEntidadDespacho" Text="<%$ Resources:SupplyTrack, EditClearanceEntity %>" runat="server" OnClick="btnEditEntidadDespacho_Click" />
    <asp:HiddenField ID="hdfEntidadDespachoRazonSocial" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoNumeroEntidad" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoRFC" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoDireccion" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoTelefono" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoContacto" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoEmail" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoIdPais" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoIdEstado" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoEstado" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoIdCiudad" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoCiudad" runat="server" />
    <asp:HiddenField ID="hdfEntidadDespachoCodigoPostal" runat="server" />
    <div id="lblDatosUbicacion" runat="server"></div>
    <div id="lblDatosEntidadDespacho" runat="server"></div>
    <asp:Label ID="lblRFCFacturacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BillingRFC %>" /> <asp:DropDownList ID="ddlRFCFacturacion" runat="server" />
    <asp:CompareValidator ID="cvRFCFacturacion" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRFCFacturacion" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <div id="Div4" runat="server"></div>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanelCode" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custErrorPanelCode" runat="server" />
    <input type="hidden" id="txtDesplegarDatosEncabezado" runat="server" />
    <asp:HiddenField ID="hdDestino" runat="server" />
    <asp:HiddenField ID="hdTransporteEntrada" runat="server" />
    <asp:HiddenField ID="hdTransporteArribo" runat="server" />
    <asp:HiddenField ID="hdTransporteSalida" runat="server" />
    <asp:HiddenField ID="hdAduanaES" runat="server" />
    <asp:HiddenField ID="hdnCopyContainer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsOffices %>" /> <asp:DropDownList ID="cmbAduanas" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbAduanas_SelectedIndexChanged" />
    <input type="button" id="btnAduanaDespacho" value="<%$ Resources:SupplyTrack, AduanaDespacho %>" runat="server" />
    <asp:CompareValidator ID="compAduana" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbAduanas" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patents %>" /> <asp:DropDownList ID="cmbPatentes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPatentes_SelectedIndexChanged" />
    <input type="button" id="btnPatente" value="<%$ Resources:SupplyTrack, Patente %>" runat="server" />
    <asp:Button ID="btnEditarAgente" Text="<%$ Resources:SupplyTrack, EditCustomsBroker %>" runat="server" OnClick="btnEditAgente_Click" />
    <asp:HiddenField ID="hdfAgenteNombre" runat="server" />
    <asp:HiddenField ID="hdfAgenteRFC" runat="server" />
    <asp:HiddenField ID="hdfAgenteCurp" runat="server" />
    <asp:CompareValidator ID="compPatente" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbPatentes" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <div id="lblNumero" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumero" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumero" ValidationGroup="Encabezado" />
    <asp:RegularExpressionValidator ID="regNumeroPedimento" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtNumeroShipmentTrafico" ValidationExpression=".*" ValidationGroup="Encabezado" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoKeys %>" /> <st:RebindableDropDownList ID="cmbClavesPedimentos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbClavesPedimentos_SelectedIndexChanged" />
    <asp:CompareValidator ID="compClave" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtEditCommercialValue" Operator="DataTypeCheck" Type="Double" ValidationGroup="Encabezado" />
    <asp:Label ID="lblRecintoFiscalizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BondedWarehouse %>" /> <asp:DropDownList ID="ddlRecintoFiscalizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <asp:TextBox ID="txtDestino" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinyMerchandise %>" /> <asp:DropDownList ID="ddlComDestino" runat="server" />
    <input type="button" id="btnDestinoA" value="<%$ Resources:SupplyTrack, Destination %>" runat="server" />
    <asp:CompareValidator ID="compddlComDestino" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlComDestino" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <asp:Label ID="lblExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtTipoCambio" runat="server" />
    <asp:RequiredFieldValidator ID="reqTipoCambio" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtTipoCambio" ValidationGroup="Encabezado" />
    <asp:CompareValidator ID="compTxtTipoCambio" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtTipoCambio" Operator="DataTypeCheck" Type="Double" ValidationGroup="Encabezado" />
    <asp:Label ID="lblPesoBruto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GrossWeight %>" /> <asp:TextBox ID="txtPesoBrutoTxt" runat="server" />
    <asp:Label ID="lblRegimen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimes %>" /> <asp:DropDownList ID="cmbRegimenes" runat="server" />
    <input type="button" id="btnRegimen" value="<%$ Resources:SupplyTrack, Regimen %>" runat="server" />
    <asp:Label ID="lblBulks" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bulks %>" /> <asp:TextBox ID="txtBulksTxt" runat="server" />
    <asp:Label ID="lblAduanas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryExitCustoms %>" /> <asp:TextBox ID="txtAduanaES" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryExitCustomsKeys %>" /> <asp:DropDownList ID="cmbClavesAduanaES" runat="server" />
    <input type="button" id="btnAduanaES" value="<%$ Resources:SupplyTrack, EntryExitCustoms %>" runat="server" />
    <asp:Label ID="lblIncrementables" runat="server" />
    <asp:Label ID="lblValoresSAAI" runat="server" />
    <input type="button" id="btnFacturasXPrepedimento" value="<%$ Resources:SupplyTrack, Invoices %>" runat="server" />
    <asp:Label ID="lblEntradaSalida" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InboundTransport %>" /> <asp:TextBox ID="txtTransporteEntrada" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryMeansOfTransport %>" /> <asp:DropDownList ID="cmbClavesTransporteEntrada" runat="server" />
    <asp:Button ID="btnEntradaSalida" Text="<%$ Resources:SupplyTrack, InboundOutbound %>" runat="server" OnClick="btnEntradaSalida_Click" />
    <input type="button" id="btnGuias" value="<%$ Resources:SupplyTrack, Guides %>" runat="server" />
    <asp:Label ID="lblFechas" runat="server" />
    <div id="lblSeguros" runat="server"></div>
    <asp:Label ID="lblSegurosTxt" runat="server" />
    <div id="lblValorDolar" runat="server"></div>
    <asp:UpdatePanel ID="updValorDolar" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblValorDolarTxt" runat="server" />
    <asp:TextBox ID="txtTransporteArribo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ArrivalMeansOfTransport %>" /> <asp:DropDownList ID="cmbClavesTransporteArribo" runat="server" />
    <asp:Button ID="btnArribo" Text="<%$ Resources:SupplyTrack, Arrival %>" runat="server" OnClick="btnArribo_Click" />
    <asp:CompareValidator ID="compClaTransArribo" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbClavesTransporteArribo" Operator="DataTypeCheck" Type="String" ValidationGroup="Encabezado" />
    <asp:Label ID="lblEntrada" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateEntry %>" /> <asp:TextBox ID="txtFechaEntrada" runat="server" />
    <dramcale:Calendar ID="calFechaEntrada" runat="server" DatePickerMode="true" TextBoxId="txtFechaEntrada" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFechaEntrada" runat="server" TargetControlID="txtFechaEntrada" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFechaEntrada" runat="server" ControlExtender="meeFechaEntrada" ControlToValidate="txtFechaEntrada" ValidationGroup="Encabezado" />
    <div id="lblFletes" runat="server"></div>
    <asp:Label ID="lblFletesTxt" runat="server" />
    <div id="lblValorComercial" runat="server"></div>
    <asp:UpdatePanel ID="updValorComercial" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblValorComercialTxt" runat="server" />
    <asp:HiddenField ID="lblValorComercialhidden" runat="server" />
    <asp:Label ID="lblSalida" runat="server" />
    <asp:TextBox ID="txtTransporteSalida" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExitMeansOfTransport %>" /> <asp:DropDownList ID="cmbClavesTransporteSalida" runat="server" />
    <asp:Button ID="btnSalida" Text="<%$ Resources:SupplyTrack, Outbound %>" runat="server" OnClick="btnSalida_Click" />
    <asp:Label ID="lblFPago" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FechaPago %>" /> <asp:TextBox ID="txtFechaPago" runat="server" />
    <dramcale:Calendar ID="CalendarFecSalidaIni" runat="server" DatePickerMode="true" TextBoxId="txtFechaPago" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaPago" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFechaPago" ValidationGroup="Encabezado" />
    <asp:RequiredFieldValidator ID="rfvFechaPago" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaPago" ValidationGroup="Encabezado" />
    <asp:CompareValidator ID="compFechaPago" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaPago" Operator="DataTypeCheck" Type="Date" ValidationGroup="Encabezado" />
    <div id="lblEmbalajes" runat="server"></div>
    <asp:Label ID="lblEmbalajesTxt" runat="server" />
    <div id="lblIncrementablesM3_" runat="server"></div>
    <asp:Label ID="lblIncrementablesM3_Txt" runat="server" />
    <asp:Label ID="lblExpiration" runat="server" />
    <asp:Label ID="lblFechaVencimientoTxt" runat="server" />
    <asp:Label ID="lblTemporalidad" runat="server" />
    <div id="lblOtrosIncrementables" runat="server"></div>
    <asp:Label ID="lblOtrosIncrementablesTxt" runat="server" />
    <div id="lblValorAduana" runat="server"></div>
    <asp:UpdatePanel ID="updValorAduana" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblValorAduanaTxt" runat="server" />
    <div id="lblDateOriginal" runat="server"></div>
    <table id="tblDateOrignal" runat="server"><tr><td></td></tr></table>
    <asp:TextBox ID="txtDateOriginal" runat="server" />
    <dramcale:Calendar ID="cldDateOriginal" runat="server" DatePickerMode="true" TextBoxId="txtDateOriginal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskDateOriginal" runat="server" TargetControlID="txtDateOriginal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="validatorDateOriginal" runat="server" ControlExtender="mskDateOriginal" ControlToValidate="txtDateOriginal" ValidationGroup="Encabezado" />
    <asp:Label ID="lblValorSeguros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceValue %>" /> <asp:TextBox ID="txtValorSegurosValue" runat="server" />
    <asp:LinkButton ID="lnkEditHeaderValues" Text="<%$ Resources:SupplyTrack, EditHeaderValues %>" runat="server" OnClientClick="dlgEditHeaderValues.Open(); return false;" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:Label ID="lblFechaPagoPedimentoOriginal" runat="server" />
    <table id="tbFechaPagoPedimentoOriginal" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginalPedimentoPaymentDate %>" /> <asp:TextBox ID="txtFechaPagoPedimentoOriginal" runat="server" />
    <dramcale:Calendar ID="cldFechaPagoPedimentoOriginal" runat="server" DatePickerMode="true" TextBoxId="txtFechaPagoPedimentoOriginal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskFechaPagoPedimentoOriginal" runat="server" TargetControlID="txtFechaPagoPedimentoOriginal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="validatorFechaPagoPedimentoOriginal" runat="server" ControlExtender="mskFechaPagoPedimentoOriginal" ControlToValidate="txtFechaPagoPedimentoOriginal" ValidationGroup="Encabezado" />
    <asp:RequiredFieldValidator ID="rfvFechaPagoPedimentoOriginal" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaPagoPedimentoOriginal" ValidationGroup="Rectificacion" />
    <div id="lblAuditoria" runat="server"></div>
    <div id="hrBarra" runat="server"></div>
    <div id="lblDateExtraction" runat="server"></div>
    <table id="tblDateExtraction" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExtractionDate %>" /> <asp:TextBox ID="txtDateExtraction" runat="server" />
    <dramcale:Calendar ID="CalendarExtraction" runat="server" DatePickerMode="true" TextBoxId="txtDateExtraction" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtDateExtraction" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtDateExtraction" ValidationGroup="Encabezado" />
    <div id="lblTotalesIncrementables" runat="server"></div>
    <asp:Label ID="lblIncrementablesM3Txt" runat="server" />
    <div id="lblTotalesIncrementablesML" runat="server"></div>
    <asp:Label ID="lblIncrementablesSTTxt" runat="server" />
    <input type="button" id="btnIncrementables" value="<%$ Resources:SupplyTrack, Incrementables %>" runat="server" />
    <table><tr id="DecrementalsSection" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTotalDecrementablesM3Value" runat="server" />
    <asp:Label ID="lblTotalDecrementablesMLValue" runat="server" />
    <input type="button" id="btnDecrementables" value="Decrementables" runat="server" />
    <div id="lblFactorIncM3_lbl" runat="server"></div>
    <asp:Label ID="lblFactorIncM3" runat="server" />
    <div id="lblFactorIncML" runat="server"></div>
    <asp:Label ID="lblFactorIncST" runat="server" />
    <asp:HiddenField ID="hdCreatedBy" runat="server" />
    <asp:Button ID="btnTrackingNumber" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" runat="server" CausesValidation="false" OnClick="btnTrackingNumber_Click" />
    <table><tr id="trNumeroAcuse" runat="server"><td></td></tr></table>
    <asp:TextBox ID="txtNumAcuseValor" runat="server" />
    <asp:RequiredFieldValidator ID="reqTxtNumAcuseValor" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumAcuseValor" Enabled="false" ValidationGroup="Encabezado" />
    <table><tr id="trElectronicAcknowledgePedComplete" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ElectronicAcknowledgePedComplete %>" /> <asp:TextBox ID="tbxElectronicAcknowledgePedComplete" runat="server" />
    <div id="lblMarcBult" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MarcasBultos %>" /></div>
    <asp:TextBox ID="txtMarcBult" runat="server" />
    <asp:Label ID="lblPartnerPedimentoNumber" runat="server" />
    <asp:TextBox ID="txtPartnerPedimentoNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="cheActivo" runat="server" />
    <input type="button" id="btnHeaderIdentifiers" value="<%$ Resources:SupplyTrack, HeaderIdentifiers %>" runat="server" />
    <input type="button" id="btnContribucionesEncabezado" value="<%$ Resources:SupplyTrack, HeaderContributions %>" runat="server" />
    <table id="Table7" runat="server"><tr><td></td></tr></table>
    <div id="divComentarios" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservaciones" runat="server" />
    <input type="hidden" id="txtDesplegarComentarios" runat="server" />
    <div id="div7" runat="server"></div>
    <asp:Button ID="btnAplicarEncabezado" Text="<%$ Resources:SupplyTrack, ApplyHeader %>" runat="server" OnClick="btnAplicarEncabezado_Click" ValidationGroup="Encabezado" />
    <table id="Table4" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarContribuciones" runat="server" />
    <table id="tblGrdTasasContribuciones" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTasasContribuciones" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundColumn DataField="IdPartida" Visible="false" /><asp:BoundColumn DataField="Contribucion" HeaderText="<%$ Resources:SupplyTrack, Contribution %>" /><asp:BoundColumn DataField="TipoTasa" HeaderText="<%$ Resources:SupplyTrack, TaxRateType %>" /><asp:BoundColumn DataField="Tasa" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>" /><asp:BoundColumn DataField="FormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" /><asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" /></Columns></asp:DataGrid>
    <table id="tblGrdTotalesContribuciones" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTotalesContribuciones" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundColumn DataField="Contribucion" HeaderText="<%$ Resources:SupplyTrack, Contribution %>" /><asp:BoundColumn DataField="FormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" /><asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" /></Columns></asp:DataGrid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ElectronicPayment %>" /> <asp:CheckBox ID="chkElectronicPayment" runat="server" />
    <asp:Label ID="lblUseElectronicPayment" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnCalcularContribuciones" value="<%$ Resources:SupplyTrack, CalculateContributions %>" runat="server" OnServerClick="btnCalcularContribuciones_Click" CausesValidation="false" />
    <table id="Table6" runat="server"><tr><td></td></tr></table>
    <img id="btnRectificacion" runat="server" alt="" />
    <input type="hidden" id="txtDesplegarRectificacion" runat="server" />
    <input type="button" id="btnViewTaxesDifferences" value="<%$ Resources:SupplyTrack, ViewTaxesDifferences %>" runat="server" />
    <table id="tblGrdHistorialRectification" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdHistorialRectificacion" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:HyperLinkColumn DataTextField="Pedimento1" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" DataNavigateUrlField="IdPedimento1" DataNavigateUrlFormatString="Prepedimento.aspx?IdPrepedimento={0}" />
        <asp:BoundColumn DataField="ClavePedimento1" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
        <asp:HyperLinkColumn DataTextField="Pedimento2" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" DataNavigateUrlField="IdPedimento2" DataNavigateUrlFormatString="Prepedimento.aspx?IdPrepedimento={0}" />
        <asp:BoundColumn DataField="FechaPago2" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
        <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cmbClavesPedimentosRectificado" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="IdPedimento1" Visible="false" />
        <asp:BoundColumn DataField="IdPedimento2" Visible="false" />
      </Columns>
    </asp:DataGrid>
    <table id="tblGrdDiferencias" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDiferencias" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" /><asp:BoundColumn DataField="FormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" /><asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" /></Columns></asp:DataGrid>
    <table><tr id="trMotivoRectificacion" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RectificationReason %>" /> <asp:TextBox ID="txtMotivoRectificacion" runat="server" />
    <asp:Button ID="btnAplicarRectificacion" Text="<%$ Resources:SupplyTrack, ApplyRectification %>" runat="server" OnClick="btnAplicarRectificacion_Click" ValidationGroup="Rectificacion" />
    <table id="tblDescargos" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtDesplegarDescargos" runat="server" />
    <asp:Label ID="txtsinDescargos" runat="server" />
    <table id="tblDescargosInfo" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDescargos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:Image ID="btnSearchPedimentoDescargos" runat="server" ImageUrl="~/WEB/Images/view_details.png" AlternateText="Pedimento" /><asp:Image ID="imgWarningDescargos" runat="server" ImageUrl="~/WEB/Images/icons/Warning.PNG" AlternateText="!" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="AnioPedimentoOriginal" HeaderText="<%$ Resources:SupplyTrack, Year %>" />
            <asp:BoundColumn DataField="NumeroAduanaOriginal" HeaderText="<%$ Resources:SupplyTrack, Aduana %>" />
            <asp:BoundColumn DataField="NumeroPatenteOriginal" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
            <asp:BoundColumn DataField="NumeroPedimentoOriginal" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
            <asp:BoundColumn DataField="NumeroFraccionOriginal" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:BoundColumn DataField="CantidadDescargada" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundColumn DataField="NombreUnidadMedidaOriginal" HeaderText="<%$ Resources:SupplyTrack, Unit %>" />
        </Columns>
    </asp:DataGrid>
    <input type="button" id="btnAddRecord512" value="<%$ Resources:SupplyTrack, AddRecord512 %>" runat="server" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="updPartidasResumen" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="hidden" id="txtDesplegarPartidas" runat="server" />
    <table id="Table9" runat="server"><tr><td></td></tr></table>
    <div id="lblNumeroTrafico" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtNumeroShipmentTrafico" runat="server" />
    <input type="text" id="txtNumeroTrafico" runat="server" />
    <asp:Button ID="btnAddShipmentTrafico" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAddShipmentTrafico_Click" />
    <asp:Button ID="btnValNumeroTrafico" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValNumeroTrafico_Click" />
    <input type="button" id="btnNumeroTrafico" value="<%$ Resources:SupplyTrack, NumeroTrafico %>" runat="server" />
    <input type="hidden" id="txtIdRecepcion" runat="server" />
    <input type="hidden" id="txtIdNumeroTrafico" runat="server" />
    <asp:HiddenField ID="hdnIdPrepedimento" runat="server" />
    <div id="lblFacturas" runat="server"></div>
    <input type="text" id="txtNumeroFactura" runat="server" />
    <asp:Button ID="btnValFactura" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValFactura_Click" />
    <input type="button" id="btnFactura" value="<%$ Resources:SupplyTrack, Bill %>" runat="server" />
    <input type="hidden" id="txtIdFactura" runat="server" />
    <div id="lblNumeroEmbarque" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentNumber %>" /> <asp:TextBox ID="txtNumeroEmbarque" runat="server" />
    <asp:Button ID="btnAddEmbarque" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAddEmbarque_Click" />
    <asp:HiddenField ID="hdnIdEmbarque" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdParteMetodoVal" runat="server" />
    <asp:UpdatePanel ID="upDetails" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblGrdDetalleTrafico" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDetalleTrafico" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundColumn DataField="Trafico" HeaderText="<%$ Resources:SupplyTrack, Trafico %>" />
        <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoiceTrafico" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdFacturaTrafico" runat="server" Visible="false" Text='<%# Eval("IdFactura") %>' /><asp:Label ID="lbleDocumentTrafico" runat="server" Visible="false" Text='<%# Eval("EDocument") %>' /><asp:Label ID="lblShowEDocumentTrafico" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Shipment %>"><ItemTemplate><asp:LinkButton ID="lkbShipmentTrafico" runat="server" Text='<%# Eval("IdPartialShipment") %>' /><asp:Label ID="lblIdShipmentTrafico" runat="server" Visible="false" Text='<%# Eval("IdPartialShipment") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:HyperLinkColumn DataTextField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><ItemTemplate><asp:TextBox ID="txtFraccion" runat="server" Text='<%# Eval("Fraccion") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, InvoiceDetailId %>" DataField="IdDetalleFactura" />
        <asp:HyperLinkColumn DataTextField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>"><ItemTemplate><asp:TextBox ID="txtCantidadUMC" runat="server" Text='<%# Eval("CantidadUMC") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtCantidadUMCPedimento" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UMC %>"><ItemTemplate><asp:DropDownList ID="cmbUMCPredimento" runat="server" DataSource='<%# ConsultarUnidadesMedida() %>' DataValueField="IdCatalogo" DataTextField="Nombre" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>"><ItemTemplate><asp:TextBox ID="txtCantidadUMT" runat="server" Text='<%# Eval("CantidadUMT") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><HeaderTemplate><asp:DropDownList ID="ddlUMTAll" runat="server" Enabled="false" DataSource='<%# ConsultarUnidadesMedida() %>' DataValueField="IdCatalogo" DataTextField="Nombre" /></HeaderTemplate><ItemTemplate><asp:DropDownList ID="cmbUnidadesMedida" runat="server" DataSource='<%# ConsultarUnidadesMedida() %>' DataValueField="IdCatalogo" DataTextField="Nombre" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Country %>"><ItemTemplate><asp:DropDownList ID="cmbPaises" runat="server" DataSource='<%# ConsultarPaises() %>' DataValueField="IdCatalogo" DataTextField="StringVar2" /></ItemTemplate></asp:TemplateColumn>
        <asp:HyperLinkColumn DataTextField="CertificadoOrigen" HeaderText="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TaxRate %>"><ItemTemplate><asp:Label ID="lblIGI_IGE" runat="server" /><input type="radio" id="radIGI_IGE" runat="server" name="radTasa" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IGI_IGE %>" /><input type="text" id="txtIGI" runat="server" /><input type="radio" id="radTL" runat="server" name="radTasa" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TL %>" /><input type="text" id="txtTL" runat="server" /><input type="radio" id="radAL" runat="server" name="radTasa" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AL %>" /><input type="text" id="txtAL" runat="server" /><input type="radio" id="radPS" runat="server" name="radTasa" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PS %>" /><input type="text" id="txtPS" runat="server" /><asp:DropDownList ID="cmbSectores" runat="server" DataSource='<%# ConsultarSectores() %>' DataValueField="IdCatalogo" DataTextField="StringVar1" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, UMT %>" DataField="IdUMT" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, CountryOrigin %>" DataField="IdPaisOrigen" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, InvoiceId %>" DataField="IdFactura" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ConsolidatedInvoiceDetailId %>" DataField="IdDetFactConsol" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Part %>" DataField="IdParte" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, DocumentId %>" DataField="IdDocumento" />
        <asp:BoundColumn DataField="FactorUMCaUMP" HeaderText="<%$ Resources:SupplyTrack, FactorUMCToUMP %>" />
        <asp:BoundColumn DataField="FactorMoneda" HeaderText="<%$ Resources:SupplyTrack, CurrencyFactor %>" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, SellerCountry %>" DataField="IdPaisVendedor" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Treaty %>" DataField="IdTratado" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Sector %>" DataField="IdSector" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, CertificateOfOriginId %>" DataField="IdCertificadoOrigen" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, SupplierPartId %>" DataField="IdParteProveedor" />
        <asp:BoundColumn DataField="NumeroPartida" HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="IdUMC" />
        <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" DataField="IdProveedor" />
        <asp:BoundColumn DataField="ValorAgregadoUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitValueAdded %>" />
        <asp:BoundColumn DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <asp:BoundColumn DataField="TipoFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceType %>" />
        <asp:TemplateColumn><ItemTemplate><asp:Label ID="lblOriginalIdUnit" runat="server" /><asp:Label ID="lblOriginalQty" runat="server" /><asp:Label ID="lblUnitSuggested" runat="server" /><asp:Label ID="lblIdParte" runat="server" /><asp:Label ID="lblIdFacturaParaId" runat="server" /><asp:HiddenField ID="hdUpdateSuggested" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><HeaderTemplate><input type="button" id="btnMetodoValoracionAll" value="<%$ Resources:SupplyTrack, ApplyValuationMethodToAll %>" runat="server" /></HeaderTemplate><ItemTemplate><asp:DropDownList ID="cmbMetodoValoracion" runat="server" DataSource='<%# ConsultarMetodoValoracion() %>' DataValueField="IdMetodoValoracion" DataTextField="Nombre" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkDetalleFactura" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ValuationMethod %>" DataField="IdMetodoValoracion" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PartialShipmentDetailId %>" DataField="IdPartialShipmentDetail" />
      </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblerrorMessagesGrid" runat="server" />
    <asp:Label ID="lblLeyendaPS" runat="server" />
    <asp:Button ID="btnActualizarTasas" Text="<%$ Resources:SupplyTrack, UpdateRates %>" runat="server" OnClick="btnActualizarTasas_Click" />
    <asp:Button ID="btnActualizarUMCPedimento" Text="<%$ Resources:SupplyTrack, UpdatePedimentoUMC %>" runat="server" OnClick="btnActualizarUMCPedimento_Click" />
    <asp:Label ID="lblMessageConversion" runat="server" />
    <table><tr><td id="tdPartidas" runat="server"></td></tr></table>
    <table id="tblGrdPartidas" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdPartidasResumen" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundColumn DataField="IdPartida" Visible="false" /><asp:BoundColumn DataField="Partida" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" /><asp:BoundColumn DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" /><asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" /><asp:BoundColumn DataField="ValorUSD" HeaderText="<%$ Resources:SupplyTrack, USDValue %>" /><asp:BoundColumn DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, CommercialValue %>" /><asp:BoundColumn DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomsValue %>" /><asp:BoundColumn DataField="TipoTasa" HeaderText="<%$ Resources:SupplyTrack, TaxRateType %>" /><asp:BoundColumn DataField="Tasa" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>" /></Columns></asp:DataGrid>
    <asp:DataGrid ID="grdPartidas" runat="server" OnItemCommand="grdPartidas_ItemCommand" OnDeleteCommand="grdPartidas_DeleteCommand" OnEditCommand="grdPartidas_EditCommand" OnCancelCommand="grdPartidas_CancelCommand" OnUpdateCommand="grdPartidas_UpdateCommand" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkFraccion" Text="<%$ Resources:SupplyTrack, Fraction %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cmbFormasPago" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:ImageButton ID="btnEditPartida" runat="server" CommandName="Edit" /><asp:ImageButton ID="btnDeleteGrd" runat="server" CommandName="Delete" /></ItemTemplate></asp:TemplateColumn>
        <asp:EditCommandColumn EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
    <input type="button" id="btnVerPartidas" value="<%$ Resources:SupplyTrack, ViewItems %>" runat="server" onclick="window.open('../WEB/Forms/Pop_PartidasXPedimento.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" />
    <input type="button" id="btnDetallesContribuciones" value="<%$ Resources:SupplyTrack, ContributionDetails %>" runat="server" onclick="window.open('ContribucionesPorPartida.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" />
    <input type="button" id="btnAddIdentificadoresXFraccion" value="<%$ Resources:SupplyTrack, AddIdentifiersByTariffItem %>" runat="server" onclick="window.open('../WEB/Forms/Pop_AddIdentificadoresXFraccion.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" />
    <input type="button" id="btnItemIdentifier" value="<%$ Resources:SupplyTrack, ItemIdentifier %>" runat="server" />
    <input type="button" id="Button9" runat="server" />
    <input type="button" id="btnItemPermissions" value="<%$ Resources:SupplyTrack, ItemPermissions %>" runat="server" onclick="window.open('../WEB/Forms/Pop_PermisosXPartida.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" />
    <input type="button" id="btnComentariosXPartida" value="<%$ Resources:SupplyTrack, CommentsByItem %>" runat="server" />
    <asp:Label ID="lblErrorPartida" runat="server" />
    <asp:Button ID="btnVerDetalles" Text="<%$ Resources:SupplyTrack, ViewDetails %>" runat="server" OnClick="btnVerDetalles_Click" />
    <asp:Button ID="btnGroupItems" Text="<%$ Resources:SupplyTrack, GroupItems %>" runat="server" OnClick="btnAgruparPartida_Click" />
    <asp:Button ID="btnAgregarDetalle" Text="<%$ Resources:SupplyTrack, AddDetail %>" runat="server" OnClick="btnAgregarDetalle_Click" />
    <asp:Button ID="btnApplyLink" Text="<%$ Resources:SupplyTrack, ApplyLink %>" runat="server" OnClick="btnApplyLink_Click" />
    <input type="hidden" id="hiddenSave" runat="server" />
    <asp:Button ID="btnAplicarPartida" Text="<%$ Resources:SupplyTrack, ApplyItem %>" runat="server" OnClick="btnAplicarPartida_Click" />
    <asp:Button ID="btnCreatePartidas" Text="<%$ Resources:SupplyTrack, CreateItems %>" runat="server" OnClick="btnCreatePartidas_Click" />
    <asp:Button ID="btnLigarFacturas" Text="<%$ Resources:SupplyTrack, LinkInvoices %>" runat="server" OnClick="btnLigarFacturas_Click" />
    <asp:Button ID="btnShowGridPartidas" Text="<%$ Resources:SupplyTrack, ShowItems %>" runat="server" OnClick="btnShowGridPartidas_OnClick" />
    <asp:HiddenField ID="hdnResults" runat="server" />
    <asp:HiddenField ID="hdnPedimentoDataStatus" runat="server" />
    <asp:HiddenField ID="hdnXMLResultSIS" runat="server" />
    <table id="tblGrdDetalles" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDetalles" runat="server" AutoGenerateColumns="false" ShowFooter="true">
      <Columns>
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, PrepedimentoDetailId %>" DataField="IdDetallePrepedimento" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, InvoiceId %>" DataField="IdFactura" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdFactura" runat="server" Visible="false" Text='<%# Eval("IdFactura") %>' /><asp:Label ID="lbleDocument" runat="server" Visible="false" Text='<%# Eval("EDocument") %>' /><asp:Label ID="lblShowEDocument" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:HyperLinkColumn DataTextField="Parte" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
        <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundColumn DataField="PaisOrigen" HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" />
        <asp:HyperLinkColumn DataTextField="CertificadoOrigen" HeaderText="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" />
        <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <asp:BoundColumn DataField="CantidadUMCPedimento" HeaderText="<%$ Resources:SupplyTrack, CantidadUMCPedimento %>" />
        <asp:BoundColumn DataField="UMCPedimento" HeaderText="<%$ Resources:SupplyTrack, UMCPedimento %>" />
        <asp:BoundColumn DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" />
        <asp:BoundColumn DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>" />
        <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <asp:BoundColumn DataField="ImporteUSD" HeaderText="<%$ Resources:SupplyTrack, AmountUSD %>" />
        <asp:BoundColumn DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ValueCommercial %>" />
        <asp:BoundColumn DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
        <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" />
        <asp:BoundColumn DataField="Tasa" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>" />
        <asp:BoundColumn DataField="Seccion" HeaderText="<%$ Resources:SupplyTrack, Section %>" />
        <asp:BoundColumn DataField="BlockDischarge" HeaderText="<%$ Resources:SupplyTrack, BlockDischarge %>" />
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnEmbarques" Text="<%$ Resources:SupplyTrack, Shipments %>" runat="server" OnClick="btnEmbarques_Click" CommandArgument='<%# Eval("IdDetallePrepedimento") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="FraccionFactura" />
        <asp:BoundColumn DataField="FraccionPartida" HeaderText="<%$ Resources:SupplyTrack, FraccionPartida %>" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" DataField="IdProveedor" />
        <asp:BoundColumn DataField="TipoFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceType %>" />
        <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cheEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblErrorDischarge" runat="server" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" />
    <asp:Button ID="btnLinkInvoices" Text="<%$ Resources:SupplyTrack, LinkInvoices %>" runat="server" OnClientClick="window.open('../Web/Forms/Pop_LinkInvoiceImportExport.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnUnLinkInvoices" Text="<%$ Resources:SupplyTrack, UnlinkInvoices %>" runat="server" OnClientClick="window.open('../Web/Forms/Pop_LinkInvoiceImportExport.aspx?Unlink=1&IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnBlockDischarge" Text="<%$ Resources:SupplyTrack, BlockDischarge %>" runat="server" OnClick="btnBlockDischarge_Click" />
    <asp:Button ID="btnUnblockDischarge" Text="<%$ Resources:SupplyTrack, UnblockDischarge %>" runat="server" OnClick="btnUnblockDischarge_Click" />
    <asp:UpdatePanel ID="updAuditoriaBrimelor" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAuditoria" runat="server"><tr><td></td></tr></table>
    <div id="Div1" runat="server"></div>
    <input type="hidden" id="txtDesplegarAuditoria" runat="server" />
    <asp:Label ID="lblMensajeAuditoría" runat="server" />
    <div id="divTotalesAuditoria" runat="server"></div>
    <asp:Label ID="lblValorUSDST" runat="server" />
    <asp:Label ID="lblValorComercialST" runat="server" />
    <asp:Label ID="lblIncrementablesST" runat="server" />
    <input type="button" id="btnAuditoriaIncrementables" value="<%$ Resources:SupplyTrack, IncrementablesAudit %>" runat="server" onclick="window.open('AuditoriaIncrementables.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" />
    <asp:Label ID="lblValorAduanaST" runat="server" />
    <asp:Label ID="lblAdaValoremST" runat="server" />
    <asp:Button ID="btnReporteAuditoria" Text="<%$ Resources:SupplyTrack, AuditReport %>" runat="server" OnClick="btnReporteAuditoria_Click" />
    <asp:Label ID="lblValorUSDM3" runat="server" />
    <asp:Label ID="lblValorComercialM3" runat="server" />
    <asp:Label ID="lblIncrementablesM3" runat="server" />
    <asp:Label ID="lblValorAduanaM3" runat="server" />
    <asp:Label ID="lblAdaValoremM3" runat="server" />
    <input type="button" id="btnAuditoriaTotal" value="<%$ Resources:SupplyTrack, TotalAudit %>" runat="server" />
    <input type="button" id="btnAuditoriaPartidas" value="<%$ Resources:SupplyTrack, ItemsAudit %>" runat="server" />
    <table id="Table5" runat="server"><tr><td></td></tr></table>
    <div id="Div2" runat="server"></div>
    <input type="hidden" id="txtDesplegarCertificaciones" runat="server" />
    <asp:Label ID="lblBanco" runat="server" />
    <asp:Label ID="lblCodBanco" runat="server" />
    <asp:Label ID="lblAduanPrincipal" runat="server" />
    <asp:Label ID="lblCaja" runat="server" />
    <input type="button" id="btnPaymentRequsition" value="<%$ Resources:SupplyTrack, PaymentRequisition %>" runat="server" />
    <asp:Button ID="btnGeneratePaymentRequsition" Text="<%$ Resources:SupplyTrack, GeneratePaymentRequisition %>" runat="server" OnClick="btnGeneratePaymentRequsition_Click" />
    <asp:Button ID="btnPaymentResponse" Text="<%$ Resources:SupplyTrack, PaymentResponse %>" runat="server" OnClick="btnPaymentResponse_Click" />
    <asp:Label ID="lblOperacion" runat="server" />
    <asp:Label ID="lblRFC" runat="server" />
    <asp:Label ID="lblFechaPBanco" runat="server" />
    <asp:Label ID="lblHoraPBanco" runat="server" />
    <asp:Label ID="lblTurno" runat="server" />
    <asp:Label ID="lblElectron" runat="server" />
    <asp:Label ID="lblPagoEfectivo" runat="server" />
    <asp:Label ID="lblPagoTotal" runat="server" />
    <asp:Label ID="lblSatTransactionStr" runat="server" />
    <asp:Label ID="lblLineaCaptura" runat="server" />
    <asp:TextBox ID="txtLineaCaptura" runat="server" />
    <asp:RegularExpressionValidator ID="revLineaCaptura" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtLineaCaptura" ValidationExpression=".*" ValidationGroup="BankFields" />
    <asp:Label ID="lblImportePago" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentAmount %>" /> <asp:TextBox ID="txtImportePago" runat="server" />
    <asp:RegularExpressionValidator ID="revImportePago" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtImportePago" ValidationExpression=".*" ValidationGroup="BankFields" />
    <asp:Button ID="btnSaveBankFields" Text="<%$ Resources:SupplyTrack, SaveBankDetails %>" runat="server" OnClick="btnSaveBankFields_Click" ValidationGroup="BankFields" />
    <dramwind:Dialog ID="dlgSaveBankFields" runat="server">
    <asp:Button ID="btnContinueBankFields" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueBankFields_Click" />
    <asp:Button ID="btnCancelBankFields" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelBankFields_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="updatePanelRemesas" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="cusErrorRemesas" runat="server" EnableClientScript="false" />
    <table id="TableRemesas" runat="server"><tr><td></td></tr></table>
    <div id="DivRemesas" runat="server"></div>
    <asp:DataGrid ID="grdRemesas" runat="server" AutoGenerateColumns="false" OnItemCommand="grdRemesas_Command" OnItemDataBound="grdRemesa_ItemDataBound"
        OnEditCommand="grdRemesa_Edit" OnCancelCommand="grdRemesa_CancelCommand" OnDeleteCommand="grdRemesa_DeleteCommand" OnUpdateCommand="grdRemesa_UpdateCommand">
      <Columns>
        <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="IdRemesaHidden" runat="server" Value='<%# Eval("IdRemesa") %>' /></ItemTemplate>
          <EditItemTemplate><asp:HiddenField ID="IdRemesaHidden" runat="server" Value='<%# Eval("IdRemesa") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="IdRemesa" ReadOnly="true" Visible="false" />
        <asp:BoundColumn DataField="IdPrepedimento" ReadOnly="true" Visible="false" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:Label ID="lblRemesaNumber" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtRemesaNumber" runat="server" Text='<%# Eval("Number") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="DateCreation" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" ReadOnly="true" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Containers %>"><ItemTemplate><asp:Label ID="lblContainerRemesa" runat="server" Text='<%# Eval("Containers") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TransportIdentifier %>"><ItemTemplate><asp:Label ID="lblTransportIDRemesa" runat="server" Text='<%# Eval("IdentificadorTransporte") %>' /></ItemTemplate>
          <EditItemTemplate><asp:Label ID="lblTransportIDRemesaEdit" runat="server" Text='<%# Eval("IdentificadorTransporte") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Bundles %>"><ItemTemplate><asp:Label ID="lblBundles" runat="server" Text='<%# Eval("Bundles") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtBundles" runat="server" Text='<%# Eval("Bundles") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>"><ItemTemplate><asp:Label ID="lblGrossWeight" runat="server" Text='<%# Eval("PesoBruto") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtGrossWeight" runat="server" Text='<%# Eval("PesoBruto") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, BondedWarehouse %>"><ItemTemplate><asp:Label ID="lblRecintoFiscalizado" runat="server" Text='<%# Eval("RecintoFiscalizado") %>' /></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlRecintoFiscalizadoRemesa" runat="server" /></EditItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="SentCustomBroker" HeaderText="<%$ Resources:SupplyTrack, SentToCustomsBroker %>" ReadOnly="true" />
        <asp:BoundColumn DataField="EDocument" HeaderText="<%$ Resources:SupplyTrack, EDocument %>" ReadOnly="true" />
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnRequestCOVERemesa" Text="<%$ Resources:SupplyTrack, RequestCOVE %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, AddInvoiceComment %>"><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chBoxSelectRemesa" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddInvoiceComment %>" /> <asp:CheckBox ID="chBoxSelectComentarioFactura" runat="server" Enabled="false" Checked='<%# Eval("AgregarComentarioFactura").Equals(true) %>' /></ItemTemplate>
          <EditItemTemplate><asp:CheckBox ID="chBoxSelectRemesa" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddInvoiceComment %>" /> <asp:CheckBox ID="chBoxSelectComentarioFactura" runat="server" Checked='<%# Eval("AgregarComentarioFactura").Equals(true) %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="Comments" HeaderText="<%$ Resources:SupplyTrack, Comments %>" ReadOnly="true" />
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnPrintRemesa" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" /><asp:Button ID="btnRemesaComments" Text="<%$ Resources:SupplyTrack, Comments %>" runat="server" /><asp:HiddenField ID="hdnRemesaComment" runat="server" Value='<%# Eval("Comments") %>' />
            <asp:Button ID="btnBrandsNumbersBulks" Text="<%$ Resources:SupplyTrack, MarksNumbersPackages %>" runat="server" /><asp:HiddenField ID="hdnBrandsNumbersBulks" runat="server" Value='<%# Eval("BrandsNumbersBulks") %>' />
            <asp:Button ID="btnEmbarquesRemesas" Text="<%$ Resources:SupplyTrack, RemesasEmbarques %>" runat="server" CommandName="Embarques" CommandArgument='<%# Eval("IdRemesa") %>' /></ItemTemplate>
          <EditItemTemplate><asp:Button ID="btnPrintRemesa" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" /><asp:Button ID="btnRemesaComments" Text="<%$ Resources:SupplyTrack, Comments %>" runat="server" /><asp:HiddenField ID="hdnRemesaComment" runat="server" Value='<%# Eval("Comments") %>' />
            <asp:Button ID="btnBrandsNumbersBulks" Text="<%$ Resources:SupplyTrack, MarksNumbersPackages %>" runat="server" /><asp:HiddenField ID="hdnBrandsNumbersBulks" runat="server" Value='<%# Eval("BrandsNumbersBulks") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnEditRemesa" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /></ItemTemplate>
          <EditItemTemplate><asp:Button ID="btnUpdateRemesa" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelRemesa" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" /><asp:Button ID="btnEmbarquesRemesasEdit" Text="<%$ Resources:SupplyTrack, RemesasEmbarques %>" runat="server" CommandName="Embarques" /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDeleteRemesa" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate>
          <EditItemTemplate><asp:Button ID="btnDeleteRemesa" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chBoxSelectModuleRemesa" runat="server" /></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoDataRemesas" runat="server" />
    <asp:Label ID="lblMjeError" runat="server" />
    <asp:Button ID="btnNewRemesa" Text="<%$ Resources:SupplyTrack, NewRemittance %>" runat="server" OnClick="btnNewRemesa_Click" />
    <asp:Button ID="btnSTCBRemesas" Text="<%$ Resources:SupplyTrack, STCBRemittances %>" runat="server" OnClick="btnSTCBRemesas_Click" />
    <asp:Button ID="btnCloseRemesa" Text="<%$ Resources:SupplyTrack, CloseRemittance %>" runat="server" OnClientClick="__doPostBack('CloseRemesa', ''); return false;" />
    <asp:Button ID="btnOpenRemesas" Text="<%$ Resources:SupplyTrack, OpenRemesas %>" runat="server" />
    <asp:Label ID="lblInvoiceRemesaDetail" runat="server" />
    <asp:DataGrid ID="grdRemesasDetail" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdRemesaDetail_ItemDataBound"
        OnEditCommand="grdRemesaDetail_Edit" OnCancelCommand="grdRemesaDetail_CancelCommand" OnDeleteCommand="grdRemesaDetail_DeleteCommand" OnUpdateCommand="grdRemesaDetail_UpdateCommand">
      <Columns>
        <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="hdIdRemesaDetail" runat="server" Value='<%# Eval("IdRemesaDetail") %>' /></ItemTemplate>
          <EditItemTemplate><asp:HiddenField ID="hdIdRemesaDetail" runat="server" Value='<%# Eval("IdRemesaDetail") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="hdIdRemesa" runat="server" Value='<%# Eval("IdRemesa") %>' /></ItemTemplate>
          <EditItemTemplate><asp:HiddenField ID="hdIdRemesa" runat="server" Value='<%# Eval("IdRemesa") %>' /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:Label ID="lblRemesaDetailNumber" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate>
          <EditItemTemplate><uc:SupplyTrackAutoCompleteRemesas ID="txtRemesasNumber" runat="server" WebServiceType="RemesasNumber" /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoiceRemesa" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate>
          <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackAutoCompleteRemesas ID="txtInvoiceRemesa" runat="server" WebServiceType="RemesaInvoiceNumber" /></EditItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="eDocument" HeaderText="<%$ Resources:SupplyTrack, EDocument %>" ReadOnly="true" />
        <asp:BoundColumn DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" ReadOnly="true" />
        <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" ReadOnly="true" />
        <asp:BoundColumn DataField="FactorMoneda" HeaderText="<%$ Resources:SupplyTrack, CurrencyFactor %>" ReadOnly="true" />
        <asp:BoundColumn DataField="Vinculo" HeaderText="<%$ Resources:SupplyTrack, Relationship %>" ReadOnly="true" />
        <asp:BoundColumn DataField="ComercialValue" HeaderText="<%$ Resources:SupplyTrack, ComercialValue %>" ReadOnly="true" />
        <asp:BoundColumn DataField="CurrencyName" HeaderText="<%$ Resources:SupplyTrack, Currency %>" ReadOnly="true" />
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnEditRemesaDetail" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" Visible="false" /></ItemTemplate>
          <EditItemTemplate><asp:Button ID="btnUpdateRemesaDetail" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelRemesaDetail" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDeleteRemesaDetail" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" Visible="false" /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnOpenPopAddInvoicesToRemesas" Text="<%$ Resources:SupplyTrack, AddInvoices %>" runat="server" Visible="false" /></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoDataRemesasDetail" runat="server" />
    <asp:Button ID="btnAddInvoice" Text="<%$ Resources:SupplyTrack, AddInvoice %>" runat="server" OnClick="btnAddInvoice_Click" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutocomplete2" runat="server" Visible="false" />
    <asp:UpdatePanel ID="udpBotones" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdAutorizar" runat="server"></td></tr></table>
    <input type="button" id="btnGenerateSAAIM3" value="<%$ Resources:SupplyTrack, GenerateSAAIM3 %>" runat="server" OnServerClick="GenerateSAAIM3_Click" CausesValidation="false" />
    <asp:Button ID="btnEspejoSAAIM3" Text="<%$ Resources:SupplyTrack, SAAIM3Mirror %>" runat="server" OnClick="GenerateEspejoSAAIM3_Click" />
    <input type="button" id="btnSendSAAIM3" value="<%$ Resources:SupplyTrack, SendSAAIM3 %>" runat="server" />
    <asp:Button ID="btnGenerateDesist" Text="<%$ Resources:SupplyTrack, GenerateDesist %>" runat="server" OnClick="GenerateDesist_Click" />
    <input type="button" id="btnDesistPedimento" value="<%$ Resources:SupplyTrack, DesistPedimento %>" runat="server" />
    <asp:Button ID="btnGenerateDeleteSignature" Text="<%$ Resources:SupplyTrack, GenerateDeleteSignature %>" runat="server" OnClick="GenerateDeleteSignature_Click" />
    <input type="button" id="btnDeleteSignature" value="<%$ Resources:SupplyTrack, DeleteSignature %>" runat="server" />
    <input type="button" id="btnRectificate" value="<%$ Resources:SupplyTrack, Rectify %>" runat="server" />
    <input type="button" id="btnAuthorizeOpenFlyout" value="<%$ Resources:SupplyTrack, Authorize %>" runat="server" />
    <input type="button" id="btnRechazar" value="<%$ Resources:SupplyTrack, Reject %>" runat="server" />
    <input type="button" id="btnHojaCalculo" value="<%$ Resources:SupplyTrack, Worksheet %>" runat="server" />
    <input type="button" id="btnManifestacionValor" value="<%$ Resources:SupplyTrack, ValueManifest %>" runat="server" />
    <input type="button" id="btnComplemento" value="<%$ Resources:SupplyTrack, Complement %>" runat="server" />
    <input type="button" id="btnDocument" value="<%$ Resources:SupplyTrack, Document %>" runat="server" />
    <input type="button" id="btnRemesaSimplificada" value="<%$ Resources:SupplyTrack, SimplifiedRemittance %>" runat="server" />
    <input type="button" id="btnSimplified" value="<%$ Resources:SupplyTrack, Simplified %>" runat="server" />
    <input type="button" id="btnPAA" value="PAA" runat="server" />
    <asp:Button ID="btnRelacionDocumentos" Text="<%$ Resources:SupplyTrack, DocumentsRelation %>" runat="server" />
    <uc:SupplyTrackURLDocument ID="btnInegi" runat="server" />
    <input type="button" id="btnEliminarPrepedimento" value="<%$ Resources:SupplyTrack, DeletePrepedimento %>" runat="server" />
    <asp:Button ID="btnClosePedimento" Text="<%$ Resources:SupplyTrack, ClosePedimento %>" runat="server" OnClick="CerrarPedimento_Click" />
    <asp:Button ID="btnOpenPedimento" Text="<%$ Resources:SupplyTrack, OpenPedimento %>" runat="server" />
    <asp:Button ID="btnSTCBPedimentoCompleto" Text="<%$ Resources:SupplyTrack, STCBCompletePedimento %>" runat="server" OnClick="btnSTCBPedimentoCompleto_Click" />
    <asp:Button ID="btnSTCBPedimentoConsolidado" Text="<%$ Resources:SupplyTrack, STCBConsolidatedPedimento %>" runat="server" OnClick="btnSTCBPedimentoConsolidado_Click" />
    <input type="button" id="btnPagarPedimento" value="<%$ Resources:SupplyTrack, PayPedimento %>" runat="server" />
    <input type="button" id="btnModularPedimento" value="<%$ Resources:SupplyTrack, ModulatePedimento %>" runat="server" OnServerClick="btnModular_OnClick" CausesValidation="false" />
    <asp:Button ID="btnEditarProveedorCompradorDestinatario" Text="<%$ Resources:SupplyTrack, EditSupplierBuyerConsignee %>" runat="server" OnClientClick="window.open('../WEB/Forms/Pop_EditarProveedorCompradorDestinatario.aspx?IdPrepedimento=' + Prepedimento.txtIdPrepedimento.value, null, 'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Label ID="lblError" runat="server" />
    <input type="hidden" id="txtIdPrepedimento" runat="server" />
    <input type="hidden" id="hdConsolidado" runat="server" />
    <input type="hidden" id="hdnOldFrac" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <dramflyo:Flyout ID="foComments" runat="server" />
    <asp:TextBox ID="txtAuthorizedComments" runat="server" />
    <dramflyo:Flyout ID="Flyout1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:RequiredFieldValidator ID="vldTxtComents" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtComments" ValidationGroup="Autorizar" />
    <asp:Button ID="btnAuthorizeNotClosed" Text="<%$ Resources:SupplyTrack, AuthorizeNotClosed %>" runat="server" ValidationGroup="Autorizar" />
    <asp:Button ID="btnAutorizar" Text="<%$ Resources:SupplyTrack, Authorize %>" runat="server" OnClick="btnAutorizar_Click" ValidationGroup="Autorizar" />
    <dramwind:Dialog ID="dlgPagoPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentSignature %>" /> <asp:TextBox ID="txtFirmaPago" runat="server" />
    <asp:RegularExpressionValidator ID="REGEXFirmaPago" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFirmaPago" ValidationExpression=".*" ValidationGroup="PagoPedimento" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FechaModulacion %>" /> <asp:TextBox ID="txtFechaModulacion" runat="server" />
    <dramcale:Calendar ID="calModulacionDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaModulacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeModulacionDate" runat="server" TargetControlID="txtFechaModulacion" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevModulacionDate" runat="server" ControlExtender="meeModulacionDate" ControlToValidate="txtFechaModulacion" ValidationGroup="PagoPedimento" />
    <asp:Button ID="btnContinuarFP" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuarFP_Click" ValidationGroup="PagoPedimento" />
    <dramwind:Dialog ID="dlgIncompleteDocumentation" runat="server" />
    <asp:UpdatePanel ID="upnlIncompleteDocumentation" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAcceptToClose" Text="<%$ Resources:SupplyTrack, AcceptToClose %>" runat="server" />
    <asp:Button ID="btnCancelToClose" Text="<%$ Resources:SupplyTrack, CancelToClose %>" runat="server" />
    <dramwind:Dialog ID="dlgTopeFraccionAutorizada" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="Button1" Text="Cerrar pedimento" runat="server" OnClick="CerrarPedimento_Click" />
    <asp:Button ID="Button2" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="dlgTopeFraccionAutorizada.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="rectificarPanel" runat="server" />
    <asp:Label ID="lblMessageStatusRectificacion" runat="server" />
    <asp:Button ID="btnUpdateRectificacion" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="dlgConfirmRectification" />
    <input type="button" id="btnCancelRectificacion" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgCalcularContribucion" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Button ID="Button3" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" />
    <dramwind:Dialog ID="dlgAvisoCalculoMayorUnDia" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Button ID="Button5" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" />
    <input type="button" id="Button6" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgConfirmSendSAAIM3" runat="server" />
    <asp:Label ID="lblMessageConfirmSendSAAIM3" runat="server" />
    <asp:Button ID="btnConfirmSendSAAIM3" Text="<%$ Resources:SupplyTrack, ConfirmSendSAAIM3 %>" runat="server" OnClick="btnConfirmSendSAAIM3_Click" />
    <input type="button" id="btnCancelSendSAAIM3" value="<%$ Resources:SupplyTrack, CancelSendSAAIM3 %>" runat="server" />
    <dramwind:Dialog ID="dlgConfirmDesistPedimento" runat="server" />
    <asp:Label ID="lblMessageConfirmDesistPedimento" runat="server" />
    <asp:Button ID="btnConfirmDesistPedimento" Text="<%$ Resources:SupplyTrack, ConfirmDesistPedimento %>" runat="server" OnClick="btnConfirmDesistPedimento_Click" />
    <input type="button" id="Button4" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgConfirmSignatureDelete" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Button ID="Button7" Text="<%$ Resources:SupplyTrack, ConfirmSignatureDelete %>" runat="server" OnClick="btnConfirmSignatureDelete_Click" />
    <input type="button" id="Button8" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgConfirmPaymentRequisition" runat="server" />
    <asp:Label ID="dlgMsgConfirmPaymentRequisition" runat="server" />
    <asp:Button ID="btnConfirmPaymentRequisition" Text="<%$ Resources:SupplyTrack, ConfirmPaymentRequisition %>" runat="server" OnClick="btnConfirmPaymentRequisition_Click" />
    <input type="button" id="btnCancelPaymentRequsition" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgRemesaComments" runat="server">
    <asp:Label ID="lblNumeroRemesa_dlg" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtCommentRemesa" runat="server" TextMode="MultiLine" />
    <asp:HiddenField ID="hdnIdRemesaComment" runat="server" />
    <asp:Button ID="btnAplyRemesaComment" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplyRemesaComment_Click" />
    <input type="button" id="btnCancelRemesaComment" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgPrevalidatorCode" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrevalidatorCode %>" /> <asp:TextBox ID="txtPrevalidatorCode" runat="server" />
    <asp:RequiredFieldValidator ID="reqtxtPrevalidatorCode" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtPrevalidatorCode" ValidationGroup="PrevalidatorCode" />
    <asp:Button ID="btnGeneratePrevalidatorCode" Text="<%$ Resources:SupplyTrack, GeneratePrevalidatorCode %>" runat="server" ValidationGroup="PrevalidatorCode" OnClick="GenerateSAAIM3_Click" />
    <asp:Button ID="btnClosedlgPrevalidatorCode" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <dramwind:Dialog ID="dlgConfirmModulatePedimento" runat="server">
    <asp:Label ID="ModulatePedimentoMsg" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceTemplateDlg" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FechaModulacion %>" /> <asp:TextBox ID="txtFechaModulacion2" runat="server" />
    <dramcale:Calendar ID="calFechaModulacion2" runat="server" DatePickerMode="true" TextBoxId="txtFechaModulacion2" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeModulacionDate2" runat="server" TargetControlID="txtFechaModulacion2" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevModulacionDate2" runat="server" ControlExtender="meeModulacionDate2" ControlToValidate="txtFechaModulacion2" ValidationGroup="ModularPedimento" />
    <asp:Button ID="btnYesPedimento" Text="<%$ Resources:SupplyTrack, Yes %>" runat="server" OnClick="btnYesPedimento_Click" ValidationGroup="ModularPedimento" />
    <input type="button" id="btnNoPedimento" value="<%$ Resources:SupplyTrack, NumberPedimento %>" runat="server" OnServerClick="btnNoPedimento_Click" CausesValidation="false" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgGeneratePaymentRequesition" runat="server" />
    <asp:Label ID="lblCuentasBancarias" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BankAccounts %>" /> <asp:DropDownList ID="ddlCuentasBancarias" runat="server" />
    <asp:CompareValidator ID="compDdlCuentasBancarias" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlCuentasBancarias" Operator="DataTypeCheck" Type="String" ValidationGroup="PaymentRequisition" />
    <asp:Button ID="btnAceptarPaymentRequisition" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" ValidationGroup="PaymentRequisition" OnClick="btnGeneratePaymentRequsition_Click" />
    <asp:Button ID="btnCancelarPaymentRequisition" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgEditarEntidad" runat="server">
    <asp:Label ID="lblEditarEntidadRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessName %>" /> <asp:TextBox ID="txtEditarEntidadRazonSocial" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadRazonSocial" ValidationGroup="EditarEntidad" />
    <asp:Label ID="lblEditarEntidadNumeroEntidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityNumber %>" /> <asp:TextBox ID="txtEditarEntidadNumeroEntidad" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadNumeroEntidad" ValidationGroup="EditarEntidad" />
    <asp:Label ID="lblEditarEntidadRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFC %>" /> <asp:TextBox ID="txtEditarEntidadRFC" runat="server" />
    <table><tr id="trEditarEntidadCurp" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadCurp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Curp %>" /> <asp:TextBox ID="txtEditarEntidadCurp" runat="server" />
    <table><tr id="trEditarEntidadDomicilio" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadDireccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtEditarEntidadDireccion" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadDireccion" ValidationGroup="EditarEntidad" />
    <table><tr id="trEditarEntidadStreet" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadStreet" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Street %>" /> <asp:TextBox ID="txtEditarEntidadStreet" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadStreet" ValidationGroup="EditarEntidad" />
    <table><tr id="trEditarEntidadExtNumber" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadExtNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtEditarEntidadExtNumber" runat="server" />
    <table><tr id="trEditarEntidadIntNumber" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadIntNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtEditarEntidadIntNumber" runat="server" />
    <table><tr id="trEditarEntidadNeighborhood" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarEntidadNeighborhood" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Neighborhood %>" /> <asp:TextBox ID="txtEditarEntidadNeighborhood" runat="server" />
    <asp:Label ID="lblEditarEntidadTelefono" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Telephone %>" /> <asp:TextBox ID="txtEditarEntidadTelefono" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator6" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadTelefono" ValidationGroup="EditarEntidad" />
    <asp:Label ID="lblEditarEntidadContacto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contact %>" /> <asp:TextBox ID="txtEditarEntidadContacto" runat="server" />
    <asp:Label ID="lblEditarEntidadEmail" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEditarEntidadEmail" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator8" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarEntidadEmail" ValidationGroup="EditarEntidad" />
    <asp:Label ID="lblEditarEntidadIdPais" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="dropEditarEntidadIdPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropEntidadIdPais_SelectedIndexChanged" />
    <asp:Label ID="lblEditarEntidadIdEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="dropEditarEntidadIdEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropEntidadIdEstado_SelectedIndexChanged" />
    <asp:Label ID="lblEditarEntidadIdCiudad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="dropEditarEntidadIdCiudad" runat="server" />
    <asp:Button ID="btnEditarEntidadAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnEditarEntidadAceptar_OnClick" ValidationGroup="EditarEntidad" />
    <asp:Button ID="btnEditarEntidadCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnEditarEntidadCancelar_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgEditarUbicacion" runat="server">
    <asp:Label ID="lblEditarUbicacionNumeroUbicacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LocationNumber %>" /> <asp:TextBox ID="txtEditarUbicacionNumeroUbicacion" runat="server" />
    <asp:Label ID="lblEditarUbicacionTipoUbicacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LocationType %>" /> <asp:TextBox ID="txtEditarUbicacionTipoUbicacion" runat="server" />
    <asp:Label ID="lblEditarUbicacionDescripcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtEditarUbicacionDescripcion" runat="server" />
    <asp:Label ID="lblEditarUbicacionDireccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtEditarUbicacionDireccion" runat="server" />
    <asp:Label ID="lblEditarUbicacionCP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ZipCode %>" /> <asp:TextBox ID="txtEditarUbicacionCP" runat="server" />
    <asp:Label ID="lblEditarUbicacionIdPais" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="dropEditarUbicacionIdPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropUbicacionIdPais_SelectedIndexChanged" />
    <asp:Label ID="lblEditarUbicacionIdEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="dropEditarUbicacionIdEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropUbicacionIdEstado_SelectedIndexChanged" />
    <asp:Label ID="lblEditarUbicacionIdCiudad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="dropEditarUbicacionIdCiudad" runat="server" />
    <asp:Button ID="btnEditarUbicacionAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnEditarUbicacionAceptar_OnClick" />
    <asp:Button ID="btnEditarUbicacionCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnEditarUbicacionCancelar_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="PrevalidatorCodeDesist" runat="server" />
    <asp:Label ID="lblPVDCD" runat="server" Text="<%$ Resources:SupplyTrack, PrevalidatorCode %>" />
    <asp:TextBox ID="txtPVDCDDesist" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtPVDCDDesist" ValidationGroup="PrevalidatorCodeDesist" />
    <asp:Button ID="btnGenPVDCD" Text="<%$ Resources:SupplyTrack, Generate %>" runat="server" ValidationGroup="PrevalidatorCodeDesist" OnClick="GenerateDesist_Click" />
    <asp:Button ID="btnClosePV" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <dramwind:Dialog ID="dlgElectSigDel" runat="server" />
    <asp:Label ID="lblPrevCod" runat="server" Text="<%$ Resources:SupplyTrack, PrevalidatorCode %>" />
    <asp:TextBox ID="txtPrevCod" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtPrevCod" ValidationGroup="ElectSigDel" />
    <asp:Button ID="Button11" Text="<%$ Resources:SupplyTrack, GenerateDeleteSignature %>" runat="server" ValidationGroup="ElectSigDel" OnClick="GenerateDeleteSignature_Click" />
    <asp:Button ID="Button12" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpDlgAgente" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEditarAgente" runat="server">
    <asp:Label ID="lblEditarAgenteNombre" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtEditarAgenteNombre" runat="server" />
    <asp:Label ID="lblEditarAgenteRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFC %>" /> <asp:TextBox ID="txtEditarAgenteRFC" runat="server" />
    <asp:Label ID="lblEditarAgenteCURP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Curp %>" /> <asp:TextBox ID="txtEditarAgenteCURP" runat="server" />
    <asp:Button ID="btnEditarAgenteAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnEditarAgenteAceptar_OnClick" />
    <asp:Button ID="btnEditarAgenteCancelarr" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnEditarAgenteCancelar_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgBrandsNumbersBulks" runat="server">
    <asp:Label ID="lblNumeroRemesa_dlgBNB" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BrandsNumbersBulks %>" /> <asp:TextBox ID="txtBrandsNumbersBulks" runat="server" TextMode="MultiLine" />
    <asp:HiddenField ID="hdnIdRemesaBNB" runat="server" />
    <asp:Button ID="btnAplyRemesaBNB" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplyRemesaBNB_Click" />
    <input type="button" id="btnCancelRemesaBNB" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgEditHeaderValues" runat="server">
    <asp:Label ID="lblEditCommercialValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EditCommercialValue %>" /> <asp:TextBox ID="txtEditCommercialValue" runat="server" />
    <asp:HiddenField ID="hdnEditCommercialValue" runat="server" />
    <asp:RequiredFieldValidator ID="rfvEditCommercialValue" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditCommercialValue" ValidationGroup="EditHeaderValues" />
    <asp:CompareValidator ID="cvEditCommercialValue" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtEditCommercialValue" Operator="DataTypeCheck" Type="Double" ValidationGroup="EditHeaderValues" />
    <asp:Label ID="lblEditCustomsValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EditCustomsValue %>" /> <asp:TextBox ID="txtEditCustomsValue" runat="server" />
    <asp:HiddenField ID="hdnEditCustomsValue" runat="server" />
    <asp:RequiredFieldValidator ID="rfvEditCustomsValue" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditCustomsValue" ValidationGroup="EditHeaderValues" />
    <asp:CompareValidator ID="cvEditCustomsValue" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtEditCustomsValue" Operator="DataTypeCheck" Type="Double" ValidationGroup="EditHeaderValues" />
    <asp:Label ID="lblEditUSDValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EditUSDValue %>" /> <asp:TextBox ID="txtEditUSDValue" runat="server" />
    <asp:HiddenField ID="hdnEditUSDValue" runat="server" />
    <asp:RequiredFieldValidator ID="rfvEditUSDValue" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditUSDValue" ValidationGroup="EditHeaderValues" />
    <asp:CompareValidator ID="cvEditUSDValue" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtEditUSDValue" Operator="DataTypeCheck" Type="Double" ValidationGroup="EditHeaderValues" />
    <asp:Button ID="btnAcceptEditHeader" Text="<%$ Resources:SupplyTrack, AcceptEditHeader %>" runat="server" OnClick="btnAcceptEditHeader_Click" ValidationGroup="EditHeaderValues" OnClientClick="Prepedimento.hdnEditCommercialValue.value = Prepedimento.txtEditCommercialValue.value; Prepedimento.hdnEditCustomsValue.value = Prepedimento.txtEditCustomsValue.value; Prepedimento.hdnEditUSDValue.value = Prepedimento.txtEditUSDValue.value;" />
    <asp:Button ID="btnCancelEditHeader" Text="<%$ Resources:SupplyTrack, CancelEditHeader %>" runat="server" OnClientClick="dlgEditHeaderValues.Close(); return false;" />
    <asp:Button ID="btnResetHeader" Text="<%$ Resources:SupplyTrack, ResetHeader %>" runat="server" OnClick="btnResetHeader_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UpdTrackingNumber" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgTrackingNumber" runat="server">
    <asp:GridView ID="grdTrackingNumber" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdTrackingNumberXPedimento" OnRowDeleting="grdTrackingNumber_RowDeleting" OnRowEditing="grdTrackingNumber_RowEditing" OnRowCancelingEdit="grdTrackingNumber_RowCancelingEdit" OnRowUpdating="grdTrackingNumber_RowUpdating">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TrackingType %>"><ItemTemplate><asp:Label ID="grdlblTrackingType" runat="server" Text='<%# Eval("TrackingType") %>' /></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlTrackingTypeDlgE" runat="server" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingType %>" /> <asp:DropDownList ID="ddlTrackingTypeDlg" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>"><ItemTemplate><asp:Label ID="grdlblTrackingNumber" runat="server" Text='<%# Eval("TrackingNumber") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="grdtxtTrackingNumberE" runat="server" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="grdtxtTrackingNumber" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnEditTrackingNumber" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Button ID="btnDeleteTrackingNumber" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate>
          <EditItemTemplate><asp:Button ID="btnUpdateTrackingNumber" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelTrackingNumber" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" /></EditItemTemplate>
          <FooterTemplate><asp:Button ID="btnAddTrackingNumber" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAddTrackingNumber_Click" /></FooterTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <span id="lblErrorTrackingNumber"></span>
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UpdEmbarques" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEmbarques" runat="server">
    <asp:HiddenField ID="hdnGrdIdDetallePrepedimento" runat="server" />
    <asp:HiddenField ID="hdnShowDlgEmbarque" runat="server" />
    <asp:GridView ID="grdEmbarques" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField Visible="false" HeaderText="<%$ Resources:SupplyTrack, PartialShipmentId %>" DataField="IdPartialShipment" />
        <asp:BoundField DataField="ShipmentNumber" HeaderText="<%$ Resources:SupplyTrack, ShipmentNumber %>" />
        <asp:BoundField DataField="PlateNumber" HeaderText="<%$ Resources:SupplyTrack, PlateNumber %>" />
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicarEmbarques" Text="<%$ Resources:SupplyTrack, ApplyShipments %>" runat="server" OnClick="btnAplicarEmbarques_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgEmbarquesRemesas" runat="server" />
    <asp:UpdatePanel ID="UpdEmbarquesRemesas" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdRemesaEmbarques" runat="server" />
    <asp:GridView ID="grdEmbarquesRemesas" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField Visible="false" HeaderText="<%$ Resources:SupplyTrack, PartialShipmentId %>" DataField="IdPartialShipment" />
        <asp:BoundField DataField="ShipmentNumber" HeaderText="<%$ Resources:SupplyTrack, ShipmentNumber %>" />
        <asp:BoundField DataField="PlateNumber" HeaderText="<%$ Resources:SupplyTrack, PlateNumber %>" />
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicarEmbarquesRemesas" Text="<%$ Resources:SupplyTrack, ApplyShipmentsRemittances %>" runat="server" OnClick="btnAplicarEmbarquesRemesas_OnClick" />
    <asp:UpdatePanel ID="UpdShipments" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgShipments" runat="server">
    <asp:Label ID="Label5" runat="server" />
    <asp:HiddenField ID="hdnShowDlgShipments" runat="server" />
    <asp:GridView ID="grdShipments" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdShipments_SelectedIndexChanged" OnRowDataBound="grdShipments_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Shipment %>"><ItemTemplate><asp:HyperLink ID="ShipmentNumber" runat="server" Text='<%# Eval("IdPartialShipment") %>' /><asp:HiddenField ID="IdPartialShipment" runat="server" Value='<%# Eval("IdPartialShipment") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ShipmentNumber" HeaderText="<%$ Resources:SupplyTrack, ShipmentNumber %>" />
        <asp:BoundField DataField="PlateNumber" HeaderText="<%$ Resources:SupplyTrack, PlateNumber %>" />
        <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
      </Columns>
    </asp:GridView>
    </dramwind:Dialog>
    <asp:CompareValidator ID="comFechaPago" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaPago" Operator="DataTypeCheck" Type="Date" ValidationGroup="Encabezado" />
    <asp:Label ID="lblSeparacion" runat="server" />
<script type="text/javascript">
// the scripts the code hands to the buttons name the page's fields as those of a form named Prepedimento
// (Prepedimento.txtIdPrepedimento.value): the field of that server id
var Prepedimento = new Proxy({}, { get: function (o, id) { return document.querySelector('[id$="_' + String(id) + '"]'); } });
var prepedimentoSaved = {};
function prepedimentoFraccion(index) { return document.querySelectorAll('input[id$="txtFraccion"]')[index]; }
function GuardarValor(index) { prepedimentoSaved[index] = prepedimentoFraccion(index).value; }
function CambiarFraccion(fraccion, index, idPartida, idPais) {
    var box = prepedimentoFraccion(index);
    if (!/^\d+$/.test(box.value)) box.value = prepedimentoSaved[index] || fraccion;
}
function ObtenerValDdl(combo) { prepedimentoSaved[combo.id] = combo.value; }
function ValidateChangeCmb(combo, id, index, method) {
    if (/cmbPaises$/.test(combo.id))
        stPageMethod('cambiarPaisOrigen', { IdParte: id, IdPais: combo.value }, function () { });
    else
        stPageMethod('cambiarMetodoValoracion', { IdParteXProveedor: id, IdCatalogo: combo.value }, function () { });
}
function ValidateChangeHeaderValorationCmb() {
    var combos = document.querySelectorAll('select[id$="cmbMetodoValoracion"]');
    for (var i = 1; i < combos.length; i++) combos[i].value = combos[0].value;
}
function ValidateChangeHeaderNoPermision() { return false; }
// a remittance's comment and its brands, numbers and bulks (grdRemesas' buttons): its dialog with the remittance's id, number and
// text; read only (1) once the remittance is modulated or can no longer be edited
function OpenDialogRemesaComment(idRemesa, numero, texto, soloLectura) {
    Prepedimento.hdnIdRemesaComment.value = idRemesa;
    Prepedimento.lblNumeroRemesa_dlg.innerHTML = numero;
    Prepedimento.txtCommentRemesa.value = texto.replace(/<br>/g, '\n');
    Prepedimento.txtCommentRemesa.readOnly = soloLectura == 1;
    Prepedimento.btnAplyRemesaComment.style.display = soloLectura == 1 ? 'none' : '';
    dlgRemesaComments.Open();
}
function OpenDialogBrandsNumbersBulks(idRemesa, numero, texto, soloLectura) {
    Prepedimento.hdnIdRemesaBNB.value = idRemesa;
    Prepedimento.lblNumeroRemesa_dlgBNB.innerHTML = numero;
    Prepedimento.txtBrandsNumbersBulks.value = texto.replace(/<br>/g, '\n');
    Prepedimento.txtBrandsNumbersBulks.readOnly = soloLectura == 1;
    Prepedimento.btnAplyRemesaBNB.style.display = soloLectura == 1 ? 'none' : '';
    dlgBrandsNumbersBulks.Open();
}
// the tracking numbers' message (a repeated container; '' clears it)
function dlgErrorText(texto) { document.getElementById('lblErrorTrackingNumber').innerHTML = texto; }
function dlgErrorTextCont(texto) { dlgErrorText(texto); }
</script>
</asp:Content>
