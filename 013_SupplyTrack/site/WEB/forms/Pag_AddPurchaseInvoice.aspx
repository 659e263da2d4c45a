<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddPurchaseInvoice" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackInvoiceUUID" Src="~/WEB/UserControls/SupplyTrackInvoiceUUID.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnFactura" runat="server" />
    <asp:HiddenField ID="hdnUM" runat="server" />
    <asp:HiddenField ID="hdnIdRecepcion" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:HiddenField ID="hdnAdvancedPayment" runat="server" Value="0" />
    <asp:HiddenField ID="hdnBoolSCM" runat="server" />
    <asp:HiddenField ID="hdnTemporary" runat="server" />
    <asp:HiddenField ID="hdnLoadFolios" runat="server" />
    <asp:HiddenField ID="hdnReleaseDetails" runat="server" />
    <asp:HiddenField ID="hdnHabilitarCamposCOVE" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNew_Click" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, Print %>" runat="server" onclick="OpenPrintInvoice()" />
    <asp:Button ID="btnSameInvoiceNew" Text="<%$ Resources:SupplyTrack, SameInvoiceNew %>" runat="server" OnClick="btnSameInvoiceNew_Click" />
    <input type="button" id="btnCreateOrder" value="<%$ Resources:SupplyTrack, CreateOrder %>" runat="server" />
    <input type="button" id="btnCarrierDocumentNew" value="<%$ Resources:SupplyTrack, CarrierDocumentNew %>" runat="server" onclick="OpenCarrierDocumentNew()" />
    <input type="button" id="btnCarrierDocumentExist" value="<%$ Resources:SupplyTrack, CarrierDocumentExist %>" runat="server" onclick="OpenCarrierDocumentExist()" />
    <asp:Button ID="ButtonGenerateInvoiceFromCanceled" Text="<%$ Resources:SupplyTrack, GenerateInvoiceFromCanceled %>" runat="server" OnClick="ButtonGenerateInvoiceFromCanceled_Click" />
    <input type="button" id="btnLandedCost" value="<%$ Resources:SupplyTrack, LandedCost %>" runat="server" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" style="display:none" OnClientClick="var p = stControl('pnlSCMInvoice'); p.style.display = p.style.display == 'none' ? '' : 'none'; return false;" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" />
    <asp:Panel ID="pnlSCMInvoice" runat="server" style="display:none">
    <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
    </asp:GridView>
    </asp:Panel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table><tr><td id="tdException" runat="server"></td></tr></table>
    <uc:ManualException ID="exception" runat="server" />
    <asp:Image ID="imgWarningCurrencyPurchase" runat="server" />
    <asp:Label ID="lblHazmat" runat="server" />
    <asp:UpdatePanel ID="udpMesages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:UpdatePanel ID="udpSummary" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lbAuditoriaCFDI" runat="server"></div>
    <div id="labelInvoiceState" runat="server"></div>
    <div id="lbAuditoriaCFDI2" runat="server"></div>
    <div id="labelInvoiceState2" runat="server"></div>
    <asp:Label ID="lblReInvoiceNumberHeader" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <div id="lblInvoiceNumberHeaderData" runat="server"></div>
    <div id="lblInvoiceSerieHeaderData" runat="server"></div>
    <div id="lblInvoiceDateHeaderData" runat="server"></div>
    <div id="lblSupplierHeaderData" runat="server"></div>
    <div id="lblDEstinationLocationHeaderData" runat="server"></div>
    <div id="lblInvoiceStatusHeaderData" runat="server"></div>
    <asp:Label ID="lblHeaderInfo" runat="server" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="ButtonLastInvoice" Text="<%$ Resources:SupplyTrack, LastInvoice %>" runat="server" CausesValidation="false" OnClick="ButtonLastInvoice_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" CausesValidation="false" OnClick="btnReload_Click" />
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <input type="button" id="btnPendingSerialNumbers" value="<%$ Resources:SupplyTrack, PendingSerialNumbers %>" runat="server" />
    <div id="divAuthorized" runat="server"></div>
    <div id="divReject" runat="server"></div>
    <asp:RadioButton ID="rdbFiscalInvoice" Text="<%$ Resources:SupplyTrack, Fiscal %>" runat="server" AutoPostBack="true" OnCheckedChanged="temporary_CheckedChanged" />
    <asp:RadioButton ID="rdbTemporaryInvoice" Text="<%$ Resources:SupplyTrack, Temporal %>" runat="server" AutoPostBack="true" OnCheckedChanged="temporary_CheckedChanged" />
    <asp:RadioButton ID="rbdTransitType" Text="<%$ Resources:SupplyTrack, Transit %>" runat="server" />
    <asp:RadioButton ID="rdbMiscelaneous" Text="<%$ Resources:SupplyTrack, Miscellaneous %>" runat="server" AutoPostBack="true" OnCheckedChanged="rdbMiscelaneous_CheckedChanged" />
    <asp:Label ID="lblInvoiceTemplate" runat="server" />
    <asp:DropDownList ID="ddlInvoiceTemplate" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
    <asp:HiddenField ID="hdnIdInvoiceTemplate" runat="server" Value="-1" />
    <asp:Label ID="lblSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSerie" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtCurrencyFactor" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="txtNumeroExportadorAutorizado" ValidationExpression=".*" />
    <asp:Label ID="lblFechaLiberacion" runat="server" />
    <asp:Label ID="lblInvoiceNumber" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" runat="server" />
    <div id="divInvoiceNumber" runat="server"></div>
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceNumberAuto" runat="server" />
    <asp:Label ID="lblFolioConfiguration" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtInvoiceNumber" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtInvoiceNumber" />
    <asp:RegularExpressionValidator ID="revInvoiceNumber" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtInvoiceNumber" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Autogenerate %>" /> <asp:CheckBox ID="chkAutogenerate" runat="server" />
    <asp:Label ID="lblReInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceType" runat="server" />
    <asp:DropDownList ID="ddlInvoiceType" runat="server" />
    <asp:CompareValidator ID="cmvInvoiceType" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="ddlInvoiceType" Operator="DataTypeCheck" Type="String" />
    <asp:Literal ID="ltlLinkEdit" runat="server" />
    <asp:Label ID="lblInvoiceERPType" runat="server" />
    <asp:Label ID="lblTemporaryNumberTitle" runat="server" />
    <asp:Label ID="lblTemporaryNumber" runat="server" />
    <uc:SupplyTrackInvoiceUUID ID="txtUUID" runat="server" />
    <asp:Image ID="imgWarningUUID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoice" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="dteInvoice_DateChanged1" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtInvoiceDate" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ValidationGroup="Invoice" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Label ID="lblDeliveryNumber" runat="server" />
    <asp:Label ID="lblRefServicioAlmacen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryNumber %>" /> <asp:TextBox ID="txtDeliveryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WarehouseServiceReference %>" /> <asp:TextBox ID="txtRefServicioAlmacen" runat="server" />
    <table><tr id="trTransitControl" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransitControl %>" /> <asp:TextBox ID="txtTransitControl" runat="server" />
    <asp:Label ID="lbleDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EDocument %>" /> <asp:TextBox ID="txteDocument" runat="server" />
    <asp:HyperLink ID="hlkVUCEM" runat="server" />
    <table><tr id="trNumeroAuditoria" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNumeroAuditoria" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroAuditoria %>" /> <asp:TextBox ID="txbNumeroAuditoria" runat="server" />
    <asp:RegularExpressionValidator ID="revNumeroAuditoria" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="txbNumeroAuditoria" ValidationExpression=".*" />
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblFungeCertificadoOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActsAsCertificateOfOrigin %>" /> <asp:CheckBox ID="chkFungeCertificadoOrigen" runat="server" />
    <asp:Label ID="lblNumeroExportadorAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedExporterNumber %>" /> <asp:TextBox ID="txtNumeroExportadorAutorizado" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnIdContract" runat="server" />
    <asp:Button ID="btnValidateSupplierLocation" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateSupplierLocation_Click" />
    <input type="button" id="btnOpenSearchSupplierLocation" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchSupplierLocation()" />
    <asp:Button ID="btnEditSupplierLocation" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" />
    <asp:Button ID="btnDeleteSupplier" runat="server" CausesValidation="false" OnClick="btnDeletesupplier_Click" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtSupplierLocation" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnIdTipoMaterial" runat="server" />
    <asp:HiddenField ID="hdnInvoiceType" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceForRedirect" runat="server" Value="-1" />
    <asp:Button ID="btnValidateCustomerLocation" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateCustomerLocation_Click1" />
    <input type="button" id="btnOpenSearchCustomerLocation" runat="server" value="..." onclick="OpenWindowSearchCustomerLocation()" />
    <asp:RequiredFieldValidator ID="rfvCustomerLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtCustomerLocation" />
    <asp:Label ID="lblInfoSupplierEntityNumber" runat="server" />
    <asp:Label ID="lblInfoCustomerEntityNumber" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:HiddenField ID="hdnEmisorRazonSocial" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:HiddenField ID="hdnReceptorRazonSocial" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierCity" runat="server" />
    <asp:Label ID="lblInfoSupplierZipCode" runat="server" />
    <asp:Label ID="lblInfoCustomerCity" runat="server" />
    <asp:Label ID="lblInfoCustomerZipCode" runat="server" />
    <asp:Label ID="lblInfoSupplierState" runat="server" />
    <asp:Label ID="lblInfoCustomerState" runat="server" />
    <asp:Label ID="lblInfoSupplierCountry" runat="server" />
    <asp:Label ID="lblInfoCustomerCountry" runat="server" />
    <asp:Label ID="lblInfoSupplierTaxId" runat="server" />
    <asp:HiddenField ID="hdnEmisorTaxId" runat="server" />
    <asp:Label ID="lblInfoCustomerTaxId" runat="server" />
    <asp:HiddenField ID="hdnReceptorTaxId" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationType" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationType" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationAddress" runat="server" />
    <asp:HiddenField ID="hdnEmisorStreet" runat="server" />
    <asp:HiddenField ID="hdnEmisorExtNumber" runat="server" />
    <asp:HiddenField ID="hdnEmisorIntNumber" runat="server" />
    <asp:HiddenField ID="hdnEmisorNeighborhood" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationAddress" runat="server" />
    <asp:HiddenField ID="hdnReceptorStreet" runat="server" />
    <asp:HiddenField ID="hdnReceptorExtNumber" runat="server" />
    <asp:HiddenField ID="hdnReceptorIntNumber" runat="server" />
    <asp:HiddenField ID="hdnReceptorNeighborhood" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCity" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationZipCode" runat="server" />
    <asp:HiddenField ID="hdnEmisorIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnEmisorCiudad" runat="server" />
    <asp:HiddenField ID="hdnEmisorCodigoPostal" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:CheckBox ID="chkCity" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCity" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationZipCode" runat="server" />
    <asp:HiddenField ID="hdnReceptorIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnReceptorCiudad" runat="server" />
    <asp:HiddenField ID="hdnReceptorCodigoPostal" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationState" runat="server" />
    <asp:HiddenField ID="hdnEmisorIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnEmisorEstado" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:CheckBox ID="chkState" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationState" runat="server" />
    <asp:HiddenField ID="hdnReceptorIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnReceptorEstado" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCountry" runat="server" />
    <asp:HiddenField ID="hdnEmisorIdPais" runat="server" Value="-1" />
    <asp:Label ID="lblInfoCustomerLocationCountry" runat="server" />
    <asp:HiddenField ID="hdnReceptorIdPais" runat="server" Value="-1" />
    <table><tr id="trBehalfTo" runat="server"><td></td></tr></table>
    <asp:TextBox ID="txtAutoBehalfCompany" runat="server" />
    <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" Value="-1" OnValueChanged="hdnCompanyChange_event" />
    <asp:Button ID="btnEditCompanyShipperLocation" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtAutoDeliverTo" runat="server" />
    <asp:HiddenField ID="hdnDeliverTo" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnDeliverToTaxId" runat="server" />
    <asp:HiddenField ID="hdnDeliverToStreet" runat="server" />
    <asp:HiddenField ID="hdnDeliverToExtNumber" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIntNumber" runat="server" />
    <asp:HiddenField ID="hdnDeliverToNeighborhood" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToEstado" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToCiudad" runat="server" />
    <asp:HiddenField ID="hdnDeliverToCodigoPostal" runat="server" />
    <table><tr id="trBehalfToName" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfName" runat="server" />
    <input type="text" id="inpDeliverToName" runat="server" />
    <table><tr id="trBehalfToAddress" runat="server"><td></td></tr></table>
    <input type="text" id="inpBehalfAddress" runat="server" />
    <input type="text" id="inpDeliverToAddress" runat="server" />
    <table><tr id="trBehalfToCity" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCity" runat="server" />
    <input type="text" id="inpBehalfZipCode" runat="server" />
    <input type="text" id="inpDeliverToCity" runat="server" />
    <input type="text" id="Text2" runat="server" />
    <table><tr id="trBehalfToState" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfState" runat="server" />
    <input type="text" id="inpDeliverToState" runat="server" />
    <table><tr id="trBehalfToCountry" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCountry" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIdPais" runat="server" Value="-1" />
    <input type="text" id="inpDeliverToCountry" runat="server" />
    <table id="tableCarrierBack" runat="server"><tr><td></td></tr></table>
    <asp:HiddenField ID="hdnCarrierLocationId" runat="server" />
    <asp:Label ID="lblDestination" runat="server" />
    <asp:CheckBox ID="ckbSameAsCustomer" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsCustomer_CheckedChanged" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Label ID="lblCarrierNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CarrierLocation %>" /> <asp:TextBox ID="txtCarrierLocation" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCarrier" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnOpenSearchCarrier" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchCarrierLocation()" />
    <asp:Button ID="btnEditCarrierLocation" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" />
    <asp:HiddenField ID="hdnCarrierRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnCarrierTaxId" runat="server" />
    <asp:HiddenField ID="hdnCarrierDireccion" runat="server" />
    <asp:HiddenField ID="hdnCarrierIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCarrierIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCarrierEstado" runat="server" />
    <asp:HiddenField ID="hdnCarrierIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCarrierCiudad" runat="server" />
    <asp:HiddenField ID="hdnCarrierCodigoPostal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <asp:TextBox ID="txtDestinationLocation" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:Button ID="btnValidateDestination" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateDestination_Click1" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:RequiredFieldValidator ID="rfvDestinationLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtDestinationLocation" />
    <asp:Label ID="lblCarrierName" runat="server" />
    <asp:Label ID="lblInfoCarrierName" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperRazonSocial" runat="server" />
    <asp:Label ID="lblInfoDestinationName" runat="server" />
    <asp:Label ID="lblCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoCarrierAdress" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperStreet" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperExtNumber" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIntNumber" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperNeighborhood" runat="server" />
    <asp:Label ID="lblInfoDestinationEntityNumber" runat="server" />
    <asp:Label ID="lblCarrierCity" runat="server" />
    <asp:Label ID="lblCarrierZipCode" runat="server" />
    <asp:Label ID="lblInfoCarrierCity" runat="server" />
    <asp:Label ID="lblInfoCarrierZipCode" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCompanyShipperCiudad" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperCodigoPostal" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperTaxId" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationType" runat="server" />
    <asp:Label ID="lblCarrierState" runat="server" />
    <asp:Label ID="lblInfoCarrierState" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCompanyShipperEstado" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationAdress" runat="server" />
    <asp:Label ID="lblCarrierCountry" runat="server" />
    <asp:Label ID="lblInfoCarrierCountry" runat="server" />
    <asp:HiddenField ID="hdnIdPartialShipment" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationCity" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationZipCode" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationState" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationCountry" runat="server" />
    <table><tr><td id="tdOrderTxt" runat="server"></td></tr></table>
    <asp:Label ID="lblOrder" runat="server" />
    <table><tr><td id="tdOrderSelector" runat="server"></td></tr></table>
    <table id="tblOrderSelector" runat="server"><tr><td></td></tr></table>
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:HiddenField ID="hdnOrderId" runat="server" />
    <asp:Button ID="btnValidateOrder" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateOrder_Click" />
    <input type="button" id="btnOpenSearchOrder" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchOrder()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnValidateCurrency" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateCurrency_Click" />
    <input type="button" id="btnOpenSearchCurrency" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchCurrency()" />
    <asp:CompareValidator ID="vldCurrency" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="cmbCurrency" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaymentTerms_SelectedIndexChanged" />
    <asp:Button ID="btnValidatePayment" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidatePayment_Click" />
    <input type="button" id="btnOpenSearchPayment" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchPayment()" />
    <asp:CompareValidator ID="vldPaymentTerms" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="cmbPaymentTerms" Operator="NotEqual" ValueToCompare="-1" />
    <table><tr id="columnPaymentDate" runat="server"><td></td></tr></table>
    <asp:Label ID="lbPaymentD" runat="server" />
    <asp:Label ID="lblPaymentTermsDescription" runat="server" />
    <table><tr id="columnEstimatePayment" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEstimatePayment" runat="server" />
    <asp:TextBox ID="txtEstimatePayment" runat="server" />
    <dramcale:Calendar ID="CalendarEstimatePayment" runat="server" DatePickerMode="true" TextBoxId="txtEstimatePayment" />
    <asp:Label ID="lblCurrencyConversion" runat="server" />
    <asp:TextBox ID="txtCurrencyFactor" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtCurrencyFactor" ValidationExpression="^\d+(\.\d+)?$" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtCurrencyFactor" />
    <table><tr><td id="TDlblIcoterm" runat="server"></td></tr></table>
    <table id="tableIcoterm" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Button ID="btnValidateIncoterm" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateIncoterm_Click" />
    <input type="button" id="btnOpenSearchIncoterm" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchIncoterm()" />
    <asp:CompareValidator ID="vldIncoterms" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="cmbIncoterm" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Label ID="lblUSDExchangeRate" runat="server" />
    <asp:TextBox ID="txtCurrencyChange" runat="server" />
    <asp:Label ID="lblExchangeCurrency" runat="server" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtCurrencyChange" ValidationExpression="^\d+(\.\d+)?$" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Invoice" ControlToValidate="txtCurrencyChange" />
    <asp:Label ID="lblBank" runat="server" />
    <table id="tblBank" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bank %>" /> <webc:DropDownListEx ID="cmbBank" runat="server" />
    <asp:Button ID="btnValidateBank" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateBank_Click" />
    <input type="button" id="btnOpenSearchBank" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchBank()" />
    <asp:TextBox ID="txtContract" runat="server" />
    <asp:Button ID="btnValidateContract" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateContract_Click" />
    <input type="button" id="btnSearchContract" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchContract()" />
    <asp:Label ID="lblChkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:HiddenField ID="hdnChkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <input type="button" id="btnSearchObservations" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchObservations()" />
    <asp:Button ID="btnValidateObservations" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" CausesValidation="false" OnClick="btnValidateObservations_Click" />
    <input type="button" id="btnAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" />
    <asp:Label ID="lblFlexField1" runat="server" />
    <asp:TextBox ID="txtFlexField1" runat="server" />
    <table><tr id="trLinkInvoiceToPedimentoConsolidated" runat="server"><td></td></tr></table>
    <div id="divLinkConsolidated" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsolidatedPedimento %>" /> <asp:TextBox ID="txtPedimentoConsolidated" runat="server" />
    <div id="divShowConsolidated" runat="server"></div>
    <asp:HyperLink ID="lnkPedimentoConsolidated" runat="server" />
    <asp:HiddenField ID="hdnPedimentoConsolidated" runat="server" />
    <table><tr id="trGuia" runat="server"><td></td></tr></table>
    <ajax:CollapsiblePanelExtender ID="cpeBL" runat="server" />
    <table id="tblBL" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgBL" runat="server" />
    <div id="divGuias" runat="server"></div>
    <asp:Panel ID="pnlBL" runat="server" />
    <obougrid:Grid ID="grdCarrierDocument" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdDocumentoTransporte" Visible="false" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, TransportDocument %>"><TemplateSettings TemplateId="BLTemplate" /></obougrid:Column>
        <obougrid:Column DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
        <obougrid:Column DataField="FechaSalida" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="BLTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EstatusTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReceptionTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="YMSTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblCanceledRejected" runat="server" />
    <asp:Button ID="btnAply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAply_Click" ValidationGroup="Invoice" />
    <asp:Button ID="btnSaveAnyway" Text="<%$ Resources:SupplyTrack, SaveAnyway %>" runat="server" OnClick="btnSaveAnyway_Click" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <asp:Label ID="lblDetalles" runat="server" />
    <asp:Label ID="lblErrorDetail" runat="server" />
    <div id="tblPartDetail" runat="server"></div>
    <asp:Label ID="lblInvoiceStatus" runat="server" />
    <asp:CustomValidator ID="cusErrorMeasurements" runat="server" ValidationGroup="Other" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Label ID="lblMaterialDetails" runat="server" />
    <asp:CheckBox ID="chkDeleteAll" runat="server" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPurchaseInvoiceItems_Update" OnDeleteCommand="grdPurchaseInvoiceItems_Delete" Onrebind="grdPurchaseInvoiceItems_rebind" OnRowDataBound="grdPurchaseInvoiceItems_RowDataBound">
      <Columns>
        <obougrid:Column DataField="IdParte" Visible="false" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Exception %>"><TemplateSettings TemplateId="ExceptionTemplate" /></obougrid:Column>
        <obougrid:Column Visible="false" />
        <obougrid:Column Visible="false" />
        <obougrid:Column DataField="IdDetalleFactura" Visible="false" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Item %>" DataField="Item"><TemplateSettings TemplateId="ItemTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ReferenceNumber %>" DataField="ReferenceNumber" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PurchaseOrder %>"><TemplateSettings TemplateId="OrderTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" DataField="NumeroParteCompania"><TemplateSettings TemplateId="PartTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ReleaseReference %>" DataField="ReleaseReference"><TemplateSettings TemplateId="lnkReleaseTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Fraction %>" DataField="Fraccion"><TemplateSettings TemplateId="FraccionTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>"><TemplateSettings TemplateId="SupplierPartTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Description %>" DataField="Descripcion"><TemplateSettings TemplateId="DescripcionTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, USFraction %>"><TemplateSettings TemplateId="USFraccionTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Hazmat %>"><TemplateSettings TemplateId="Hazmat" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" DataField="CantidadUMP"><TemplateSettings TemplateId="CantidadUMPTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMP %>" DataField="UMP"><TemplateSettings TemplateId="UMPTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, EDocument %>" DataField="eDocument"><TemplateSettings TemplateId="eDocumentTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Bulks %>" DataField="Bulks" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" DataField="NetWeight" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, TotalWeight %>" DataField="TotalWeight" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMT %>" DataField="UMT"><TemplateSettings TemplateId="UMTTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" DataField="CantidadUMC"><TemplateSettings TemplateId="CantidadUMCTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="UMC"><TemplateSettings TemplateId="UMCTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMT %>" DataField="CantidadUMT" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataField="PrecioUnitario"><TemplateSettings TemplateId="PrecioUnitarioTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataField="Importe"><TemplateSettings TemplateId="ImporteTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Tax %>" DataField="Impuesto"><TemplateSettings TemplateId="ImpuestoTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdCountryOfOrigin" Visible="false"><TemplateSettings TemplateId="PaisOrigen" /></obougrid:Column>
        <obougrid:Column Visible="false"><TemplateSettings TemplateId="CategoriaItem" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Notes %>"><TemplateSettings TemplateId="NotesTemplate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Edit %>"><TemplateSettings TemplateId="EditMode" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="DeleteMode" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PromiseDate %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PromiseDateChange %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ERPStatus %>" DataField="StatusERPDescription" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Total %>" DataField="Total"><TemplateSettings TemplateId="TotalColumnTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="AcronymStatusInvoiceDetailERP" Visible="false" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Details %>"><TemplateSettings TemplateId="showDetailMode" /></obougrid:Column>
        <obougrid:Column DataField="IdDetalleFactura" Visible="false"><TemplateSettings TemplateId="IdDetalleFacturaMultiDelete" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="MultiDeleteMode" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="ExceptionTemplate" runat="server"><Template><asp:Button ID="exceptionDetail" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="SupplierPartTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DescripcionTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="CantidadUMPTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UMPTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="CantidadUMCTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UMCTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UMTTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="PrecioUnitarioTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ImporteTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ImpuestoTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TotalColumnTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="PaisOrigen" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="CategoriaItem" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="FraccionTemplate" runat="server"><Template><a id="lnkHTSCode" runat="server"><%# Container.Value %></a><asp:Label ID="lblHTSCode" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="USFraccionTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="PartTemplate" runat="server"><Template><input type="button" id="lnkPart" runat="server" value="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ItemTemplate" runat="server"><Template><input type="button" id="btnItem" value="<%$ Resources:SupplyTrack, Item %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="OrderTemplate" runat="server"><Template><input type="button" id="btnOrder" value="<%$ Resources:SupplyTrack, Order %>" runat="server" /><input type="button" id="grid_link" value="<%$ Resources:SupplyTrack, PurchaseOrders %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditMode" runat="server"><Template><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" OnClientClick='<%# "editInvoiceItem(" + Eval("IdFactura") + ", " + Eval("IdDetalleFactura") + "); return false;" %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DeleteMode" runat="server"><Template><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClientClick='<%# "deleteInvoiceItem(" + Eval("IdDetalleFactura") + ");" %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="showDetailMode" runat="server"><Template><asp:Button ID="btnDetailMode" Text="<%$ Resources:SupplyTrack, Details %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="MultiDeleteMode" runat="server"><Template><asp:CheckBox ID="chkMultiDelete" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdDetalleFacturaMultiDelete" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="lnkReleaseTemplate" runat="server"><Template><%# Container.Value %><img id="imgWarning" runat="server" alt="" /><input type="button" id="lnkRelease" value="<%$ Resources:SupplyTrack, Release %>" runat="server" /><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" /><input type="button" id="lnkMaxMinEvent" value="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><asp:Button ID="btnMaxMinEvent" Text="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelease_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Release %>"><ItemTemplate><asp:LinkButton ID="lkbRelease" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:GridView ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMaxMinEvent_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><ItemTemplate><asp:LinkButton ID="lkbMaxMinEvent" runat="server" Text='<%# Eval("IdMaxMinEvent") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NotesTemplate" runat="server"><Template><asp:Button ID="lnkNotesDetail" Text="<%$ Resources:SupplyTrack, Notes %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="eDocumentTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <div id="tblPartDetail2" runat="server"></div>
    <asp:Button ID="btnAddNewItem" runat="server" OnClientClick="OpenWindowAddInvoicePartDetails(); return false;" />
    <asp:Button ID="btnAddDetailsFromOrderDetails" runat="server" OnClientClick="AddDetailsFromOrder(); return false;" />
    <asp:Button ID="btnDeleteSelectedItems" Text="<%$ Resources:SupplyTrack, DeleteSelectedItems %>" runat="server" OnClick="btnDeleteSelectedItems_Click" />
    <asp:Button ID="btnDeleteAllDetails" Text="<%$ Resources:SupplyTrack, DeleteAllDetails %>" runat="server" OnClick="btnDeleteAllDetails_Click" />
    <asp:UpdatePanel ID="udpTotalsSummary" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpTotales" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label14" runat="server" />
    <asp:Label ID="lblPesoNeto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalNetWeight %>" /> <asp:TextBox ID="txtPesoNetoTotal" runat="server" />
    <asp:Label ID="lblTotalMateriales" runat="server" />
    <asp:Label ID="lblTotalMaterialesValor" runat="server" />
    <asp:Label ID="lblPesoBrutoTotal" runat="server" />
    <asp:TextBox ID="txtPesoBrutoTotal" runat="server" />
    <asp:Label ID="lblRetenciones" runat="server" />
    <asp:Label ID="lblRetencionesTotales" runat="server" />
    <input type="button" id="Button4" runat="server" style="display:none" />
    <asp:Label ID="lblAnticipos" runat="server" />
    <asp:TextBox ID="txtAdvances" runat="server" Text="0" />
    <input type="button" id="btnAnticipo" value="<%$ Resources:SupplyTrack, Advance %>" runat="server" onclick="OpenWindowAddAdvances()" />
    <asp:Label ID="lblValorSeguros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceValue %>" /> <asp:TextBox ID="txtValorSeguros" runat="server" />
    <asp:Label ID="lblMonedaValorSeguros" runat="server" />
    <asp:Label ID="lblSeguros" runat="server" />
    <asp:TextBox ID="txtSeguros" runat="server" />
    <asp:Label ID="lblMonedaSeguros" runat="server" />
    <asp:Label ID="lblFletes" runat="server" />
    <asp:TextBox ID="txtFlete" runat="server" />
    <asp:Label ID="lblMonedaFlete" runat="server" />
    <asp:Label ID="lblEmbalajes" runat="server" />
    <asp:TextBox ID="txtEmbalajes" runat="server" />
    <asp:Label ID="lblMonedaEmbalajes" runat="server" />
    <asp:Label ID="lblOtros" runat="server" />
    <asp:TextBox ID="txtOtros" runat="server" />
    <asp:Label ID="lblMonedaOtros" runat="server" />
    <asp:Label ID="lblImpuestos" runat="server" />
    <asp:Label ID="lblImpuestosTotales" runat="server" />
    <asp:Label ID="lblTotalFactorMoneda" runat="server" />
    <asp:Label ID="lblTotalFactorMonedaTotal" runat="server" />
    <asp:Label ID="lblValorDolar" runat="server" />
    <asp:Label ID="lblTotalDolares" runat="server" />
    <asp:Button ID="btnExportInvoice" runat="server" OnClick="btnExportInvoice_Click" />
    <input type="button" id="btnAudit" runat="server" onclick="OpenAuditInvoice()" />
    <input type="button" id="btnAuthorizeReject" runat="server" />
    <asp:Button ID="btnGoBackRU" Text="<%$ Resources:SupplyTrack, Back %>" runat="server" OnClick="btnGoBackRU_Click" Visible="false" />
    <asp:Button ID="btnSendNotification" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnOpenInvoice" Text="<%$ Resources:SupplyTrack, OpenInvoice %>" runat="server" OnClick="btnOpenInvoice_Click" />
    <asp:Button ID="ButtonCancelInvoice" runat="server" OnClick="ButtonCancelInvoice_Click" />
    <asp:Button ID="btnRebilling" runat="server" Visible="false" CausesValidation="false" OnClientClick="stControl('hdnReinvoiceType').value = 'Rebilling'; __doPostBack('reinvoicePostBack', ''); return false;" />
    <asp:Button ID="btnPrePacking" Text="<%$ Resources:SupplyTrack, PrePacking %>" runat="server" OnClick="btnPrePacking_Click" />
    <asp:Button ID="btnPackingRelease" Text="<%$ Resources:SupplyTrack, PackingRelease %>" runat="server" OnClick="btnPackingRelease_Click" />
    <input type="button" id="btnBarCodeLabel" runat="server" onclick="OpenBarCodePrint()" />
    <input type="button" id="btnInvoiceDetailsCC" runat="server" />
    <asp:Button ID="btnMainx30" Text="<%$ Resources:SupplyTrack, SendMAINX30 %>" runat="server" OnClientClick="SendMainx30(); return false;" />
    <asp:Button ID="btnLinkInvoice" Text="<%$ Resources:SupplyTrack, LinkInvoice %>" runat="server" OnClientClick="stOpenWindow('../../WEB/Forms/Pop_LinkInvoicePedimento.aspx?IdInvoice=' + stControl('hdnInvoiceId').value); return false;" />
    <asp:Button ID="btnCopyInvoice" Text="<%$ Resources:SupplyTrack, CopyInvoice %>" runat="server" CausesValidation="false" OnClick="btnCopyInvoice_OnClick" />
    <asp:Button ID="btnFirmarFactura" Text="<%$ Resources:SupplyTrack, SignInvoice %>" runat="server" />
    <dramflyo:Flyout ID="Flyout1" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:RequiredFieldValidator ID="vldTxtComents" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtComments" />
    <asp:Button ID="btnAuthorize" runat="server" OnClick="btnAuthorize_Click" />
    <asp:Button ID="btnReject" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" OnClick="btnReject_Click" />
    <dramflyo:Flyout ID="flyCreateOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NewOrderNumber %>" /> <asp:TextBox ID="txtNewOrderNumber" runat="server" />
    <asp:RequiredFieldValidator ID="vldNewOrderNumber" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtNewOrderNumber" />
    <asp:Button ID="btnAcceptNewOrder" Text="<%$ Resources:SupplyTrack, AcceptNewOrder %>" runat="server" OnClick="btnAcceptNewOrder_Click" />
    <dramwind:Dialog ID="DlgConfirmClose" runat="server">
    <asp:Button ID="btnCancelCloseInv" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelCloseInv_Click" />
    <asp:Button ID="btnContinueCloseInv" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueCloseInv_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgRechazo" runat="server">
    <asp:Label ID="lblRejectMessage" runat="server" />
    <asp:Label ID="lblRejectComment" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgForumCreate" runat="server" />
    <asp:UpdatePanel ID="updCriticalForumCreate" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" />
    <asp:UpdatePanel ID="UpdForumCreate" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForumCreate %>" /> <asp:CheckBox ID="chkForumCreate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObsException" runat="server" />
    <asp:HiddenField ID="hdnReinvoiceType" runat="server" />
    <asp:Label ID="lblMessageCritical" runat="server" />
    <dramwind:Dialog ID="dlgCreateOrder" runat="server">
    <div id="divMessageCreateOrder" runat="server"></div>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAddRetentionControls" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRetention" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Retention" />
    <asp:CustomValidator ID="cuvRepeatedRetention" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRetention" OnServerValidate="cuvRepeatedRetention_ServerValidate" ValidationGroup="Retention" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RetentionAmount %>" /> <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtAmountRetention" ValidationGroup="Retention" />
    <asp:CompareValidator ID="cvAmount" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Double" ValidationGroup="Retention" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" OnClick="btnAddRetention_Click" ValidationGroup="Retention" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRetentions_RowDataBound" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>"><ItemTemplate><asp:Label ID="lblGrdRetention" runat="server" Text='<%# Eval("RetentionName") %>' /></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RetentionAmount %>"><ItemTemplate><asp:Label ID="lblGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="IdRetention" ReadOnly="true" Visible="false" />
        <asp:CommandField ShowEditButton="true" HeaderText="<%$ Resources:SupplyTrack, Edit %>" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:CommandField ShowDeleteButton="true" HeaderText="<%$ Resources:SupplyTrack, Delete %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
      </Columns>
    </asp:GridView>
    <table><tr id="trRetentionMessage" runat="server"><td></td></tr></table>
    <dramwind:Dialog ID="dlgCreatePrePacking" runat="server">
    <div id="divMessageCreatePrePacking" runat="server"></div>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUpdateInvoicesHTSCode" runat="server">
    <div id="divMessageUpdateInvoicesHTSCode" runat="server"></div>
    <asp:Label ID="lblUpdateInvoicesHTSCode" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCloseInvoiceWithoutUMT" runat="server">
    <div id="div2" runat="server"></div>
    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:SupplyTrack, CloseInvoiceWithoutUMT %>" />
    <asp:Button ID="btnCloseInvoiceWithoutUMT" runat="server" Text="<%$ Resources:SupplyTrack, Yes %>" CausesValidation="false" OnClientClick="__doPostBack('CloseInvoice', stControl('hdnInvoiceId').value); return false;" />
    <asp:Button ID="btnCancelCloseInvoiceWithoutUMT" runat="server" Text="<%$ Resources:SupplyTrack, No %>" CausesValidation="false" OnClientClick="dlgCloseInvoiceWithoutUMT.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUpdateInvoicesTipoCambio" runat="server">
    <div id="div1" runat="server"></div>
    <asp:Label ID="lblUpdateInvoicesTipoCambio" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="DialogFolios" runat="server">
    <div id="divDialogFolios" runat="server"></div>
    <asp:Label ID="lblDialogFolios" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgMessageProformas" runat="server">
    <asp:Label ID="lblDlgMessageProformas" runat="server" />
    <asp:Label ID="lblDlgMessagetext" runat="server" />
    <obougrid:Grid ID="grdProformaInvoices" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdProformaInvoices_Select">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><TemplateSettings TemplateId="DateTemplateDlg" /></obougrid:Column>
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplateDlg" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnAcceptDlg" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClientClick="dlgMessageProformas.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgMessageDifferencePrePackinglist" runat="server">
    <asp:Button ID="btnShowPrePackingList" Text="<%$ Resources:SupplyTrack, ShowPrePackingList %>" runat="server" OnClick="btnShowPrePackingList_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgNoCoded" runat="server">
    <obougrid:Grid ID="grdNoCoded" runat="server" AutoGenerateColumns="false">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DDL" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnApplyNoCoded" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" />
    <input type="button" id="btnCancelNoCoded" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgInvoiceTemplate" runat="server">
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblInvoiceTemplatedlg" runat="server" />
    <asp:DropDownList ID="ddlInvoiceTemplatedlg" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClientClick="ContinueInvoiceTemplate(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCopyInvoice" runat="server">
    <asp:Button ID="btnCancelRedirectInvoiceCopy" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" OnClick="btnCancelRedirectInvoiceCopy_OnClick" />
    <asp:Button ID="btnContinueRedirectInvoiceCopy" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" CausesValidation="false" OnClick="btnContinueRedirectInvoiceCopy_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgFirmarFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerForRelatedInvoices %>" /> <asp:DropDownList ID="ddlCustomBrokerForRelatedInvoices" runat="server" />
    <asp:RangeValidator ID="CompareValidatorCBForRelatedInvoices" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="ddlCustomBrokerForRelatedInvoices" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FielRFCForRelatedInvoices %>" /> <asp:DropDownList ID="ddlRFCFielForRelatedInvoices" runat="server" />
    <asp:RangeValidator ID="CompareValidatorRFCFielForRelatedInvoices" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="ddlRFCFielForRelatedInvoices" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Button ID="btnCancelarFirma" Text="<%$ Resources:SupplyTrack, CancelSignature %>" runat="server" />
    <asp:Button ID="btnContinuarFirma" Text="<%$ Resources:SupplyTrack, ContinueSignature %>" runat="server" />
    <asp:UpdatePanel ID="UdpLocationModify" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEditLocationInfo" runat="server" />
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessName %>" /> <asp:TextBox ID="txtRazonSocial" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtCurrencyFactor" />
    <asp:Label ID="lblRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFC %>" /> <asp:TextBox ID="txtRFC" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtCurrencyFactor" />
    <table><tr id="trEditarDireccion" runat="server"><td></td></tr></table>
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtAddress" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtCurrencyFactor" />
    <table><tr id="trEditarStreet" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarStreet" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Street %>" /> <asp:TextBox ID="txtEditarStreet" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Other" ControlToValidate="txtCurrencyFactor" />
    <table><tr id="trEditarExtNumber" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarExtNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtEditarExtNumber" runat="server" />
    <table><tr id="trEditarIntNumber" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarIntNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtEditarIntNumber" runat="server" />
    <table><tr id="trEditarNeighborhood" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarNeighborhood" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Neighborhood %>" /> <asp:TextBox ID="txtEditarNeighborhood" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="dropCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropCountry_SelectedIndexChanged" />
    <asp:CompareValidator ID="rfvCountry" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Other" ControlToValidate="dropCountry" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="dropState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropState_SelectedIndexChanged" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="dropCity" runat="server" />
    <asp:Label ID="lblCP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ZipCode %>" /> <asp:TextBox ID="txtCP" runat="server" />
    <asp:Button ID="btnCloseDialog" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="__doPostBack('closeDlgEditLocation', ''); return false;" />
    <dramflyo:Flyout ID="flyOrder" runat="server" />
    <dramflyo:Flyout ID="flyLogisticOrder" runat="server" />
    <dramflyo:Flyout ID="flyOrderDate" runat="server" />
    <dramflyo:Flyout ID="flyLogisticOrderDate" runat="server" />
    <dramflyo:Flyout ID="flyStatus" runat="server" />
    <dramflyo:Flyout ID="flyReception" runat="server" />
    <asp:HiddenField ID="vsMaterialesNoCoded" runat="server" />
    <asp:HiddenField ID="IdsNoCoded" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
<script type="text/javascript">
// a line's Edit: Pop_AddEditInvoiceItem with that line loaded (its quantities open while the invoice is)
function editInvoiceItem(idInvoice, idInvoiceDetail) { stOpenWindow('Pop_AddEditInvoiceItem.aspx?IdInvoice=' + idInvoice + '&idInvoiceDetail=' + idInvoiceDetail + '&update=true', 750, 550); }
// a line's Delete: the grid's DeleteCommand with that line, set as the button posts the form (after the row's own click,
// which sets the line as the record selected)
function deleteInvoiceItem(id) { var f = document.forms[0]; f.addEventListener('submit', function () { f.elements['<%= grdPurchaseInvoiceItems.UniqueID %>'].value = 'delete|IdDetalleFactura=' + id; }, { once: true }); }
function ConfirmSave() { if (confirm('<%= GetGlobalResourceObject("SupplyTrack", "InvoiceDateOutsideLimit") %>')) stControl('btnSaveAnyway').click(); }
function showDialogFolios(message) { stControl('lblDialogFolios').innerHTML = message; DialogFolios.Open(); }
function SelectPreformaInvoice(button) { dlgMessageProformas.Open(); }
function SelectPreformaInvoiceSCM(button) { dlgMessageProformas.Open(); }
// an SCM invoice adds the details of its service orders (OpenWindowAddServiceDetails), another one those of its orders,
// in the window the page opens when an order is picked
function AddDetailsFromOrder() { if (stControl('hdnBoolSCM').value == 'true') OpenWindowAddServiceDetails(); else window.open('Out_AddPurchaseInvoiceDetails.aspx', 'MyOpenWindow', 'fullscreen=yes'); }
// the invoice's MAINX30 file, also sent to the customs broker when the site sends it there and the user agrees
function SendMainx30() { __doPostBack('SendMainx30ToCustomBroker', <%= bFTPSendMainx30ToCustomBrokerFTP ? "confirm('" + HttpUtility.JavaScriptStringEncode((string)GetGlobalResourceObject("SupplyTrack", "WantSendToCustomBroker")) + "')" : "false" %> ? 'TRUE' : 'FALSE'); }
// the new invoice of the template chosen (the IdInvoiceTemplate the page reads), of the same kind (SCM)
function ContinueInvoiceTemplate() { var scm = location.search.match(/[?&](SCM=\d)/); location.href = 'Pag_AddPurchaseInvoice.aspx?' + (scm ? scm[1] + '&' : '') + 'IdInvoiceTemplate=' + stControl('ddlInvoiceTemplatedlg').value; }
</script>
<script type="text/javascript">
function ShowBlockFieldsMessage() { alert('<%= GetGlobalResourceObject("SupplyTrack", "DocumentRelatedToAnotherInvoice") %>'); }
function ShowBlockFieldsMessageDisabled(button) { ShowBlockFieldsMessage(); return false; }
</script>
</asp:Content>
